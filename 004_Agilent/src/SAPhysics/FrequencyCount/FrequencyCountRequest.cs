/*
 * Holds the settings for one frequency-count request in a single FrequencyCountParameters object,
 * and exposes each setting as a property that reads and writes that object directly. The
 * constructor creates the object, attaches the algorithm to it and seeds every setting with a
 * default. ToString writes the settings as "Name=value" lines, and ParsePropertyFromString applies
 * one such pair at a time, so a saved dump can be replayed setting by setting. Complete
 * subscriptions are forwarded to the algorithm and keyed by the parameters' Guid. PreviewSettings
 * hands the algorithm a clone of the parameters, so the preview works on a snapshot of the current
 * values.
 */
using System;
using DataSource = Agilent.Physics.DataSource;
using System.Text;
using Agilent.Physics;

namespace Agilent.SAPhysics.FrequencyCount
{
    /// <summary>
    /// The properties come from IFrequencyCountParams and the Complete event from
    /// IFrequencyCountEvents. The base class supplies m_Parameters, m_algorithm and m_ProcessLock,
    /// and none of them are declared here.
    /// </summary>
    public class FrequencyCountRequest : PhysicsRequest,IFrequencyCountParams,IFrequencyCountEvents
    {
        #region "public "
        public bool notifyFlag;
        /// <summary>
        /// Every property below goes through this getter. The "as" cast gives null if m_Parameters
        /// holds any other type, and each property would then throw NullReferenceException. The
        /// constructor assigns a FrequencyCountParameters, so the cast succeeds unless m_Parameters
        /// is replaced later.
        /// </summary>
        public FrequencyCountParameters PhysicsParameters
        {
            get
            {
                return m_Parameters as FrequencyCountParameters;
            }
        }
        /// <summary>
        /// Returns the algorithm's preview for the current settings without passing it the live
        /// parameter object. m_ProcessLock is held for the whole clone-and-preview call, so two
        /// previews on the same request never overlap. The result is cast with "as", so it is null
        /// whenever the algorithm returns something other than a CompleteEventArgs.
        /// </summary>
        public CompleteEventArgs PreviewSettings()
        {
            lock (m_ProcessLock)
            {
                // The clone is taken first, so the algorithm gets a snapshot and later property
                // changes cannot reach it. The cast to ICloneable throws InvalidCastException if
                // the parameter object does not implement it. The "as PhysicsParameters" step
                // yields null if the clone is some other type.
                return m_algorithm.PreviewSettings((IPhysicsParameters)(((ICloneable)m_Parameters).Clone() as PhysicsParameters)) as CompleteEventArgs;
            }
        }
        #endregion 

