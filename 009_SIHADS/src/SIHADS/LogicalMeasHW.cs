/*
 * Base class for one hardware unit: bind, initialize and shutdown succeed without doing anything
 * until overridden, and units sort by Name with String.CompareTo.
 */
#undef TRACE
#undef DEBUG
namespace SIHADS
{
using System;

public class LogicalMeasHW
	: IComparable
{

#region generated methods
	public string Name;
	public string FriendlyName;
	public string Address;

    public virtual bool bind(HardwareManager hardwareManager)
    {
        return true; 
    }

	public virtual ConnectionStatus initialize()
	{
		return ConnectionStatus.cntStatusOk; 
	}


	public virtual void shutdown()
	{
    }


	public virtual int CompareTo(object obj)
	{
		LogicalMeasHW obj2;
        obj2 = obj as LogicalMeasHW;
        return Name.CompareTo(obj2.Name); 
	}
#endregion
}
}
