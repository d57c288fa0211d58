/*
 * Declares the completion event that frequency count requests expose.
 */
namespace Agilent.SAPhysics.FrequencyCount {
    public interface IFrequencyCountEvents {
        event CompleteEventHandler Complete;
    }
}
