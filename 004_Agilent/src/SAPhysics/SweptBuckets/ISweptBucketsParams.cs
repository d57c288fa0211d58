/*
 * Declares the settings for swept bucket acquisition: get/set properties covering frequency,
 * attenuation, gating, triggering, detection and video filtering, each with a RequestInitString
 * attribute whose C# source text gives the starting value. Nothing runs here; the interface only
 * fixes names, types and starting values. Many names repeat those of the IQ pair parameters, but
 * starting values such as CenterFrequency, MechAttenuation, TriggerLevel, LOMode and the data
 * source location type differ between the two.
 */
using System;
using DataSource = Agilent.Physics.DataSource;

using Agilent.Physics;

namespace Agilent.SAPhysics.SweptBuckets
{ 

	/// <summary>
	/// Set of properties for Agilent.SAPhysics.SweptBuckets.SweptBucketsObj class.
	/// </summary>
    /// <remarks>
    /// This interface will represent a set of parameters passed to all objects in a mode.  All properties
    /// in this interface must have a RequestInitStringAttribute attribute, with the string representing a
    /// valid .NET C# statement that will initialize the property to some initial value sufficient to get the
    /// mode going.
    /// </remarks>
	public interface ISweptBucketsParams
	{
        /// <summary>
        /// This default is fully qualified while most of its neighbours name only Type.Member; both
        /// are plain strings, so the compiler does not check either against the enum.
        /// </summary>
        [RequestInitString("Agilent.Physics.ADCAutoRangeMode.Auto")]
	    ADCAutoRangeMode ADCAutoRangeMode { get; set; }

        [RequestInitString("ADCDitherMode.Off")]
	    ADCDitherMode ADCDither { get; set; }

        [RequestInitString("false")]
	    bool AutoTriggerMode { get;set; }

        [RequestInitString("0.0")]
	    double AutoTriggerTime { get; set; }

        /// <summary>
        /// Starts at -1, as does LOBandLock; these are the only negative starting values in this
        /// interface.
        /// </summary>
        [RequestInitString("-1")]
	    int BandLock { get; set; }

        [RequestInitString("50e6")]
	    double CenterFrequency { get;set; }

        [RequestInitString("false")]
	    bool DCCoupled { get; set; }

        /// <summary>
        /// Starts at 1001, while DataOffset starts at 0, so by default no incoming points are
        /// skipped.
        /// </summary>
        [RequestInitString("1001")]
	    int DataAmount { get;set; }

       
        /// <summary>
		/// Mainly used to pass in the file name and path for the file to be used as the DataSource.
		/// </summary>
        [RequestInitString(@"""SweptBuckets.csv""")]
		string DataSourceLocation { get; set; }
        
		/// <summary>
		/// Starts as File, with DataSourceLocation naming SweptBuckets.csv; the IQ pair parameters
		/// start at Simulation instead. The verbatim prefix changes nothing here because the text
		/// has no escapes.
		/// </summary>
		[RequestInitString(@"LocationType.File")]
		DataSource.LocationType DataSourceLocationType { get; set; }
		
        [RequestInitString(@"SimulationType.Noise")]
		DataSource.SimulationType DataSourceSimulationType { get; set; }
        
        /// <summary>
		/// SW forceshift. Number of data points to skip in the incoming data.
		/// </summary>
        [RequestInitString("0")]
	    int DataOffset { get;set; }

        /// <summary>
        /// The three detector modes start alike, as do the three VideoBW and VBWAverageType
        /// settings, so each numbered set begins in the same state while NumDetectors starts at 1.
        /// </summary>
        [RequestInitString("Agilent.Physics.DetectorMode.RosenFell")]
	    DetectorMode DetectorMode1 { get; set; }

        [RequestInitString("Agilent.Physics.DetectorMode.RosenFell")]
	    DetectorMode DetectorMode2 { get; set; }

