/*
 * Declares the completion event that analog debug requests expose.
 */
namespace Agilent.SAPhysics.AnalogDebug
{
    public interface IAnalogDebugEvents
    {
        event CompleteHandler Complete;
    }
}
