namespace Agilent.Physics
{
    /// <summary>
    /// Enumeration for frequency reference lock status
    /// </summary>
    public enum FrequencyReferenceLockStatus
    {
        /// <summary>
        /// Locked and unlocked states alternate in pairs, one pair per reference.
        /// </summary>
        FreqRefLocked,
        FreqRefUnLocked,
        RefOsc100MHzLocked,
        RefOsc100MHzUnlocked,
        SecondLO4800MHzLocked,
        SecondLO4800MHzUnlocked
    }
}
