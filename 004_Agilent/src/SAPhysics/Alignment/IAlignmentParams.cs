/*
 * Declares alignment inputs: an evaluate-only flag plus untyped data and header objects, each
 * starting as a new object.
 */
using Agilent.Physics;

namespace Agilent.SAPhysics.Alignment {
    public interface IAlignmentParams
    {
        [RequestInitString("false")]
        bool EvalOnly { get; set; }

        [RequestInitString("new object()")]
        object Data { get; set; }

        [RequestInitString("new object()")]
        object AlignmentHeader { get; set; }
    }
}
