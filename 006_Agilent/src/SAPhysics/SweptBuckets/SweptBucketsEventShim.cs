/*
 * Declares the swept-bucket completion and new-data delegates and the interface for adding and
 * removing completion, new-data, trigger and wait-for-trigger handlers, each paired with a Guid.
 */
using System;
using Agilent.Physics;

namespace Agilent.SAPhysics.SweptBuckets
{
    public delegate void CompleteEventHandler(object sender, object e);
    public delegate void NewDataEventHandler(object sender, object e);

    public interface ISweptBucketsEventsAlgorithm
    {
        void AddCompleteEventHandler(CompleteEventHandler d, Guid guid);
        void RemoveCompleteEventHandler(CompleteEventHandler d, Guid guid);
        void AddNewDataEventHandler(NewDataEventHandler d, Guid guid);
        void RemoveNewDataEventHandler(NewDataEventHandler d, Guid guid);
        /// <summary>
        /// Trigger handlers use the standard EventHandler signature rather than a dedicated
        /// delegate.
        /// </summary>
        void AddTriggerEventHandler(EventHandler d, Guid guid);
        void RemoveTriggerEventHandler(EventHandler d, Guid guid);
        void AddWaitForTriggerEventHandler(WaitForTriggerEventHandler d, Guid guid);
        void RemoveWaitForTriggerEventHandler(WaitForTriggerEventHandler d, Guid guid);
    }
}
