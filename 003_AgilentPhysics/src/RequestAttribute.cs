using System;

namespace Agilent.Physics
{
	// An attribute used to mark requests as being actual PhysicsRequests
	/// <summary>
	/// Summary description for RequestAttribute.
	/// </summary>
	public class RequestAttribute : System.Attribute
	{
		// save this for easy access to non-Attribute functions
		private string m_Name;

		/// <summary>
		/// The name is the key under which the builder is looked up in the server's builder table.
		/// </summary>
		public RequestAttribute( string name )
		{
			m_Name = name;
		}

		public string Name
		{
			get
			{
				return m_Name;
			}
		}
	}
}
