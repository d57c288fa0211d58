namespace SIHADS
{
	// Enumeration for ADC Gain Types
	public enum AdcGainSELECT
	{
		/// <summary>
		/// Values are numbered from 0 in 6 dB steps downward, so reordering members changes every
		/// gain code after it.
		/// </summary>
		sacqAdcGainP18DB = 0,			// SACQ_ADC_GAIN_P18DB
		sacqAdcGainP12DB,				// SACQ_ADC_GAIN_P12DB
		sacqAdcGainP6DB,				// SACQ_ADC_GAIN_P6DB
		sacqAdcGainP0DB,				// SACQ_ADC_GAIN_P0DB
	}
}
