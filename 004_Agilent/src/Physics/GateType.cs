namespace Agilent.Physics
{
    /// <summary>
    /// Enumeration for gate type.
    /// </summary>
    public enum GateType
    {
        /// <summary>
        /// Edge is 0 and so is the default value.
        /// </summary>
        Edge,
        Level
    }
}
