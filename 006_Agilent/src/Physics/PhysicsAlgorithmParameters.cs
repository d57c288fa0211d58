/*
 * Declares the time-temperature stamp that alignment checks take and the cloneable parameter
 * object passed to algorithm calls, holding a Guid, abort flag, algorithm and progress counters.
 */
using System;

namespace Agilent.Physics
{
    #region ITimeTemperatureStamp

    public interface ITimeTemperatureStamp
    {
        DateTime Time { get; set; }
        double[] Temperature { get; set; }
    }

    #endregion

    #region IPhysicsParameters

    public interface IPhysicsParameters : ICloneable
    {
        Guid Guid{get; set;}
        bool AbortRequested { get; set; }
        IPhysicsAlgorithm Algorithm { get; set; }
        IVersion ClientVersion { get; }
        int CurrentIndex { get; set; }
        int TotalCount { get; set; }
    }

    #endregion
}
