/*
 * Declares the contract each physics algorithm implements, along with the two shared delegates
 * used for base completion and wait-for-trigger events. Callers pass parameter objects to
 * Schedule, Execute, PreExecute, PostExecute and Abort, register completion handlers paired with a
 * Guid, and can read bulk results as double arrays through GetNextChunk and ChunkSize.
 */
using System;
using System.Collections;

namespace Agilent.Physics
{
    public delegate void WaitForTriggerEventHandler(object sender, object e);
    public delegate void BaseCompleteEventHandler(object sender, object e);

    public interface IPhysicsAlgorithm
    {
        void Schedule(IPhysicsParameters parameters, bool ASAP);
        void Schedule(ArrayList parameters, bool ASAP);
        void Execute(IPhysicsParameters parameters);
        bool PreExecute(IPhysicsParameters parameters);
        void PostExecute(IPhysicsParameters parameters);
        object InitializeLifetimeService();
        void ClearErrors();
        bool SyncWithHWRequired { get; set; }
        void FireComplete();
        EventArgs PreviewSettings( IPhysicsParameters parameters );
        void Abort(IPhysicsParameters parameters);
        void AddBaseCompleteHandler(BaseCompleteEventHandler handler, Guid guid);
        void RemoveBaseCompleteHandler(BaseCompleteEventHandler handler, Guid guid);
        void Disconnect();
        double[] GetNextChunk(int startIndex, int pointsToRead);
        int ChunkSize { get; }
        IVersion ServerVersion { get; }
        bool TypeInterfaceSupported(string strType, string strInterfaceType);
    }
}
