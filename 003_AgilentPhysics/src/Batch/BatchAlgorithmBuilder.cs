/*
 * PhysicsServer registers this under Batch itself, so each request gets a new BatchAlgorithm.
 */
namespace Agilent.Physics.Batch
{
	[RequestAttribute("Batch")]
	public class BatchAlgorithmBuilder : Agilent.Physics.PhysicsAlgorithmBuilder
	{
		public override Agilent.Physics.IPhysicsAlgorithm ConstructAlgorithm ( Agilent.Physics.PhysicsServer server )
		{
			return new BatchAlgorithm( server );
		}
	}
}
