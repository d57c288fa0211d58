using System;

namespace Agilent.Physics
{
	/// <summary>
	///Defines the information type of a notification of mishap.
	/// </summary>
	[Serializable]
	public enum InformationType
	{
		/// <summary>
		/// The physics request encountered a serious error.
		/// </summary>
		Error,

		/// <summary>
		/// The physics request encountered a warning.
		/// </summary>
		Warning,

		/// <summary>
		/// This flag is usually be misleading when determining if an
		/// actual operation failed. This should only be referenced 
		/// by informational messages.
		/// </summary>
		Information,

		/// <summary>
		/// A note on how the request ran, such as an abort; not a failure.
		/// </summary>
		Note
	}
}
