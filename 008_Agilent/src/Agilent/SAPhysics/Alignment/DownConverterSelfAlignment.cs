#region Using directives

using Agilent.Physics;
using SysInteraction;
using SIHADS;
#endregion

namespace Agilent.SAPhysics.Alignment
{
	/// <summary>
	/// DownConverterSelfAlignment is an alignment algorithm for the DownConverter object.
	/// </summary>
	[AlignAllNow(true)]
    [AlignmentGroup("SelfAlignments", 1)]
    [AlignmentName("DownConverterSelfAlignment", 1)]
    [PowerUpAlign(DownConverter.DownConverterAlignBits.AB_First13k)]
	public class DownConverterSelfAlignment : AlignmentAlgorithm
	{
		#region .retype Class Members
		protected DownConverter m_dc;
		#endregion .retype Class Members
    }
}
