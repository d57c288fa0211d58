namespace Agilent.Physics.RequestTypesList
{
    // Shim for the RequestTypesList completion handler
    public class RequestTypesListShim : PhysicsResultShim
    {
        /// <summary>
        /// Only forwards to RequestTypesListShim1.Create.
        /// </summary>
        public static CompleteHandler Create(CompleteHandler target)
        {
            return RequestTypesListShim1.Create(target);
        }
    }
}
