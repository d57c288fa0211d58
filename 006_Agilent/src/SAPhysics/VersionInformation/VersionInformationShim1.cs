/*
 * Wraps a version-information completion handler in a never-expiring MarshalByRefObject shim;
 * Create builds one shim per handler and returns a delegate that forwards each call to it
 * unchanged.
 */
using Agilent.Physics;
using Agilent.SAPhysics.VersionInformation;

namespace Agilent.SAPhysics.VersionInformation
{
    public class VersionInformationShim1 : PhysicsResultShim1
    {
        CompleteHandler m_CompleteEvent;

        VersionInformationShim1(CompleteHandler CompleteHandler) 
        {
            m_CompleteEvent += CompleteHandler;
        }

        public void CompleteEventShim(object sender, object outputs) 
        { 
            m_CompleteEvent(sender, outputs);
        }

        static public CompleteHandler Create(CompleteHandler target)
        {
            VersionInformationShim1 shim = new VersionInformationShim1(target);
            return new CompleteHandler(shim.CompleteEventShim);
        }
    }
}
