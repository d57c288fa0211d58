using System;
using System.Security.Permissions;
using Agilent.Physics;
using System.Runtime.Serialization;

namespace Agilent.SAPhysics.Alignment
{
	/// <summary>
	/// CompleteEvent for accessing resulting data from the Alignment
	/// algorithm and provides notification of when the results are ready.
	/// This will be similar to a CompleteEvent from any physics 
	/// algorithm.
	/// </summary>
	[Serializable()]
	public class CompleteEventArgs : PhysicsResultEventArgs, ISerializable
	{
		/// <summary>
		/// Result payload. It stays null until setData is called.
		/// </summary>
		private object m_Data;
		/// <summary>
		/// These are the read-only interface to the resulting output
		/// data from the Alignment algorithm.
		/// </summary>
		public object Data
		{
			get
			{
				return m_Data;
			}
		}
		
		/// <summary>
		/// Intended for the Alignment algorithm to set these output
		/// data ONLY for external access to the results
		/// Data - object
		/// </summary>
		public void setData(Object arg)
		{ 
			// The reference is stored as given; no copy is made here.
			m_Data = arg; 
		}


		/// <summary>
		/// Constructor for the Complete Event Args for the Alignment
		/// component (a derived class from PhysicsResultEventArgs).
		/// </summary>
		public CompleteEventArgs() : base()
		{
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
			// The key must match GetObjectData. Whatever Data holds must itself be serializable
			// for these args to be serialized.
			m_Data=info.GetValue("CompleteEventArgs+m_Data", typeof(Object));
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
			info.AddValue("CompleteEventArgs+m_Data", m_Data);
		}
		#endregion
	}
}
