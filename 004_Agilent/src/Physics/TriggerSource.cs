namespace Agilent.Physics
{
    /// <summary>
    /// Enumeration for the source of sweep trigger
    /// Each item in this enumeration is consistent with the one at the
    /// IPhysics level
    /// </summary>
    public enum TriggerSource
    {
        /// <summary>
        /// Order must match the IPhysics range, since underlying values are shared; Free is 0 and
        /// the default, and new sources belong at the end.
        /// </summary>
        Free,
        Line,
        ExtFront,
        ExtRear,
        Video,
        LogMag,
        RFBurst,
        Period,
        Frame,
        TV,
        Opt1,
        Opt2,
        HOZ,
        VertOddEven,
        VertAll,
        Get,
        Source,
        Cal,
        Osc,
        Interp,
        Adc,
        Phase,
        Freq,
        ASG
    }
}
