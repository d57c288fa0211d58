namespace Agilent.Physics
{
    /// <summary>
    /// Enumeration for gate source type.
    /// </summary>
    public enum GateSource
    {
        /// <summary>
        /// None is the only member, so every gate source value is None.
        /// </summary>
        None
    }
}
