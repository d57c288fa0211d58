using Agilent.Physics;

//file:SAPhysics.Interfaces\PhysicsStatus\IPhysicsStatusEvents.cs

namespace Agilent.SAPhysics.PhysicsStatus
{
	/// <summary>
	/// Software defined API to control arbitrary object based on
	/// Agilent.SAPhysics.PhysicsStatus.PhysicsStatusObj implementation.
	/// </summary>
	public interface IPhysicsStatusEvents
	{
		/// <summary>
		/// Raised when a status request has finished.
		/// </summary>
		event CompleteEventHandler Complete;
	}
}
