/*
 * Declares the settings for IQ pair acquisition: get/set properties that each carry a
 * RequestInitString attribute holding C# source text for the starting value, plus the
 * PreFilterEnable enum that one of them uses. Nothing runs here; the interface fixes the names,
 * types and starting values that a mode's objects share. Each attribute text must stay valid C#
 * that yields a value of its property's type.
 */
using System;
using DataSource = Agilent.Physics.DataSource;
using Agilent.Physics;

//file:SAPhysics.Interfaces\IQPairs\IIQPairsParams.cs

namespace Agilent.SAPhysics.IQPairs
{

	/// <remarks>
	/// This interface will represent a set of parameters passed to all objects in a mode.  All properties
	/// in this interface must have a RequestInitStringAttribute attribute, with the string representing a
	/// valid .NET C# statement that will initialize the property to some initial value sufficient to get the
	/// mode going.
	/// </remarks>
	public interface IIQPairsParams
	{
        /// <summary>
        /// Each attribute argument is source text, not the value itself, so an enum default is
        /// written as Type.Member; renaming a member does not break compilation here, because the
        /// compiler sees only a string.
        /// </summary>
        [RequestInitString("ADCDitherMode.Off")]
	    ADCDitherMode ADCDither { get; set; }

        [RequestInitString("false")]
	    bool ADCDirect { get; set; }

        [RequestInitString("0")]
	    int AcquisitionPoints { get; set; }

        [RequestInitString("1.0e-3")]
	    double AcquisitionTime { get; set; }

        [RequestInitString("false")]
	    bool AutoAttenuator { get; set; }

        /// <summary>
        /// Starts at 1.0e9, whereas the swept buckets parameters start their CenterFrequency at
        /// 50e6, so the two modes do not share this default.
        /// </summary>
        [RequestInitString("1.0e9")]
	    double CenterFrequency { get; set; } 

        [RequestInitString("DataFormat.Double")]
	    DataFormat DataFormat { get; set; }

        /// <summary>
        /// The escaped quotes make the source text a string literal, so the property starts as the
        /// file name IQtestData.txt; without them the text would read as an identifier.
        /// </summary>
        [RequestInitString("\"IQtestData.txt\"")]
		string DataSourceLocation { get; set; }
        
		/// <summary>
		/// Starts as a Simulation location, with the next property choosing Noise as the simulation
		/// type; the swept buckets parameters start at File instead.
		/// </summary>
		[RequestInitString("LocationType.Simulation")]
		DataSource.LocationType DataSourceLocationType { get; set; }
		
        [RequestInitString("SimulationType.Noise")]
		DataSource.SimulationType DataSourceSimulationType { get;set; }
        
        [RequestInitString("false")]
	    bool DCCoupled { get; set; }
        
		[RequestInitString("true")]
		bool ElecAttBypass { get; set; }
        
        [RequestInitString("0.0")]
	    double ElecAttenuation { get; set; }

        [RequestInitString("0.0")]
	    double ExternalAtten { get; set; }

        [RequestInitString("RBWType.FlatTop")]
	    RBWType FilterShape { get; set; }

        [RequestInitString("0.0")]
	    double FrameTrigOffsetOnce { get; set; }
        
		[RequestInitString("1.0e-3")]
		double FrameTriggerPeriod { get; set; }
        
		/// <summary>
		/// Unlike most defaults here, this one is fully qualified and written as a verbatim string;
		/// both forms are C# source text that must resolve to a PeriodTrigSyncSource value.
		/// </summary>
		[RequestInitString(@"Agilent.Physics.PeriodTrigSyncSource.None")]
		PeriodTrigSyncSource FrameTriggerSync { get; set; }
        
		[RequestInitString("1.0e6")]
		double IFBW { get; set; }
        
		[RequestInitString("false")]
		bool IFMixACPFilter { get; set; }
        
		[RequestInitString("false")]
		bool IFWideMax { get; set; }
        
