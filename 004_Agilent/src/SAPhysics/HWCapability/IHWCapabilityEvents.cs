/*
 * Declares the completion event that hardware capability requests expose.
 */
namespace Agilent.SAPhysics.HWCapability {
    public interface IHWCapabilityEvents {
        event CompleteEventHandler Complete;
    }
}
