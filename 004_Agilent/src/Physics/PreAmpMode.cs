namespace Agilent.Physics
{
    /// <summary>
    /// Enumeration for selecting the preamp mode.
    /// Each item in this enumeration is consistent with the one at 
    /// the IPhysics level.
    /// </summary>
    public enum PreAmpMode
    {
        /// <summary>
        /// Members mirror IPhysics; keep the order aligned with it.
        /// </summary>
        Off,
        Low,
        Full
    }
}
