namespace SIHADS
{
	// Enumeration for Return Codes
	public enum SacqReturnCODE
	{
		/// <summary>
		/// Explicit numbers fix each code, so callers may compare or persist them; zero alone means
		/// success.
		/// </summary>
		sacqReturnOK = 0,				// No error.
		sacqReturnABORTED = 1,			// Aborted by user.
		sacqReturnRESOURCE_MISSING = 2,	// Needed resource not present (e.g. cal file, license, etc.)
		sacqReturnFAILURE = 3,			// General failure
	}
}
