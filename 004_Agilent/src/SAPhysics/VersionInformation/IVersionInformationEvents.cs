using Agilent.Physics;

//file:SAPhysics.Interfaces\VersionInformation\IVersionInformationEvents.cs

namespace Agilent.SAPhysics.VersionInformation
{
	/// <summary>
	/// Software defined API to control arbitrary object based on
	/// Agilent.SAPhysics.VersionInformation.VersionInformationObj implementation.
	/// </summary>
	public interface IVersionInformationEvents
	{
		/// <summary>
		/// Uses CompleteHandler, not the CompleteEventHandler the other event interfaces use;
		/// subscribers need the matching signature.
		/// </summary>
		event CompleteHandler Complete;
	}
}
