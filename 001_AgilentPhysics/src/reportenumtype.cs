// if you add something to the "ReportEnumType", you should keep
// this list in sync with Physics.InformationTypeMapping

namespace Agilent.Physics
{
	public enum ReportEnumType
	{
		/// <summary>
		/// Values are positional from 0, so new members must be appended at the end to keep
		/// existing numbers stable. Per the file note, additions must be mirrored in
		/// Physics.InformationTypeMapping.
		/// </summary>
		eRequiredBoardNotDetectedError = 0,	// One or more boards not found, which must be present
		eInvalidOptionError,	// Requested option does not apply to this product/hardware
		eInvalidModelError,		// Requested model or mode is not supported
		eDMATimeoutError,		// DMA Operation did not complete in the appropriate time
		eParameterValueOutOfRangeError, // One or more of the input parameter values are out of range
		eParameterInvalidParameterError,	// One or more of the input parameter values are not valid
		eFIFOOverflowError,		// Some or all of the data to be acquired was lost due to a FIFO overflow.
		eEarlySweepEndError,	// Unexpected sweep end received. (premature termination of data acquisition.)
		eProcessFlowError,		// Acquisition attempted while board was in an improper state, e.g. sweep not complete
		eRequiredHardwareUnavailable,// Required hardware for the requested activity is unavailable, too specific for customer purposes.
		eADCOverloadWarning,		// ADC overload detected during the measurement sweep.
		eHardwareLOUnlockWarning,	// Unable to lock an internal LO to specification
		eRequiredAssemblyNotFound, // Required plug-in assembly (.dll) not accessible. Possibly not installed.
		// Logical Hw enums added
		eLogicalHwNotBound,
		eLogicalHwInitError,
		eLogicalHwShutdownError,
		// Warning information added; we had one for Low band but not high band
		eLowBandInputInterferenceWarning,
		eHighBandInputInterferenceWarning,
		// Alignment warning enums breakout
		eAlignmentInfo,
		eAlignmentWarning,
		eAlignmentError,

		eSACQStatusUNKNOWN,
        eLatchIoError
	}
}
