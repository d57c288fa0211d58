/*
 * Holds the settings for one IQPairs request and hands them to an IPhysicsAlgorithm. The
 * constructor builds an IQPairsParameters object, links it to the algorithm and fills in defaults.
 * Every public property then reads or writes that one shared object through PhysicsParameters.
 * PreviewSettings passes a clone of those settings to the algorithm while holding the process
 * lock. The WaitForTrigger, Triggered and Complete events register handlers on the algorithm,
 * keyed by the parameters' Guid. ToString writes each setting as a Name=value line, and
 * ParsePropertyFromString sets one setting from such a name and its text value.
 */
using System;
using DataSource = Agilent.Physics.DataSource;
using System.ComponentModel;
using System.Text;
using Agilent.Physics;

namespace Agilent.SAPhysics.IQPairs
{
	//*******************************************************************************
	//*******************************************************************************
	//*******************************************************************************

	//fields / properties
	public class IQPairsRequest : PhysicsRequest, IIQPairsParams, IIQPairsEvents
	{
		/// <summary>
		/// Creates the parameter object before anything else touches PhysicsParameters, then writes
		/// one default per setting. All later reads and writes go to this single object.
		/// </summary>
		public IQPairsRequest(IPhysicsAlgorithm algorithm): base(algorithm)
		{
			// This must come first. PhysicsParameters casts m_Parameters with 'as', so while
			// m_Parameters is unset or of another type it yields null, and every assignment below
			// would throw NullReferenceException.
			this.m_Parameters = new IQPairsParameters();
			// Links the parameters to m_algorithm, the same algorithm field that PreviewSettings
			// and the event accessors call into.
			this.m_Parameters.Algorithm = m_algorithm;
			//Make sure these default values are same as one defined in IQPairsParameters.cs
			this.PhysicsParameters.ADCDirect = false;
			// Defaults are written through PhysicsParameters rather than through this class's own
			// wrapper properties. The result is the same, because each wrapper only forwards to
			// the same member.
			this.PhysicsParameters.ADCDither = ADCDitherMode.Off;
			this.PhysicsParameters.AcquisitionPoints = 0;
			this.PhysicsParameters.AcquisitionTime = 0.001;
			this.PhysicsParameters.AutoAttenuator = false;
			this.PhysicsParameters.CenterFrequency = 1e9;
			this.PhysicsParameters.DataFormat = DataFormat.Double;
			this.PhysicsParameters.DataSourceLocation = "IQtestData.txt";
			this.PhysicsParameters.DataSourceLocationType = DataSource.LocationType.Simulation;
			this.PhysicsParameters.DataSourceSimulationType = DataSource.SimulationType.Noise;
			this.PhysicsParameters.DCCoupled = false;
			this.PhysicsParameters.ElecAttBypass = true;
			this.PhysicsParameters.ElecAttenuation = 0.0;
			this.PhysicsParameters.ExternalAtten = 0.0;
			this.PhysicsParameters.FilterShape = RBWType.FlatTop;
			this.PhysicsParameters.FrameTrigOffsetOnce = 0.0;
			this.PhysicsParameters.FrameTriggerPeriod = 0.001;
			this.PhysicsParameters.FrameTriggerSync = PeriodTrigSyncSource.None;
			this.PhysicsParameters.IFBW = 1e6;
			this.PhysicsParameters.IFMixACPFilter = false;	// not visible in SA GUI
			this.PhysicsParameters.IFWideMax = false;
			this.PhysicsParameters.IFGain = 0.0;
			this.PhysicsParameters.IFType = IFTypes.AutoIF;
			this.PhysicsParameters.LOMode = LOMode.SLN;
			this.PhysicsParameters.MechAttenuation = 0.0;
			this.PhysicsParameters.PreFilterBW = 10e6;
			this.PhysicsParameters.PreFilterEnable = PreFilterEnable.Off;
			this.PhysicsParameters.PreAmpMode = PreAmpMode.Off;
			this.PhysicsParameters.PreSelectorOffset = 0.0;
			// RecycleData starts at High, and VideoDecimation starts at 1 in Manual mode. ToString
			// and ParsePropertyFromString read and write these through the same names.
			this.PhysicsParameters.RecycleData = OffLowMedHigh.High;
			this.PhysicsParameters.RFGain = 0.0;
			this.PhysicsParameters.SampleTime = 2.0e-7;
			this.PhysicsParameters.SignalInput = SignalInput.FpMainRf;
			this.PhysicsParameters.TimeCorrections = OnOff.Auto; //not visible in SA gui
			this.PhysicsParameters.TriggerDelay = 0.0;
			this.PhysicsParameters.TriggerDelayPoints = 0;
			this.PhysicsParameters.TriggerGlitchMaskHigh = 0.0;
			this.PhysicsParameters.TriggerGlitchMaskLow = 0.0;
			this.PhysicsParameters.TriggerHoldoff = 0;
			this.PhysicsParameters.TriggerLevel = -6.0;
			this.PhysicsParameters.TriggerSlope = TriggerSlope.Positive;
			this.PhysicsParameters.TriggerSource = TriggerSource.Free;
			this.PhysicsParameters.TriggerTimeout = 1.0;
			this.PhysicsParameters.Trigger1Output = TriggerOutType.Off;
			this.PhysicsParameters.Trigger1OutputPolarity = TriggerOutPolarity.Positive;
			this.PhysicsParameters.Trigger2Output = TriggerOutType.Off;
			this.PhysicsParameters.Trigger2OutputPolarity = TriggerOutPolarity.Positive;
			this.PhysicsParameters.UsePreSelector = true;
			this.PhysicsParameters.VideoDecimation = 1;
			this.PhysicsParameters.VideoDecimationMode = AutoManual.Manual;
			this.PhysicsParameters.FrequencyReferenceSource = FrequencyReferenceType.InternalFrequencyReference;
			this.PhysicsParameters.ExternalReferenceFrequency = 10e6;
			this.PhysicsParameters.IQAccuracyMode = true;
		}
		
