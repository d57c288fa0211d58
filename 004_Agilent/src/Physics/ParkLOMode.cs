namespace Agilent.Physics
{
    /// <summary>
    /// This enumeration defines LO park modes
    /// </summary>
    public enum ParkLOMode
    {
        /// <summary>
        /// Off is 0 and so is the default value.
        /// </summary>
        Off,
        DefaultFrequency,
        UserFrequency
    }
}
