/*
 * Carries the outcome of a latch request: a table of latch values and a table of lock states, on
 * top of the base result fields. The setters store the given table references as they are. The
 * serialization constructor and GetObjectData read and write both tables under the same key
 * strings, so a key changed in one must be changed in the other.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;

using Agilent.Physics;

namespace Agilent.SAPhysics.LatchAccess
{
	[Serializable]
	public class CompleteEventArgs: Agilent.Physics.PhysicsResultEventArgs, ISerializable
	{
		private Hashtable m_Values;
		private Hashtable m_LockStates;

		public Hashtable Values
		{
			get
			{
				return m_Values;
			}
		}
		public Hashtable LockStates
		{
			get
			{
				return m_LockStates;
			}
		}
		public void SetValues(Hashtable arg)
		{
			m_Values = arg;
		}
		public void SetLockStates(Hashtable arg)
		{
			m_LockStates = arg;
		}

		public CompleteEventArgs()
		{
		}
		public CompleteEventArgs(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			m_Values = (Hashtable)info.GetValue("CompleteEventArgs+m_Values", typeof(Hashtable));
			m_LockStates = (Hashtable)info.GetValue("CompleteEventArgs+m_LockStates", typeof(Hashtable));
		}
		/// <summary>
		/// Hides the base method with new. Because the class lists ISerializable itself, the
		/// interface maps to this public method. It writes the base data first and then both
		/// tables.
		/// </summary>
		public new void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("CompleteEventArgs+m_Values", m_Values);
			info.AddValue("CompleteEventArgs+m_LockStates", m_LockStates);
		}
	}
}
