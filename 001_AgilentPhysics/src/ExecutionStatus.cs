#region Using directives
#endregion


namespace Agilent.Physics
{
	/// <summary>
	/// State that physics requests can have.
	/// </summary>
	public enum ExecutionStatus
	{
		/// <summary>
		/// Request has been issued, but no processing has occurred yet.
		/// Some requests start processing at the end of this call.
		/// </summary>
		Pending,
		/// <summary>
		/// Request is still in process.
		/// </summary>
		Executing,
		/// <summary>
		/// Request is done processing.
		/// </summary>
		Idle,
		/// <summary>
		/// Request is being aborted.
		/// </summary>
		Aborting
	}
}
