/*
 * Declares the server entry point that creates algorithms from a type string and reports its
 * version.
 */
using System;
using Agilent.Physics;

namespace Agilent.Physics
{
    public interface IPhysicsServer
    {
        IPhysicsAlgorithm InitializeAlgorithm(string algorithmType);
        IPhysicsAlgorithm InitializeAlignmentAlgorithm(string algorithmType);
        IVersion Version { get; }
    }
}