        /// <summary>
        /// Serializes adding and removing Complete handlers. It is a separate object from
        /// m_ProcessLock, so subscribing does not wait for a running preview.
        /// </summary>
        private object m_eventLock = new Object();
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="algorithm"></param>
        public FrequencyCountRequest(IPhysicsAlgorithm algorithm)
            : base(algorithm)
        {
            // The parameter object must exist before the assignments below, because each of them
            // goes through the PhysicsParameters getter and would throw on a null m_Parameters.
            this.m_Parameters = new FrequencyCountParameters();
            // Gives the parameter object the same algorithm that was handed to the base
            // constructor.
            this.m_Parameters.Algorithm = this.m_algorithm;            

            //FrequencyCountParameters specific params:
            this.PhysicsParameters.CenterFrequency = 1000000000;
            // The rest of the constructor seeds defaults for every setting listed in ToString. A
            // freshly built request therefore prints and previews a complete set of values even if
            // the caller changes nothing.
            this.PhysicsParameters.LOMode = LOMode.SLN;

            this.PhysicsParameters.DataSourceLocationType = DataSource.LocationType.Local;
            this.PhysicsParameters.TriggerSource = TriggerSource.Free;
            this.PhysicsParameters.TriggerLevel = 1.000000000;
            this.PhysicsParameters.TriggerSlope = TriggerSlope.Positive;
            // Delay and holdoff values are seeded even while their mode flags are false, so they
            // already have values if a caller turns a mode on later.
            this.PhysicsParameters.TriggerDelayMode = false;
            this.PhysicsParameters.TriggerDelay = 1.0;
            this.PhysicsParameters.TriggerGlitchMaskHigh = 0.0;
            this.PhysicsParameters.TriggerGlitchMaskLow = 0.0;
            this.PhysicsParameters.TriggerHoldoffMode = false;
            this.PhysicsParameters.TriggerHoldoff = 0.0;
            this.PhysicsParameters.AutoTriggerMode = false;
            this.PhysicsParameters.AutoTriggerTime = 10.0;
            this.PhysicsParameters.FrameTrigPeriod = 0.0;
            this.PhysicsParameters.FrameTrigSync = PeriodTrigSyncSource.None;
            this.PhysicsParameters.TVTriggerLine = 0;
            this.PhysicsParameters.TVTriggerField = TVTriggerField.EntireFrame;
            this.PhysicsParameters.TVTriggerStandard = TVTriggerStandard.NTSC_M;
            this.PhysicsParameters.TVTriggerSource = TVTriggerSource.SpectrumAnalyzer;
            this.PhysicsParameters.Trigger1Output = TriggerOutType.Off;
            this.PhysicsParameters.Trigger1OutputPolarity = TriggerOutPolarity.Positive;
            this.PhysicsParameters.Trigger2Output = TriggerOutType.Off;
            this.PhysicsParameters.Trigger2OutputPolarity = TriggerOutPolarity.Positive;
            this.PhysicsParameters.GateSource = GateSource.None;
            this.PhysicsParameters.GateLevel = 0.0;
            this.PhysicsParameters.GateSlope = GateSlope.Positive;
            this.PhysicsParameters.GateDelay = 0.0;
            this.PhysicsParameters.GateDuration = 0.0;
            // ResolutionBW, MechAttenuation and ElecAttenuation are given integer literals, and C#
            // converts them implicitly to double. ToString later prints them without a decimal
            // part, for example "ResolutionBW=1000000".
            this.PhysicsParameters.ResolutionBW = 1000000;
            this.PhysicsParameters.MechAttenuation = 10;
            this.PhysicsParameters.ElecAttenuation = 0;
            this.PhysicsParameters.DCCoupled = false;
            this.PhysicsParameters.SignalInput = SignalInput.FpMainRf;
            this.PhysicsParameters.PreAmpMode = PreAmpMode.Off;
            this.PhysicsParameters.IFGain = 0.0;
            this.PhysicsParameters.FrequencyReferenceSource = FrequencyReferenceType.InternalFrequencyReference;
            // This frequency is seeded even though the default reference source is the internal
            // one. ToString and ParsePropertyFromString therefore always carry a value for it.
            this.PhysicsParameters.ExternalReferenceFrequency = 10000000.0;
        }

        #region FrequencyCountParameters
        /// <summary>
        /// Every property in this region reads or writes the shared parameter object directly.
        /// There is no range check, locking or change notification here, so any validation happens
        /// wherever the parameter object or algorithm applies the values.
        /// </summary>
        public double CenterFrequency
        {
            get
            {
                return this.PhysicsParameters.CenterFrequency;
            }
            set
            {
                this.PhysicsParameters.CenterFrequency = value;
            }
        }

        public LOMode LOMode
        {
            get
            {
                return this.PhysicsParameters.LOMode;
            }
            set
            {
                this.PhysicsParameters.LOMode = value;
            }
        }

        /// <summary>
        /// The Category attribute groups this property under "Data Source" in designers that read
        /// System.ComponentModel metadata, such as a property grid. It is the only property here
        /// with a category.
        /// </summary>
        [System.ComponentModel.Category("Data Source")]
        public DataSource.LocationType DataSourceLocationType
        {
            get
            {
                return this.PhysicsParameters.DataSourceLocationType;
            }
            set
            {
                this.PhysicsParameters.DataSourceLocationType = value;
            }
        }

        public TriggerSource TriggerSource
        {
            get
            {
                return this.PhysicsParameters.TriggerSource;
            }
            set
            {
                this.PhysicsParameters.TriggerSource = value;
            }
        }

        public double TriggerLevel
        {
            get
            {
                return this.PhysicsParameters.TriggerLevel;
            }
            set
            {
                this.PhysicsParameters.TriggerLevel = value;
            }
        }

        public TriggerSlope TriggerSlope
        {
            get
            {
                return this.PhysicsParameters.TriggerSlope;
            }
            set
            {
                this.PhysicsParameters.TriggerSlope = value;
            }
        }

        public bool TriggerDelayMode
        {
            get
            {
                return this.PhysicsParameters.TriggerDelayMode;
            }
            set
            {
                this.PhysicsParameters.TriggerDelayMode = value;
            }
        }

