namespace Agilent.Physics
{
    /// <summary>
    /// This enumeration describes which VBW averaging method is used when VBW is less than RBW.
    /// </summary>
    public enum VBWAverageType
    {
        /// <summary>
        /// LogPowerAverage is 0 and so is the default value.
        /// </summary>
        LogPowerAverage,
        PowerAverage,
        VoltageAverage
    }
}
