using System.Security.Permissions;
using Agilent.Physics;


namespace Agilent.SAPhysics.Alignment
{
	/// <summary>
	/// The EventShim ensures that the designer of the Complete Event
	/// receivies a proper type of the algorithms generated signal.
	/// </summary>
	public class EventShim : PhysicsResultShim
	{

		/// <summary>
		/// This is a static encapsulation of the EventShim1
		/// which constructs the object with the supplied handler.
		/// </summary>
		/// <param name="target">This is the construction input for the shim (a CompleteEventHandler)</param>
		/// <returns>This returns a proper CompleteEventHandler</returns>
		static public CompleteEventHandler Create(
			CompleteEventHandler target)
		{
			// Passes straight to EventShim1.Create. This class adds no state, only the entry point
			// in this namespace.
			return EventShim1.Create(target);
		}
	}
}
