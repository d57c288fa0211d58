using Agilent.Physics;

//file:SAPhysics.Interfaces/PhysicsHardwareStatistics/IPhysicsHardwareStatisticsEvents.cs

namespace Agilent.SAPhysics.PhysicsHardwareStatistics
{
	/// <summary>
	/// Software defined API to control arbitrary object based on
	/// Agilent.SAPhysics.PhysicsHardwareStatistics.PhysicsHardwareStatisticsObj implementation.
	/// </summary>
	public interface IPhysicsHardwareStatisticsEvents
	{
		/// <summary>
		/// Raised when a statistics store, read or default action has finished.
		/// </summary>
		event CompleteEventHandler Complete;
	}
}
