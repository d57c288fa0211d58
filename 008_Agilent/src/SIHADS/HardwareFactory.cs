using System;

namespace SIHADS
{
  /// <summary>
  /// HardwareFactory - This is a class that contains all the sub-factories as well as other globally
  /// needed file.
  /// </summary>

  public sealed class HardwareFactory
  {
    private HardwareManager m_HardwareManager;
    private SIUtils.SiSAHwProfile m_hwProfile;
    private String m_profileName;
    /// <summary>
    /// Single instance created once by the static initializer; the private constructor blocks any
    /// other instance.
    /// </summary>
    private static HardwareFactory m_instance = new HardwareFactory();

    public static HardwareFactory Instance
    {
      get
      {
        return m_instance;
      }
    }

    /// <summary>
    /// Needs a hardware manager to have been set, otherwise this dereferences null.
    /// </summary>
    public ConnectionStatus initialize(ref String connectInfo)
    {
      ConnectionStatus retValue = ConnectionStatus.SUCCESS;
      retValue = m_HardwareManager.initialize(ref connectInfo);
      return retValue;
    }

    public HardwareManager HardwareManager
    {
      get
      {
        return m_HardwareManager;
      }
    }

    public void close()
    {
      m_HardwareManager.close();
    }

    private HardwareFactory()
    {

    }
  }
}
