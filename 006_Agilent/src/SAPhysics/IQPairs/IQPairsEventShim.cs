/*
 * Declares the IQ-pair completion delegate, an argument interface that carries sample data split
 * into indexed chunks, and methods for registering completion, triggered and wait-for-trigger
 * handlers with a Guid.
 */
using System;
using Agilent.Physics;

namespace Agilent.SAPhysics.IQPairs
{
    public delegate void CompleteEventHandler(object sender, object outputs);

    public interface ICompleteEventArgs
    {
        double[] Data { get; }
        /// <summary>
        /// The IQPairs shim sizes its reassembly buffer at twice this count.
        /// </summary>
        int AcquisitionPoints { get; }
        int ChunkIndex { get; }
        int ChunkCount { get; }
        void setData(double[] arg);
        void setChunkIndex(int chunkIndex);
        void setChunkCount(int chunkCount);
    }

    public interface IIQPairsEventsAlgorithm
    {
        void AddCompleteEventHandler(CompleteEventHandler d, Guid guid);
        void RemoveCompleteEventHandler(CompleteEventHandler d, Guid guid);
        void AddTriggeredEventHandler(EventHandler d, Guid guid);
        void RemoveTriggeredEventHandler(EventHandler d, Guid guid);
        void AddWaitForTriggerEventHandler(WaitForTriggerEventHandler d, Guid guid);
        void RemoveWaitForTriggerEventHandler(WaitForTriggerEventHandler d, Guid guid);
    }
}
