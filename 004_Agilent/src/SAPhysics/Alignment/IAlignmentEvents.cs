/*
 * Declares the begin, end and completion events of an alignment.
 */
using System;

namespace Agilent.SAPhysics.Alignment {
    public interface IAlignmentEvents {
        event EventHandler Begin;
        event EventHandler End;
        event CompleteEventHandler Complete;
    }
}
