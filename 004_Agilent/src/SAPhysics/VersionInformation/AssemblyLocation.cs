using System;
using System.Runtime.Serialization;

namespace Agilent.SAPhysics.VersionInformation
{
    /// <summary>
    /// Base class describing where an assembly is located.
    /// </summary>
    [Serializable]
    public class AssemblyLocation : ISerializable
    {
        /// <summary>
        /// Holds no data of its own; derived classes such as SerialBusLocation carry the actual
        /// address.
        /// </summary>
        public AssemblyLocation()
        {
        }

        /// <summary>
        /// Create an object from the values added by GetObjectData.
        /// </summary>
        /// <param name="info">place to get the object</param>
        /// <param name="context">streaming context</param>
        public AssemblyLocation(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// GetObjectData saves values for serialization or cloning
        /// </summary>
        /// <param name="info">place save values</param>
        /// <param name="context">streaming context</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }
    }
}
