using System;
using System.Collections;
using System.Security.Permissions;
using Agilent.Physics;
using System.Runtime.Serialization;

namespace Agilent.SAPhysics.AssemblyUpdate
{
	/// <summary>
	/// CompleteEvent for accessing resulting data from the AssemblyUpdate
	/// algorithm and provides notification of when the results are ready.
	/// This will be similar to a CompleteEvent from any physics 
	/// algorithm.
	/// </summary>
	[Serializable]
	public class CompleteEventArgs : PhysicsResultEventArgs, ISerializable
	{
		/// <summary>
		/// Null until set. Its elements must be serializable for these args to serialize.
		/// </summary>
		private ArrayList m_TargetAssemblies;
		/// <summary>
		/// Holds the enum's zero value until set.
		/// </summary>
		private CommandEnum m_CommandExecuted;
		
		/// <summary>
		/// Constructor for the Complete Event Args for the AssemblyUpdate
		/// component (a derived class from PhysicsResultEventArgs).
		/// </summary>
		public CompleteEventArgs() : base()
		{
		}

		/// <summary>
		/// This is the list of assemblies that have been copied into the ESG
		/// </summary>
		public ArrayList TargetAssemblies
		{
			get
			{
				// Returns the same list instance, so changes made through it are seen by every
				// holder.
				return m_TargetAssemblies;
			}
			set
			{
				m_TargetAssemblies = value;
			}
		}

		/// <summary>
		/// This is the command that was executed in the AssemblyUpdate algorithm
		/// </summary>
		public CommandEnum CommandExecuted
		{
			get
			{
				return m_CommandExecuted;
			}
			set
			{
				m_CommandExecuted = value;
			}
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
			// The casts assume the stored types; each key must match GetObjectData, and a missing
			// key throws.
			m_TargetAssemblies=(ArrayList)info.GetValue("CompleteEventArgs+m_TargetAssemblies", typeof(ArrayList));
			m_CommandExecuted=(CommandEnum)info.GetValue("CompleteEventArgs+m_CommandExecuted", typeof(CommandEnum));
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
			info.AddValue("CompleteEventArgs+m_TargetAssemblies", m_TargetAssemblies);
			// Must use the same keys the serialization constructor reads.
			info.AddValue("CompleteEventArgs+m_CommandExecuted", m_CommandExecuted);
		}
		#endregion
	}
}
