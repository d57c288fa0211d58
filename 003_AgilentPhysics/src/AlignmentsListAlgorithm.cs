/*
 * Answers an AlignmentsList request: the server thread calls Execute, which passes the groups list
 * and alignment table received at construction to Complete subscribers.
 */
using Agilent.Physics;
using Agilent.Physics.AlignmentsList;
using System.Collections;
using System.Runtime.CompilerServices;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for AlignmentsListAlgorithm.
	/// </summary>
	public class AlignmentsListAlgorithm : Agilent.Physics.PhysicsAlgorithm, IAlignmentsListEvents
	{
		private Hashtable m_AlignmentsHT;
		private ArrayList m_GroupsList;
		private CompleteHandler m_Complete;

		public AlignmentsListAlgorithm( PhysicsServer server, ArrayList groupsList, Hashtable alignmentsHT ) : base( server )
		{
			m_AlignmentsHT = alignmentsHT;
			m_GroupsList = groupsList;
		}

		public event CompleteHandler Complete
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_Complete += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_Complete -= value;
			}
		}

		public override void Execute(Agilent.Physics.IPhysicsParameters parameters)
		{
			// PreExecute clears this flag, and Abort sets it only for the executing set, so
			// aborting a set that is still queued never skips the event here.
			if( !m_abortRequested )
			{
				AlignmentsListEventArgs e = new AlignmentsListEventArgs();
				e.setAlignmentsHT( m_AlignmentsHT );
				e.setGroupsList( m_GroupsList );
				if (m_Complete != null)
				{
					// The sender is always null, and with no subscriber the lists are dropped.
					m_Complete (null, e);
				}
			}
		}
	}
}
