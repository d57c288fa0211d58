using System.Collections;


namespace Agilent.Physics.Batch
{
	/// <summary>
	/// Common classes for Batching system to define type of classes
	/// passed to its methods.
	/// </summary>
	public interface IBatchParams
	{
		/// <summary>
		/// This holds the list of requests that this object holds.
		/// </summary>
		ArrayList Requests
			{get;}
	}
}
