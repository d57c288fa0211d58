using System;

namespace Agilent.Physics
{

	/// <summary>
	/// Attribute which decorates a parameter of an algorithm that can be initialized
	/// by a string.
	/// </summary>
	public class RequestInitStringAttribute : Attribute
	{
		private string m_Name;

		/// <summary>
		/// Name is fixed when the attribute is declared; there is no setter.
		/// </summary>
		public RequestInitStringAttribute(string name)
		{
			m_Name = name;
		}

		public string Name
		{
			get { return m_Name; }
		}
	}
}
