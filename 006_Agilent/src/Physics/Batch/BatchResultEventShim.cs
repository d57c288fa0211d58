/*
 * Declares the completion delegate and the Complete event that batch results expose.
 */
using Agilent.Physics;

namespace Agilent.Physics.Batch
{
    public delegate void CompleteEventHandler(object sender, object outputs);

    public interface IBatchEvents
    {
        event CompleteEventHandler Complete;
    }
}
