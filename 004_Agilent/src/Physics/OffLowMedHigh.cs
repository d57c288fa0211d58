namespace Agilent.Physics
{
    /// <summary>
    /// Values used for different features
    /// </summary>
    public enum OffLowMedHigh
    {
        /// <summary>
        /// Off is 0 and so is the default value.
        /// </summary>
        Off,
        Low,
        Med,
        High
    }
}
