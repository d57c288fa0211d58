/*
 * Declares the version-information completion delegate and Guid-keyed methods to add or remove it.
 */
using System;

namespace Agilent.SAPhysics.VersionInformation
{
    public delegate void CompleteHandler(object sender, object e);

    public interface IVersionInformationEventsAlgorithm
    {
        void AddCompleteEventHandler(CompleteHandler d, Guid guid);
        void RemoveCompleteEventHandler(CompleteHandler d, Guid guid);
    }
}
