using Agilent.Physics;
using Agilent.SAPhysics.Alignment;
using SIHADS;

namespace Agilent.SAPhysics.Alignment
{
  [AlignmentGroup("SystemAlignment", 2)]
  [AlignAllNow(1)]
  [PowerUpAlign(0)]
  [AlignmentName("FlatnessAlignment", 2)]
  public class FlatnessAlignment : AlignmentAlgorithm
  {
    protected bool m_AllowAlign;
    protected IQSigAcq m_sigAcq = null;
    protected DownConverter m_dc = null;

    public FlatnessAlignment(PhysicsServer server, HardwareManager hwMgr) : base(server, hwMgr)
    {
      m_dc = (DownConverter)hwMgr.GetHardware("DownConverter");
      m_sigAcq = (IQSigAcq)hwMgr.GetHardware("SigAcq");
      // Aligning needs both instruments of the profile.
      m_AllowAlign = (null != m_dc) && (null != m_sigAcq);
    }

    /// <summary>
    /// Room for the longest IF flatness table an instrument hands over.
    /// </summary>
    protected const int MaxFlatnessPoints = 1024;

    /// <summary>
    /// Gives the digitizer the IF flatness: the down converter's stored table when it has one,
    /// otherwise one measured on its flatness comb at the path gain.
    /// </summary>
    public override unsafe void Execute()
    {
      if (RunBegin())
      {
        double[] flatness = new double[MaxFlatnessPoints];
        double freqOffset, pointSpacing;
        int status = 0;
        fixed (double* table = flatness)
        {
          if (m_dc.getIFFlatness(&freqOffset, &pointSpacing, table))
          {
            m_sigAcq.setExtFlatness(freqOffset, pointSpacing, table);
          }
          else
          {
            m_dc.setupMeasureFlatnessComb(table);
            m_sigAcq.measureComb(table, &status, m_dc.getTotalPathGain());
            m_dc.turnOffFlatnessComb();
          }
        }
        if (0 != status)
        {
          insertError(ReportEnumType.eAlignmentError, m_sigAcq.statusErrorString(status));
        }
        RecordResult(StatusReporter.alignStatusType.digFlatnessAlign);
      }
    }

    public string Name
    {
      get
      {
        return this.ToString();
      }
    }

    /// <summary>
    /// Returns false until m_AllowAlign is set; otherwise the status reporter's flatness flag
    /// decides.
    /// </summary>
    public override bool AlignmentRequired(ITimeTemperatureStamp ttStamp)
    {
      if (!m_AllowAlign)
      {
        return false;
      }
      return StatusReporter.Instance.getInternalAlignmentRequired(StatusReporter.alignStatusType.digFlatnessAlign);
    }
  }
}
