/*
 * Wraps a frequency-count completion handler in a MarshalByRefObject shim with no lease expiry;
 * Create returns a delegate bound to a new shim, which passes every call straight to the handler.
 */
using Agilent.Physics;
using Agilent.SAPhysics.FrequencyCount;

namespace Agilent.SAPhysics.FrequencyCount
{
    public class EventShim1 : PhysicsResultShim1
    {
        CompleteEventHandler m_CompleteEvent;

        EventShim1(CompleteEventHandler completeEvent) 
        {
            m_CompleteEvent += completeEvent;
        }

        public void CompleteEventShim(object sender, object outputs) 
        { 
            m_CompleteEvent(sender, outputs);
        }

        static public CompleteEventHandler Create(CompleteEventHandler target)
        {
            EventShim1 shim = new EventShim1(target);
            return new CompleteEventHandler(shim.CompleteEventShim);
        }
    }
}
