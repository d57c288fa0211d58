/*
 * Declares the completion event that assembly update requests expose.
 */
namespace Agilent.SAPhysics.AssemblyUpdate
{
    public interface IAssemblyUpdateEvents
    {
        event CompleteHandler Complete;
    }
}
