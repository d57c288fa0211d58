namespace Agilent.SAPhysics.DSPSignal
{
  /// <summary>
  /// Used as output from frequency counter. Holds a single value of measured frequency.
  /// </summary>
  public class FreqCountSignal
  {
    /// <summary>
    /// Independent of DSPSignalBase. It holds only one reading, with no buffer or spacing.
    /// </summary>
    private double m_MeasuredFrequency;

    /// <summary>
    /// Clone this instance, copy content to another new instance, return the copy.
    /// </summary>
    /// <returns>A clone of this FreqCountSignal instance</returns>
    public FreqCountSignal Clone()
    {
      FreqCountSignal newSignal = new FreqCountSignal();
      newSignal.MeasuredFrequency = this.MeasuredFrequency;
      return newSignal;
    }

    /// <summary>
    /// Gets or set the measured frequency value
    /// </summary>
    public double MeasuredFrequency
    {
      get
      {
        return this.m_MeasuredFrequency;
      }
      set
      {
        m_MeasuredFrequency = value;
      }
    }
  }
}
