/*
 * Declares the completion delegate and the Complete event that alignment-list results expose.
 */
namespace Agilent.Physics.AlignmentsList
{
    public delegate void CompleteHandler(object sender, object e);

    public interface IAlignmentsListEvents
    {
        event CompleteHandler Complete;
    }
}
