using System;
using System.Runtime.Serialization;

namespace Agilent.SAPhysics.VersionInformation
{
    /// <summary>
    /// A hardware assembly with its identification, location and sub assemblies.
    /// </summary>
    [Serializable]
    public class HardwareAssembly : ISerializable
    {
        private AssemblyEepromHeader m_IdentificationInformation;
        private AssemblyLocation m_LocationInformation;
        /// <summary>
        /// A single nested HardwareAssembly despite the plural name; each assembly links to at most
        /// one child, forming a chain.
        /// </summary>
        private HardwareAssembly m_SubAssemblies;

        public AssemblyEepromHeader IdentificationInformation
        {
            get { return m_IdentificationInformation; }
            set { m_IdentificationInformation = value; }
        }

        public AssemblyLocation LocationInformation
        {
            get { return m_LocationInformation; }
            set { m_LocationInformation = value; }
        }

        public HardwareAssembly SubAssemblies
        {
            get { return m_SubAssemblies; }
            set { m_SubAssemblies = value; }
        }

        public HardwareAssembly()
        {
        }

        /// <summary>
        /// Create an object from the values added by GetObjectData.
        /// </summary>
        /// <param name="info">place to get the object</param>
        /// <param name="context">streaming context</param>
        public HardwareAssembly(SerializationInfo info, StreamingContext context)
        {
            // The three keys must stay identical to those written in GetObjectData; renaming
            // either side breaks reading of stored or remote data.
            m_IdentificationInformation = (AssemblyEepromHeader)info.GetValue("HardwareAssembly" + "+" + "m_IdentificationInformation", typeof(AssemblyEepromHeader));
            m_LocationInformation = (AssemblyLocation)info.GetValue("HardwareAssembly" + "+" + "m_LocationInformation", typeof(AssemblyLocation));
            // Recurses through the sub assembly chain; a null child ends the recursion.
            m_SubAssemblies = (HardwareAssembly)info.GetValue("HardwareAssembly" + "+" + "m_SubAssemblies", typeof(HardwareAssembly));
        }

        /// <summary>
        /// GetObjectData saves values for serialization or cloning
        /// </summary>
        /// <param name="info">place save values</param>
        /// <param name="context">streaming context</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Location is stored through its declared base type, so a SerialBusLocation keeps its
            // own fields only if its serialization members are reached.
            info.AddValue("HardwareAssembly" + "+" + "m_IdentificationInformation", m_IdentificationInformation);
            info.AddValue("HardwareAssembly" + "+" + "m_LocationInformation", m_LocationInformation);
            info.AddValue("HardwareAssembly" + "+" + "m_SubAssemblies", m_SubAssemblies);
        }
    }
}