        public double TriggerDelay
        {
            get
            {
                return this.PhysicsParameters.TriggerDelay;
            }
            set
            {
                this.PhysicsParameters.TriggerDelay = value;
            }
        }

        public double TriggerGlitchMaskHigh
        {
            get
            {
                return this.PhysicsParameters.TriggerGlitchMaskHigh;
            }
            set
            {
                this.PhysicsParameters.TriggerGlitchMaskHigh = value;
            }
        }

        public double TriggerGlitchMaskLow
        {
            get
            {
                return this.PhysicsParameters.TriggerGlitchMaskLow;
            }
            set
            {
                this.PhysicsParameters.TriggerGlitchMaskLow = value;
            }
        }

        public bool TriggerHoldoffMode
        {
            get
            {
                return this.PhysicsParameters.TriggerHoldoffMode;
            }
            set
            {
                this.PhysicsParameters.TriggerHoldoffMode = value;
            }
        }

        public double TriggerHoldoff
        {
            get
            {
                return this.PhysicsParameters.TriggerHoldoff;
            }
            set
            {
                this.PhysicsParameters.TriggerHoldoff = value;
            }
        }

        public bool AutoTriggerMode
        {
            get
            {
                return this.PhysicsParameters.AutoTriggerMode;
            }
            set
            {
                this.PhysicsParameters.AutoTriggerMode = value;
            }
        }

        public double AutoTriggerTime
        {
            get
            {
                return this.PhysicsParameters.AutoTriggerTime;
            }
            set
            {
                this.PhysicsParameters.AutoTriggerTime = value;
            }
        }

        public double FrameTrigPeriod
        {
            get
            {
                return this.PhysicsParameters.FrameTrigPeriod;
            }
            set
            {
                this.PhysicsParameters.FrameTrigPeriod = value;
            }
        }

        public PeriodTrigSyncSource FrameTrigSync
        {
            get
            {
                return this.PhysicsParameters.FrameTrigSync;
            }
            set
            {
                this.PhysicsParameters.FrameTrigSync = value;
            }
        }

        /// <summary>
        /// This is the only int-valued setting, so ParsePropertyFromString reads it with
        /// Int32.Parse rather than Double.Parse.
        /// </summary>
        public int TVTriggerLine
        {
            get
            {
                return this.PhysicsParameters.TVTriggerLine;
            }
            set
            {
                this.PhysicsParameters.TVTriggerLine = value;
            }
        }

        public TVTriggerField TVTriggerField
        {
            get
            {
                return this.PhysicsParameters.TVTriggerField;
            }
            set
            {
                this.PhysicsParameters.TVTriggerField = value;
            }
        }

        public TVTriggerStandard TVTriggerStandard
        {
            get
            {
                return this.PhysicsParameters.TVTriggerStandard;
            }
            set
            {
                this.PhysicsParameters.TVTriggerStandard = value;
            }
        }

        public TVTriggerSource TVTriggerSource
        {
            get
            {
                return this.PhysicsParameters.TVTriggerSource;
            }
            set
            {
                this.PhysicsParameters.TVTriggerSource = value;
            }
        }

        public TriggerOutType Trigger1Output
        {
            get
            {
                return this.PhysicsParameters.Trigger1Output;
            }
            set
            {
                this.PhysicsParameters.Trigger1Output = value;
            }
        }

        public TriggerOutPolarity Trigger1OutputPolarity
        {
            get
            {
                return this.PhysicsParameters.Trigger1OutputPolarity;
            }
            set
            {
                this.PhysicsParameters.Trigger1OutputPolarity = value;
            }
        }

        public TriggerOutType Trigger2Output
        {
            get
            {
                return this.PhysicsParameters.Trigger2Output;
            }
            set
            {
                this.PhysicsParameters.Trigger2Output = value;
            }
        }

        public TriggerOutPolarity Trigger2OutputPolarity
        {
            get
            {
                return this.PhysicsParameters.Trigger2OutputPolarity;
            }
            set
            {
                this.PhysicsParameters.Trigger2OutputPolarity = value;
            }
        }

        public GateSource GateSource
        {
            get
            {
                return this.PhysicsParameters.GateSource;
            }
            set
            {
                this.PhysicsParameters.GateSource = value;
            }
        }

