namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for PhysicsAlgorithmBuilder.
	/// </summary>
	public abstract class PhysicsAlgorithmBuilder
	{
		/// <summary>
		/// Each concrete builder produces a fresh algorithm bound to the given server.
		/// </summary>
		public abstract IPhysicsAlgorithm ConstructAlgorithm( PhysicsServer server );
    }
}
