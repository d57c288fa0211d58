namespace Agilent.Physics
{
    /// <summary>
    /// This enumeration defines ADC Auto Range options
    /// </summary>
    public enum ADCAutoRangeMode
    {
        /// <summary>
        /// Reordering changes underlying values sent between processes.
        /// </summary>
        None,
        Fixed,
        Auto,
        AutoPeak,
        AutoPeakLock
    }
}