        public double GateLevel
        {
            get
            {
                return this.PhysicsParameters.GateLevel;
            }
            set
            {
                this.PhysicsParameters.GateLevel = value;
            }
        }

        public GateSlope GateSlope
        {
            get
            {
                return this.PhysicsParameters.GateSlope;
            }
            set
            {
                this.PhysicsParameters.GateSlope = value;
            }
        }

        public double GateDelay
        {
            get
            {
                return this.PhysicsParameters.GateDelay;
            }
            set
            {
                this.PhysicsParameters.GateDelay = value;
            }
        }

        public double GateDuration
        {
            get
            {
                return this.PhysicsParameters.GateDuration;
            }
            set
            {
                this.PhysicsParameters.GateDuration = value;
            }
        }

        public double ResolutionBW
        {
            get
            {
                return this.PhysicsParameters.ResolutionBW;
            }
            set
            {
                this.PhysicsParameters.ResolutionBW = value;
            }
        }

        public double MechAttenuation
        {
            get
            {
                return this.PhysicsParameters.MechAttenuation;
            }
            set
            {
                this.PhysicsParameters.MechAttenuation = value;
            }
        }

        public double ElecAttenuation
        {
            get
            {
                return this.PhysicsParameters.ElecAttenuation;
            }
            set
            {
                this.PhysicsParameters.ElecAttenuation = value;
            }
        }

        public bool DCCoupled
        {
            get
            {
                return this.PhysicsParameters.DCCoupled;
            }
            set
            {
                this.PhysicsParameters.DCCoupled = value;
            }
        }

        public SignalInput SignalInput
        {
            get
            {
                return this.PhysicsParameters.SignalInput;
            }
            set
            {
                this.PhysicsParameters.SignalInput = value;
            }
        }

        public PreAmpMode PreAmpMode
        {
            get
            {
                return this.PhysicsParameters.PreAmpMode;
            }
            set
            {
                this.PhysicsParameters.PreAmpMode = value;
            }
        }

        public double IFGain
        {
            get
            {
                return this.PhysicsParameters.IFGain;
            }
            set
            {
                this.PhysicsParameters.IFGain = value;
            }
        }

        public FrequencyReferenceType FrequencyReferenceSource
        {
            get
            {
                return this.PhysicsParameters.FrequencyReferenceSource;
            }
            set
            {
                this.PhysicsParameters.FrequencyReferenceSource = value;
            }
        }

        public double ExternalReferenceFrequency
        {
            get
            {
                return this.PhysicsParameters.ExternalReferenceFrequency;
            }
            set
            {
                this.PhysicsParameters.ExternalReferenceFrequency = value;
            }
        }
        #endregion
        /// <summary>
        /// This event will be raised when the physics object completes processing results.
        /// </summary>
        public event CompleteEventHandler Complete
        {
            // Registers the handler with the algorithm under this request's parameter Guid, so
            // completions can be matched to this request. The "as" cast yields null if the
            // algorithm does not implement IFrequencyCountEventsAlgorithm, and the call then
            // throws NullReferenceException.
            add
            {
                lock (m_eventLock)
                {
                    (m_algorithm as IFrequencyCountEventsAlgorithm).AddCompleteEventHandler(value, this.PhysicsParameters.Guid);
                }
            }
            // To undo a subscription, pass the same delegate. The Guid is read again at this
            // point, so it matches the one used in add only while the parameters keep the same
            // Guid.
            remove
            {
                lock (m_eventLock)
                {
                    (m_algorithm as IFrequencyCountEventsAlgorithm).RemoveCompleteEventHandler(value, this.PhysicsParameters.Guid);
                }
            }
        }
        #region " ToString()/ParsePropertyFromString()"

        //
        // ToString() should just prints a list of the parameters and their current values.
        // ParsePropertyFromString should take at string that was output from ToString() and convert that
        // computationally and modify the main parameter object.
        //

