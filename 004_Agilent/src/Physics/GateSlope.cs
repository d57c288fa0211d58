namespace Agilent.Physics
{
    /// <summary>
    /// Enumeration for gate slope type.
    /// </summary>
    public enum GateSlope
    {
        /// <summary>
        /// Positive is 0 and so is the default value.
        /// </summary>
        Positive,
        Negative
    }
}
