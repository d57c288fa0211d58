/*
 * Wraps swept-bucket completion and new-data handlers in remoting shims whose lease never expires.
 * Each Create overload makes a separate instance that sets only its own field and returns a
 * delegate bound to the matching forwarding method.
 */
using Agilent.Physics;
using Agilent.SAPhysics.SweptBuckets;

namespace Agilent.SAPhysics.SweptBuckets
{
    public class EventShim1 : PhysicsResultShim1
    {
        CompleteEventHandler m_CompleteEvent;
        NewDataEventHandler m_NewDataEvent;

        EventShim1(CompleteEventHandler CompleteEventHandler) 
        {
            m_CompleteEvent += CompleteEventHandler;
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

        /// <summary>
        /// An instance built here leaves m_CompleteEvent null, so only NewDataEventShim can be
        /// called on it.
        /// </summary>
        EventShim1(NewDataEventHandler NewDataEventHandler) 
        {
            m_NewDataEvent += NewDataEventHandler;
        }

        public void NewDataEventShim(object sender, object outputs) 
        { 
            m_NewDataEvent(sender, outputs);
        }

        static public NewDataEventHandler Create(NewDataEventHandler target)
        {
            EventShim1 shim = new EventShim1(target);
            return new NewDataEventHandler(shim.NewDataEventShim);
        }
    }
}
