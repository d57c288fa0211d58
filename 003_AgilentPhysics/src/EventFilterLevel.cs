namespace Agilent.Physics
{
	/// <summary>
	/// The filter priority for the event handler. Used to control when in the 
	/// order of hierarchical event handling the target will receive 
	/// the event.
	/// </summary>
	public enum EventFilterLevel
	{
		/// <summary>
		/// The target will receive all events, regardless of originator
		/// </summary>
		Broadcast,
		/// <summary>
		///  The target will only receive events belonging to its own request
		/// </summary>
		RequestOnly,
	}
}
