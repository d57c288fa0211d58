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
    private ConnectionStatus m_constructStatus;
    private String m_constructError;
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
      ConnectionStatus retValue = ConnectionStatus.cntStatusOk;
      // A profile that could not be read leaves nothing to start; its reason is reported.
      if (m_constructStatus != ConnectionStatus.cntStatusOk)
      {
        connectInfo = m_constructError;
        return m_constructStatus;
      }
      retValue = m_HardwareManager.initialize(ref connectInfo);
      return retValue;
    }

    /// <summary>
    /// Reads the profile and sets up its instruments, the simulated down converter and digitizer
    /// with their controls and limits, named as the builders look them up and carrying the
    /// profile's device names and VISA addresses.
    /// </summary>
    public void construct(String profileName)
    {
      int port;
      String digitizerName, digitizerAddress, dcName, dcAddress;
      m_profileName = profileName;
      m_hwProfile = new SIUtils.SiSAHwProfile(false);
      m_HardwareManager = new HardwareManager();
      if (!m_hwProfile.readProfile(profileName, out port, out digitizerName, out digitizerAddress, out dcName, out dcAddress, out m_constructError))
      {
        m_constructStatus = (m_constructError == "Missing device configuration") ? ConnectionStatus.cntStatusMissingDevice : ConnectionStatus.cntStatusInvalidProfile;
        return;
      }
      m_constructStatus = ConnectionStatus.cntStatusOk;
      m_HardwareManager.Items = new LogicalMeasHW[] {
        item(new SimDCControl(), "DCControl", dcName, dcAddress),
        item(new SimDownConverter(), "DownConverter", dcName, dcAddress),
        item(new SimDCLimits(), "DownConverterLimits", dcName, dcAddress),
        item(new SimDigControl(), "DigControl", digitizerName, digitizerAddress),
        item(new SimIQSigAcq(), "SigAcq", digitizerName, digitizerAddress),
        item(new SimDigLimits(), "SigAcqLimits", digitizerName, digitizerAddress) };
      m_HardwareManager.bind();
    }

    private static LogicalMeasHW item(LogicalMeasHW hw, String name, String friendlyName, String address)
    {
      hw.Name = name;
      hw.FriendlyName = friendlyName;
      hw.Address = address;
      return hw;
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
