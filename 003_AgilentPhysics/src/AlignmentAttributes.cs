using System;

namespace Agilent.Physics
{
	// Attributes used to mark a requests as being Alignment Requests.

	/// <summary>
	/// Summary description for AlignmentGroupAttribute.
	/// </summary>
	public class AlignmentGroupAttribute : System.Attribute
	{
		// store the alignment's group and priority
		private string m_Group;
		/// <summary>
		/// The group's priority; the Alignment builder orders the groups by it.
		/// </summary>
		private int m_Priority;

		/// <summary>
		/// Marks a request as belonging to an alignment group, with a given priority.
		/// </summary>
		public AlignmentGroupAttribute( string group, int priority )
		{
			m_Group = group;
			m_Priority = priority;
		}

		public string Group
		{
			get
			{
				return m_Group;
			}
		}

		public int Priority
		{
			get
			{
				return m_Priority;
			}
		}
	}

	/// <summary>
	/// Summary description for AlignmentNameAttribute.
	/// </summary>
	public class AlignmentNameAttribute : System.Attribute
	{
		// store the alignment's name and priority
		private string m_Name;
		private int m_Priority;

		/// <summary>
		/// Marks a request with an alignment name and a priority.
		/// </summary>
		public AlignmentNameAttribute( string name, int priority )
		{
			m_Name = name;
			m_Priority = priority;
		}

		public string Name
		{
			get
			{
				return m_Name;
			}
		}

		public int Priority
		{
			get
			{
				return m_Priority;
			}
		}
	}

	/// <summary>
	/// Summary description for AlignAllNowAttribute.
	/// </summary>
	public class AlignAllNowAttribute : System.Attribute
	{
		// store the alignment priority
		private int m_Priority;

		/// <summary>
		/// Carries only a priority for the align-all-now request.
		/// </summary>
		public AlignAllNowAttribute( int priority )
		{
			m_Priority = priority;
		}

		public int Priority
		{
			get
			{
				return m_Priority;
			}
		}
	}

	/// <summary>
	/// Summary description for PowerUpAlignAttribute.
	/// </summary>
	public class PowerUpAlignAttribute : System.Attribute
	{
		// store the alignment priority
		private int m_Priority;

		/// <summary>
		/// Carries only a priority for the power-up alignment.
		/// </summary>
		public PowerUpAlignAttribute( int priority )
		{
			m_Priority = priority;
		}

		public int Priority
		{
			get
			{
				return m_Priority;
			}
		}
	}
}