        [RequestInitString("Agilent.Physics.DetectorMode.RosenFell")]
	    DetectorMode DetectorMode3 { get; set; }

        [RequestInitString("0.0")]
	    double ElecAttenuation { get; set; }

        [RequestInitString("true")]
	    bool ElecAttBypass { get; set; }

        
		/// <summary>
		/// This interface spells these names FrameTrigPeriod and FrameTrigSync, while the IQ pair
		/// parameters use FrameTriggerPeriod and FrameTriggerSync; the period starts at 0.0 here
		/// and at 1.0e-3 there.
		/// </summary>
		[RequestInitString(@"0.0")]
		double FrameTrigPeriod { get; set; }
        
		[RequestInitString(@"Agilent.Physics.PeriodTrigSyncSource.None")]
		PeriodTrigSyncSource FrameTrigSync { get; set; }
        
		[RequestInitString("0.0")]
	    double FrameTrigOffsetOnce { get; set; }
        
		/// <summary>
		/// This is a plain string rather than an enum, so the doubled quotes in the verbatim text
		/// yield the literal DynamicRange, and the compiler checks no spelling of the value.
		/// </summary>
		[RequestInitString(@"""DynamicRange""")]
		string GainBalanceMode { get; set; }
        
		[RequestInitString("0.0")]
	    double GateDelay { get; set; }
        
		[RequestInitString("0.0")]
	    double GateDuration { get; set; }
        
		[RequestInitString("5.0")]
		double GateLevel { get;set; }
        
		[RequestInitString("GateMethod.None")]
		GateMethod GateMethod { get; set; }
        
		[RequestInitString("GateSlope.Positive")]
		GateSlope GateSlope { get; set; }
        
		[RequestInitString("GateSource.None")]
		GateSource GateSource { get; set; }
        
		[RequestInitString(@"GateType.Edge")]
		GateType GateType { get; set; }
        
		[RequestInitString(@"0.0")]
		double IFGain { get; set; }
        
		[RequestInitString(@"false")]
		bool IFWideMax { get; set; }
        
        [RequestInitString("false")]
		bool IFMixACPFilter {get;set;}
        
		/// <summary>
		/// Starts at SLW, whereas the IQ pair parameters start their LOMode at SLN.
		/// </summary>
		[RequestInitString(@"Agilent.Physics.LOMode.SLW")]
		LOMode LOMode { get; set; }
        
		[RequestInitString("-1")]
		int LOBandLock { get;set; }
        
		/// <summary>
		/// Starts at 10.0, unlike the 0.0 starting value of MechAttenuation in the IQ pair
		/// parameters.
		/// </summary>
		[RequestInitString("10.0")]
		double MechAttenuation { get; set; }
        
		[RequestInitString("false")]
		bool NarrowBurstTrigger { get; set; }
        
		[RequestInitString("1")]
		int NumDetectors { get; set; }
        
		[RequestInitString("Agilent.Physics.ParkLOMode.Off")]
		ParkLOMode ParkLO { get; set; }
        
        [RequestInitString(@"0.0")]
		double ParkLOFrequency { get; set; }
        
		[RequestInitString(@"false")]
		bool ParkPreselector { get; set; }
        
		[RequestInitString("0.0")]
	    double PreSelectorOffset { get; set; }
        
		[RequestInitString(@"false")]
		bool Repeat { get; set; }
        
		[RequestInitString("1000000.0")]
		double ResolutionBW { get; set; }
        
		[RequestInitString("RBWType.Gaussian")]
		RBWType RBWType { get; set; }
        
		[RequestInitString("SignalInput.FpMainRf")]
		SignalInput SignalInput { get; set; }
        
		[RequestInitString("1000000.0")]
		double Span { get;set; }
        
		[RequestInitString("1.0e-3")]
		double SweepTime { get;set; }
        
		[RequestInitString(@"0.0")]
		double TGOffset { get; set; }
        
		[RequestInitString(@"false")]
		bool TGState { get;set; }
        
