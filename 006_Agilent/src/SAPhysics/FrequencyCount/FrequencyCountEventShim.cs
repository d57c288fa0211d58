/*
 * Declares the frequency-count completion delegate and the methods that add or remove it, each
 * paired with a Guid.
 */
using System;
using Agilent.Physics;

namespace Agilent.SAPhysics.FrequencyCount
{
    public delegate void CompleteEventHandler(object sender, object outputs);

    public interface IFrequencyCountEventsAlgorithm
    {
        void AddCompleteEventHandler(CompleteEventHandler d, Guid guid);
        void RemoveCompleteEventHandler(CompleteEventHandler d, Guid guid);
    }
}
