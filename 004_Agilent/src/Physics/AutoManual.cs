namespace Agilent.Physics
{
    /// <summary>
    /// This enumeration defines auto and manual options
    /// </summary>
    public enum AutoManual
    {
        /// <summary>
        /// Manual is 0 and so is the default value.
        /// </summary>
        Manual,
        Auto
    }
}
