namespace Agilent.Physics
{
    /// <summary>
    /// Enumeration for gate method type.
    /// </summary>
    public enum GateMethod
    {
        /// <summary>
        /// None is 0 and so is the default value.
        /// </summary>
        None,
        LO,
        Video
    }
}
