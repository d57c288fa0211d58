/*
 * Reports downconverter limits. Ranges for the external reference, mechanical attenuation and
 * preamp gain are fixed, while preselector bypass and preamp presence are read from a
 * HellcatControl under a Monitor lock on it. Each hardware query returns false when no controller
 * is held, which also makes getRFPreampFreqMax fall back to 3.05 GHz.
 */
using Agilent.Physics; //for logicalmeasHW


namespace SIHADS 
{
	/// <summary>
	/// Summary description for HellcatLimits.
	/// </summary>
	public class HellcatLimits : DownConverterLimits 
  {
    private HellcatControl m_Hellcat;
 
    public override bool preSelectorBypass()
    {
      bool retVal = false;
      // The check runs before Monitor.Enter, so a missing controller answers false instead of
      // locking on null.
      if (m_Hellcat == null) 
        {return false;}
      System.Threading.Monitor.Enter(m_Hellcat);
      try 
      {
        retVal = m_Hellcat.hasPreselectorBypass();
      }
      finally {System.Threading.Monitor.Exit(m_Hellcat);}
      return retVal;
    }

    // get methods for interface limits
    public override double getExtRefFreqMin() {return 1.0E+06;}
    public override double getExtRefFreqMax() {return 30.0E+6;}
    public override double getMechAttenMin() {return 0.0;}
    public override double getMechAttenMax() {return 70.0;}
    /// <summary>
    /// Mechanical attenuation runs from 0 to 70 in steps of 2, giving 36 settings.
    /// </summary>
    public override double getMechAttenStep() {return 2.0;}
    // get methods for IF attenuator settings
    public override double getElecAttenMin() {return 0.0;}
    /// <summary>
    /// Min, max and step are all zero, so no electronic attenuation range is offered.
    /// </summary>
    public override double getElecAttenMax() {return 0.0;}
    public override double getElecAttenStep() {return 0.0;}

    // get methods for preamp settings
    public override bool getSinglePreampFullRange()
    {
      bool retVal = false;
      if (m_Hellcat == null) 
      {
        return false;
      }
      System.Threading.Monitor.Enter(m_Hellcat);
      try 
      {
        retVal = m_Hellcat.has110Preamp();
      }
      finally {System.Threading.Monitor.Exit(m_Hellcat);}
      return retVal;
    }

    public override bool getRFPreampPresent()
    {
      int ret_int;
      bool retVal = false;
      if (m_Hellcat == null) {return false;}
      System.Threading.Monitor.Enter(m_Hellcat);
      try 
      {
        // Either preamp type counts as an RF preamp being present.
        if ((m_Hellcat.has1DSPreamp() || m_Hellcat.has110Preamp()))
          {ret_int = (1);}
        else
          {ret_int = 0;}
        retVal = ret_int != 0;
      }
      finally {System.Threading.Monitor.Exit(m_Hellcat);}
      return retVal;
    }
    public override double getRFPreampMin() {return 0.0;}
    public override double getRFPreampMax() {return 26.0;}
    /// <summary>
    /// A step equal to the maximum leaves two preamp settings, 0 and 26.
    /// </summary>
    public override double getRFPreampStep() {return 26.0;}
    /// <summary>
    /// Returns 50 GHz only when has110Preamp reports true. Otherwise, including when no controller
    /// is held, it returns 3.05 GHz.
    /// </summary>
    public override double getRFPreampFreqMax()
    {
      if (getSinglePreampFullRange())
      {
        return 50.0E+09;
      }
      else
      {
        return 3.05E+09;
      }
    }
    
    public override bool getUWPreampPresent() { return false; }
    public override double getUWPreampMin() {return 0.0;}
    public override double getUWPreampMax() {return 26.0;}
    public override double getUWPreampStep() {return 26.0;}
	} // end of HellcatLimits
} // end of namespace