        #region ToString
        public override string ToString()
        {
            // Builds one line per setting in a fixed order, "Name=value" followed by
            // Environment.NewLine, and the last line also ends with the newline. Each name matches
            // the string that ParsePropertyFromString compares against, so each line can be split
            // at "=" and fed back. With the defaults, the first two lines are
            // "CenterFrequency=1000000000" and "LOMode=SLN".
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("CenterFrequency=" + this.CenterFrequency.ToString() + Environment.NewLine);
            sb.Append("LOMode=" + this.LOMode.ToString() + Environment.NewLine);
            // Enum values print as their member names, and booleans print as "True" or "False".
            // Enum.Parse and Boolean.Parse read both forms back.
            sb.Append("DataSourceLocationType="+this.DataSourceLocationType.ToString()+Environment.NewLine);//Data Source
            sb.Append("TriggerSource=" + this.TriggerSource.ToString() + Environment.NewLine);
            // Doubles are formatted with the current culture. Under a culture that uses a comma as
            // the decimal separator, the default prints as "TriggerLevel=1", and 0.5 would print
            // as "0,5". Double.Parse reads these back only under the same culture.
            sb.Append("TriggerLevel=" + this.TriggerLevel.ToString() + Environment.NewLine);
            sb.Append("TriggerSlope=" + this.TriggerSlope.ToString() + Environment.NewLine);
            sb.Append("TriggerDelayMode=" +this.TriggerDelayMode.ToString()+ Environment.NewLine);
            sb.Append("TriggerDelay=" + this.TriggerDelay.ToString() + Environment.NewLine);
            sb.Append("TriggerGlitchMaskHigh=" + this.TriggerGlitchMaskHigh.ToString() + Environment.NewLine);
            sb.Append("TriggerGlitchMaskLow=" + this.TriggerGlitchMaskLow.ToString() + Environment.NewLine);
            sb.Append("TriggerHoldoffMode=" + this.TriggerHoldoffMode.ToString() + Environment.NewLine);
            sb.Append("TriggerHoldoff=" + this.TriggerHoldoff.ToString() + Environment.NewLine);
            sb.Append("AutoTriggerMode=" + this.AutoTriggerMode.ToString() + Environment.NewLine);
            sb.Append("AutoTriggerTime=" + this.AutoTriggerTime.ToString() + Environment.NewLine);
            sb.Append("FrameTrigPeriod=" + this.FrameTrigPeriod.ToString() + Environment.NewLine);
            sb.Append("FrameTrigSync=" + this.FrameTrigSync.ToString() + Environment.NewLine);
            sb.Append("TVTriggerLine="+this.TVTriggerLine.ToString() + Environment.NewLine);
            sb.Append("TVTriggerField=" + this.TVTriggerField.ToString() + Environment.NewLine);
            sb.Append("TVTriggerStandard=" + this.TVTriggerStandard.ToString() + Environment.NewLine);
            sb.Append("TVTriggerSource=" + this.TVTriggerSource.ToString() + Environment.NewLine);
            sb.Append("Trigger1Output=" + this.Trigger1Output.ToString() + Environment.NewLine);
            sb.Append("Trigger1OutputPolarity=" + this.Trigger1OutputPolarity.ToString() + Environment.NewLine);
            sb.Append("Trigger2Output=" + this.Trigger2Output.ToString() + Environment.NewLine);
            sb.Append("Trigger2OutputPolarity=" + this.Trigger2OutputPolarity.ToString() + Environment.NewLine);
            sb.Append("GateSource=" + this.GateSource.ToString() + Environment.NewLine);
            sb.Append("GateLevel=" + this.GateLevel.ToString() + Environment.NewLine);
            sb.Append("GateSlope=" + this.GateSlope.ToString() + Environment.NewLine);
            sb.Append("GateDelay=" + this.GateDelay.ToString() + Environment.NewLine);
            sb.Append("GateDuration=" + this.GateDuration.ToString() + Environment.NewLine);

            // The rest of the lines cover the input path and the reference settings, in the same
            // order the constructor sets them.
            sb.Append("ResolutionBW=" + this.ResolutionBW.ToString() + Environment.NewLine);
            sb.Append("MechAttenuation=" + this.MechAttenuation.ToString() + Environment.NewLine);
            sb.Append("ElecAttenuation=" + this.ElecAttenuation.ToString() + Environment.NewLine);
            sb.Append("DCCoupled=" + this.DCCoupled.ToString() + Environment.NewLine);
            sb.Append("SignalInput=" + this.SignalInput.ToString() + Environment.NewLine);
            sb.Append("PreAmpMode=" + this.PreAmpMode.ToString() + Environment.NewLine);
            sb.Append("IFGain=" + this.IFGain.ToString() + Environment.NewLine);
            sb.Append("FrequencyReferenceSource=" +this.FrequencyReferenceSource.ToString()+ Environment.NewLine);
            sb.Append("ExternalReferenceFrequency=" + this.ExternalReferenceFrequency.ToString() + Environment.NewLine);
            // Returns the whole dump as one string. The caller does the splitting into name and
            // value pairs, one call per line, before calling ParsePropertyFromString.
            return sb.ToString();
        }
        #endregion

