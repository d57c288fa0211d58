namespace SIHADS
{
	// Enumeration for IF BW Filter Types
	public enum IfBwTypeSELECT
	{
		/// <summary>
		/// Explicit zero base; inserting a member before flat-top renumbers it for any stored
		/// setting.
		/// </summary>
		ifbwGAUSSIAN = 0,			// IFBW_GAUSSIAN
		ifbwFLATTOP,				// IFBW_FLATTOP
	}
}