		/// <summary>
		/// Typed view of the base-class m_Parameters. Because of the 'as' cast, it returns null
		/// rather than throwing if m_Parameters ever holds something other than IQPairsParameters,
		/// and every property below dereferences it without a check.
		/// </summary>
		public IQPairsParameters PhysicsParameters { get { return this.m_Parameters as IQPairsParameters; } }
		
		
		public bool notifyFlag;
		/// <summary>
		/// Asks the algorithm to preview the current settings without handing over the live
		/// parameter object. The algorithm receives a clone, so it works on a separate object from
		/// the one the properties of this request keep changing.
		/// </summary>
		public CompleteEventArgs PreviewSettings()
		{
			CompleteEventArgs eventArgs;
			// m_ProcessLock is held while the clone is taken and the algorithm runs. Any other
			// code that takes the same lock cannot run at the same time.
			lock (m_ProcessLock)
			{
				// Cast the clone to PhysicsParameters so that all fields are kept
				eventArgs = m_algorithm.PreviewSettings(((ICloneable)this.m_Parameters).Clone() as PhysicsParameters) as CompleteEventArgs;
			}
			// May be null. The 'as' casts turn a preview result of any type other than
			// CompleteEventArgs into null instead of raising an exception, so callers must check
			// before use.
			return eventArgs;
		}
		//private for internal use only

		private object m_eventLock = new object();
		
		//*******************************************************************************
		//*******************************************************************************
		//*******************************************************************************
		// IQPairsParams interface
		public bool ADCDirect
		{
			// Each property in this block forwards straight to the matching member of
			// PhysicsParameters. No range check, conversion or locking is added here, so a value
			// set through this class lands in the object that PreviewSettings clones.
			get { return this.PhysicsParameters.ADCDirect; }
			set { this.PhysicsParameters.ADCDirect = value; }
		}
		
		public ADCDitherMode ADCDither
		{
			get { return this.PhysicsParameters.ADCDither; }
			set { this.PhysicsParameters.ADCDither = value; }
		}
		
		public int AcquisitionPoints
		{
			// AcquisitionPoints is an int, unlike most numeric settings here.
			// ParsePropertyFromString reads it with Int32.Parse, so a text value such as 2.5
			// throws FormatException instead of being rounded.
			get { return this.PhysicsParameters.AcquisitionPoints; }
			set { this.PhysicsParameters.AcquisitionPoints = value; }
		}
		
		public double AcquisitionTime
		{
			get { return this.PhysicsParameters.AcquisitionTime; }
			set { this.PhysicsParameters.AcquisitionTime = value; }
		}
		
		public bool AutoAttenuator
		{
			get { return this.PhysicsParameters.AutoAttenuator; }
			set { this.PhysicsParameters.AutoAttenuator = value; }
		}
		
		public double CenterFrequency
		{
			get { return this.PhysicsParameters.CenterFrequency; }
			set { this.PhysicsParameters.CenterFrequency = value; }
		}
		
