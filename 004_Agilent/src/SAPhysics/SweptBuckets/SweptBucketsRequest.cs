/*
 * Wraps one swept-buckets measurement request around a SweptBucketsParameters object, which the
 * constructor creates, fills with defaults and links to the request's algorithm. Every public
 * setting is a pass-through property that reads or writes that object. The object is therefore the
 * one store of state shared by the properties, ToString, ParsePropertyFromString and
 * PreviewSettings. ToString writes the settings as Name=Value lines, and ParsePropertyFromString
 * sets one setting from a name and its text, using the same names. Event subscriptions are not
 * kept here: each add or remove is passed to the algorithm, keyed by the parameters' Guid, under a
 * lock private to this request.
 */
using System;
using DataSource = Agilent.Physics.DataSource;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Text;
using Agilent.Physics;

namespace Agilent.SAPhysics.SweptBuckets
{
	/// <summary>
	/// A class that is used by most clients of Physics to
	/// represent a single measurement request.  A request has 
	/// an algorithm and a set of parameters for each algorithm
	/// that is unique.
	/// </summary>
	public class SweptBucketsRequest : PhysicsRequest, ISweptBucketsParams,
        ISweptBucketsEvents
	{
		/// <summary>
		/// Flag that can be set to indicate whether or not the caller wants
		/// to use polling to wait for a complete event (instead of an event).
		/// </summary>
		public bool notifyFlag;

		/// <summary>
		/// The parameters of this request as swept buckets parameters
		/// </summary>
		public SweptBucketsParameters PhysicsParameters
		{
			// This uses an 'as' cast, so it yields null rather than throwing if m_Parameters holds
			// anything other than a SweptBucketsParameters. Every forwarding property, event
			// accessor and ToString line below dereferences this result, so each would then throw
			// NullReferenceException. The constructor stores a SweptBucketsParameters before
			// anything else reads it.
			get { return m_Parameters as SweptBucketsParameters; }
		}
		
		/// <summary>
		/// Guards only the event add and remove accessors below. It is separate from m_ProcessLock,
		/// which PreviewSettings holds, so taking this lock never waits for a preview in progress.
		/// Each request gets its own lock object, so two requests never block each other here.
		/// </summary>
		private object m_eventLock = new object();

		/// <summary>
		/// The constructor that associates the specified algorithm with the
		/// specified request
		/// </summary>
		/// <param name="algorithm">the algorithm to associate with the request</param>
		public SweptBucketsRequest(IPhysicsAlgorithm algorithm) :
			base(algorithm)
		{
				// m_Parameters and m_algorithm are not declared in this class, so they come from
				// PhysicsRequest, whose constructor has already run with the algorithm. The
				// parameters must be assigned first: every PhysicsParameters access below reads
				// m_Parameters and would get null before this line.
				m_Parameters = new SweptBucketsParameters();
                // Records the request's algorithm on the parameters object itself, so the
                // parameters carry it as well as the request.
                m_Parameters.Algorithm = m_algorithm;

                // The defaults are written straight through PhysicsParameters rather than through
                // the public forwarding properties below. Both paths reach the same object, so the
                // stored values are the same either way.
                PhysicsParameters.ADCAutoRangeMode = Agilent.Physics.ADCAutoRangeMode.Auto;
                PhysicsParameters.ADCDither = Agilent.Physics.ADCDitherMode.Off;
                PhysicsParameters.AutoTriggerMode = false;
                PhysicsParameters.AutoTriggerTime = 0;
                // BandLock and LOBandLock both start at -1. The value is stored as it is, and no
                // code in this class treats it specially.
                PhysicsParameters.BandLock = -1;
                PhysicsParameters.CenterFrequency = 50.0e6;
                PhysicsParameters.DCCoupled = false;
                // DataAmount is an Int32 with no range check in this class; with this default,
                // ToString writes the line DataAmount=1001.
                PhysicsParameters.DataAmount = 1001;
                // The default location is a bare file name with no directory, paired with the File
                // location type on the next line. This class only stores the name and never opens
                // it.
                PhysicsParameters.DataSourceLocation = "SweptBuckets.csv";
                PhysicsParameters.DataSourceLocationType = Agilent.Physics.DataSource.LocationType.File;
                PhysicsParameters.DataSourceSimulationType = Agilent.Physics.DataSource.SimulationType.Noise;
                PhysicsParameters.DataOffset = 0;
                // All three detector modes get a default even though NumDetectors is set to 1
                // below. The settings for the second and third detector are stored and printed
                // whatever NumDetectors holds.
                PhysicsParameters.DetectorMode1 = Agilent.Physics.DetectorMode.RosenFell;
                PhysicsParameters.DetectorMode2 = Agilent.Physics.DetectorMode.RosenFell;
                PhysicsParameters.DetectorMode3 = Agilent.Physics.DetectorMode.RosenFell;
                PhysicsParameters.ElecAttenuation = 0.0;
                PhysicsParameters.ElecAttBypass = true;
                PhysicsParameters.FrameTrigPeriod = 0.0;
                PhysicsParameters.FrameTrigSync = Agilent.Physics.PeriodTrigSyncSource.None;
                PhysicsParameters.FrameTrigOffsetOnce = 0.0;
                // GainBalanceMode is a plain string, not an enum, so this default is not checked
                // against any list of allowed values.
                PhysicsParameters.GainBalanceMode = "DynamicRange";
                PhysicsParameters.GateDelay = 0.0;
                PhysicsParameters.GateDuration = 0.0;
                PhysicsParameters.GateLevel = 5.0;
                PhysicsParameters.GateMethod = Agilent.Physics.GateMethod.None;
                PhysicsParameters.GateSlope = Agilent.Physics.GateSlope.Positive;
                PhysicsParameters.GateSource = Agilent.Physics.GateSource.None;
                PhysicsParameters.GateType = Agilent.Physics.GateType.Edge;
                PhysicsParameters.IFGain = 0.0;
                PhysicsParameters.IFWideMax = false;
                PhysicsParameters.IFMixACPFilter = false;
                PhysicsParameters.LOMode = Agilent.Physics.LOMode.SLW;
                PhysicsParameters.LOBandLock = -1;
                // MechAttenuation starts at 10.0, while ElecAttenuation is 0.0 with ElecAttBypass
                // true. These are independent fields, and nothing in this class keeps them
                // consistent with each other.
                PhysicsParameters.MechAttenuation = 10.0;
                PhysicsParameters.NarrowBurstTrigger = false;
                PhysicsParameters.NumDetectors = 1;
                PhysicsParameters.ParkLO = Agilent.Physics.ParkLOMode.Off;
                PhysicsParameters.ParkLOFrequency = 0.0;
                PhysicsParameters.ParkPreselector = false;
                PhysicsParameters.PreSelectorOffset = 0.0;
                PhysicsParameters.Repeat = false;
                // ResolutionBW, Span and the three VideoBW values all start at 1e6. ToString
                // prints 1e6 as 1000000, because Double.ToString only switches to exponent
                // notation when the exponent is below -5 or reaches the general format's
                // precision.
                PhysicsParameters.ResolutionBW = 1e6;
                PhysicsParameters.RBWType = Agilent.Physics.RBWType.Gaussian;
                PhysicsParameters.SignalInput = Agilent.Physics.SignalInput.FpMainRf;
                PhysicsParameters.Span = 1e6;
                // SweepTime starts at 1e-3. ToString prints it as 0.001 in a culture whose decimal
                // separator is a period, and as 0,001 in one that uses a comma.
                PhysicsParameters.SweepTime = 1e-3;
                PhysicsParameters.TGOffset = 0.0;
                PhysicsParameters.TGState = false;
                PhysicsParameters.Trigger1Output = Agilent.Physics.TriggerOutType.Sweeping;
                PhysicsParameters.Trigger1OutputPolarity = Agilent.Physics.TriggerOutPolarity.Positive;
                PhysicsParameters.Trigger2Output = Agilent.Physics.TriggerOutType.Off;
                PhysicsParameters.Trigger2OutputPolarity = Agilent.Physics.TriggerOutPolarity.Positive;
                PhysicsParameters.TVTriggerField = Agilent.Physics.TVTriggerField.EntireFrame;
                PhysicsParameters.TVTriggerLine = 0;
                PhysicsParameters.TVTriggerSource = Agilent.Physics.TVTriggerSource.SpectrumAnalyzer;
                PhysicsParameters.TVTriggerStandard = Agilent.Physics.TVTriggerStandard.NTSC_M;
                PhysicsParameters.TriggerDelay = 0.0;
                PhysicsParameters.TriggerDelayMode = false;
                PhysicsParameters.TriggerGlitchMaskHigh = 0.0;
                PhysicsParameters.TriggerGlitchMaskLow = 0.0;
                PhysicsParameters.TriggerHoldoff = 0.0;
                PhysicsParameters.TriggerHoldoffMode = false;
                PhysicsParameters.TriggerLevel = 0.5;
                PhysicsParameters.TriggerSlope = Agilent.Physics.TriggerSlope.Positive;
                PhysicsParameters.TriggerSource = Agilent.Physics.TriggerSource.Free;
                // UpdateInterval is a Double, like AutoTriggerTime above, so the int literal 0
                // converts to it implicitly.
                PhysicsParameters.UpdateInterval = 0;
                PhysicsParameters.UseACP = false;
                PhysicsParameters.PreAmpMode = Agilent.Physics.PreAmpMode.Off;
                PhysicsParameters.UsePreSelector = true;
                PhysicsParameters.VideoBW1 = 1e6;
                PhysicsParameters.VideoBW2 = 1e6;
                PhysicsParameters.VideoBW3 = 1e6;
                PhysicsParameters.VBWAverageType1 = Agilent.Physics.VBWAverageType.LogPowerAverage;
                PhysicsParameters.VBWAverageType2 = Agilent.Physics.VBWAverageType.LogPowerAverage;
                PhysicsParameters.VBWAverageType3 = Agilent.Physics.VBWAverageType.LogPowerAverage;
                // The external reference frequency gets a value even though the source is
                // internal. Switching FrequencyReferenceSource alone therefore leaves 10.0e6 in
                // place.
                PhysicsParameters.FrequencyReferenceSource = Agilent.Physics.FrequencyReferenceType.InternalFrequencyReference;
                PhysicsParameters.ExternalReferenceFrequency = 10.0e6;
                PhysicsParameters.SweepAccuracyMode = true;
		}

        /// Please refer to the ISweptBucketsParams interface definitions for more
        /// detailed information on the parameters available in this class

        public ADCAutoRangeMode ADCAutoRangeMode
        {
            // Every property in this block only forwards to the member of the same name on
            // PhysicsParameters. There is no validation, caching or change notification in this
            // class, so a value read back is whatever the parameters object holds at that moment.
            get { return PhysicsParameters.ADCAutoRangeMode; }
            set { PhysicsParameters.ADCAutoRangeMode = value; }
        }
        public ADCDitherMode ADCDither
        {
            get { return PhysicsParameters.ADCDither; }
            set { PhysicsParameters.ADCDither = value; }
        }
        public Boolean AutoTriggerMode
        {
            get { return PhysicsParameters.AutoTriggerMode; }
            set { PhysicsParameters.AutoTriggerMode = value; }
        }
        public Double AutoTriggerTime
        {
            get { return PhysicsParameters.AutoTriggerTime; }
            set { PhysicsParameters.AutoTriggerTime = value; }
        }
        public Int32 BandLock
        {
            get { return PhysicsParameters.BandLock; }
            set { PhysicsParameters.BandLock = value; }
        }
        public Double CenterFrequency
        {
            get { return PhysicsParameters.CenterFrequency; }
            set { PhysicsParameters.CenterFrequency = value; }
        }
        public Boolean DCCoupled
        {
            get { return PhysicsParameters.DCCoupled; }
            set { PhysicsParameters.DCCoupled = value; }
        }
        public Int32 DataAmount
        {
            get { return PhysicsParameters.DataAmount; }
            set { PhysicsParameters.DataAmount = value; }
        }
        /// <summary>
        /// Category comes from System.ComponentModel and groups the three data-source properties
        /// under one heading in a property browser such as PropertyGrid. It has no effect on how
        /// the value is stored or on ToString.
        /// </summary>
        [Category("Data Source")]
        public String DataSourceLocation
        {
            get { return PhysicsParameters.DataSourceLocation; }
            set { PhysicsParameters.DataSourceLocation = value; }
        }
        [Category("Data Source")]
        public DataSource.LocationType DataSourceLocationType
        {
            get { return PhysicsParameters.DataSourceLocationType; }
            set { PhysicsParameters.DataSourceLocationType = value; }
        }
        [Category("Data Source")]
        public DataSource.SimulationType DataSourceSimulationType
        {
            get { return PhysicsParameters.DataSourceSimulationType; }
            set { PhysicsParameters.DataSourceSimulationType = value; }
        }
        public Int32 DataOffset
        {
            get { return PhysicsParameters.DataOffset; }
            set { PhysicsParameters.DataOffset = value; }
        }
        public DetectorMode DetectorMode1
        {
            get { return PhysicsParameters.DetectorMode1; }
            set { PhysicsParameters.DetectorMode1 = value; }
        }
        public DetectorMode DetectorMode2
        {
            get { return PhysicsParameters.DetectorMode2; }
            set { PhysicsParameters.DetectorMode2 = value; }
        }
        public DetectorMode DetectorMode3
        {
            get { return PhysicsParameters.DetectorMode3; }
            set { PhysicsParameters.DetectorMode3 = value; }
        }
        public Double ElecAttenuation
        {
            get { return PhysicsParameters.ElecAttenuation; }
            set { PhysicsParameters.ElecAttenuation = value; }
        }
        public Boolean ElecAttBypass
        {
            get { return PhysicsParameters.ElecAttBypass; }
            set { PhysicsParameters.ElecAttBypass = value; }
        }
        public Double FrameTrigPeriod
        {
            get { return PhysicsParameters.FrameTrigPeriod; }
            set { PhysicsParameters.FrameTrigPeriod = value; }
        }
        public PeriodTrigSyncSource FrameTrigSync
        {
            get { return PhysicsParameters.FrameTrigSync; }
            set { PhysicsParameters.FrameTrigSync = value; }
        }
        public Double FrameTrigOffsetOnce
        {
            get { return PhysicsParameters.FrameTrigOffsetOnce; }
            set { PhysicsParameters.FrameTrigOffsetOnce = value; }
        }
        /// <summary>
        /// Holds free text, read back as it is by ParsePropertyFromString.
        /// </summary>
        public String GainBalanceMode
        {
            get { return PhysicsParameters.GainBalanceMode; }
            set { PhysicsParameters.GainBalanceMode = value; }
        }
        public Double GateDelay
        {
            get { return PhysicsParameters.GateDelay; }
            set { PhysicsParameters.GateDelay = value; }
        }
        public Double GateDuration
        {
            get { return PhysicsParameters.GateDuration; }
            set { PhysicsParameters.GateDuration = value; }
        }
        public Double GateLevel
        {
            get { return PhysicsParameters.GateLevel; }
            set { PhysicsParameters.GateLevel = value; }
        }
        public GateMethod GateMethod
        {
            get { return PhysicsParameters.GateMethod; }
            set { PhysicsParameters.GateMethod = value; }
        }
        public GateSlope GateSlope
        {
            get { return PhysicsParameters.GateSlope; }
            set { PhysicsParameters.GateSlope = value; }
        }
        public GateSource GateSource
        {
            get { return PhysicsParameters.GateSource; }
            set { PhysicsParameters.GateSource = value; }
        }
        public GateType GateType
        {
            get { return PhysicsParameters.GateType; }
            set { PhysicsParameters.GateType = value; }
        }
        public Double IFGain
        {
            get { return PhysicsParameters.IFGain; }
            set { PhysicsParameters.IFGain = value; }
        }
        public Boolean IFWideMax
        {
            get { return PhysicsParameters.IFWideMax; }
            set { PhysicsParameters.IFWideMax = value; }
        }
        public Boolean IFMixACPFilter
        {
            get { return PhysicsParameters.IFMixACPFilter; }
            set { PhysicsParameters.IFMixACPFilter = value; }
        }
        public LOMode LOMode
        {
            get { return PhysicsParameters.LOMode; }
            set { PhysicsParameters.LOMode = value; }
        }
        public Int32 LOBandLock
        {
            get { return PhysicsParameters.LOBandLock; }
            set { PhysicsParameters.LOBandLock = value; }
        }
        public Double MechAttenuation
        {
            get { return PhysicsParameters.MechAttenuation; }
            set { PhysicsParameters.MechAttenuation = value; }
        }
        public Boolean NarrowBurstTrigger
        {
            get { return PhysicsParameters.NarrowBurstTrigger; }
            set { PhysicsParameters.NarrowBurstTrigger = value; }
        }
        /// <summary>
        /// NumDetectors is stored as given. It does not limit which of DetectorMode1-3, VideoBW1-3
        /// or VBWAverageType1-3 may be set, or which of them ToString prints.
        /// </summary>
        public Int32 NumDetectors
        {
            get { return PhysicsParameters.NumDetectors; }
            set { PhysicsParameters.NumDetectors = value; }
        }
        public ParkLOMode ParkLO
        {
            get { return PhysicsParameters.ParkLO; }
            set { PhysicsParameters.ParkLO = value; }
        }
        public Double ParkLOFrequency
        {
            get { return PhysicsParameters.ParkLOFrequency; }
            set { PhysicsParameters.ParkLOFrequency = value; }
        }
        public Boolean ParkPreselector
        {
            get { return PhysicsParameters.ParkPreselector; }
            set { PhysicsParameters.ParkPreselector = value; }
        }
        public Double PreSelectorOffset
        {
            get { return PhysicsParameters.PreSelectorOffset; }
            set { PhysicsParameters.PreSelectorOffset = value; }
        }
        public Boolean Repeat
        {
            get { return PhysicsParameters.Repeat; }
            set { PhysicsParameters.Repeat = value; }
        }
        public Double ResolutionBW
        {
            get { return PhysicsParameters.ResolutionBW; }
            set { PhysicsParameters.ResolutionBW = value; }
        }
        public RBWType RBWType
        {
            get { return PhysicsParameters.RBWType; }
            set { PhysicsParameters.RBWType = value; }
        }
        public SignalInput SignalInput
        {
            get { return PhysicsParameters.SignalInput; }
            set { PhysicsParameters.SignalInput = value; }
        }
        public Double Span
        {
            get { return PhysicsParameters.Span; }
            set { PhysicsParameters.Span = value; }
        }
        public Double SweepTime
        {
            get { return PhysicsParameters.SweepTime; }
            set { PhysicsParameters.SweepTime = value; }
        }
        public Double TGOffset
        {
            get { return PhysicsParameters.TGOffset; }
            set { PhysicsParameters.TGOffset = value; }
        }
        public Boolean TGState
        {
            get { return PhysicsParameters.TGState; }
            set { PhysicsParameters.TGState = value; }
        }
        public TriggerOutType Trigger1Output
        {
            get { return PhysicsParameters.Trigger1Output; }
            set { PhysicsParameters.Trigger1Output = value; }
        }
        public TriggerOutPolarity Trigger1OutputPolarity
        {
            get { return PhysicsParameters.Trigger1OutputPolarity; }
            set { PhysicsParameters.Trigger1OutputPolarity = value; }
        }
        public TriggerOutType Trigger2Output
        {
            get { return PhysicsParameters.Trigger2Output; }
            set { PhysicsParameters.Trigger2Output = value; }
        }
        public TriggerOutPolarity Trigger2OutputPolarity
        {
            get { return PhysicsParameters.Trigger2OutputPolarity; }
            set { PhysicsParameters.Trigger2OutputPolarity = value; }
        }
        public TVTriggerField TVTriggerField
        {
            get { return PhysicsParameters.TVTriggerField; }
            set { PhysicsParameters.TVTriggerField = value; }
        }
        public Int32 TVTriggerLine
        {
            get { return PhysicsParameters.TVTriggerLine; }
            set { PhysicsParameters.TVTriggerLine = value; }
        }
        public TVTriggerSource TVTriggerSource
        {
            get { return PhysicsParameters.TVTriggerSource; }
            set { PhysicsParameters.TVTriggerSource = value; }
        }
        public TVTriggerStandard TVTriggerStandard
        {
            get { return PhysicsParameters.TVTriggerStandard; }
            set { PhysicsParameters.TVTriggerStandard = value; }
        }
        public Double TriggerDelay
        {
            get { return PhysicsParameters.TriggerDelay; }
            set { PhysicsParameters.TriggerDelay = value; }
        }
        public Boolean TriggerDelayMode
        {
            get { return PhysicsParameters.TriggerDelayMode; }
            set { PhysicsParameters.TriggerDelayMode = value; }
        }
        public Double TriggerGlitchMaskHigh
        {
            get { return PhysicsParameters.TriggerGlitchMaskHigh; }
            set { PhysicsParameters.TriggerGlitchMaskHigh = value; }
        }
        public Double TriggerGlitchMaskLow
        {
            get { return PhysicsParameters.TriggerGlitchMaskLow; }
            set { PhysicsParameters.TriggerGlitchMaskLow = value; }
        }
        public Double TriggerHoldoff
        {
            get { return PhysicsParameters.TriggerHoldoff; }
            set { PhysicsParameters.TriggerHoldoff = value; }
        }
        public Boolean TriggerHoldoffMode
        {
            get { return PhysicsParameters.TriggerHoldoffMode; }
            set { PhysicsParameters.TriggerHoldoffMode = value; }
        }
        public Double TriggerLevel
        {
            get { return PhysicsParameters.TriggerLevel; }
            set { PhysicsParameters.TriggerLevel = value; }
        }
        public TriggerSlope TriggerSlope
        {
            get { return PhysicsParameters.TriggerSlope; }
            set { PhysicsParameters.TriggerSlope = value; }
        }
        public TriggerSource TriggerSource
        {
            get { return PhysicsParameters.TriggerSource; }
            set { PhysicsParameters.TriggerSource = value; }
        }
        public Double UpdateInterval
        {
            get { return PhysicsParameters.UpdateInterval; }
            set { PhysicsParameters.UpdateInterval = value; }
        }
        public Boolean UseACP
        {
            get { return PhysicsParameters.UseACP; }
            set { PhysicsParameters.UseACP = value; }
        }
        public PreAmpMode PreAmpMode
        {
            get { return PhysicsParameters.PreAmpMode; }
            set { PhysicsParameters.PreAmpMode = value; }
        }
        public Boolean UsePreSelector
        {
            get { return PhysicsParameters.UsePreSelector; }
            set { PhysicsParameters.UsePreSelector = value; }
        }
        public Double VideoBW1
        {
            get { return PhysicsParameters.VideoBW1; }
            set { PhysicsParameters.VideoBW1 = value; }
        }
        public Double VideoBW2
        {
            get { return PhysicsParameters.VideoBW2; }
            set { PhysicsParameters.VideoBW2 = value; }
        }
        public Double VideoBW3
        {
            get { return PhysicsParameters.VideoBW3; }
            set { PhysicsParameters.VideoBW3 = value; }
        }
        public VBWAverageType VBWAverageType1
        {
            get { return PhysicsParameters.VBWAverageType1; }
            set { PhysicsParameters.VBWAverageType1 = value; }
        }
        public VBWAverageType VBWAverageType2
        {
            get { return PhysicsParameters.VBWAverageType2; }
            set { PhysicsParameters.VBWAverageType2 = value; }
        }
        public VBWAverageType VBWAverageType3
        {
            get { return PhysicsParameters.VBWAverageType3; }
            set { PhysicsParameters.VBWAverageType3 = value; }
        }
        public FrequencyReferenceType FrequencyReferenceSource
        {
            get { return PhysicsParameters.FrequencyReferenceSource; }
            set { PhysicsParameters.FrequencyReferenceSource = value; }
        }
        public Double ExternalReferenceFrequency
        {
            get { return PhysicsParameters.ExternalReferenceFrequency; }
            set { PhysicsParameters.ExternalReferenceFrequency = value; }
        }
        public Boolean SweepAccuracyMode
        {
            get { return PhysicsParameters.SweepAccuracyMode; }
            set { PhysicsParameters.SweepAccuracyMode = value; }
        }
		#region event handlers
		/// <summary>
		/// Occurs when the algorithm has completed performing a measurement
		/// </summary>
		public event CompleteEventHandler Complete
		{
			// The add accessor does not keep the delegate on this object. It registers the
			// delegate with the algorithm, keyed by this request's parameter Guid, so the
			// algorithm can tell which request a handler belongs to. The cast to
			// ISweptBucketsEventsAlgorithm is made on every add and remove, and throws
			// InvalidCastException if the algorithm does not implement that interface.
			add 
			{
				// The lock covers both the cast and the registration call, so threads adding or
				// removing handlers through this request reach the algorithm one at a time. It
				// does not order calls made through other requests that share the same algorithm.
				lock (m_eventLock) 
					((ISweptBucketsEventsAlgorithm)m_algorithm).AddCompleteEventHandler(value, PhysicsParameters.Guid); 
			}
			// Removal passes the Guid read at the time of the call. It matches the registration
			// only while PhysicsParameters.Guid still holds the value it had when the handler was
			// added.
			remove 
			{
				lock (m_eventLock) 
					((ISweptBucketsEventsAlgorithm)m_algorithm).RemoveCompleteEventHandler(value, PhysicsParameters.Guid); 
			}
		}
        /// <summary>
		/// Occurs when the algorithm has new span amplitude f(x) data available for the request
		/// </summary>
		public event NewDataEventHandler NewData
		{
			// NewData follows the same pattern as Complete: its handlers live with the algorithm
			// under this request's Guid, and m_eventLock serialises add and remove calls made
			// through this request.
			add
			{
				lock (m_eventLock)
					((ISweptBucketsEventsAlgorithm)m_algorithm).AddNewDataEventHandler(value, PhysicsParameters.Guid);
			}
			remove
			{
				lock (m_eventLock)
					((ISweptBucketsEventsAlgorithm)m_algorithm).RemoveNewDataEventHandler(value, PhysicsParameters.Guid);
			}
		}
	    /// <summary>
	    /// Occurs when the algorithm detects that the measurement has been triggered.
	    /// </summary>
	    public event EventHandler Trigger
		{
			// Unlike the other three events, Trigger uses the plain EventHandler delegate type. It
			// is registered with and removed from the algorithm in the same way.
			add
			{
				lock(m_eventLock)
					((ISweptBucketsEventsAlgorithm) m_algorithm).AddTriggerEventHandler(value, PhysicsParameters.Guid);
			}
			remove
			{
				lock(m_eventLock)
					((ISweptBucketsEventsAlgorithm) m_algorithm).RemoveTriggerEventHandler(value, PhysicsParameters.Guid);
			}
		}
	    /// <summary>
	    /// Occurs when the algorithm is entering wait for a trigger
		/// </summary>
        public event WaitForTriggerEventHandler WaitForTrigger
		{
			// WaitForTrigger handlers are also held by the algorithm under this request's Guid,
			// never by the request itself.
			add
			{
				lock(m_eventLock)
					((ISweptBucketsEventsAlgorithm)m_algorithm).AddWaitForTriggerEventHandler(value, PhysicsParameters.Guid);
			}
			remove
			{
				lock(m_eventLock)
					((ISweptBucketsEventsAlgorithm)m_algorithm).RemoveWaitForTriggerEventHandler(value, PhysicsParameters.Guid);
			}
		}
		#endregion
        /// <summary>
        /// Hands the algorithm a clone of the current parameters rather than the request, and
        /// returns the algorithm's answer. The result is null if the algorithm returns anything
        /// that is not a CompleteEventArgs, because of the 'as' cast. The clone step needs
        /// m_Parameters to implement ICloneable; otherwise the cast throws InvalidCastException. If
        /// the clone is not a PhysicsParameters, the inner 'as' yields null and null is passed to
        /// the algorithm. m_ProcessLock is held for the whole call, so other code locking it waits
        /// until the algorithm returns.
        /// </summary>
        public CompleteEventArgs PreviewSettings()
        {
            CompleteEventArgs eventArgs = null;
            // Lock out any measurements until done with this call.
            lock (m_ProcessLock)
            {
                // Since this is just a preview operation, we do not need
                // the actual request.  We can clone the parameters and 
                // send only those to the algorithm.
                eventArgs = m_algorithm.PreviewSettings((IPhysicsParameters)(((ICloneable)m_Parameters).Clone() as Agilent.Physics.PhysicsParameters)) as CompleteEventArgs;
            }

            // return the results.
            return eventArgs;
        }

		/// <summary>
		/// Writes every setting as one "Name=Value" line, each ending in Environment.NewLine, in
		/// the same order the constructor sets defaults. Values use the current culture's
		/// formatting. A null DataSourceLocation or GainBalanceMode prints as an empty value.
		/// </summary>
		public override String ToString() 
		{
			// The text starts empty and grows by one finished line per setting, so the result
			// always ends with Environment.NewLine, including after the final SweepAccuracyMode
			// line.
			StringBuilder sb = new StringBuilder();
			// Enum values print as their member names; with the defaults this line reads
			// ADCAutoRangeMode=Auto. That is the form Enum.Parse in ParsePropertyFromString reads
			// back. A value with no named member prints as its number, which Enum.Parse also
			// accepts.
			sb.Append("ADCAutoRangeMode=" + ADCAutoRangeMode.ToString() + Environment.NewLine);
			sb.Append("ADCDither=" + ADCDither.ToString() + Environment.NewLine);
			// Booleans print as True or False. Boolean.Parse accepts either in any case, so these
			// lines read back to the same value.
			sb.Append("AutoTriggerMode=" + AutoTriggerMode.ToString() + Environment.NewLine);
			sb.Append("AutoTriggerTime=" + AutoTriggerTime.ToString() + Environment.NewLine);
			sb.Append("BandLock=" + BandLock.ToString() + Environment.NewLine);
			// With the default of 50.0e6, this writes CenterFrequency=50000000. Because
			// Double.ToString uses the current culture, the text only reads back correctly under a
			// culture with the same decimal separator.
			sb.Append("CenterFrequency=" + CenterFrequency.ToString() + Environment.NewLine);
			sb.Append("DCCoupled=" + DCCoupled.ToString() + Environment.NewLine);
			sb.Append("DataAmount=" + DataAmount.ToString() + Environment.NewLine);
			// Strings are concatenated directly. A location that itself contains a line break
			// would split this entry across two lines of output.
			sb.Append("DataSourceLocation=" + DataSourceLocation + Environment.NewLine);
			sb.Append("DataSourceLocationType=" + DataSourceLocationType.ToString() + Environment.NewLine);
			sb.Append("DataSourceSimulationType=" + DataSourceSimulationType.ToString() + Environment.NewLine);
			sb.Append("DataOffset=" + DataOffset.ToString() + Environment.NewLine);
			sb.Append("DetectorMode1=" + DetectorMode1.ToString() + Environment.NewLine);
			sb.Append("DetectorMode2=" + DetectorMode2.ToString() + Environment.NewLine);
			sb.Append("DetectorMode3=" + DetectorMode3.ToString() + Environment.NewLine);
			sb.Append("ElecAttenuation=" + ElecAttenuation.ToString() + Environment.NewLine);
			sb.Append("ElecAttBypass=" + ElecAttBypass.ToString() + Environment.NewLine);
			sb.Append("FrameTrigPeriod=" + FrameTrigPeriod.ToString() + Environment.NewLine);
			sb.Append("FrameTrigSync=" + FrameTrigSync.ToString() + Environment.NewLine);
			sb.Append("FrameTrigOffsetOnce=" + FrameTrigOffsetOnce.ToString() + Environment.NewLine);
			// With the constructor's default, this writes GainBalanceMode=DynamicRange.
			sb.Append("GainBalanceMode=" + GainBalanceMode + Environment.NewLine);
			sb.Append("GateDelay=" + GateDelay.ToString() + Environment.NewLine);
			sb.Append("GateDuration=" + GateDuration.ToString() + Environment.NewLine);
			sb.Append("GateLevel=" + GateLevel.ToString() + Environment.NewLine);
			sb.Append("GateMethod=" + GateMethod.ToString() + Environment.NewLine);
			sb.Append("GateSlope=" + GateSlope.ToString() + Environment.NewLine);
			sb.Append("GateSource=" + GateSource.ToString() + Environment.NewLine);
			sb.Append("GateType=" + GateType.ToString() + Environment.NewLine);
			sb.Append("IFGain=" + IFGain.ToString() + Environment.NewLine);
			sb.Append("IFWideMax=" + IFWideMax.ToString() + Environment.NewLine);
			sb.Append("IFMixACPFilter=" + IFMixACPFilter.ToString() + Environment.NewLine);
			sb.Append("LOMode=" + LOMode.ToString() + Environment.NewLine);
			sb.Append("LOBandLock=" + LOBandLock.ToString() + Environment.NewLine);
			sb.Append("MechAttenuation=" + MechAttenuation.ToString() + Environment.NewLine);
			sb.Append("NarrowBurstTrigger=" + NarrowBurstTrigger.ToString() + Environment.NewLine);
			sb.Append("NumDetectors=" + NumDetectors.ToString() + Environment.NewLine);
			sb.Append("ParkLO=" + ParkLO.ToString() + Environment.NewLine);
			sb.Append("ParkLOFrequency=" + ParkLOFrequency.ToString() + Environment.NewLine);
			sb.Append("ParkPreselector=" + ParkPreselector.ToString() + Environment.NewLine);
			sb.Append("PreSelectorOffset=" + PreSelectorOffset.ToString() + Environment.NewLine);
			sb.Append("Repeat=" + Repeat.ToString() + Environment.NewLine);
			sb.Append("ResolutionBW=" + ResolutionBW.ToString() + Environment.NewLine);
			sb.Append("RBWType=" + RBWType.ToString() + Environment.NewLine);
			sb.Append("SignalInput=" + SignalInput.ToString() + Environment.NewLine);
			sb.Append("Span=" + Span.ToString() + Environment.NewLine);
			sb.Append("SweepTime=" + SweepTime.ToString() + Environment.NewLine);
			sb.Append("TGOffset=" + TGOffset.ToString() + Environment.NewLine);
			sb.Append("TGState=" + TGState.ToString() + Environment.NewLine);
			sb.Append("Trigger1Output=" + Trigger1Output.ToString() + Environment.NewLine);
			sb.Append("Trigger1OutputPolarity=" + Trigger1OutputPolarity.ToString() + Environment.NewLine);
			sb.Append("Trigger2Output=" + Trigger2Output.ToString() + Environment.NewLine);
			sb.Append("Trigger2OutputPolarity=" + Trigger2OutputPolarity.ToString() + Environment.NewLine);
			sb.Append("TVTriggerField=" + TVTriggerField.ToString() + Environment.NewLine);
			sb.Append("TVTriggerLine=" + TVTriggerLine.ToString() + Environment.NewLine);
			sb.Append("TVTriggerSource=" + TVTriggerSource.ToString() + Environment.NewLine);
			sb.Append("TVTriggerStandard=" + TVTriggerStandard.ToString() + Environment.NewLine);
			sb.Append("TriggerDelay=" + TriggerDelay.ToString() + Environment.NewLine);
			sb.Append("TriggerDelayMode=" + TriggerDelayMode.ToString() + Environment.NewLine);
			sb.Append("TriggerGlitchMaskHigh=" + TriggerGlitchMaskHigh.ToString() + Environment.NewLine);
			sb.Append("TriggerGlitchMaskLow=" + TriggerGlitchMaskLow.ToString() + Environment.NewLine);
			sb.Append("TriggerHoldoff=" + TriggerHoldoff.ToString() + Environment.NewLine);
			sb.Append("TriggerHoldoffMode=" + TriggerHoldoffMode.ToString() + Environment.NewLine);
			sb.Append("TriggerLevel=" + TriggerLevel.ToString() + Environment.NewLine);
			sb.Append("TriggerSlope=" + TriggerSlope.ToString() + Environment.NewLine);
			sb.Append("TriggerSource=" + TriggerSource.ToString() + Environment.NewLine);
			sb.Append("UpdateInterval=" + UpdateInterval.ToString() + Environment.NewLine);
			sb.Append("UseACP=" + UseACP.ToString() + Environment.NewLine);
			sb.Append("PreAmpMode=" + PreAmpMode.ToString() + Environment.NewLine);
			sb.Append("UsePreSelector=" + UsePreSelector.ToString() + Environment.NewLine);
			sb.Append("VideoBW1=" + VideoBW1.ToString() + Environment.NewLine);
			sb.Append("VideoBW2=" + VideoBW2.ToString() + Environment.NewLine);
			sb.Append("VideoBW3=" + VideoBW3.ToString() + Environment.NewLine);
			sb.Append("VBWAverageType1=" + VBWAverageType1.ToString() + Environment.NewLine);
			sb.Append("VBWAverageType2=" + VBWAverageType2.ToString() + Environment.NewLine);
			sb.Append("VBWAverageType3=" + VBWAverageType3.ToString() + Environment.NewLine);
			sb.Append("FrequencyReferenceSource=" + FrequencyReferenceSource.ToString() + Environment.NewLine);
			sb.Append("ExternalReferenceFrequency=" + ExternalReferenceFrequency.ToString() + Environment.NewLine);
			sb.Append("SweepAccuracyMode=" + SweepAccuracyMode.ToString() + Environment.NewLine);
			// Each line's name before the '=' is one of the names ParsePropertyFromString
			// recognises.
			return sb.ToString();
		}

		/// <summary>
		/// Sets one setting from its name and its text. A name that matches no branch passes
		/// through the whole chain and changes nothing, with no error raised. Each value is parsed
		/// for its property's type before it is assigned through the forwarding property. A failed
		/// parse therefore throws before any assignment and leaves the previous value in place.
		/// </summary>
		public override void ParsePropertyFromString(String name, String val) 
		{
  			// String.Compare with two arguments compares under the current culture and is
  			// case-sensitive. So "SweepTime" matches its branch while "sweeptime" matches none. A
  			// null name compares as less than any of these literals, so it matches no branch and
  			// does not throw.
  			if (String.Compare(name, "ADCAutoRangeMode") == 0) 
			{
				// Enum.Parse with two arguments is case-sensitive: "Auto" parses, but "auto" or an
				// unknown name throws ArgumentException. A null val throws ArgumentNullException.
				ADCAutoRangeMode = (ADCAutoRangeMode)Enum.Parse(typeof(ADCAutoRangeMode), val);
			}
  			else if (String.Compare(name, "ADCDither") == 0) 
			{
				ADCDither = (ADCDitherMode)Enum.Parse(typeof(ADCDitherMode), val);
			}
  			else if (String.Compare(name, "AutoTriggerMode") == 0) 
			{
				// Boolean.Parse accepts "True" or "False" in any case, with surrounding white
				// space. Any other text throws FormatException.
				AutoTriggerMode = Boolean.Parse(val);
			}
  			else if (String.Compare(name, "AutoTriggerTime") == 0) 
			{
				// Double.Parse uses the current culture, so it matches what ToString wrote only
				// when both run under the same culture; "0.001" gives 1e-3 only where the decimal
				// separator is a period. Malformed text throws FormatException.
				AutoTriggerTime = Double.Parse(val);
			}
  			else if (String.Compare(name, "BandLock") == 0) 
			{
				// Int32.Parse throws OverflowException for a number outside Int32, such as
				// "3000000000", and FormatException for text such as "1.5". The default "-1"
				// parses without trouble.
				BandLock = Int32.Parse(val);
			}
  			else if (String.Compare(name, "CenterFrequency") == 0) 
			{
				CenterFrequency = Double.Parse(val);
			}
  			else if (String.Compare(name, "DCCoupled") == 0) 
			{
				DCCoupled = Boolean.Parse(val);
			}
  			else if (String.Compare(name, "DataAmount") == 0) 
			{
				DataAmount = Int32.Parse(val);
			}
  			else if (String.Compare(name, "DataSourceLocation") == 0) 
			{
				// The location is stored as received, with no trimming. An empty val stores an
				// empty string, so a null location written out by ToString comes back as "" rather
				// than null.
				DataSourceLocation = val;
			}
  			else if (String.Compare(name, "DataSourceLocationType") == 0) 
			{
				DataSourceLocationType = (DataSource.LocationType)Enum.Parse(typeof(DataSource.LocationType), val);
			}
  			else if (String.Compare(name, "DataSourceSimulationType") == 0) 
			{
				DataSourceSimulationType = (DataSource.SimulationType)Enum.Parse(typeof(DataSource.SimulationType), val);
			}
  			else if (String.Compare(name, "DataOffset") == 0) 
			{
				DataOffset = Int32.Parse(val);
			}
  			else if (String.Compare(name, "DetectorMode1") == 0) 
			{
				// The three detector branches share one enum type, so any DetectorMode name is
				// accepted for each of them.
				DetectorMode1 = (DetectorMode)Enum.Parse(typeof(DetectorMode), val);
			}
  			else if (String.Compare(name, "DetectorMode2") == 0) 
			{
				DetectorMode2 = (DetectorMode)Enum.Parse(typeof(DetectorMode), val);
			}
  			else if (String.Compare(name, "DetectorMode3") == 0) 
			{
				DetectorMode3 = (DetectorMode)Enum.Parse(typeof(DetectorMode), val);
			}
  			else if (String.Compare(name, "ElecAttenuation") == 0) 
			{
				ElecAttenuation = Double.Parse(val);
			}
  			else if (String.Compare(name, "ElecAttBypass") == 0) 
			{
				ElecAttBypass = Boolean.Parse(val);
			}
  			else if (String.Compare(name, "FrameTrigPeriod") == 0) 
			{
				FrameTrigPeriod = Double.Parse(val);
			}
  			else if (String.Compare(name, "FrameTrigSync") == 0) 
			{
				FrameTrigSync = (PeriodTrigSyncSource)Enum.Parse(typeof(PeriodTrigSyncSource), val);
			}
  			else if (String.Compare(name, "FrameTrigOffsetOnce") == 0) 
			{
				FrameTrigOffsetOnce = Double.Parse(val);
			}
  			else if (String.Compare(name, "GainBalanceMode") == 0) 
			{
				GainBalanceMode = val;
			}
  			else if (String.Compare(name, "GateDelay") == 0) 
			{
				GateDelay = Double.Parse(val);
			}
  			else if (String.Compare(name, "GateDuration") == 0) 
			{
				GateDuration = Double.Parse(val);
			}
  			else if (String.Compare(name, "GateLevel") == 0) 
			{
				GateLevel = Double.Parse(val);
			}
  			else if (String.Compare(name, "GateMethod") == 0) 
			{
				GateMethod = (GateMethod)Enum.Parse(typeof(GateMethod), val);
			}
  			else if (String.Compare(name, "GateSlope") == 0) 
			{
				GateSlope = (GateSlope)Enum.Parse(typeof(GateSlope), val);
			}
  			else if (String.Compare(name, "GateSource") == 0) 
			{
				GateSource = (GateSource)Enum.Parse(typeof(GateSource), val);
			}
  			else if (String.Compare(name, "GateType") == 0) 
			{
				GateType = (GateType)Enum.Parse(typeof(GateType), val);
			}
  			else if (String.Compare(name, "IFGain") == 0) 
			{
				IFGain = Double.Parse(val);
			}
  			else if (String.Compare(name, "IFWideMax") == 0) 
			{
				IFWideMax = Boolean.Parse(val);
			}
  			else if (String.Compare(name, "IFMixACPFilter") == 0) 
			{
				IFMixACPFilter = Boolean.Parse(val);
			}
  			else if (String.Compare(name, "LOMode") == 0) 
			{
				LOMode = (LOMode)Enum.Parse(typeof(LOMode), val);
			}
  			else if (String.Compare(name, "LOBandLock") == 0) 
			{
				LOBandLock = Int32.Parse(val);
			}
  			else if (String.Compare(name, "MechAttenuation") == 0) 
			{
				MechAttenuation = Double.Parse(val);
			}
  			else if (String.Compare(name, "NarrowBurstTrigger") == 0) 
			{
				NarrowBurstTrigger = Boolean.Parse(val);
			}
  			else if (String.Compare(name, "NumDetectors") == 0) 
			{
				// Any Int32 is accepted here, including 0 or a negative count; no range check
				// happens in this class.
				NumDetectors = Int32.Parse(val);
			}
  			else if (String.Compare(name, "ParkLO") == 0) 
			{
				ParkLO = (ParkLOMode)Enum.Parse(typeof(ParkLOMode), val);
			}
  			else if (String.Compare(name, "ParkLOFrequency") == 0) 
			{
				ParkLOFrequency = Double.Parse(val);
			}
  			else if (String.Compare(name, "ParkPreselector") == 0) 
			{
				ParkPreselector = Boolean.Parse(val);
			}
  			else if (String.Compare(name, "PreSelectorOffset") == 0) 
			{
				PreSelectorOffset = Double.Parse(val);
			}
  			else if (String.Compare(name, "Repeat") == 0) 
			{
				Repeat = Boolean.Parse(val);
			}
  			else if (String.Compare(name, "ResolutionBW") == 0) 
			{
				ResolutionBW = Double.Parse(val);
			}
  			else if (String.Compare(name, "RBWType") == 0) 
			{
				RBWType = (RBWType)Enum.Parse(typeof(RBWType), val);
			}
  			else if (String.Compare(name, "SignalInput") == 0) 
			{
				SignalInput = (SignalInput)Enum.Parse(typeof(SignalInput), val);
			}
  			else if (String.Compare(name, "Span") == 0) 
			{
				Span = Double.Parse(val);
			}
  			else if (String.Compare(name, "SweepTime") == 0) 
			{
				SweepTime = Double.Parse(val);
			}
  			else if (String.Compare(name, "TGOffset") == 0) 
			{
				TGOffset = Double.Parse(val);
			}
  			else if (String.Compare(name, "TGState") == 0) 
			{
				TGState = Boolean.Parse(val);
			}
  			else if (String.Compare(name, "Trigger1Output") == 0) 
			{
				Trigger1Output = (TriggerOutType)Enum.Parse(typeof(TriggerOutType), val);
			}
  			else if (String.Compare(name, "Trigger1OutputPolarity") == 0) 
			{
				Trigger1OutputPolarity = (TriggerOutPolarity)Enum.Parse(typeof(TriggerOutPolarity), val);
			}
  			else if (String.Compare(name, "Trigger2Output") == 0) 
			{
				Trigger2Output = (TriggerOutType)Enum.Parse(typeof(TriggerOutType), val);
			}
  			else if (String.Compare(name, "Trigger2OutputPolarity") == 0) 
			{
				Trigger2OutputPolarity = (TriggerOutPolarity)Enum.Parse(typeof(TriggerOutPolarity), val);
			}
  			else if (String.Compare(name, "TVTriggerField") == 0) 
			{
				TVTriggerField = (TVTriggerField)Enum.Parse(typeof(TVTriggerField), val);
			}
  			else if (String.Compare(name, "TVTriggerLine") == 0) 
			{
				TVTriggerLine = Int32.Parse(val);
			}
  			else if (String.Compare(name, "TVTriggerSource") == 0) 
			{
				TVTriggerSource = (TVTriggerSource)Enum.Parse(typeof(TVTriggerSource), val);
			}
  			else if (String.Compare(name, "TVTriggerStandard") == 0) 
			{
				TVTriggerStandard = (TVTriggerStandard)Enum.Parse(typeof(TVTriggerStandard), val);
			}
  			else if (String.Compare(name, "TriggerDelay") == 0) 
			{
				TriggerDelay = Double.Parse(val);
			}
  			else if (String.Compare(name, "TriggerDelayMode") == 0) 
			{
				TriggerDelayMode = Boolean.Parse(val);
			}
  			else if (String.Compare(name, "TriggerGlitchMaskHigh") == 0) 
			{
				TriggerGlitchMaskHigh = Double.Parse(val);
			}
  			else if (String.Compare(name, "TriggerGlitchMaskLow") == 0) 
			{
				TriggerGlitchMaskLow = Double.Parse(val);
			}
  			else if (String.Compare(name, "TriggerHoldoff") == 0) 
			{
				TriggerHoldoff = Double.Parse(val);
			}
  			else if (String.Compare(name, "TriggerHoldoffMode") == 0) 
			{
				TriggerHoldoffMode = Boolean.Parse(val);
			}
  			else if (String.Compare(name, "TriggerLevel") == 0) 
			{
				TriggerLevel = Double.Parse(val);
			}
  			else if (String.Compare(name, "TriggerSlope") == 0) 
			{
				TriggerSlope = (TriggerSlope)Enum.Parse(typeof(TriggerSlope), val);
			}
  			else if (String.Compare(name, "TriggerSource") == 0) 
			{
				TriggerSource = (TriggerSource)Enum.Parse(typeof(TriggerSource), val);
			}
  			else if (String.Compare(name, "UpdateInterval") == 0) 
			{
				// UpdateInterval is parsed as a Double, so both "0" and "0.5" are accepted, even
				// though the constructor assigned an integer literal.
				UpdateInterval = Double.Parse(val);
			}
  			else if (String.Compare(name, "UseACP") == 0) 
			{
				UseACP = Boolean.Parse(val);
			}
  			else if (String.Compare(name, "PreAmpMode") == 0) 
			{
				PreAmpMode = (PreAmpMode)Enum.Parse(typeof(PreAmpMode), val);
			}
  			else if (String.Compare(name, "UsePreSelector") == 0) 
			{
				UsePreSelector = Boolean.Parse(val);
			}
  			else if (String.Compare(name, "VideoBW1") == 0) 
			{
				VideoBW1 = Double.Parse(val);
			}
  			else if (String.Compare(name, "VideoBW2") == 0) 
			{
				VideoBW2 = Double.Parse(val);
			}
  			else if (String.Compare(name, "VideoBW3") == 0) 
			{
				VideoBW3 = Double.Parse(val);
			}
  			else if (String.Compare(name, "VBWAverageType1") == 0) 
			{
				VBWAverageType1 = (VBWAverageType)Enum.Parse(typeof(VBWAverageType), val);
			}
  			else if (String.Compare(name, "VBWAverageType2") == 0) 
			{
				VBWAverageType2 = (VBWAverageType)Enum.Parse(typeof(VBWAverageType), val);
			}
  			else if (String.Compare(name, "VBWAverageType3") == 0) 
			{
				VBWAverageType3 = (VBWAverageType)Enum.Parse(typeof(VBWAverageType), val);
			}
  			else if (String.Compare(name, "FrequencyReferenceSource") == 0) 
			{
				// The property name and its enum type differ here, so the text must name a member
				// of FrequencyReferenceType, such as the default InternalFrequencyReference.
				FrequencyReferenceSource = (FrequencyReferenceType)Enum.Parse(typeof(FrequencyReferenceType), val);
			}
  			else if (String.Compare(name, "ExternalReferenceFrequency") == 0) 
			{
				ExternalReferenceFrequency = Double.Parse(val);
			}
  			else if (String.Compare(name, "SweepAccuracyMode") == 0) 
			{
				// This is the last branch and there is no final else, so an unrecognised name is
				// ignored rather than reported.
				SweepAccuracyMode = Boolean.Parse(val);
			}
		}
	}
}
