/*
 * Runs the digitizer's absolute-amplitude alignment against the down converter's 50 MHz
 * calibration output, using the base class's run steps. The constructor looks up both instruments
 * by name. AlignmentRequired answers false when either instrument is missing, and otherwise reads
 * the digAbsAlign flag in StatusReporter. Execute proceeds only if RunBegin allows it, and
 * RecordResult then sets or clears that same flag.
 */
using Agilent.Physics;
using Agilent.SAPhysics.Alignment;

using SIHADS;
namespace Agilent.SAPhysics.Alignment
{
  /// <summary>
  /// The builder orders names in a group by these priorities, so within SystemAlignment this entry
  /// (1) is listed before FlatnessAlignment (2).
  /// </summary>
  [AlignmentName("AbsoluteAmplitudeAlignment", 1)]
  [PowerUpAlign(0)]
  [AlignAllNow(1)]
  [AlignmentGroup("SystemAlignment", 2)]
  public class AbsoluteAmplitudeAlignment : AlignmentAlgorithm
  {
    protected bool m_AllowAlign;
    protected IQSigAcq m_sigAcq = null;
    protected DownConverter m_dc = null;

    public AbsoluteAmplitudeAlignment(PhysicsServer server, HardwareManager hwMgr) : base(server, hwMgr)
    {
      m_dc = (DownConverter)hwMgr.GetHardware("DownConverter");
      m_sigAcq = (IQSigAcq)hwMgr.GetHardware("SigAcq");
      // Aligning needs both instruments of the profile.
      m_AllowAlign = (null != m_dc) && (null != m_sigAcq);
    }

    /// <summary>
    /// Aligns the digitizer's absolute amplitude to the down converter's 50 MHz calibration
    /// signal, at the level the down converter gives for it.
    /// </summary>
    public override unsafe void Execute()
    {
      if (RunBegin())
      {
        double dBm;
        bool signalOk;
        int status = 0;
        // Both outputs are written through pointers, and dBm is only used when signalOk is true.
        m_dc.setup50MhzCalOutput(&dBm, &signalOk);
        if (signalOk)
        {
          m_sigAcq.doAlignAbsoluteAmplitude(dBm, &status);
          if (0 != status)
          {
            insertError(ReportEnumType.eAlignmentError, m_sigAcq.statusErrorString(status));
          }
        }
        else
        {
          insertError(ReportEnumType.eAlignmentError, "No good 50 MHz calibration signal");
        }
        // The calibration output is switched off on every path inside the run, whether the signal
        // was bad or the alignment reported an error.
        m_dc.turnOff50MhzCalOutput();
        // The flag is cleared only when the error builder holds no information after this run.
        RecordResult(StatusReporter.alignStatusType.digAbsAlign);
      }
    }

    public string Name
    {
      get
      {
        return this.ToString();
      }
    }

    public override bool AlignmentRequired(ITimeTemperatureStamp ttStamp)
    {
      if (!m_AllowAlign)
      {
        return false;
      }
      return StatusReporter.Instance.getInternalAlignmentRequired(StatusReporter.alignStatusType.digAbsAlign);
    }
  }
}
