using Agilent.Physics;

//file:SAPhysics.Interfaces\LatchAccess\ILatchAccessEvents.cs

namespace Agilent.SAPhysics.LatchAccess
{
	/// <summary>
	/// Summary description for ILatchAccessEvents.
	/// </summary>
	public interface ILatchAccessEvents
	{
		/// <summary>
		/// Raised when a latch read or write has finished.
		/// </summary>
		event CompleteEventHandler Complete;
	}
}