		public DataFormat DataFormat
		{
			get { return this.PhysicsParameters.DataFormat; }
			set { this.PhysicsParameters.DataFormat = value; }
		}
		
		/// <summary>
		/// CategoryAttribute from System.ComponentModel groups this property and the next two under
		/// "Data Source" in a property grid. It has no effect on the stored value.
		/// </summary>
		[CategoryAttribute("Data Source")]
		public string DataSourceLocation
		{
			get { return this.PhysicsParameters.DataSourceLocation; }
			set { this.PhysicsParameters.DataSourceLocation = value; }
		}
		
		[CategoryAttribute("Data Source")]
		public DataSource.LocationType DataSourceLocationType
		{
			get { return this.PhysicsParameters.DataSourceLocationType; }
			set { this.PhysicsParameters.DataSourceLocationType = value; }
		}
		
		[CategoryAttribute("Data Source")]
		public DataSource.SimulationType DataSourceSimulationType
		{
			get { return this.PhysicsParameters.DataSourceSimulationType; }
			set { this.PhysicsParameters.DataSourceSimulationType = value; }
		}
		
		public bool DCCoupled
		{
			get { return this.PhysicsParameters.DCCoupled; }
			set { this.PhysicsParameters.DCCoupled = value; }
		}
		
		public bool ElecAttBypass
		{
			get { return this.PhysicsParameters.ElecAttBypass; }
			set { this.PhysicsParameters.ElecAttBypass = value; }
		}
		
		public double ElecAttenuation
		{
			get { return this.PhysicsParameters.ElecAttenuation; }
			set { this.PhysicsParameters.ElecAttenuation = value; }
		}
		
		public double ExternalAtten
		{
			get { return this.PhysicsParameters.ExternalAtten; }
			set { this.PhysicsParameters.ExternalAtten = value; }
		}
		
		public RBWType FilterShape
		{
			get { return this.PhysicsParameters.FilterShape; }
			// Same pass-through as the others. The setter writes PhysicsParameters.FilterShape
			// directly.
			set {this.PhysicsParameters.FilterShape=value;}
		}
		
		public double FrameTrigOffsetOnce
		{
			get { return this.PhysicsParameters.FrameTrigOffsetOnce; }
			set { this.PhysicsParameters.FrameTrigOffsetOnce = value; }
		}
		
		public double FrameTriggerPeriod
		{
			get { return this.PhysicsParameters.FrameTriggerPeriod; }
			set { this.PhysicsParameters.FrameTriggerPeriod = value; }
		}
		
		public PeriodTrigSyncSource FrameTriggerSync
		{
			get { return this.PhysicsParameters.FrameTriggerSync; }
			set { this.PhysicsParameters.FrameTriggerSync = value; }
		}
		
		public double IFBW
		{
			get { return this.PhysicsParameters.IFBW; }
			set { this.PhysicsParameters.IFBW = value; }
		}
		
		public bool IFMixACPFilter
		{
			get { return this.PhysicsParameters.IFMixACPFilter; }
			set { this.PhysicsParameters.IFMixACPFilter = value; }
		}
		
		public bool IFWideMax
		{
			get { return this.PhysicsParameters.IFWideMax; }
			set { this.PhysicsParameters.IFWideMax = value; }
		}
		
		public double IFGain
		{
			get { return this.PhysicsParameters.IFGain; }
			set { this.PhysicsParameters.IFGain = value; }
		}
		
		public IFTypes IFType
		{
			get { return this.PhysicsParameters.IFType; }
			set { this.PhysicsParameters.IFType = value; }
		}
		
		public LOMode LOMode
		{
			get { return this.PhysicsParameters.LOMode; }
			set { this.PhysicsParameters.LOMode = value; }
		}
		
		public double MechAttenuation
		{
			get { return this.PhysicsParameters.MechAttenuation; }
			set { this.PhysicsParameters.MechAttenuation = value; }
		}
		
		public double PreFilterBW
		{
			get { return this.PhysicsParameters.PreFilterBW; }
			set { this.PhysicsParameters.PreFilterBW = value; }
		}
		
		public PreFilterEnable PreFilterEnable
		{
			get { return this.PhysicsParameters.PreFilterEnable; }
			set { this.PhysicsParameters.PreFilterEnable = value; }
		}
		
