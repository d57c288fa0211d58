/*
 * Declares the single completion event for alignment data requests.
 */
namespace Agilent.SAPhysics.AlignmentData {
    public interface IAlignmentDataEvents {
        event CompleteEventHandler Complete;
    }
}
