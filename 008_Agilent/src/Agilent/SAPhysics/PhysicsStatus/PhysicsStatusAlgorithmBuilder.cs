/*
 * Returns one PhysicsStatusAlgorithm bound to the status reporter singleton and creates it on the
 * first call.
 */
using Agilent.Physics;


namespace Agilent.SAPhysics.PhysicsStatus
{
	[Request("PhysicsStatus")] 
	public class PhysicsStatusAlgorithmBuilder : Agilent.Physics.PhysicsAlgorithmBuilder
	{   
		protected Agilent.Physics.IPhysicsAlgorithm m_Algorithm;

		public PhysicsStatusAlgorithmBuilder() : base()
		{
			m_Algorithm = null;
		}


		public override Agilent.Physics.IPhysicsAlgorithm ConstructAlgorithm(PhysicsServer server)
		{
			// The reporter is fetched on every call but is used only when the algorithm is first
			// built.
			StatusReporter sr = StatusReporter.Instance;

			if ( null == m_Algorithm )
			{
				m_Algorithm = new PhysicsStatusAlgorithm(server, sr);
			}

			return m_Algorithm;

		}


	}
}