		public PreAmpMode PreAmpMode
		{
			get { return this.PhysicsParameters.PreAmpMode; }
			set { this.PhysicsParameters.PreAmpMode = value; }
		}
		
		
		public double PreSelectorOffset
		{
			get { return this.PhysicsParameters.PreSelectorOffset; }
			set { this.PhysicsParameters.PreSelectorOffset = value; }
		}
		
		public OffLowMedHigh RecycleData
		{
			get { return this.PhysicsParameters.RecycleData; }
			set { this.PhysicsParameters.RecycleData = value; }
		}
		
		public double RFGain
		{
			get { return this.PhysicsParameters.RFGain; }
			set { this.PhysicsParameters.RFGain = value; }
		}
		
		public double SampleTime
		{
			get { return this.PhysicsParameters.SampleTime; }
			set { this.PhysicsParameters.SampleTime = value; }
		}
		
		public SignalInput SignalInput
		{
			get { return this.PhysicsParameters.SignalInput; }
			set { this.PhysicsParameters.SignalInput = value; }
		}
		
		public OnOff TimeCorrections
		{
			get { return this.PhysicsParameters.TimeCorrections; }
			set { this.PhysicsParameters.TimeCorrections = value; }
		}
		
		public double TriggerDelay
		{
			get { return this.PhysicsParameters.TriggerDelay; }
			set { this.PhysicsParameters.TriggerDelay = value; }
		}
		
		/// <summary>
		/// TriggerDelayPoints is an int stored beside the double TriggerDelay. Both are kept and
		/// round-tripped by ToString and ParsePropertyFromString, and this class does not link one
		/// to the other.
		/// </summary>
		public int TriggerDelayPoints
		{
			get { return this.PhysicsParameters.TriggerDelayPoints; }
			set { this.PhysicsParameters.TriggerDelayPoints = value; }
		}
		
		public double TriggerGlitchMaskHigh
		{
			get { return this.PhysicsParameters.TriggerGlitchMaskHigh; }
			set { this.PhysicsParameters.TriggerGlitchMaskHigh = value; }
		}
		
		public double TriggerGlitchMaskLow
		{
			get { return this.PhysicsParameters.TriggerGlitchMaskLow; }
			set { this.PhysicsParameters.TriggerGlitchMaskLow = value; }
		}
		
		/// <summary>
		/// TriggerHoldoff is a double even though the constructor assigns the integer literal 0.
		/// The int converts implicitly, and ParsePropertyFromString reads it with Double.Parse.
		/// </summary>
		public double TriggerHoldoff
		{
			get { return this.PhysicsParameters.TriggerHoldoff; }
			set { this.PhysicsParameters.TriggerHoldoff = value; }
		}
		
		public double TriggerLevel
		{
			get { return this.PhysicsParameters.TriggerLevel; }
			set { this.PhysicsParameters.TriggerLevel = value; }
		}
		
		public TriggerSlope TriggerSlope
		{
			get { return this.PhysicsParameters.TriggerSlope; }
			set { this.PhysicsParameters.TriggerSlope = value; }
		}
		
		public TriggerSource TriggerSource
		{
			get { return this.PhysicsParameters.TriggerSource; }
			set { this.PhysicsParameters.TriggerSource = value; }
		}
		
		public double TriggerTimeout
		{
			get { return this.PhysicsParameters.TriggerTimeout; }
			set { this.PhysicsParameters.TriggerTimeout = value; }
		}
		
		public TriggerOutType Trigger1Output
		{
			get { return this.PhysicsParameters.Trigger1Output; }
			set { this.PhysicsParameters.Trigger1Output = value; }
		}
		
		public TriggerOutPolarity Trigger1OutputPolarity
		{
			get { return this.PhysicsParameters.Trigger1OutputPolarity; }
			set { this.PhysicsParameters.Trigger1OutputPolarity = value; }
		}
		
		public TriggerOutType Trigger2Output
		{
			get { return this.PhysicsParameters.Trigger2Output; }
			set { this.PhysicsParameters.Trigger2Output = value; }
		}
		
		public TriggerOutPolarity Trigger2OutputPolarity
		{
			get { return this.PhysicsParameters.Trigger2OutputPolarity; }
			set { this.PhysicsParameters.Trigger2OutputPolarity = value; }
		}
		
		
		public bool UsePreSelector
		{
			get { return this.PhysicsParameters.UsePreSelector; }
			set { this.PhysicsParameters.UsePreSelector = value; }
		}
		
