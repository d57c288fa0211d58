/*
 * Lists what a trigger output can carry, from sweep and measurement states through gate and
 * trace-point signals, with Off last.
 */
namespace Agilent.Physics
{
    /// <summary>
    /// Enumeration for trigger output type.
    /// </summary>
    public enum TriggerOutType
    {
        Sweeping,
        Measuring,
        MainTrigger,
        GateTrigger,
        Gate,
        SourcePointTrigger,
        SourcePatternTrigger,
        OddEvenTracePoint,
        SquaredUpVideo,
        Programmable,
        Off
    }
}
