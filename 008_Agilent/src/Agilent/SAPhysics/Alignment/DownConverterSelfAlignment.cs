/*
 * Wraps the down converter's own full self-alignment as an alignment algorithm. The constructor
 * looks up the down converter hardware by name. Execute runs its alignAll only when RunBegin
 * allows the run, then records the outcome under the down-converter alignment status.
 */
#region Using directives

using Agilent.Physics;
using SIHADS;
#endregion

namespace Agilent.SAPhysics.Alignment
{
	/// <summary>
	/// DownConverterSelfAlignment is an alignment algorithm for the DownConverter object.
	/// </summary>
	[AlignAllNow(1)]
    [AlignmentGroup("SelfAlignments", 1)]
    [AlignmentName("DownConverterSelfAlignment", 1)]
    [PowerUpAlign(0)]
	public class DownConverterSelfAlignment : AlignmentAlgorithm
	{
		#region .retype Class Members
		protected DownConverter m_dc;
		#endregion .retype Class Members

		public DownConverterSelfAlignment(PhysicsServer server, HardwareManager hwMgr) : base(server, hwMgr)
		{
			// The cast fails at construction if the hardware manager returns something other than
			// a DownConverter under this name.
			m_dc = (DownConverter)hwMgr.GetHardware("DownConverter");
		}

		/// <summary>
		/// The down converter aligns itself.
		/// </summary>
		public override void Execute()
		{
			if (RunBegin())
			{
				if (!m_dc.alignAll())
				{
					insertError(ReportEnumType.eAlignmentError, "Down converter self alignment failed");
				}
				// The dcAlign result is recorded whether or not alignAll succeeded; a failure only
				// adds an alignment error first.
				RecordResult(StatusReporter.alignStatusType.dcAlign);
			}
		}
    }
}
