/*
 * Passes a completion handler to VersionInformationShim1.Create and returns its result unchanged.
 */
using Agilent.Physics;

namespace Agilent.SAPhysics.VersionInformation
{
    public class VersionInformationShim : PhysicsResultShim 
    {
        static public CompleteHandler Create(CompleteHandler target)
        {
            return VersionInformationShim1.Create(target);
        }
    }
}
