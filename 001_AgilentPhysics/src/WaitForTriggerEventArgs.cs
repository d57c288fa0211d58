using System;
using System.Runtime.Serialization;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for WaitForTriggerEventArgs.
	/// </summary>
	[Serializable]
	public class WaitForTriggerEventArgs : EventArgs,ISerializable
	{
		/// <summary>
		/// WaitForTriggerState
		/// </summary>
		private bool m_WaitForTriggerState;


		public WaitForTriggerEventArgs()
		{
			// A parameterless construction reports not waiting for trigger.
			m_WaitForTriggerState = false;
		}

	
		/// <summary>
		/// Initializes a new instance of the <see cref="WaitForTriggerEventArgs"/>
		/// class.
		/// </summary>
		/// <param name="waitForTriggerState">waiting for trigger state.</param>
		public WaitForTriggerEventArgs (bool waitForTriggerState)
		{
			m_WaitForTriggerState = waitForTriggerState;
		}

		/// <summary>
		/// WaitForTriggerState property.
		/// </summary>
		public bool WaitForTriggerState
		{
			get {return m_WaitForTriggerState;}
			set {m_WaitForTriggerState = value;}

		}
        /// <summary>
        /// serialize constructor.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public WaitForTriggerEventArgs(SerializationInfo info, StreamingContext context) 
        {
            // The key must match the one written in GetObjectData or deserialization fails.
            m_WaitForTriggerState = info.GetBoolean("WaitForTriggerEventArgs+m_WaitForTriggerState");
        }

 
        /// <summary>
        /// serialize status property.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context) 
        {
            // The key carries the class and field name; changing it makes earlier serialized
            // streams unreadable by the constructor above.
            info.AddValue("WaitForTriggerEventArgs+m_WaitForTriggerState", m_WaitForTriggerState);
        }


	}
}
