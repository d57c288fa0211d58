/*
 * Declares the hardware-capability completion delegate and the methods that add or remove it, each
 * paired with a Guid.
 */
using System;
using Agilent.Physics;

namespace Agilent.SAPhysics.HWCapability
{
    public delegate void CompleteEventHandler(object sender, object outputs);

    public interface IHWCapabilityEventsAlgorithm
    {
        void AddCompleteEventHandler(CompleteEventHandler d, Guid guid);
        void RemoveCompleteEventHandler(CompleteEventHandler d, Guid guid);
    }
}