        #region ParsePropertyFromString
        /// <summary>
        /// Sets at most one property, the first whose name exactly equals "name". String.Compare
        /// here is case-sensitive, so "centerfrequency" matches nothing. An unknown or null name
        /// falls through every branch and leaves the settings unchanged without an error. Because
        /// the match is exact, the order of the checks does not matter: "TriggerDelay" never
        /// matches the "TriggerDelayMode" branch.
        /// </summary>
        public override void ParsePropertyFromString(string name, string val)
        {
            if (String.Compare(name, "CenterFrequency") == 0)
            {
                // Double.Parse throws ArgumentNullException for a null val, FormatException for
                // text that is not a number and OverflowException for a value outside the double
                // range. The property keeps its old value when it throws. Parsing uses the current
                // culture, which matches the text that ToString produced on the same machine.
                this.CenterFrequency = Double.Parse(val);
            }
            else if (String.Compare(name, "LOMode") == 0)
            {
                // Enum.Parse is case-sensitive here, so "sln" fails with ArgumentException. It
                // also accepts a numeric string, so "7" is stored as value 7 even if no LOMode
                // member has that value.
                this.LOMode = (LOMode)Enum.Parse(typeof(LOMode), val);
            }
            else if (String.Compare(name, "DataSourceLocationType") == 0)
            {             
                // DataSource is the alias from the using directives, so this parses
                // Agilent.Physics.DataSource.LocationType.
                this.DataSourceLocationType = (DataSource.LocationType) Enum.Parse(typeof(DataSource.LocationType), val);
            }
            else if (String.Compare(name, "TriggerSource") == 0)
            {               
                this.TriggerSource =(TriggerSource)Enum.Parse(typeof(TriggerSource),val);
            }
            else if (String.Compare(name, "TriggerLevel") == 0)
            {               
                this.TriggerLevel = Double.Parse(val);
            }
            else if (String.Compare(name, "TriggerSlope") == 0)
            {               
                this.TriggerSlope = (TriggerSlope)Enum.Parse(typeof(TriggerSlope), val);
            }
            else if (String.Compare(name, "TriggerDelayMode") == 0)
            {              
                // Boolean.Parse accepts "True" or "False" in any letter case, with surrounding
                // whitespace. Any other text, such as "1" or "yes", throws FormatException.
                this.TriggerDelayMode = Boolean.Parse(val);
            }
            else if (String.Compare(name, "TriggerDelay") == 0)
            {             
                this.TriggerDelay = Double.Parse(val);
            }
            else if (String.Compare(name, "TriggerGlitchMaskHigh") == 0)
            {               
                this.TriggerGlitchMaskHigh = Double.Parse(val);
            }
            else if (String.Compare(name, "TriggerGlitchMaskLow") == 0)
            {              
                this.TriggerGlitchMaskLow = Double.Parse(val);
            }
            else if (String.Compare(name, "TriggerHoldoffMode") == 0)
            {               
                this.TriggerHoldoffMode = Boolean.Parse(val);
            }
            else if (String.Compare(name, "TriggerHoldoff") == 0)
            {             
                this.TriggerHoldoff =Double.Parse(val);
            }
            else if (String.Compare(name, "AutoTriggerMode") == 0)
            {             
                this.AutoTriggerMode = Boolean.Parse(val);
            }
            else if (String.Compare(name, "AutoTriggerTime") == 0)
            {
                this.AutoTriggerTime = Double.Parse(val);
            }
            else if (String.Compare(name, "FrameTrigPeriod") == 0)
            {
                this.FrameTrigPeriod = Double.Parse(val);
            }
            else if (String.Compare(name, "FrameTrigSync") == 0)
            {
                this.FrameTrigSync = (PeriodTrigSyncSource)Enum.Parse(typeof(PeriodTrigSyncSource), val);
            }
            else if (String.Compare(name, "TVTriggerLine") == 0)
            {
                // Int32.Parse throws OverflowException for numbers beyond the int range and
                // FormatException for decimals. "12.0" is rejected even though 12 would be
                // accepted.
                this.TVTriggerLine = Int32.Parse(val);
            }
            else if (String.Compare(name, "TVTriggerField") == 0)
            {
                this.TVTriggerField = (TVTriggerField)Enum.Parse(typeof(TVTriggerField), val);
            }
            else if (String.Compare(name, "TVTriggerStandard") == 0)
            {
                this.TVTriggerStandard = (TVTriggerStandard)Enum.Parse(typeof(TVTriggerStandard), val);
            }
            else if (String.Compare(name, "TVTriggerSource") == 0)
            {
                this.TVTriggerSource = (TVTriggerSource)Enum.Parse(typeof(TVTriggerSource), val);
            }
            else if (String.Compare(name, "Trigger1Output") == 0)
            {
                // Trigger1Output and Trigger2Output parse as the same enum type, so a dumped value
                // from one output is valid text for the other.
                this.Trigger1Output = (TriggerOutType)Enum.Parse(typeof(TriggerOutType), val);
            }
            else if (String.Compare(name, "Trigger1OutputPolarity") == 0)
            {
                this.Trigger1OutputPolarity = (TriggerOutPolarity)Enum.Parse(typeof(TriggerOutPolarity), val);
            }
            else if (String.Compare(name, "Trigger2Output") == 0)
            {
                this.Trigger2Output = (TriggerOutType)Enum.Parse(typeof(TriggerOutType), val);
            }
            else if (String.Compare(name, "Trigger2OutputPolarity") == 0)
            {
                this.Trigger2OutputPolarity = (TriggerOutPolarity)Enum.Parse(typeof(TriggerOutPolarity), val);
            }
            else if (String.Compare(name, "GateSource") == 0)
            {
                this.GateSource = (GateSource)Enum.Parse(typeof(GateSource), val);
            }
            else if (String.Compare(name, "GateLevel") == 0)
            {
                this.GateLevel = Double.Parse(val);
            }
            else if (String.Compare(name, "GateSlope") == 0)
            {
                this.GateSlope = (GateSlope)Enum.Parse(typeof(GateSlope), val);
            }
            else if (String.Compare(name, "GateDelay") == 0)
            {
                this.GateDelay = Double.Parse(val);
            }
            else if (String.Compare(name, "GateDuration") == 0)
            {
                this.GateDuration = Double.Parse(val);
            }
            else if (String.Compare(name, "ResolutionBW") == 0)
            {
                // The settings seeded from integer literals parse as doubles. Text such as
                // "1000000" and "1E+06" both give the same value.
                this.ResolutionBW = Double.Parse(val);
            }
            else if (String.Compare(name, "MechAttenuation") == 0)
            {
                this.MechAttenuation = Double.Parse(val);
            }
            else if (String.Compare(name, "ElecAttenuation") == 0)
            {
                this.ElecAttenuation = Double.Parse(val);
            }
            else if (String.Compare(name, "DCCoupled") == 0)
            {
                this.DCCoupled = Boolean.Parse(val);
            }
            else if (String.Compare(name, "SignalInput") == 0)
            {
                this.SignalInput = (SignalInput)Enum.Parse(typeof(SignalInput), val);
            }
            else if (String.Compare(name, "PreAmpMode") == 0)
            {
                this.PreAmpMode = (PreAmpMode)Enum.Parse(typeof(PreAmpMode), val);
            }
            else if (String.Compare(name, "IFGain") == 0)
            {
                this.IFGain = Double.Parse(val);
            }
            else if (String.Compare(name, "FrequencyReferenceSource") == 0)
            {
                this.FrequencyReferenceSource = (FrequencyReferenceType)Enum.Parse(typeof(FrequencyReferenceType), val);
            }
            else if (String.Compare(name, "ExternalReferenceFrequency") == 0)
            {
                // There is no final else, so the last name falls through like any other unmatched
                // name. Adding a setting means adding a branch here, a line in ToString and a
                // property above, all with the same name text.
                this.ExternalReferenceFrequency = Double.Parse(val);
            }       

        }
        #endregion
        #endregion           
    }
    /// <summary>
    /// A static factory with no state of its own, listed alongside the request types.
    /// </summary>
    public class EventShim:PhysicsResultShim
    {
        /// <summary>
        /// Returns whatever EventShim1.Create produces for the target handler, with no extra
        /// wrapping or checks here.
        /// </summary>
        public static CompleteEventHandler Create(CompleteEventHandler target)
        {
            return EventShim1.Create(target);

        }      
    }           
}