		/// <summary>
		/// VideoDecimation is an int defaulting to 1. Its mode setting, VideoDecimationMode, is
		/// stored separately and this class does not enforce any relation between the two.
		/// </summary>
		public int VideoDecimation
		{
			get { return this.PhysicsParameters.VideoDecimation; }
			set { this.PhysicsParameters.VideoDecimation = value; }
		}
		
		public AutoManual VideoDecimationMode
		{
			get { return this.PhysicsParameters.VideoDecimationMode; }
			set { this.PhysicsParameters.VideoDecimationMode = value; }
		}
		
		public FrequencyReferenceType FrequencyReferenceSource
		{
			get { return this.PhysicsParameters.FrequencyReferenceSource; }
			set { this.PhysicsParameters.FrequencyReferenceSource = value; }
		}
		
		public double ExternalReferenceFrequency
		{
			get { return this.PhysicsParameters.ExternalReferenceFrequency; }
			set { this.PhysicsParameters.ExternalReferenceFrequency = value; }
		}
		
		/// <summary>
		/// Uses PhysicsParameters without the 'this.' prefix, which makes no difference. Like the
		/// rest, it reads and writes the shared parameter object.
		/// </summary>
		public bool IQAccuracyMode {
			get { return PhysicsParameters.IQAccuracyMode; }
			set { PhysicsParameters.IQAccuracyMode = value; }
		}
		
		//*******************************************************************************
		//*******************************************************************************
		//*******************************************************************************
		// IQPairsEvents interface
		public event WaitForTriggerEventHandler WaitForTrigger
		{
			// Handlers are not stored in this class. Each add or remove is forwarded to the
			// algorithm, which must implement IIQPairsEventsAlgorithm or the cast throws
			// InvalidCastException. m_eventLock serializes concurrent add and remove calls made
			// through this request.
			add
			{
			lock (this.m_eventLock)
			{
				((IIQPairsEventsAlgorithm)this.m_algorithm).AddWaitForTriggerEventHandler(value, PhysicsParameters.Guid);
			}
			}
			// Removal passes PhysicsParameters.Guid, read again at this moment, so it reaches the
			// algorithm under the same key as the add only while that Guid is unchanged.
			remove
			{
			lock (this.m_eventLock)
			{
				((IIQPairsEventsAlgorithm)this.m_algorithm).RemoveWaitForTriggerEventHandler(value, PhysicsParameters.Guid);
			}
			}
		}
		
		public event System.EventHandler Triggered
		{
			// Same pattern as WaitForTrigger. The plain EventHandler is registered with the
			// algorithm under this request's Guid, inside m_eventLock.
			add
			{
			lock (this.m_eventLock)
			{
				((IIQPairsEventsAlgorithm)this.m_algorithm).AddTriggeredEventHandler(value, PhysicsParameters.Guid);
			}
			}
			remove
			{
			lock (this.m_eventLock)
			{
				((IIQPairsEventsAlgorithm)this.m_algorithm).RemoveTriggeredEventHandler(value, PhysicsParameters.Guid);
			}
			}
		}
		
		/// <summary>
		/// Complete uses CompleteEventHandler, and it goes through the same Guid-keyed add and
		/// remove path on the algorithm as the other two events.
		/// </summary>
		public event CompleteEventHandler Complete
		{
			add
			{
			lock (this.m_eventLock)
			{
				((IIQPairsEventsAlgorithm)this.m_algorithm).AddCompleteEventHandler(value, PhysicsParameters.Guid);
			}
			}
			remove
			{
			lock (this.m_eventLock)
			{
				((IIQPairsEventsAlgorithm)this.m_algorithm).RemoveCompleteEventHandler(value, PhysicsParameters.Guid);
			}
			}
		}
		
