/*
 * Base class for the event shims. Each Create overload builds a private instance holding one
 * wrapped delegate and returns a new delegate bound to that instance's forwarding method. Because
 * the class derives from MarshalByRefObject, the returned delegate refers to the instance by
 * reference across a remoting boundary. Only the field matching the chosen overload is set; the
 * other two stay null.
 */
using System;
using System.Runtime.Remoting;

namespace Agilent.Physics
{
    public class PhysicsResultShim1 : System.MarshalByRefObject 
    {
        protected PhysicsResultShim1()
        { 
        }

        /// <summary>
        /// Returning null gives the shim an infinite remoting lease, so it is not reclaimed while
        /// the remote side still holds its delegate.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        BaseCompleteEventHandler m_completeBaseEventHandler;

        PhysicsResultShim1(BaseCompleteEventHandler eventHandler) 
        {
            m_completeBaseEventHandler += eventHandler;
        }

        public void EventHandlerShim(object sender, object args) 
        { 
            // If Create was given a null target, this field is null and the call throws
            // NullReferenceException.
            m_completeBaseEventHandler(sender, args);
        }

        static public BaseCompleteEventHandler Create(BaseCompleteEventHandler target) 
        {
            PhysicsResultShim1 shim = new PhysicsResultShim1(target);
            return new BaseCompleteEventHandler(shim.EventHandlerShim);
        }

        WaitForTriggerEventHandler m_WaitForTriggerEvent;

        PhysicsResultShim1(WaitForTriggerEventHandler handler) 
        {
            m_WaitForTriggerEvent += handler;
        }

        public void WaitForTriggerEventShim(object sender, object outputs) 
        { 
            m_WaitForTriggerEvent(sender, outputs);
        }

        static public WaitForTriggerEventHandler Create(WaitForTriggerEventHandler target) 
        {
            PhysicsResultShim1 shim = new PhysicsResultShim1(target);
            return new WaitForTriggerEventHandler(shim.WaitForTriggerEventShim);
        }

        EventHandler m_eventHandler;

        PhysicsResultShim1(EventHandler eventHandler) 
        {
            m_eventHandler += eventHandler;
        }

        public void EventHandlerShim(object sender, EventArgs args) 
        { 
            m_eventHandler(sender, args);
        }

        static public EventHandler Create(EventHandler target) 
        {
            PhysicsResultShim1 shim = new PhysicsResultShim1(target);
            return new EventHandler(shim.EventHandlerShim);
        }
    }
}
