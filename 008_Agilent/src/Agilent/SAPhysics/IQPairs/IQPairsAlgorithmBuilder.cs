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

		/// <summary>
		/// Built once, on the down converter and digitizer of the hardware the program set up.
		/// </summary>
		public override Agilent.Physics.IPhysicsAlgorithm ConstructAlgorithm(PhysicsServer server)
		{
			if ( null == m_Algorithm )
			{
				HardwareManager hm = HardwareFactory.Instance.HardwareManager;
				m_Algorithm = new IQPairsAlgorithm(server, (DownConverter)hm.GetHardware("DownConverter"), hm.GetHardware("SigAcq"));
			}
			return m_Algorithm;
		}


	}
}
