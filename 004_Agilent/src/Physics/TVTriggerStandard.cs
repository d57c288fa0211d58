namespace Agilent.Physics
{
    /// <summary>
    /// Enumeration for TV trigger standard - each enumeration is
    /// consistent with the range of values for that parameter at the
    /// IPhysics level.
    /// </summary>
    public enum TVTriggerStandard
    {
        /// <summary>
        /// Order must match the IPhysics range; NTSC_M is 0 and the default standard.
        /// </summary>
        NTSC_M,
        NTSC_Japan,
        NTSC_443,
        PAL_M,
        PAL_N,
        PAL_NCombin,
        PAL_BDGHI,
        PAL_60,
        SECAM_I
    }
}
