namespace Agilent.Physics
{
    /// <summary>
    /// This enumeration defines LO modes
    /// </summary>
    public enum LOMode
    {
        /// <summary>
        /// SLN is 0 and the frequency count default.
        /// </summary>
        SLN,
        SLW,
        DLN,
        DLW
    }
}
