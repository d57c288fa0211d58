/*
 * Completion result for a batch. It adds no fields, so its serialization only passes the inherited
 * information and version through.
 */
using System;

namespace Agilent.Physics.Batch
{
    // Result passed when a batch of requests has completed
    [Serializable]
    public class CompleteEventArgs : PhysicsResultEventArgs, System.Runtime.Serialization.ISerializable
    {
        // default Constructor
        public CompleteEventArgs()
        {
        }

        #region Remoting Infrastructure
        public CompleteEventArgs(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Because the interface is re-implemented, the serializer calls this method, and the base
        /// call is what keeps the inherited fields.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
        #endregion Remoting Infrastructure
    }
}
