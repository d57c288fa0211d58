using Agilent.Physics;


namespace Agilent.SAPhysics.HWCapability
{
	/// <summary>
	/// Registers this builder for the "HWCapability" request name.
	/// </summary>
	[Request("HWCapability")] 
	public class HWCapabilityAlgorithmBuilder : Agilent.Physics.PhysicsAlgorithmBuilder
	{
		protected Agilent.Physics.IPhysicsAlgorithm m_Algorithm;
        /// <summary>
        /// Raw pointer field, so the class requires compiling with unsafe code enabled.
        /// </summary>
        private unsafe uint* m_DiagnosticMarker;


		public HWCapabilityAlgorithmBuilder() : base()
		{
			m_Algorithm = null;
		}

	}
}
