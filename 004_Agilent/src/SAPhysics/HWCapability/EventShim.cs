    /*
     * Create passes the completion handler to EventShim1.Create and returns whatever that returns.
     */
    namespace Agilent.SAPhysics.HWCapability {
        using Agilent.Physics;

        public class EventShim : Agilent.Physics.PhysicsResultShim {
            public static CompleteEventHandler Create(CompleteEventHandler target) {
                return EventShim1.Create(target);
            }
        }
    }
