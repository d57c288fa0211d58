/*
 * Gives the swept-buckets results one overloaded Create that passes completion or new-data
 * handlers to EventShim1.Create and returns what that call returns.
 */
using Agilent.Physics;

namespace Agilent.SAPhysics.SweptBuckets
{
    public class EventShim : PhysicsResultShim
	{
        public static CompleteEventHandler Create(CompleteEventHandler target)
        {
            return EventShim1.Create(target);
        }

        public static NewDataEventHandler Create(NewDataEventHandler target)
        {
            return EventShim1.Create(target);
        }
	}
}
