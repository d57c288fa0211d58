/*
 * Wraps a request-types completion handler in a MarshalByRefObject shim whose lease never expires;
 * Create builds one shim per handler and returns a delegate that forwards each call to it
 * unchanged.
 */
using Agilent.Physics;
using Agilent.Physics.RequestTypesList;

namespace Agilent.Physics.RequestTypesList
{
    public class RequestTypesListShim1 : PhysicsResultShim1
    {
        CompleteHandler m_CompleteEvent;

        RequestTypesListShim1(CompleteHandler CompleteHandler) 
        {
            m_CompleteEvent += CompleteHandler;
        }

        public void CompleteEventShim(object sender, object outputs) 
        { 
            m_CompleteEvent(sender, outputs);
        }

        static public CompleteHandler Create(CompleteHandler target)
        {
            RequestTypesListShim1 shim = new RequestTypesListShim1(target);
            return new CompleteHandler(shim.CompleteEventShim);
        }
    }
}
