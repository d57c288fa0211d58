/*
 * Declares alignment data inputs: a command starting at Read, plus a file number, index and
 * numeric input value that start at zero.
 */
using Agilent.Physics;

namespace Agilent.SAPhysics.AlignmentData {
    public interface IAlignmentDataParams
    {
        [RequestInitString("CommandType.Read")]
        CommandType Command { get; set; }

        [RequestInitString("0")]
        int FileNumber { get; set; }

        [RequestInitString("0")]
        int Index { get; set; }

        [RequestInitString("0.0")]
        double InputData { get; set; }
    }
}
