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
