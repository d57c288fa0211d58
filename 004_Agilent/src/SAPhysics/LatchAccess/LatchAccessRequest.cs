/*
 * Client-side latch request. It owns a LatchAccessParameters object and exposes its five
 * collections as its own properties, which LatchAccess fills before calling Process. A Complete
 * subscription passes the handler to the algorithm along with the parameters' Guid. Clear resets
 * every collection to a new empty one and runs in the constructor, so the properties stay non-null
 * unless a caller assigns null.
 */
using System;
using System.Collections;
using System.Threading;
using System.Text;

using Agilent.Physics;

namespace Agilent.SAPhysics.LatchAccess
{
	public class LatchAccessRequest : PhysicsRequest, ILatchAccessParams, ILatchAccessEvents
	{
		public bool notifyFlag = false;
		/// <summary>
		/// Typed view of the base m_Parameters; it is null if that field holds another parameter
		/// type.
		/// </summary>
		public LatchAccessParameters PhysicsParameters { get { return this.m_Parameters as LatchAccessParameters; } }
		/// <summary>
		/// Asks the algorithm for a preview using a clone of the parameters, inside the static
		/// process lock shared across requests. The result is null if the algorithm returns another
		/// event-args type.
		/// </summary>
		public CompleteEventArgs PreviewSettings()
		{
			CompleteEventArgs retVal;
			lock(PhysicsRequest.m_ProcessLock)
			{
				retVal = m_algorithm.PreviewSettings( (IPhysicsParameters) (this.m_Parameters.Clone() as PhysicsParameters) ) as CompleteEventArgs;
			}
			return retVal ;
		}

		private object m_eventLock = new object();

		/// <summary>
		/// The parameters are created and linked to the algorithm before Clear runs, since Clear
		/// writes through PhysicsParameters.
		/// </summary>
		public LatchAccessRequest(IPhysicsAlgorithm algorithm) : base( algorithm )
		{
			this.m_Parameters = new LatchAccessParameters();
			m_Parameters.Algorithm = this.m_algorithm;
			Clear();
		}
		/// <summary>
		/// Replaces the collections rather than emptying them, so a list a caller handed in earlier
		/// is left untouched.
		/// </summary>
		public void Clear()
		{
			this.PhysicsParameters.SetValueTable = new Hashtable();
			this.PhysicsParameters.ReadValueArrayList = new ArrayList();
			this.PhysicsParameters.SetLockStateTable = new Hashtable();
			this.PhysicsParameters.ReadLockStateArrayList = new ArrayList();
			this.PhysicsParameters.SetValuePriority = new ArrayList();
		}
		public Hashtable SetValueTable
		{
			get
			{
				return this.PhysicsParameters.SetValueTable ;
			}
			set
			{
				this.PhysicsParameters.SetValueTable = value ;
			}
		}
		public ArrayList ReadValueArrayList
		{
			get
			{
				return this.PhysicsParameters.ReadValueArrayList ;
			}
			set
			{
				this.PhysicsParameters.ReadValueArrayList = value ;
			}
		}
		public Hashtable SetLockStateTable
		{
			get
			{
				return this.PhysicsParameters.SetLockStateTable ;
			}
			set
			{
				this.PhysicsParameters.SetLockStateTable = value ;
			}
		}
		public ArrayList ReadLockStateArrayList
		{
			get
			{
				return this.PhysicsParameters.ReadLockStateArrayList ;
			}
			set
			{
				this.PhysicsParameters.ReadLockStateArrayList = value ;
			}
		}
		public ArrayList SetValuePriority
		{
			get
			{
				return this.PhysicsParameters.SetValuePriority ;
			}
			set
			{
				this.PhysicsParameters.SetValuePriority = value ;
			}
		}
		/// <summary>
		/// Handlers are held by the algorithm, passed with the parameters' Guid, rather than in a
		/// local delegate field. m_eventLock keeps add and remove on this instance from
		/// interleaving.
		/// </summary>
		public event CompleteEventHandler Complete
		{
			add
			{
				lock (m_eventLock)
				{
					((ILatchAccessEventsAlgorithm) m_algorithm).AddCompleteEventHandler( value, this.PhysicsParameters.Guid );
				}
			}
		 
			remove
			{
				lock (m_eventLock)
				{
					((ILatchAccessEventsAlgorithm)m_algorithm).RemoveCompleteEventHandler( value, this.PhysicsParameters.Guid );		
				}
			}
		}

		/// <summary>
		/// Relies on all five collections being non-null, as Clear leaves them.
		/// </summary>
		public override String ToString()
		{
			StringBuilder sb = new StringBuilder() ;
			sb.Append("SetValueTable=" + this.SetValueTable.ToString() + Environment.NewLine );
			sb.Append("ReadValueArrayList=" + this.ReadValueArrayList.ToString() + Environment.NewLine );
			sb.Append("SetLockStateTable=" + this.SetLockStateTable.ToString() + Environment.NewLine );
			sb.Append("ReadLockStateArrayList=" + this.ReadLockStateArrayList.ToString() + Environment.NewLine );
			sb.Append("SetValuePriority=" + this.SetValuePriority.ToString() + Environment.NewLine );

			return (sb.ToString());
		}
		/// <summary>
		/// Every property name is ignored here.
		/// </summary>
		public override void ParsePropertyFromString(String name, String val)
		{
		}
	}
}