		/// <summary>
		/// Trigger 1 output starts as Sweeping here but as Off in the IQ pair parameters; trigger 2
		/// starts as Off in both.
		/// </summary>
		[RequestInitString("TriggerOutType.Sweeping")]
		TriggerOutType Trigger1Output { get; set; }
        
		[RequestInitString("TriggerOutPolarity.Positive")]
		TriggerOutPolarity Trigger1OutputPolarity { get;set; }
        
        [RequestInitString("TriggerOutType.Off")]
		TriggerOutType Trigger2Output { get;set; }
        
		[RequestInitString("TriggerOutPolarity.Positive")]
		TriggerOutPolarity Trigger2OutputPolarity { get;set; }
        
		[RequestInitString("TVTriggerField.EntireFrame")]
		TVTriggerField TVTriggerField { get;set; }
        
		[RequestInitString("0")]
		int TVTriggerLine { get;set; }
        
		[RequestInitString("TVTriggerSource.SpectrumAnalyzer")]
		TVTriggerSource TVTriggerSource { get;set; }
        
		[RequestInitString("TVTriggerStandard.NTSC_M")]
		TVTriggerStandard TVTriggerStandard { get; set; }
        
		[RequestInitString("0.0")]
		double TriggerDelay { get; set; }
        
		[RequestInitString("false")]
		bool TriggerDelayMode { get; set; }
        
		[RequestInitString("0.0")]
		double TriggerGlitchMaskHigh { get; set; }
        
		[RequestInitString("0.0")]
		double TriggerGlitchMaskLow { get;set; }
        
		[RequestInitString("0.0")]
		double TriggerHoldoff { get; set; }
        
		[RequestInitString("false")]
		bool TriggerHoldoffMode { get; set; }
        
		/// <summary>
		/// Starts at 0.5, whereas the IQ pair parameters start TriggerLevel at -6.0.
		/// </summary>
		[RequestInitString("0.5")]
		double TriggerLevel { get; set; }
        
		[RequestInitString("TriggerSlope.Positive")]
		TriggerSlope TriggerSlope { get; set; }
        
		[RequestInitString("TriggerSource.Free")]
		TriggerSource TriggerSource { get; set; }
        
		/// <summary>
		/// The property is a double but its source text is the integer literal 0, which C# converts
		/// implicitly, so the starting value is 0.0.
		/// </summary>
		[RequestInitString("0")]
		double UpdateInterval { get; set; }
        
		[RequestInitString("false")]
		bool UseACP { get; set; }
        
		[RequestInitString("PreAmpMode.Off")]
		PreAmpMode PreAmpMode { get; set; }
        
		[RequestInitString("true")]		
		bool UsePreSelector { get; set; }
        
		[RequestInitString("1000000.0")]
		double VideoBW1 { get; set; }
        
		[RequestInitString("1000000.0")]
		double VideoBW2 { get; set; }
        
		[RequestInitString("1000000.0")]
		double VideoBW3 { get; set; }
        
		[RequestInitString("VBWAverageType.LogPowerAverage")]
		VBWAverageType VBWAverageType1 { get; set; }
        
		[RequestInitString("VBWAverageType.LogPowerAverage")]
		VBWAverageType VBWAverageType2 { get; set; }
        
		[RequestInitString("VBWAverageType.LogPowerAverage")]
		VBWAverageType VBWAverageType3 { get; set; }

        [RequestInitString("FrequencyReferenceType.InternalFrequencyReference")]
		FrequencyReferenceType FrequencyReferenceSource { get; set; }
        
		[RequestInitString("10000000.0")]
		double ExternalReferenceFrequency { get; set; }
        
		/// <summary>
		/// Starts true, matching the true starting value of IQAccuracyMode in the IQ pair
		/// parameters.
		/// </summary>
		[RequestInitString("true")]
		bool SweepAccuracyMode { get; set; }
    }
}
