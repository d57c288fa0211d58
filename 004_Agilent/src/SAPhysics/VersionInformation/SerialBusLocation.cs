using System;
using System.Runtime.Serialization;

namespace Agilent.SAPhysics.VersionInformation
{
    /// <summary>
    /// Location of an assembly on a serial bus.
    /// </summary>
    [Serializable]
    public class SerialBusLocation : AssemblyLocation, ISerializable
    {
        /// <summary>
        /// Bus, Slot and SubAddress default to 0 when not set, which is a valid-looking address.
        /// </summary>
        private int m_Bus;
        private int m_Slot;
        private int m_SubAddress;

        public int Bus
        {
            get { return m_Bus; }
            set { m_Bus = value; }
        }

        public int Slot
        {
            get { return m_Slot; }
            set { m_Slot = value; }
        }

        public int SubAddress
        {
            get { return m_SubAddress; }
            set { m_SubAddress = value; }
        }

        public SerialBusLocation()
        {
        }

        /// <summary>
        /// Create an object from the values added by GetObjectData.
        /// </summary>
        /// <param name="info">place to get the object</param>
        /// <param name="context">streaming context</param>
        public SerialBusLocation(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            m_Bus = info.GetInt32("SerialBusLocation" + "+" + "m_Bus");
            m_Slot = info.GetInt32("SerialBusLocation" + "+" + "m_Slot");
            m_SubAddress = info.GetInt32("SerialBusLocation" + "+" + "m_SubAddress");
        }

        /// <summary>
        /// GetObjectData saves values for serialization or cloning
        /// </summary>
        /// <param name="info">place save values</param>
        /// <param name="context">streaming context</param>
        public new void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base values are added first; the class-name key prefixes keep the two sets of
            // entries apart.
            base.GetObjectData(info, context);

            info.AddValue("SerialBusLocation" + "+" + "m_Bus", m_Bus);
            info.AddValue("SerialBusLocation" + "+" + "m_Slot", m_Slot);
            info.AddValue("SerialBusLocation" + "+" + "m_SubAddress", m_SubAddress);
        }
    }
}
