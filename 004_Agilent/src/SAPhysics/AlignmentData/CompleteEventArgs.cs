using System;
using System.Security.Permissions;
using Agilent.Physics;
using System.Runtime.Serialization;

namespace Agilent.SAPhysics.AlignmentData
{
	/// <summary>
	/// CompleteEvent for accessing resulting data from the AlignmentData
	/// algorithm and provides notification of when the results are ready.
	/// This will be similar to a CompleteEvent from any physics 
	/// algorithm.
	/// </summary>
	[Serializable]
	public class CompleteEventArgs : PhysicsResultEventArgs, ISerializable
	{
		/// <summary>
		/// Stays 0.0 until SetOutputData is called. AlignmentDataAccess returns this value from
		/// ReadValue.
		/// </summary>
		private double m_OutputData;
		/// <summary>
		/// These are the read-only interface to the resulting output
		/// data from the AlignmentData algorithm.
		/// </summary>
		public double OutputData
		{
			get
			{
				return m_OutputData;
			}
		}
		
		/// <summary>
		/// Intended for the AlignmentData algorithm to set these output
		/// data ONLY for external access to the results
		/// OutputData - double
		/// </summary>
		public void SetOutputData(double arg)
		{ 
			// Intended to be called by the algorithm side before the args are raised.
			m_OutputData = arg; 
		}

		/// <summary>
		/// Constructor for the Complete Event Args for the AlignmentData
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
			// The key must match GetObjectData; a missing entry throws SerializationException.
			m_OutputData=info.GetDouble("CompleteEventArgs+m_OutputData");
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
			info.AddValue("CompleteEventArgs+m_OutputData", m_OutputData);
		}
		#endregion
	}
}
