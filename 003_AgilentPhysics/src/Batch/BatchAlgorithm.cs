/*
 * Answers a Batch request by raising Complete with empty event arguments and a null sender when
 * the server thread runs Execute.
 */
using Agilent.Physics;
using Agilent.Physics.Batch;
using System.Runtime.CompilerServices;

namespace Agilent.Physics.Batch
{
	/// <summary>
	/// Summary description for BatchAlgorithm.
	/// </summary>
	public class BatchAlgorithm : Agilent.Physics.PhysicsAlgorithm, IBatchEvents
	{
		private CompleteEventHandler m_Complete;
		private BatchParams Inputs;
		

		public BatchAlgorithm( PhysicsServer server) : base( server )
		{
			Inputs = new BatchParams();
		}

		public event CompleteEventHandler Complete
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
			// Unlike the list algorithms, this does not check the abort flag.
			if (m_Complete!=null)
			{
				m_Complete (null, new CompleteEventArgs());
			}
		}
	}
}
