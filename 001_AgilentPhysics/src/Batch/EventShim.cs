namespace Agilent.Physics.Batch
{
    // Shim for the Batch completion handler
    public class EventShim : PhysicsResultShim
    {
        /// <summary>
        /// Only forwards to EventShim1.Create.
        /// </summary>
        public static CompleteEventHandler Create(CompleteEventHandler target)
        {
            return EventShim1.Create(target);
        }
    }
}
