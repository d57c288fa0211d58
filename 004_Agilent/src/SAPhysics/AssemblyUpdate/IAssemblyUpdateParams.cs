/*
 * Declares assembly update inputs: a command starting at FindTargets, a data file name, and a
 * target location that starts as a new TargetAssembly.
 */
using Agilent.Physics;

namespace Agilent.SAPhysics.AssemblyUpdate
{
    public interface IAssemblyUpdateParams
    {
        [RequestInitString("CommandEnum.FindTargets")]
        CommandEnum Command { get; set; }

        [RequestInitString("\"\"")]
        string DataFileName { get; set; }

        [RequestInitString("new TargetAssembly()")]
        TargetAssembly TargetLocation { get; set; }
    }
}
