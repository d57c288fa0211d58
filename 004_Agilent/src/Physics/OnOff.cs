namespace Agilent.Physics
{
    /// <summary>
    /// Values used for different features
    /// </summary>
    public enum OnOff
    {
        /// <summary>
        /// Has a third Auto member despite the type name.
        /// </summary>
        Off,
        On,
        Auto
    }
}
