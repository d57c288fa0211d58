using Agilent.Physics; //for logicalmeasHW


namespace SIHADS 
{
	/// <summary>
	/// Summary description for DownConverterLimits.
	/// </summary>
	public abstract class DownConverterLimits : LogicalMeasHW 
  {

    // get methods for interface limits
    public abstract bool preSelectorBypass();
  	/// <summary>
  	/// Limits of a down converter; frequencies in Hz, attenuation and preamp gain in dB.
  	/// </summary>
  	public abstract double getExtRefFreqMin();
    public abstract double getExtRefFreqMax();
    public abstract double getMechAttenMin();
    public abstract double getMechAttenMax();
    public abstract double getMechAttenStep();

    public abstract double getElecAttenMin();
    public abstract double getElecAttenMax();
    public abstract double getElecAttenStep();
    // get methods for preamp settings
    public abstract bool getSinglePreampFullRange();
    public abstract bool getRFPreampPresent();
    public abstract double getRFPreampMin();
    public abstract double getRFPreampMax();
    public abstract double getRFPreampStep();
    public abstract double getRFPreampFreqMax();

    public abstract bool getUWPreampPresent();
    public abstract double getUWPreampMin();
    public abstract double getUWPreampMax();
    public abstract double getUWPreampStep();


	} // end of DownConverterLimits
} // end of namespace
