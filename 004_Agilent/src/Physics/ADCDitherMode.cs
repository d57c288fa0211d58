namespace Agilent.Physics
{
    /// <summary>
    /// This enumeration defines ADC Dither options
    /// </summary>
    public enum ADCDitherMode
    {
        /// <summary>
        /// Auto leaves the choice to the algorithm.
        /// </summary>
        Off,
        On,
        Auto
    }
}
