/*
 * PhysicsServer fills both write-only properties from the Alignment builder when it is
 * constructed, so every algorithm built here shares those same two collections.
 */
using System.Collections;

namespace Agilent.Physics
{
	[RequestAttribute("AlignmentsList")]
	public class AlignmentsListAlgorithmBuilder : PhysicsAlgorithmBuilder
	{
		private Hashtable m_AlignmentsHT;
		private ArrayList m_GroupsList;

		public override IPhysicsAlgorithm ConstructAlgorithm( PhysicsServer server )
		{
			return new AlignmentsListAlgorithm( server, m_GroupsList, m_AlignmentsHT );
		}

		public ArrayList GroupsList
		{
			set
			{
				m_GroupsList = value;
			}
		}

		public Hashtable AlignmentsHT
		{
			set
			{
				m_AlignmentsHT = value;
			}
		}
	}
}
