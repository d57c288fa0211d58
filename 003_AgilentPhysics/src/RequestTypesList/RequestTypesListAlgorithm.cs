/*
 * Answers a RequestTypesList request: Execute passes the request names given at construction to
 * Complete subscribers, with a null sender, unless the running set was aborted.
 */
using Agilent.Physics;
using Agilent.Physics.RequestTypesList;
using System.Runtime.CompilerServices;

namespace Agilent.Physics.RequestTypesList
{
	/// <summary>
	/// Summary description for RequestTypesListAlgorithm.
	/// </summary>
	public class RequestTypesListAlgorithm : Agilent.Physics.PhysicsAlgorithm, IRequestTypesEvents
	{
		private string[]		m_strings;
		private CompleteHandler m_Complete;

		public RequestTypesListAlgorithm( PhysicsServer server, string[] requestStrings ) : base( server )
		{
			// The server copies its builder keys before adding RequestTypesList and
			// AlignmentsList, so those two names are absent while Batch is present.
			m_strings = requestStrings;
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
			if( !m_abortRequested )
			{
				RequestTypesListEventArgs e = new RequestTypesListEventArgs();
				e.setRequestsList( m_strings );
				if (m_Complete != null)
				{
					m_Complete( null, e );
				}
			}
		}
	}
}