		[RequestInitString("0.0")]
		double IFGain { get; set; }
        
		[RequestInitString("Agilent.Physics.IFTypes.AutoIF")]
		IFTypes IFType { get; set; }
        
		[RequestInitString("LOMode.SLN")]
		LOMode LOMode { get; set; }
        
		[RequestInitString("0.0")]
		double MechAttenuation { get; set; }
        
		[RequestInitString("10.0e6")]
		double PreFilterBW { get; set; }
        
		[RequestInitString("PreFilterEnable.Off")]
		PreFilterEnable PreFilterEnable { get; set; }
        
		[RequestInitString("PreAmpMode.Off")]
		PreAmpMode PreAmpMode { get; set; }
        
		[RequestInitString("0.0")]
		double PreSelectorOffset { get; set; }
        
		[RequestInitString("OffLowMedHigh.High")]
		OffLowMedHigh RecycleData { get; set; }
        
		[RequestInitString("0.0")]
		double RFGain { get; set; }
        
		[RequestInitString("200.0e-9")]
		double SampleTime { get; set; }
        
		[RequestInitString("SignalInput.FpMainRf")]
		SignalInput SignalInput { get; set; }
        
		[RequestInitString("OnOff.Auto")]
		OnOff TimeCorrections { get; set; }
        
		[RequestInitString("0.0")]
	    double TriggerDelay { get; set; }
        
		[RequestInitString("0")]
		int TriggerDelayPoints { get; set; }
        
		[RequestInitString("0.0")]
	    double TriggerGlitchMaskHigh { get; set; }
        
		[RequestInitString("0.0")]
	    double TriggerGlitchMaskLow { get; set; }
        
		[RequestInitString("0.0")]
	    double TriggerHoldoff { get; set; }
        
		/// <summary>
		/// -6.0 is the only negative starting value in this interface; the swept buckets parameters
		/// start TriggerLevel at 0.5.
		/// </summary>
		[RequestInitString("-6.0")]
		double TriggerLevel { get; set; }
        
		[RequestInitString("TriggerSlope.Positive")]
		TriggerSlope TriggerSlope { get; set; }
        
		[RequestInitString("TriggerSource.Free")]
		TriggerSource TriggerSource { get; set; }
        
		[RequestInitString("1.0")]
		double TriggerTimeout { get; set; }
        
		[RequestInitString("TriggerOutType.Off")]
		TriggerOutType Trigger1Output { get; set; }
        
        [RequestInitString("TriggerOutPolarity.Positive")]
		TriggerOutPolarity Trigger1OutputPolarity { get; set; }
        
		[RequestInitString("TriggerOutType.Off")]
		TriggerOutType Trigger2Output { get; set; }
        
		[RequestInitString("TriggerOutPolarity.Positive")]
		TriggerOutPolarity Trigger2OutputPolarity { get; set; }
        
		[RequestInitString("true")]
		bool UsePreSelector { get; set; }
        
		[RequestInitString("1")]
		int VideoDecimation { get; set; }
        
		[RequestInitString("AutoManual.Manual")]
		AutoManual VideoDecimationMode { get; set; }
        
        [RequestInitString("FrequencyReferenceType.InternalFrequencyReference")]
		FrequencyReferenceType FrequencyReferenceSource { get; set; }
        
        /// <summary>
        /// Written out in full, 10000000.0 equals 10.0e6; the swept buckets parameters use the same
        /// starting value.
        /// </summary>
        [RequestInitString("10000000.0")]
		double ExternalReferenceFrequency { get; set; }
        
        [RequestInitString("true")]
		bool IQAccuracyMode { get; set; }
    }

    /// <summary>
    /// Members take the implicit values Off = 0, Manual = 1 and Auto = 2, so Off is also the value
    /// of an unset field of this type; reordering the members changes the number behind each name.
    /// </summary>
    public enum PreFilterEnable
    {
        Off,
        Manual,
        Auto,
    }

}
