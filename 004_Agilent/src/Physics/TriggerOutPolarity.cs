namespace Agilent.Physics
{
    /// <summary>
    /// Enumeration for trigger polarity.
    /// </summary>
    public enum TriggerOutPolarity
    {
        /// <summary>
        /// Positive is 0 and so is the default value.
        /// </summary>
        Positive,
        Negative
    }
}
