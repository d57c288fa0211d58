/*
 * Passes the given handler to EventShim1.Create and returns its result.
 */
using Agilent.Physics;

namespace Agilent.SAPhysics.LatchAccess
{
	public class EventShim : PhysicsResultShim
	{
		public static CompleteEventHandler Create(CompleteEventHandler target)
		{
			return EventShim1.Create(target);
		}
	}
}
