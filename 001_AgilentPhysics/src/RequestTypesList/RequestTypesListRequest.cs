/*
 * A locally built request for the list of request types. It wraps the algorithm in fresh
 * PhysicsParameters and forwards Complete subscriptions to the algorithm through
 * IRequestTypesEvents.
 */
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Serialization.Formatters;

namespace Agilent.Physics.RequestTypesList
{
	public class RequestTypesListRequest : PhysicsRequest
	{
        #region Construction
        // constructor for a PhysicsRequest
        // which can be handled locally
        public RequestTypesListRequest(IPhysicsAlgorithm algorithm)
        {
            // The parameterless base constructor runs here, so the server and client version
            // fields stay unset.
            m_algorithm = algorithm;
		
            // Parameters
            m_Parameters = new PhysicsParameters();
            m_Parameters.Algorithm = algorithm;

        }
        #endregion Construction

        #region Accessors
        #region Handles
        /// <summary>
        /// Handlers are stored on the algorithm, not on this request. The algorithm must implement
        /// IRequestTypesEvents, or add and remove throw InvalidCastException.
        /// </summary>
        public event CompleteHandler Complete
        {
            add
            {
                lock(this) 
                {
                    ((IRequestTypesEvents)this.m_algorithm).Complete += value;
                }
            }
            remove
            {
                lock(this) 
                {
                    ((IRequestTypesEvents)this.m_algorithm).Complete -= value;
                }

            }
        }
        #endregion Handles

        #endregion Accessors

    }

}
