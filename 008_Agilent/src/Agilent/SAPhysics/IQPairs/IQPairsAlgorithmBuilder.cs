using Agilent.Physics;
using SIHADS;


namespace Agilent.SAPhysics.IQPairs
{
	/// <summary>
	/// Registers this builder for the "IQPairs" request name.
	/// </summary>
	[Request("IQPairs")] 
	public class IQPairsAlgorithmBuilder : Agilent.Physics.PhysicsAlgorithmBuilder
	{
		protected Agilent.Physics.IPhysicsAlgorithm m_Algorithm;

		public IQPairsAlgorithmBuilder() : base()
		{
			m_Algorithm = null;
		}


	}
}
