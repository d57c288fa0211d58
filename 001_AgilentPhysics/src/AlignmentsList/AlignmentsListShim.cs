namespace Agilent.Physics.AlignmentsList
{
    // Shim for the AlignmentsList completion handler
    public class AlignmentsListShim : PhysicsResultShim
    {
        /// <summary>
        /// Only forwards to AlignmentsListShim1.Create.
        /// </summary>
        public static CompleteHandler Create(CompleteHandler target)
        {
            return AlignmentsListShim1.Create(target);
        }
    }
}
