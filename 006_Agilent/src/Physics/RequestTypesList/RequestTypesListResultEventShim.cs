/*
 * Declares the completion delegate and the Complete event that request-type list results expose.
 */
namespace Agilent.Physics.RequestTypesList
{
    public delegate void CompleteHandler(object sender, object e);

    public interface IRequestTypesEvents
    {
        event CompleteHandler Complete;
    }
}
