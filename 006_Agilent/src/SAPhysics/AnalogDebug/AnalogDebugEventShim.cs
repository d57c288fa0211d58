/*
 * Declares the analog-debug completion delegate and Guid-keyed methods to add or remove it.
 */
using System;

namespace Agilent.SAPhysics.AnalogDebug
{
    public delegate void CompleteHandler(object sender, object e);

    public interface IAnalogDebugEventsAlgorithm
    {
        void AddCompleteEventHandler(CompleteHandler d, Guid guid);
        void RemoveCompleteEventHandler(CompleteHandler d, Guid guid);
    }
}
