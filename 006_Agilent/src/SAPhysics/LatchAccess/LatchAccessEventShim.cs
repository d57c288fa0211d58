/*
 * Declares the latch-access completion delegate and the methods that add or remove it, each keyed
 * with a Guid.
 */
using System;

namespace Agilent.SAPhysics.LatchAccess
{
    public delegate void CompleteEventHandler(object sender, object outputs);

    public interface ILatchAccessEventsAlgorithm
    {
        void AddCompleteEventHandler(CompleteEventHandler d, Guid guid);
        void RemoveCompleteEventHandler(CompleteEventHandler d, Guid guid);
    }
}
