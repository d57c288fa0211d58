/*
 * Exposes static Create overloads, one per handler type, each forwarding to
 * PhysicsResultShim1.Create. The compiler picks the overload from the delegate type passed.
 * Derived shims hide these with Create methods for their own handler types. Deriving from
 * MarshalByRefObject makes instances travel by reference across remoting.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Remoting.Channels;

namespace Agilent.Physics
{
    // Base class for all PhysicsResultShim
    public class PhysicsResultShim : MarshalByRefObject
    {
        public static BaseCompleteEventHandler Create(BaseCompleteEventHandler target)
        {
            return Agilent.Physics.PhysicsResultShim1.Create(target);
        }

        public static WaitForTriggerEventHandler Create(WaitForTriggerEventHandler target)
        {
            return Agilent.Physics.PhysicsResultShim1.Create(target);
        }

        public static EventHandler Create(EventHandler target)
        {
            return Agilent.Physics.PhysicsResultShim1.Create(target);
        }
    }
}
