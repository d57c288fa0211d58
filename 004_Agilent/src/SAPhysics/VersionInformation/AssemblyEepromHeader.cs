using System;
using System.Runtime.Serialization;

namespace Agilent.SAPhysics.VersionInformation
{
    /// <summary>
    /// Identification information read from an assembly's EEPROM.
    /// </summary>
    [Serializable]
    public class AssemblyEepromHeader : ISerializable
    {
        /// <summary>
        /// Null until set; a null value is still written and read back by the serialization members
        /// below.
        /// </summary>
        private string m_HeaderString;

        public string HeaderString
        {
            get { return m_HeaderString; }
            set { m_HeaderString = value; }
        }

        public AssemblyEepromHeader()
        {
        }

        /// <summary>
        /// Create an object from the values added by GetObjectData.
        /// </summary>
        /// <param name="info">place to get the object</param>
        /// <param name="context">streaming context</param>
        public AssemblyEepromHeader(SerializationInfo info, StreamingContext context)
        {
            // The key must match the one written in GetObjectData exactly, or deserialization
            // throws for a missing member.
            m_HeaderString = info.GetString("AssemblyEepromHeader" + "+" + "m_HeaderString");
        }

        /// <summary>
        /// GetObjectData saves values for serialization or cloning
        /// </summary>
        /// <param name="info">place save values</param>
        /// <param name="context">streaming context</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Keys are prefixed with the class name so a derived class can add its own fields
            // without key collisions.
            info.AddValue("AssemblyEepromHeader" + "+" + "m_HeaderString", m_HeaderString);
        }
    }
}
