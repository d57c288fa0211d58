using System;
using System.Security.Permissions;
using Agilent.Physics;
using System.Runtime.Serialization;

namespace Agilent.SAPhysics.AnalogDebug
{
	/// <summary>
	/// CompleteEvent for accessing resulting data from the Analog Debug test component
	/// This will be similar to a CompleteEvent from any physics 
	/// algorithm.
	/// </summary>
	[Serializable]
	public class CompleteEventArgs : PhysicsResultEventArgs, ISerializable
	{
		private Double m_TestpointReadValue;
		private String[] m_TestpointList;

		/// <summary>
		/// Constructor for the Complete Event Args for the Analog Debug
		/// component (a derived class from PhysicsResultEventArgs).
		/// </summary>
		public CompleteEventArgs() : base()
		{
			// The same as the field default; readers must handle a null list until
			// SetTestpointList is called.
			this.m_TestpointList=null;
		}

		/// <summary>
		/// Reads 0.0 until SetTestpointReadValue is called.
		/// </summary>
		public Double TestpointReadValue
		{
			get
			{
				return m_TestpointReadValue;
			}
		}

		public void SetTestpointReadValue(Double arg)
		{ 
			m_TestpointReadValue = arg; 
		}

		/// <summary>
		/// Returns the stored array itself, so element changes by a caller show in these args.
		/// </summary>
		public String[] TestpointList
		{
			get
			{
				return m_TestpointList;
			}
		}

		public void SetTestpointList(String[] arg)
		{ 
			// The array is stored by reference, not copied.
			m_TestpointList = arg; 
		}

		#region ISerializable Members and Constructor

		/// <summary>
		/// Serialization constructor defines how to instantiate the PhysicsParameters
		/// derived class with data serialized in another domain
		/// </summary>
		/// <param name="info">Container for serialized data
		/// </param>
		/// <param name="context">Contains metadata about the stream
		/// </param>
		public CompleteEventArgs(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			m_TestpointReadValue=info.GetDouble("CompleteEventArgs+m_TestpointReadValue");
			// A null list written by GetObjectData comes back as null. Both keys must match those
			// in GetObjectData.
			m_TestpointList=(String[])info.GetValue("CompleteEventArgs+m_TestpointList", typeof(String[]));
		}

		/// <summary>
		/// ISerializable interface member defines all the methods that can be called on the 
		/// serialization return object
		/// </summary>
		/// <param name="info">Contains the info necessary to serialize or deserialize an object</param>
		/// <param name="context">Provides metadata about the source or destination of the serialized stream</param>
		public new void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Get all items from base class
			base.GetObjectData(info, context);

			// Now Add in data from this class
			info.AddValue("CompleteEventArgs+m_TestpointReadValue", m_TestpointReadValue);
			info.AddValue("CompleteEventArgs+m_TestpointList", m_TestpointList);
		}
		#endregion
	}
}
