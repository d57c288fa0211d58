namespace Agilent.Physics
{
    /// <summary>
    /// Enumeration for TV trigger source - each enumeration is
    /// consistent with the range of values for that parameter at the
    /// IPhysics level.
    /// </summary>
    public enum TVTriggerSource
    {
        /// <summary>
        /// SpectrumAnalyzer is 0 and the default source.
        /// </summary>
        SpectrumAnalyzer,
        ExternalVideoInput
    }
}
