/*
 * Builder for Alignment requests, which PhysicsServer builds through the string overload and whose
 * two collections it hands to the AlignmentsList builder.
 */
using System;
using System.Collections;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for PhysicsAlignmentAlgorithmBuilder.
	/// </summary>
	public abstract class PhysicsAlignmentAlgorithmBuilder : PhysicsAlgorithmBuilder
	{
		public abstract IPhysicsAlgorithm ConstructAlgorithm( PhysicsServer server, String s );

		public abstract ArrayList GroupsList
		{
			get;
		}

		public abstract Hashtable AlignmentsHT
		{
			get;
		}
	}
}
