namespace Agilent.Physics
{
    /// <summary>
    /// Enumeration for period trigger sync source - each enumeration is
    /// consistent with the range of values for that parameter at the
    /// IPhysics level.
    /// </summary>
    public enum PeriodTrigSyncSource
    {
        /// <summary>
        /// Members must match the IPhysics range; None is the frequency count default.
        /// </summary>
        None,
        ExtFront, 
        ExtRear,
        RFBurst
    }
}
