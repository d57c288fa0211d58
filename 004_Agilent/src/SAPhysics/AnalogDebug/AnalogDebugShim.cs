using System.Security.Permissions;
using Agilent.Physics;


namespace Agilent.SAPhysics.AnalogDebug
{
	/// <summary>
	/// The AnalogDebugShim ensures that the designer of the Complete Event
	/// receivies a proper type of the algorithms generated signal.
	/// </summary>
	public class AnalogDebugShim : PhysicsResultShim
	{

		/// <summary>
		/// This is a static encapsulation of the AnalogDebugShim1
		/// which constructs the object with the supplied handler.
		/// </summary>
		/// <param name="target">This is the construction input for the shim (a CompleteHandler)</param>
		/// <returns>This returns a proper CompleteHandler</returns>
		static public CompleteHandler Create(
			CompleteHandler target)
		{
			// Passes straight to AnalogDebugShim1.Create. This class adds no state, only the entry
			// point in this namespace.
			return AnalogDebugShim1.Create(target);
		}
	}
}
