/*
 * Declares the alignment completion delegate and the interface for adding and removing begin, end
 * and completion handlers, each registered together with a Guid.
 */
using System;
using Agilent.Physics;

namespace Agilent.SAPhysics.Alignment
{
    public delegate void CompleteEventHandler(object sender, object outputs);

    public interface IAlignmentEventsAlgorithm
    {
        void AddBeginEventHandler(EventHandler d, Guid guid);
        void RemoveBeginEventHandler(EventHandler d, Guid guid);
        void AddEndEventHandler(EventHandler d, Guid guid);
        void RemoveEndEventHandler(EventHandler d, Guid guid);
        void AddCompleteEventHandler(CompleteEventHandler d, Guid guid);
        void RemoveCompleteEventHandler(CompleteEventHandler d, Guid guid);
    }
}
