/*
 * Declares the alignment-data completion delegate and the add and remove methods, each keyed with
 * a Guid.
 */
using System;

namespace Agilent.SAPhysics.AlignmentData
{
    public delegate void CompleteEventHandler(object sender, object outputs);

    public interface IAlignmentDataEventsAlgorithm
    {
        void AddCompleteEventHandler(CompleteEventHandler d, Guid guid);
        void RemoveCompleteEventHandler(CompleteEventHandler d, Guid guid);
    }
}
