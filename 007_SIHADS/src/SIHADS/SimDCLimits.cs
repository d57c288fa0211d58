/*
 * Supplies the same fixed ranges as HellcatLimits but answers the hardware questions with
 * constants. There is no preselector bypass, an RF preamp is present, there is no full-range
 * preamp and there is no UW preamp.
 */
using Agilent.Physics;


namespace SIHADS {
  /// <summary>
  /// Summary description for SimDCLimits.
  /// </summary>
  public class SimDCLimits : DownConverterLimits {
    public SimDCLimits() {
    }

    public override bool preSelectorBypass()
    {
      return false;
    }
    public override double getExtRefFreqMin() {return 1.0E+06;}
    public override double getExtRefFreqMax() {return 30.0E+6;}
    public override double getMechAttenMin() {return 0.0;}
    public override double getMechAttenMax() {return 70.0;}
    public override double getMechAttenStep() {return 2.0;}
    public override double getElecAttenMin() {return 0.0;}
    public override double getElecAttenMax() {return 0.0;}
    /// <summary>
    /// All-zero attenuation limits leave no electronic attenuation range.
    /// </summary>
    public override double getElecAttenStep() {return 0.0;}

    // get methods for preamp settings
    public override bool getSinglePreampFullRange()
    {
      return false;
    }

    public override bool getRFPreampPresent()
    {
      return true;
    }
    public override double getRFPreampMin() {return 0.0;}
    public override double getRFPreampMax() {return 26.0;}
    /// <summary>
    /// A step equal to the maximum gives two RF preamp settings, 0 and 26.
    /// </summary>
    public override double getRFPreampStep() {return 26.0;}
    /// <summary>
    /// getSinglePreampFullRange is always false here, so this always returns 3.05 GHz.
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
  }
}
