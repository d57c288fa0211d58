using Agilent.Physics;

//file:SAPhysics.Interfaces/PhysicsHardwareStatistics/IPhysicsHardwareStatisticsParams.cs

namespace Agilent.SAPhysics.PhysicsHardwareStatistics
{
	/// <summary>
	/// Interface to define properties and methods that PhysicsHardwareStatisticsObj class has.
	/// This is used to provide a predefined interface that other .NET objects can 
	/// use to talk to the Agilent.SAPhysics.PhysicsHardwareStatistics.PhysicsHardwareStatisticsObj object,
	/// without being dependent on any particular implementation.
	/// </summary>
	public interface IPhysicsHardwareStatisticsParams
	{
 		/// <summary>
 		/// Read is the default, so a request with no settings leaves the stored statistics
 		/// unchanged.
 		/// </summary>
 		[RequestInitString("HardwareStatsAction.Read")]
		HardwareStatsAction Mode { get; set; }

 		/// <summary>
 		/// None is the default, so no attenuator statistics are reset unless one is chosen.
 		/// </summary>
 		[RequestInitString("ResetHardwareStats.None")]
        ResetHardwareStats Defaults { get; set; }
    }

    /// <summary>
    /// Used for the Mode property.
    /// </summary>
    public enum HardwareStatsAction
    {
        /// <summary>
        /// Member order sets the values Store=0, Read=1, Default=2; persisted values depend on it.
        /// </summary>
        Store,
        Read,
        Default,
    }

    /// <summary>
    /// Which hardware object's statistics to reset.
    /// </summary>
    public enum ResetHardwareStats
    {
        /// <summary>
        /// AttA and AttB each reset one attenuator; None resets neither.
        /// </summary>
        AttA,
        AttB,
        None,
    }
}
