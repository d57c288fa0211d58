/*
 * Builds the hardware capability algorithm on the first request and returns that same instance
 * afterwards. The two limits objects come from the hardware factory's manager, looked up by name
 * and cast to their types.
 */
using Agilent.Physics;


namespace Agilent.SAPhysics.HWCapability
{
	[Request("HWCapability")] 
	public class HWCapabilityAlgorithmBuilder : Agilent.Physics.PhysicsAlgorithmBuilder
	{
		protected Agilent.Physics.IPhysicsAlgorithm m_Algorithm;
        private unsafe uint* m_DiagnosticMarker;


		public HWCapabilityAlgorithmBuilder() : base()
		{
			m_Algorithm = null;
		}

		/// <summary>
		/// Built once, from the two limits items of the hardware the program set up.
		/// </summary>
		public override Agilent.Physics.IPhysicsAlgorithm ConstructAlgorithm(PhysicsServer server)
		{
			if ( null == m_Algorithm )
			{
				SIHADS.HardwareManager hm = SIHADS.HardwareFactory.Instance.HardwareManager;
				// A lookup that returns another type makes the cast throw, and m_Algorithm stays
				// null for the next attempt.
				m_Algorithm = new HWCapabilityAlgorithm(server, (SIHADS.DownConverterLimits)hm.GetHardware("DownConverterLimits"),
					(SIHADS.SigAcqLimits)hm.GetHardware("SigAcqLimits"));
			}
			return m_Algorithm;
		}

	}
}
