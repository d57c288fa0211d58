using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Agilent.Physics
{
    /// <summary>
    /// With ISerializable, only the values written in GetObjectData travel. A new field must be
    /// added there and to the serialization constructor under the same key, or it is lost over
    /// remoting.
    /// </summary>
    [Serializable]
    public class PhysicsParameters : IPhysicsParameters, ICloneable, System.Runtime.Serialization.ISerializable
    {
        #region Construction
        public PhysicsParameters(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            m_Guid = (Guid)info.GetValue("PhysicsParameters+m_Guid", typeof(Guid));
            m_Algorithm = (IPhysicsAlgorithm)info.GetValue("PhysicsParameters+m_Algorithm",typeof(IPhysicsAlgorithm));
            m_AbortRequested = (bool)info.GetBoolean("PhysicsParameters+m_AbortRequested");
            m_ClientVersion = (Version)info.GetValue("PhysicsParameters+m_ClientVersion", typeof(Version));
            m_CurrentIndex = (int)info.GetInt32("PhysicsParameters+m_CurrentIndex");
            m_TotalCount = (int)info.GetInt32("PhysicsParameters+m_TotalCount");
        }

        // GetObjectData
        // Provide information to Serialize this class
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("PhysicsParameters+m_Guid", m_Guid);
            info.AddValue("PhysicsParameters+m_Algorithm", m_Algorithm);
            info.AddValue("PhysicsParameters+m_AbortRequested", m_AbortRequested);
            info.AddValue("PhysicsParameters+m_ClientVersion",m_ClientVersion);
            info.AddValue("PhysicsParameters+m_CurrentIndex",m_CurrentIndex);
            info.AddValue("PhysicsParameters+m_TotalCount",m_TotalCount);
        }

        // Create child instances of this class appropriate to
        // the concrete type of the class.
        public PhysicsParameters()
        {
            // Each new instance gets a fresh Guid. Clones keep it, so a scheduled copy carries the
            // Guid its request registered handlers with.
            m_Guid = Guid.NewGuid();
            m_ClientVersion = new Version(this.GetType().AssemblyQualifiedName);
        }
        #endregion Construction

        #region Data
        // Guid applied by constructing object derived from this class
        private Guid m_Guid;

        // Provides for aborting of waiting for a conditional action
        private bool m_AbortRequested;

        // To allow the request object to identify which algorithm to use
        private IPhysicsAlgorithm m_Algorithm;

        // Provide version information for the client
        private Version m_ClientVersion;

        // Used during Batch, Gain curve and other processing
        private int m_CurrentIndex;

        /// <summary>
        /// 1 for a single request; the member count for each member of a batch.
        /// </summary>
        private int m_TotalCount;

        #endregion Data

        #region Accessors
        // Provide identification for the request
        public Guid Guid
        {
            get {return m_Guid;}
            set {m_Guid = value;}
        }

        // Provide copy operator
        public Object Clone()
        {
            // Shallow copy: the Algorithm and ClientVersion references are shared and value fields
            // are copied. Setting AbortRequested on the original later does not change a clone.
            return this.MemberwiseClone();
        }

        // Provide a means to interrupt a long-running request
        public bool AbortRequested
        {
            // Locked on the instance so the flag can be set from an abort on one thread and read
            // by processing on another.
            get {lock(this) {return m_AbortRequested;}}
            set {lock(this) {m_AbortRequested = value;}}
        }

        // Provide the means to specify an algorithm to use from
        // a group of algorithms hosted by a controller channel
        public IPhysicsAlgorithm Algorithm
        {
            get {return m_Algorithm;}
            set {m_Algorithm = value;}
        }

        // Provide version information for the client
        public IVersion ClientVersion
        {
            get {return m_ClientVersion;}
        }

        // provide an index for repetitive actions
        public int CurrentIndex
        {
            get {return m_CurrentIndex;}
            // No range check; callers keep CurrentIndex below TotalCount.
            set {m_CurrentIndex = value;}
        }

        // provide a max count for repetitive actions
        public int TotalCount
        {
            get {return m_TotalCount;}
            set {m_TotalCount = value;}
        }
        #endregion Accessors
    }
}
