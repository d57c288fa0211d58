namespace Agilent.Physics
{
    /// <summary>
    /// This enumeration defines Trigger Slope options.
    /// </summary>
    public enum TriggerSlope
    {
        /// <summary>
        /// Positive is 0 and so is the default value.
        /// </summary>
        Positive,
        Negative
    }
}
