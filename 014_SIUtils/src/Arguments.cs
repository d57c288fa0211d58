using System;
namespace SIUtils {
	using System.Collections.Specialized;
	using System.Text.RegularExpressions;

	/// <summary>
	/// CommandLine Argument parser 
	/// </summary>
	public class Arguments
	{
		//Variables
		StringDictionary Parameters;

		// Constructor
		public Arguments(string[] Args)
		  {
		  // StringDictionary stores keys in lower case, so lookups through the indexer are
		  // case-insensitive.
		  Parameters = new StringDictionary();

		  // Split with a count of 3 yields 1 part for a bare value, 2 parts ("" and name) for a
		  // switch, and 3 parts for a switch with "=" or ":" value; a third "=" or ":" stays
		  // inside the value.
		  Regex Spliter = new Regex(@"^-{1,2}|^/|=|:",
		  						  RegexOptions.IgnoreCase | RegexOptions.Compiled);

		  // Strips one optional leading and one optional trailing quote, so "'--=nice=--'" becomes
		  // "--=nice=--".
		  Regex Remover = new Regex(@"^['""]?(.*?)['""]?$",
		      					  RegexOptions.IgnoreCase | RegexOptions.Compiled);

		  // Holds a switch still waiting for a space-separated value; null when none is pending.
		  string Parameter = null;
		  string[] Parts;

		  // Valid parameters forms:
		  // {-,/,--}param{ ,=,:}((",')value(",'))
		  // Examples: 
		  // -param1 value1 --param2 /param3:"Test-:-work" 
		  //   /param4=happy -param5 '--=nice=--'
          foreach (string s in Args) {
		  // Look for new parameters (-,/ or --) and a
          // possible enclosed value (=,:)
		      Parts = Spliter.Split(s, 3);
		      // A word that does not start with a switch is a value as a whole, even with a ':'
		      // or '=' in it (such as C:\Temp).
		      if (Parts[0].Length > 0)
		          Parts = new string[] { s };

		      switch (Parts.Length) {
				// Found a value (for the last parameter 
				// found (space separator))
				  case 1:
					  if (Parameter != null)
					  	{
						  // The first occurrence of a switch wins; later repeats are dropped.
						  if (!Parameters.ContainsKey(Parameter))
						  	{
		                  Parts[0] = Remover.Replace(Parts[0], "$1");
						    Parameters.Add(Parameter, Parts[0]);
						  	} 
						Parameter = null;
						}
					  // else Error: no parameter waiting for a value (skipped)
					continue;
				
				// Found just a parameter
				  case 2:
					  // The last parameter is still waiting. 
					  // With no value, set it to true.
					  if (Parameter != null && !Parameters.ContainsKey(Parameter)) 
						{
						 // A switch followed directly by another switch is a flag and gets the
						 // value "true".
						 Parameters.Add(Parameter, "true");
						}
					  Parameter = Parts[1];
				    continue;
				
                // Parameter with enclosed value
	              case 3:
				    // The last parameter is still waiting. 
					// With no value, set it to true.
					  if (Parameter != null && !Parameters.ContainsKey(Parameter))
							Parameters.Add(Parameter, "true");
				      Parameter = Parts[1];
				    
				    // Remove possible enclosing characters (",')
				    if (!Parameters.ContainsKey(Parameter))
				    	{
		                  Parts[2] = Remover.Replace(Parts[2], "$1");
					      Parameters.Add(Parameter, Parts[2]);
				    	}
					
					// An enclosed value completes the switch, so a following bare word is not
					// taken as its value.
					Parameter = null;
				    continue;
				}
		  }              
		  // In case a parameter is still waiting
		  if (Parameter != null && !Parameters.ContainsKey(Parameter)) 
				 Parameters.Add(Parameter, "true");
		  }


		  // Accessor to Arguments
		public string this [string Param]
		  {
		    get { return Parameters[Param]; } 
		  }
	} // Class end.
} // Namespace end.
