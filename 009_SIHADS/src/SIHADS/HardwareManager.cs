/*
 * Holds the hardware units in an array and drives them through their lifecycle: bind each to this
 * manager, initialize each, look units up by name, then shut them down in reverse order. Binding
 * and initialization stop at the first unit that fails. A null array counts as no hardware, so
 * each step succeeds or finds nothing.
 */
#undef TRACE
#undef DEBUG
namespace  SIHADS
{

using  System;

public enum ConnectionStatus
{
	cntStatusInvalidProfile = 1,
	cntStatusInvalidDeviceType = 2,
	cntStatusMissingDevice = 3,
	cntStatusDeviceAngry = 4,
	cntStatusFailed = 5,
	cntStatusOk = 0
}

public sealed class HardwareManager
{
	
	public LogicalMeasHW[] Items;		
    public bool HardwareVerified;
    private string  m_hwProfile;
	
	public  HardwareManager()
	{
        HardwareVerified = false;
	}

	public bool bind()
	{
        if (Items!=null)
        {
		    foreach (LogicalMeasHW hw in Items)
			{
				if (!hw.bind(this))
                	return false;
            }
		}

        return true;

	}

	/// <summary>
	/// On failure connectInfo gets the failing unit's FriendlyName and the units after it stay
	/// uninitialized; on success connectInfo is left as passed in.
	/// </summary>
	public ConnectionStatus initialize(ref string connectInfo)
	{

        if (Items==null)
		    return ConnectionStatus.cntStatusOk;

        ConnectionStatus status;

        foreach (LogicalMeasHW hw in Items)
        {
            status = hw.initialize();
            if (status != ConnectionStatus.cntStatusOk)
            {
		        connectInfo = hw.FriendlyName;
			    return status;
            }
    	}    

        return ConnectionStatus.cntStatusOk;
	}


	/// <summary>
	/// Matches with case-sensitive String.Compare and returns the first hit, or null when none
	/// matches.
	/// </summary>
	public LogicalMeasHW GetHardware(string name)
	{
        if (Items==null)
            return null;

    	LogicalMeasHW hw=null;

        foreach (LogicalMeasHW hardware in Items)
        {
            
            if (String.Compare(hardware.Name, name) == 0)
            {
                hw = hardware;
                break;
            }
        }

		return hw;

	}

	/// <summary>
	/// Shuts the units down in the reverse of their start order.
	/// </summary>
	public void close()
	{
        if (Items==null)
            return;

        for (int k = Items.Length - 1; k >= 0; k--)
        {
            Items[k].shutdown();
        }
	}

    public string getHwProfile() 
    {
         return m_hwProfile;
    }
}
}
