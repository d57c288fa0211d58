/*
 * A locally built request for the alignments list that pairs its algorithm with fresh
 * PhysicsParameters and forwards Complete subscriptions to that algorithm.
 */
namespace Agilent.Physics.AlignmentsList
{
	// AlignmentsListRequest
	public class AlignmentsListRequest : PhysicsRequest, IAlignmentsListEvents
	{

        #region Construction
        // constructor for a PhysicsRequest
        // which can be handled locally
        public AlignmentsListRequest(IPhysicsAlgorithm algorithm)
		{
			// The parameterless base constructor runs here, so ServerVersion and ClientVersion
			// stay unset.
			this.m_algorithm = algorithm;
		
			// Parameters
			this.m_Parameters = new PhysicsParameters();
			this.m_Parameters.Algorithm = algorithm;

		}
        #endregion Construction

        #region Accessors

        #region Handles
        /// <summary>
        /// The algorithm must implement IAlignmentsListEvents, or add and remove throw
        /// InvalidCastException.
        /// </summary>
        public event CompleteHandler Complete
		{
			add
			{
				lock(this) 
				{
					((IAlignmentsListEvents)this.m_algorithm).Complete += value;
				}
			}
			remove
			{
				lock(this) 
				{
					((IAlignmentsListEvents)this.m_algorithm).Complete -= value;
				}
			}
		}
        #endregion Handles

        #endregion Accessors

    }
}
