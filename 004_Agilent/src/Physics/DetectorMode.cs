namespace Agilent.Physics
{
    /// <summary>
    /// This enumeration defines Detector Type options.
    /// </summary>
    public enum DetectorMode
    {
        /// <summary>
        /// Average is 0 and so is the default value.
        /// </summary>
        Average,
        Peak,
        Pit,
        Sample,
        RosenFell,
        MaxMin,
        QuasiPeak
    }
}