		/// <summary>
		/// Builds one Name=value line per setting, in the same order as the properties. The text
		/// before each '=' is exactly a name that ParsePropertyFromString accepts, so each line can
		/// be fed back to it as name and val.
		/// </summary>
		public override string ToString()
		{
			// Values are turned into text by string concatenation, which uses ToString on each
			// value. Doubles use the current culture, so with the defaults CenterFrequency becomes
			// "CenterFrequency=1000000000" and SampleTime becomes "SampleTime=2E-07". Double.Parse
			// reads these back to 1e9 and 2e-7 when run under the same culture.
			StringBuilder sb = new StringBuilder();
			// bool values are written as "True" or "False". bool.Parse accepts either case, so
			// ParsePropertyFromString can read them back.
			sb.Append("ADCDirect=" + ADCDirect+Environment.NewLine);
			sb.Append("ADCDither=" + ADCDither+Environment.NewLine);
			sb.Append("AcquisitionPoints=" + AcquisitionPoints+Environment.NewLine);
			sb.Append("AcquisitionTime=" + AcquisitionTime+Environment.NewLine);
			sb.Append("AutoAttenuator=" + AutoAttenuator+Environment.NewLine);
			sb.Append("CenterFrequency=" + CenterFrequency+Environment.NewLine);
			// Enum values are written by member name, for example "DataFormat=Double", which
			// Enum.Parse turns back into the same member.
			sb.Append("DataFormat=" + DataFormat+Environment.NewLine);
			sb.Append("DataSourceLocation=" + DataSourceLocation+Environment.NewLine);
			sb.Append("DataSourceLocationType=" + DataSourceLocationType+Environment.NewLine);
			sb.Append("DataSourceSimulationType=" + DataSourceSimulationType+Environment.NewLine);
			sb.Append("DCCoupled=" + DCCoupled+Environment.NewLine);
			sb.Append("ElecAttBypass=" + ElecAttBypass+Environment.NewLine);
			sb.Append("ElecAttenuation=" + ElecAttenuation+Environment.NewLine);
			sb.Append("ExternalAtten=" + ExternalAtten+Environment.NewLine);
			sb.Append("FilterShape=" + FilterShape+Environment.NewLine);
			sb.Append("FrameTrigOffsetOnce=" + FrameTrigOffsetOnce+Environment.NewLine);
			sb.Append("FrameTriggerPeriod=" + FrameTriggerPeriod+Environment.NewLine);
			sb.Append("FrameTriggerSync=" + FrameTriggerSync+Environment.NewLine);
			sb.Append("IFBW=" + IFBW+Environment.NewLine);
			sb.Append("IFMixACPFilter=" + IFMixACPFilter+Environment.NewLine);
			sb.Append("IFWideMax=" + IFWideMax+Environment.NewLine);
			sb.Append("IFGain=" + IFGain+Environment.NewLine);
			sb.Append("IFType=" + IFType+Environment.NewLine);
			sb.Append("LOMode=" + LOMode+Environment.NewLine);
			sb.Append("MechAttenuation=" + MechAttenuation+Environment.NewLine);
			sb.Append("PreFilterBW=" + PreFilterBW+Environment.NewLine);
			sb.Append("PreFilterEnable=" + PreFilterEnable+Environment.NewLine);
			sb.Append("PreAmpMode=" + PreAmpMode+Environment.NewLine);
			sb.Append("PreSelectorOffset=" + PreSelectorOffset+Environment.NewLine);
			sb.Append("RecycleData=" + RecycleData+Environment.NewLine);
			sb.Append("RFGain=" + RFGain+Environment.NewLine);
			sb.Append("SampleTime=" + SampleTime+Environment.NewLine);
			sb.Append("SignalInput=" + SignalInput+Environment.NewLine);
			sb.Append("TimeCorrections=" + TimeCorrections+Environment.NewLine);
			sb.Append("TriggerDelay=" + TriggerDelay+Environment.NewLine);
			sb.Append("TriggerDelayPoints=" + TriggerDelayPoints+Environment.NewLine);
			sb.Append("TriggerGlitchMaskHigh=" + TriggerGlitchMaskHigh+Environment.NewLine);
			sb.Append("TriggerGlitchMaskLow=" + TriggerGlitchMaskLow+Environment.NewLine);
			sb.Append("TriggerHoldoff=" + TriggerHoldoff+Environment.NewLine);
			sb.Append("TriggerLevel=" + TriggerLevel+Environment.NewLine);
			sb.Append("TriggerSlope=" + TriggerSlope+Environment.NewLine);
			sb.Append("TriggerSource=" + TriggerSource+Environment.NewLine);
			sb.Append("TriggerTimeout=" + TriggerTimeout+Environment.NewLine);
			sb.Append("Trigger1Output="+ Trigger1Output+Environment.NewLine);
			sb.Append("Trigger1OutputPolarity="+ Trigger1OutputPolarity+Environment.NewLine);
			sb.Append("Trigger2Output="+ Trigger2Output+Environment.NewLine);
			sb.Append("Trigger2OutputPolarity="+ Trigger2OutputPolarity+Environment.NewLine);
			sb.Append("UsePreSelector=" + UsePreSelector+Environment.NewLine);
			sb.Append("VideoDecimation=" + VideoDecimation+Environment.NewLine);
			sb.Append("VideoDecimationMode=" + VideoDecimationMode+Environment.NewLine);
			sb.Append("FrequencyReferenceSource=" + FrequencyReferenceSource + Environment.NewLine);
			sb.Append("ExternalReferenceFrequency=" + ExternalReferenceFrequency + Environment.NewLine);
			// The last entry has no trailing newline, so splitting the result on
			// Environment.NewLine gives exactly one line per setting with no empty final element.
			sb.Append("IQAccuracyMode=" + IQAccuracyMode);
			// Returns a fresh string built from the current values. Nothing is cached, so later
			// property changes show up on the next call.
			return sb.ToString();
		}
		
