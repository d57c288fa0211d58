/*
 * Declares the IQ pair request events: waiting for a trigger, triggered, and completion.
 */
using Agilent.Physics;

namespace Agilent.SAPhysics.IQPairs {
    public interface IIQPairsEvents {
        event WaitForTriggerEventHandler WaitForTrigger;
        event System.EventHandler Triggered;
        event CompleteEventHandler Complete;
    }
}
