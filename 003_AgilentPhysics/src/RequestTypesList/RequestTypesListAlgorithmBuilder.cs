/*
 * Holds the request-name array that PhysicsServer sets once, and every algorithm built here shares
 * that same array.
 */
namespace Agilent.Physics.RequestTypesList
{
	[RequestAttribute("RequestTypesList")]
	public class RequestTypesListAlgorithmBuilder : Agilent.Physics.PhysicsAlgorithmBuilder
	{
		private string[] m_requestStrings;

		public override Agilent.Physics.IPhysicsAlgorithm ConstructAlgorithm( Agilent.Physics.PhysicsServer server )
		{
			return new RequestTypesListAlgorithm( server, m_requestStrings );
		}

		public string[] Requests
		{
			set
			{
				m_requestStrings = value;
			}
		}
	}
}