		/// <summary>
		/// Sets one setting from its name and text value, going through the public property so the
		/// result matches a direct assignment. For example, name "IFBW" with val "1000000" sets
		/// IFBW to 1e6.
		/// </summary>
		public override void ParsePropertyFromString(string name, string val)
		{
			// Names are matched with string.Compare, which is case-sensitive, so "ifbw" matches
			// nothing. An unknown name falls through every branch and is silently ignored. A known
			// name with bad text throws: FormatException from bool, Int32 or Double parsing,
			// ArgumentException from Enum.Parse, and ArgumentNullException when val is null.
			// Enum.Parse also accepts a numeric string such as "1".
			if (string.Compare(name, "ADCDirect") == 0)
				this.ADCDirect = bool.Parse(val);
			else if (string.Compare(name, "ADCDither") == 0)
				this.ADCDither = (ADCDitherMode)Enum.Parse(typeof(ADCDitherMode), val);
			else if (string.Compare(name, "AcquisitionPoints") == 0)
				this.AcquisitionPoints = Int32.Parse(val);
			else if (string.Compare(name, "AcquisitionTime") == 0)
				this.AcquisitionTime = Double.Parse(val);
			else if (string.Compare(name, "AutoAttenuator") == 0)
				this.AutoAttenuator = bool.Parse(val);
			else if (string.Compare(name, "CenterFrequency") == 0)
				this.CenterFrequency = Double.Parse(val);
			else if (string.Compare(name, "DataFormat") == 0)
				this.DataFormat = (DataFormat)Enum.Parse(typeof(DataFormat), val);
			else if (string.Compare(name, "DataSourceLocation") == 0)
				this.DataSourceLocation = val;
			else if (string.Compare(name, "DataSourceLocationType") == 0)
				this.DataSourceLocationType = (DataSource.LocationType)Enum.Parse(typeof(DataSource.LocationType), val);
			else if (string.Compare(name, "DataSourceSimulationType") == 0)
				this.DataSourceSimulationType = (DataSource.SimulationType)Enum.Parse(typeof(DataSource.SimulationType), val);
			else if (string.Compare(name, "DCCoupled") == 0)
				this.DCCoupled = bool.Parse(val);
			else if (string.Compare(name, "ElecAttBypass") == 0)
				this.ElecAttBypass = bool.Parse(val);
			else if (string.Compare(name, "ElecAttenuation") == 0)
				this.ElecAttenuation = Double.Parse(val);
			else if (string.Compare(name, "ExternalAtten") == 0)
				this.ExternalAtten = Double.Parse(val);
			else if (string.Compare(name, "FilterShape") == 0)
				this.FilterShape = (RBWType)Enum.Parse(typeof(RBWType), val);
			else if (string.Compare(name, "FrameTrigOffsetOnce") == 0)
				this.FrameTrigOffsetOnce = Double.Parse(val);
			else if (string.Compare(name, "FrameTriggerPeriod") == 0)
				this.FrameTriggerPeriod = Double.Parse(val);
			else if (string.Compare(name, "FrameTriggerSync") == 0)
				this.FrameTriggerSync = (PeriodTrigSyncSource)Enum.Parse(typeof(PeriodTrigSyncSource),val);
			else if (string.Compare(name, "IFBW") == 0)
				this.IFBW = Double.Parse(val);
			else if (string.Compare(name, "IFMixACPFilter") == 0)
				this.IFMixACPFilter = bool.Parse(val);
			else if (string.Compare(name, "IFWideMax") == 0)
				this.IFWideMax = bool.Parse(val);
			else if (string.Compare(name, "IFGain") == 0)
				this.IFGain = Double.Parse(val);
			else if (string.Compare(name, "IFType") == 0)
				this.IFType = (IFTypes)Enum.Parse(typeof(IFTypes), val);
			else if (string.Compare(name, "LOMode") == 0)
				this.LOMode = (LOMode)Enum.Parse(typeof(LOMode), val);
			else if (string.Compare(name, "MechAttenuation") == 0)
				this.MechAttenuation = Double.Parse(val);
			else if (string.Compare(name, "PreFilterBW") == 0)
				this.PreFilterBW = Double.Parse(val);
			else if (string.Compare(name, "PreFilterEnable") == 0)
				this.PreFilterEnable = (PreFilterEnable)Enum.Parse(typeof(PreFilterEnable), val);
			else if (string.Compare(name, "PreAmpMode") == 0)
				this.PreAmpMode = (PreAmpMode)Enum.Parse(typeof(PreAmpMode), val);
			else if (string.Compare(name, "PreSelectorOffset") == 0)
				this.PreSelectorOffset = Double.Parse(val);
			else if (string.Compare(name, "RecycleData") == 0)
				this.RecycleData = (OffLowMedHigh)Enum.Parse(typeof(OffLowMedHigh), val);
			else if (string.Compare(name, "RFGain") == 0)
				this.RFGain = Double.Parse(val);
			else if (string.Compare(name, "SampleTime") == 0)
				this.SampleTime = Double.Parse(val);
			else if (string.Compare(name, "SignalInput") == 0)
				this.SignalInput = (SignalInput)Enum.Parse(typeof(SignalInput), val);
			else if (string.Compare(name, "TimeCorrections") == 0)
				this.TimeCorrections = (OnOff)Enum.Parse(typeof(OnOff), val);
			else if (string.Compare(name, "TriggerDelay") == 0)
				this.TriggerDelay = Double.Parse(val);
			else if (string.Compare(name, "TriggerDelayPoints") == 0)
				this.TriggerDelayPoints = Int32.Parse(val);
			else if (string.Compare(name, "TriggerGlitchMaskHigh") == 0)
				this.TriggerGlitchMaskHigh = Double.Parse(val);
			else if (string.Compare(name, "TriggerGlitchMaskLow") == 0)
				this.TriggerGlitchMaskLow = Double.Parse(val);
			else if(string.Compare(name,"TriggerHoldoff")==0)
				this.TriggerHoldoff = Double.Parse(val);
			else if (string.Compare(name, "TriggerLevel") == 0)
				this.TriggerLevel = Double.Parse(val);
			else if (string.Compare(name, "TriggerSlope") == 0)
				this.TriggerSlope = (TriggerSlope)Enum.Parse(typeof(TriggerSlope), val);
			else if (string.Compare(name, "TriggerSource") == 0)
				this.TriggerSource = (TriggerSource)Enum.Parse(typeof(TriggerSource), val);
			else if (string.Compare(name, "TriggerTimeout") == 0)
				this.TriggerTimeout = Double.Parse(val);
			else if (string.Compare(name,"Trigger1Output")==0)
				this.Trigger1Output = (TriggerOutType)Enum.Parse(typeof(TriggerOutType),val);
			else if (string.Compare(name,"Trigger1OutputPolarity")==0)
				this.Trigger1OutputPolarity=(TriggerOutPolarity)Enum.Parse(typeof(TriggerOutPolarity),val);
			else if (string.Compare(name,"Trigger2Output")==0)
				this.Trigger2Output = (TriggerOutType)Enum.Parse(typeof(TriggerOutType),val);
			else if (string.Compare(name,"Trigger2OutputPolarity")==0)
				this.Trigger2OutputPolarity=(TriggerOutPolarity)Enum.Parse(typeof(TriggerOutPolarity),val);
			else if (string.Compare(name, "UsePreSelector") == 0)
				this.UsePreSelector = bool.Parse(val);
			else if (string.Compare(name, "VideoDecimation") == 0)
				this.VideoDecimation = Int32.Parse(val);
			else if (string.Compare(name, "VideoDecimationMode") == 0)
				this.VideoDecimationMode = (AutoManual)Enum.Parse(typeof(AutoManual), val);
			else if (string.Compare(name, "FrequencyReferenceSource") == 0)
				this.FrequencyReferenceSource = (FrequencyReferenceType)Enum.Parse(typeof(FrequencyReferenceType), val);
			else if (string.Compare(name, "ExternalReferenceFrequency") == 0)
				this.ExternalReferenceFrequency = Double.Parse(val);
			else if (string.Compare(name, "IQAccuracyMode") == 0)
				this.IQAccuracyMode = Boolean.Parse(val);
		}
	}
}
