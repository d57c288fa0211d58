/*
 * Wraps an assembly-update completion handler in a never-expiring remoting shim; Create builds a
 * fresh shim per handler and returns a delegate that forwards sender and outputs unchanged.
 */
using Agilent.Physics;
using Agilent.SAPhysics.AssemblyUpdate;

namespace Agilent.SAPhysics.AssemblyUpdate
{
    public class AssemblyUpdateShim1 : PhysicsResultShim1
    {
        CompleteHandler m_CompleteEvent;

        AssemblyUpdateShim1(CompleteHandler CompleteHandler) 
        {
            m_CompleteEvent += CompleteHandler;
        }

        public void CompleteEventShim(object sender, object outputs) 
        { 
            m_CompleteEvent(sender, outputs);
        }

        static public CompleteHandler Create(CompleteHandler target)
        {
            AssemblyUpdateShim1 shim = new AssemblyUpdateShim1(target);
            return new CompleteHandler(shim.CompleteEventShim);
        }
    }
}
