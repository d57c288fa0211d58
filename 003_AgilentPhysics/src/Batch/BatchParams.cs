/*
 * Takes the ArrayList stored under the Requests key of a parameter table, then empties that table;
 * setting Requests only fails a trace assertion.
 */
using Agilent.Physics;

namespace Agilent.Physics.Batch
{
	public class BatchParams: IBatchParams
	{		
		private System.Collections.ArrayList m_Requests;

		public System.Collections.Hashtable ParametersHT
		{
			set 
			{
				System.Collections.IEnumerator keys = value.Keys.GetEnumerator();
				while (keys.MoveNext())
				{
					// A non-string key becomes null here and never matches.
					string key = keys.Current as string;
					if (string.Compare(key, "Requests") == 0)
						m_Requests = value["Requests"] as System.Collections.ArrayList ;
				}
				value.Clear();
			}
		}

		public System.Collections.ArrayList Requests
		{
			get
			{
				return m_Requests;
			}
			set
			{
				System.Diagnostics.Trace.Assert (false, "It is invalid to set a property from here" );
			}
		}

	}
}
