namespace Agilent.SAPhysics.PhysicsStatus
{
	/// <summary>
	/// A status request takes no inputs.
	/// </summary>
	public interface IPhysicsStatusParams
	{
	}
}
