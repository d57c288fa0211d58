using System;
using System.ComponentModel;

namespace Agilent.Physics
{
    // Base class for all IControllerEvent param types
    [Serializable]
    public class PhysicsResultEventArgs : EventArgs, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Never null after the default constructor, which stores an empty array; setInformation
        /// can still replace it with null.
        /// </summary>
        private PhysicsInformation[] m_resultInformation;              // list of results produced
        
        private Version m_Version;      // version of this class
        
        // ResultInformation provides access to the PhysicsInformation list
        [Browsable(false)]
        public PhysicsInformation[] ResultInformation {
            get {return m_resultInformation;}
        }
        
        // SetInformation allows the type derived from this class to create an
        // PhysicsInformation array to be stored and passed in this base class.
        public void setInformation(PhysicsInformation[] info) {
            // Stores the caller's array reference as given, without copying it.
            m_resultInformation = info;
        }

        // The Version of this hierarchy
        public IVersion Version
        {
            get {return m_Version;}
        }
        
        #region Construction
        // default constructor
        public PhysicsResultEventArgs() {
            m_resultInformation = new PhysicsInformation[0];
            // Built from the runtime type's assembly-qualified name, so each derived class records
            // its own type rather than this base.
            m_Version = new Version(this.GetType().AssemblyQualifiedName);
        }
        #endregion Construction

        #region Remoting Infrastructure
        public PhysicsResultEventArgs(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Keys carry the class name as a prefix so keys added by derived classes cannot
            // collide with these; they must match GetObjectData exactly.
            m_resultInformation = (PhysicsInformation[])info.GetValue("PhysicsResultEventArgs+m_resultInformation",typeof(PhysicsInformation[]));
            m_Version = (Version)info.GetValue("PhysicsResultEventArgs+m_Version", typeof(Version));
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("PhysicsResultEventArgs+m_resultInformation", m_resultInformation);
            info.AddValue("PhysicsResultEventArgs+m_Version", m_Version);
        }

        #endregion Remoting Infrastructure

    }
}
