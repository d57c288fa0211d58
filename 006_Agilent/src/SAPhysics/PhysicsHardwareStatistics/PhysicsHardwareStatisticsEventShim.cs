/*
 * Declares the hardware-statistics completion delegate and the methods that add or remove it, each
 * paired with a Guid for registration.
 */
using System;
using Agilent.Physics;

namespace Agilent.SAPhysics.PhysicsHardwareStatistics
{
    public delegate void CompleteEventHandler(object sender, object outputs);

    public interface IPhysicsHardwareStatisticsEventsAlgorithm
    {
        void AddCompleteEventHandler(CompleteEventHandler d, Guid guid);
        void RemoveCompleteEventHandler(CompleteEventHandler d, Guid guid);
    }
}
