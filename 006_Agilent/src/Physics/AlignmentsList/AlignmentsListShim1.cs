/*
 * Wraps an alignment-list completion handler in a MarshalByRefObject shim whose remoting lease
 * never expires; Create returns a delegate bound to the shim, which forwards each call unchanged
 * to the wrapped handler.
 */
using Agilent.Physics;
using Agilent.Physics.AlignmentsList;

namespace Agilent.Physics.AlignmentsList
{
    public class AlignmentsListShim1 : PhysicsResultShim1
    {
        CompleteHandler m_CompleteEvent;

        AlignmentsListShim1(CompleteHandler CompleteHandler) 
        {
            m_CompleteEvent += CompleteHandler;
        }

        public void CompleteEventShim(object sender, object outputs) 
        { 
            m_CompleteEvent(sender, outputs);
        }

        static public CompleteHandler Create(CompleteHandler target)
        {
            AlignmentsListShim1 shim = new AlignmentsListShim1(target);
            return new CompleteHandler(shim.CompleteEventShim);
        }
    }
}
