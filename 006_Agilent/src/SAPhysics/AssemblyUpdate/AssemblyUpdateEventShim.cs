/*
 * Declares the assembly-update completion delegate and Guid-keyed methods to add or remove it.
 */
using System;

namespace Agilent.SAPhysics.AssemblyUpdate
{
    public delegate void CompleteHandler(object sender, object e);

    public interface IAssemblyUpdateEventsAlgorithm
    {
        void AddCompleteEventHandler(CompleteHandler d, Guid guid);
        void RemoveCompleteEventHandler(CompleteHandler d, Guid guid);
    }
}
