/*
 * Declares analog debug inputs: the command, starting at ReadTestpoint, and the name of the
 * selected test point.
 */
using Agilent.Physics;

namespace Agilent.SAPhysics.AnalogDebug
{
    public interface IAnalogDebugParams
    {
        [RequestInitString("CommandEnum.ReadTestpoint")]
        CommandEnum Command { get; set; }

        [RequestInitString("\"\"")]
        string SelectedTestpoint { get; set; }
    }
}
