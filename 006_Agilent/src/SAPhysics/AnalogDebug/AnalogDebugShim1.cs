/*
 * Wraps an analog-debug completion handler in a MarshalByRefObject shim whose lease never expires;
 * Create returns a delegate bound to a new shim that passes each call through unchanged.
 */
using Agilent.Physics;
using Agilent.SAPhysics.AnalogDebug;

namespace Agilent.SAPhysics.AnalogDebug
{
    public class AnalogDebugShim1 : PhysicsResultShim1
    {
        CompleteHandler m_CompleteEvent;

        AnalogDebugShim1(CompleteHandler CompleteHandler) 
        {
            m_CompleteEvent += CompleteHandler;
        }

        public void CompleteEventShim(object sender, object outputs) 
        { 
            m_CompleteEvent(sender, outputs);
        }

        static public CompleteHandler Create(CompleteHandler target)
        {
            AnalogDebugShim1 shim = new AnalogDebugShim1(target);
            return new CompleteHandler(shim.CompleteEventShim);
        }
    }
}
