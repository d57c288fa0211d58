/*
 * Holds a flat record of instrument settings (input path, attenuation, IF and filtering, frequency
 * reference, triggers and data source), each kept in a protected field behind a virtual property
 * that neither validates it nor links it to another setting. Value equality, hashing, text output
 * and ISerializable round-tripping are each written out by hand over the same list of settings.
 * Adding or renaming a setting therefore means changing its field, its property, Equals,
 * GetHashCode, ToString, the deserialization constructor and GetObjectData together. Equality,
 * hashing and text read through the properties, while serialization reads and writes the fields
 * directly. The two equality operators go through a static Equals that settles the null cases
 * before it calls the per-setting instance comparison.
 */
using System;
using DataSource = Agilent.Physics.DataSource;
using System.Text;
using System.ComponentModel;
using System.Runtime.Serialization;

using Agilent.Physics;

namespace Agilent.SAPhysics.IQPairs
{
    /// <summary>
    /// Serializable marks the type for the runtime formatter. Because ISerializable is implemented,
    /// that formatter calls GetObjectData to write and the (SerializationInfo, StreamingContext)
    /// constructor to read, rather than copying fields itself. Inherited PhysicsParameters state is
    /// handled only by the base calls in those two members; Equals, GetHashCode and ToString here
    /// look only at the settings declared in this class.
    /// </summary>
    [Serializable]
    public class IQPairsParameters : PhysicsParameters, IIQPairsParams, ISerializable
    {
        /// <summary>
        /// Backing fields, one per property below. Each property only assigns or returns its field,
        /// so an instance from the default constructor holds false, zero, null or the enum's zero
        /// value until a caller sets it. A derived class can also write these protected fields
        /// directly, which skips any overriding setter.
        /// </summary>
        protected bool               m_ADCDirect;
        protected ADCDitherMode      m_ADCDither;
        protected int                m_AcquisitionPoints;
        protected double             m_AcquisitionTime;
        protected bool               m_AutoAttenuator;
        protected double             m_CenterFrequency;
        protected DataFormat         m_DataFormat;
        /// <summary>
        /// The only reference-typed setting, and it may be null; Equals and GetHashCode handle null
        /// explicitly, and ToString prints it as an empty value.
        /// </summary>
        protected string             m_DataSourceLocation;
        protected DataSource.LocationType m_DataSourceLocationType;
        protected DataSource.SimulationType m_DataSourceSimulationType;
        protected bool               m_DCCoupled;
        protected bool               m_ElecAttBypass;
        protected double             m_ElecAttenuation;
        protected double             m_ExternalAtten;
        protected RBWType            m_FilterShape;
        protected double             m_FrameTrigOffsetOnce;
        protected double             m_FrameTriggerPeriod;
        protected PeriodTrigSyncSource      m_FrameTriggerSync;
        protected double             m_IFBW;
        protected bool               m_IFMixACPFilter;
        protected bool               m_IFWideMax;
        protected double             m_IFGain;
        protected IFTypes            m_IFType;
        protected LOMode             m_LOMode;
        protected double             m_MechAttenuation;
        protected double             m_PreFilterBW;
        protected PreFilterEnable    m_PreFilterEnable;
        protected PreAmpMode         m_PreAmpMode;
        protected double             m_PreSelectorOffset;
        protected OffLowMedHigh             m_RecycleData;
        protected double             m_RFGain;
        protected double             m_SampleTime;
        protected SignalInput        m_SignalInput;
        protected OnOff     m_TimeCorrections;
        protected double             m_TriggerDelay;
        protected int                m_TriggerDelayPoints;
        protected double             m_TriggerGlitchMaskHigh;
        protected double             m_TriggerGlitchMaskLow;
        protected double             m_TriggerHoldoff;
        protected double             m_TriggerLevel;
        protected TriggerSlope       m_TriggerSlope;
        protected TriggerSource      m_TriggerSource;
        protected double             m_TriggerTimeout;
        protected TriggerOutType     m_Trigger1Output;
        protected TriggerOutPolarity m_Trigger1OutputPolarity;
        protected TriggerOutType     m_Trigger2Output;
        protected TriggerOutPolarity m_Trigger2OutputPolarity;
        protected bool               m_UsePreSelector;
        protected int                m_VideoDecimation;
        protected AutoManual         m_VideoDecimationMode;

        /// <summary>
        /// Source choice and external frequency are stored independently, so the frequency is kept,
        /// compared, hashed and serialized whatever the source is set to.
        /// </summary>
        protected FrequencyReferenceType m_FrequencyReferenceSource;
        protected double                 m_ExternalReferenceFrequency;

        protected bool m_IQAccuracyMode;

        /// <summary>
        /// Every property here is virtual and simply stores or returns its field, so no setter
        /// validates, clamps or updates a related setting. Equals, GetHashCode and ToString read
        /// through these properties, so a derived override changes what they see, while
        /// serialization works on the fields and is not affected by an override.
        /// </summary>
        public virtual bool ADCDirect
        {
            set
            {
                m_ADCDirect = value;
            }
            get
            {
                return m_ADCDirect;
            }
        }

        public virtual ADCDitherMode ADCDither
        {
            set
            {
                m_ADCDither = value;
            }
            get
            {
                return m_ADCDither;
            }
        }

        /// <summary>
        /// Accepts any int, including zero or negative counts. Nothing here derives it from
        /// AcquisitionTime and SampleTime or the other way round, so a caller that sets one of the
        /// three has to keep the others consistent itself.
        /// </summary>
        public virtual int AcquisitionPoints
        {
            set
            {
                m_AcquisitionPoints = value;
            }
            get
            {
                return m_AcquisitionPoints;
            }
        }

        /// <summary>
        /// Stored separately from AcquisitionPoints; assigning a new time leaves a stored point
        /// count such as 1001 unchanged.
        /// </summary>
        public virtual double AcquisitionTime
        {
            set
            {
                m_AcquisitionTime = value;
            }
            get
            {
                return m_AcquisitionTime;
            }
        }

        /// <summary>
        /// The auto flag does not touch MechAttenuation or ElecAttenuation; both keep their last
        /// values and still take part in equality whichever way the flag is set.
        /// </summary>
        public virtual bool AutoAttenuator
        {
            set
            {
                m_AutoAttenuator = value;
            }
            get
            {
                return m_AutoAttenuator;
            }
        }

        /// <summary>
        /// Any double is accepted, including negative values. Equality compares it exactly, so a
        /// value recomputed through floating-point arithmetic may no longer match a stored one.
        /// </summary>
        public virtual double CenterFrequency
        {
            set
            {
                m_CenterFrequency = value;
            }
            get
            {
                return m_CenterFrequency;
            }
        }

        public virtual DataFormat DataFormat
        {
            set
            {
                m_DataFormat = value;
            }
            get
            {
                return m_DataFormat;
            }
        }

        /// <summary>
        /// Category groups this property with DataSourceLocationType and DataSourceSimulationType
        /// under one heading in a property grid; the other settings carry no category and appear in
        /// the grid's default group. Null is accepted and comes back as null after serialization.
        /// </summary>
        [Category("Data Source")]
        public virtual string DataSourceLocation
        {
            set
            {
                m_DataSourceLocation = value;
            }
            get
            {
                return m_DataSourceLocation;
            }
        }

        /// <summary>
        /// The simulation type is stored, compared and serialized whatever the location type holds;
        /// neither setter changes the other.
        /// </summary>
        [Category("Data Source")]
        public virtual DataSource.LocationType DataSourceLocationType
        {
            set
            {
                m_DataSourceLocationType = value;
            }
            get
            {
                return m_DataSourceLocationType;
            }
        }

        [Category("Data Source")]
        public virtual DataSource.SimulationType DataSourceSimulationType
        {
            set
            {
                m_DataSourceSimulationType = value;
            }
            get
            {
                return m_DataSourceSimulationType;
            }
        }

        public virtual bool DCCoupled
        {
            set
            {
                m_DCCoupled = value;
            }
            get
            {
                return m_DCCoupled;
            }
        }

        /// <summary>
        /// The bypass flag and ElecAttenuation are independent: bypassing keeps the stored
        /// attenuation, so two instances that both bypass but hold different attenuation values are
        /// not equal.
        /// </summary>
        public virtual bool ElecAttBypass
        {
            set
            {
                m_ElecAttBypass = value;
            }
            get
            {
                return m_ElecAttBypass;
            }
        }

        public virtual double ElecAttenuation
        {
            set
            {
                m_ElecAttenuation = value;
            }
            get
            {
                return m_ElecAttenuation;
            }
        }

        public virtual double ExternalAtten
        {
            set
            {
                m_ExternalAtten = value;
            }
            get
            {
                return m_ExternalAtten;
            }
        }

        public virtual RBWType FilterShape
        {
            set
            {
                m_FilterShape = value;
            }
            get
            {
                return m_FilterShape;
            }
        }

        /// <summary>
        /// Frame-trigger offset, period and sync source are three independent values; none is
        /// checked against another, and a zero or negative period is stored as given.
        /// </summary>
        public virtual double FrameTrigOffsetOnce
        {
            set
            {
                m_FrameTrigOffsetOnce = value;
            }
            get
            {
                return m_FrameTrigOffsetOnce;
            }
        }

        public virtual double FrameTriggerPeriod
        {
            set
            {
                m_FrameTriggerPeriod = value;
            }
            get
            {
                return m_FrameTriggerPeriod;
            }
        }

        public virtual PeriodTrigSyncSource FrameTriggerSync
        {
            set
            {
                m_FrameTriggerSync = value;
            }
            get
            {
                return m_FrameTriggerSync;
            }
        }

        public virtual double IFBW
        {
            set
            {
                m_IFBW = value;
            }
            get
            {
                return m_IFBW;
            }
        }

        public virtual bool IFMixACPFilter
        {
            set
            {
                m_IFMixACPFilter = value;
            }
            get
            {
                return m_IFMixACPFilter;
            }
        }

        /// <summary>
        /// Setting this flag leaves IFBW as it was; both are compared and serialized separately.
        /// </summary>
        public virtual bool IFWideMax
        {
            set
            {
                m_IFWideMax = value;
            }
            get
            {
                return m_IFWideMax;
            }
        }

        public virtual double IFGain
        {
            set
            {
                m_IFGain = value;
            }
            get
            {
                return m_IFGain;
            }
        }

        public virtual IFTypes IFType
        {
            set
            {
                m_IFType = value;
            }
            get
            {
                return m_IFType;
            }
        }

        public virtual LOMode LOMode
        {
            set
            {
                m_LOMode = value;
            }
            get
            {
                return m_LOMode;
            }
        }

        public virtual double MechAttenuation
        {
            set
            {
                m_MechAttenuation = value;
            }
            get
            {
                return m_MechAttenuation;
            }
        }

        /// <summary>
        /// The bandwidth is kept whatever PreFilterEnable holds, and both are compared, so a change
        /// to the bandwidth alone makes two instances unequal even with the pre-filter switched
        /// off.
        /// </summary>
        public virtual double PreFilterBW
        {
            set
            {
                m_PreFilterBW = value;
            }
            get
            {
                return m_PreFilterBW;
            }
        }

        public virtual PreFilterEnable PreFilterEnable
        {
            set
            {
                m_PreFilterEnable = value;
            }
            get
            {
                return m_PreFilterEnable;
            }
        }

        public virtual PreAmpMode PreAmpMode
        {
            set
            {
                m_PreAmpMode = value;
            }
            get
            {
                return m_PreAmpMode;
            }
        }

        /// <summary>
        /// The offset is kept, compared and serialized whether or not UsePreSelector is set.
        /// </summary>
        public virtual double PreSelectorOffset
        {
            set
            {
                m_PreSelectorOffset = value;
            }
            get
            {
                return m_PreSelectorOffset;
            }
        }

        public virtual OffLowMedHigh RecycleData
        {
            set
            {
                m_RecycleData = value;
            }
            get
            {
                return m_RecycleData;
            }
        }

        public virtual double RFGain
        {
            set
            {
                m_RFGain = value;
            }
            get
            {
                return m_RFGain;
            }
        }

        public virtual double SampleTime
        {
            set
            {
                m_SampleTime = value;
            }
            get
            {
                return m_SampleTime;
            }
        }

        public virtual SignalInput SignalInput
        {
            set
            {
                m_SignalInput = value;
            }
            get
            {
                return m_SignalInput;
            }
        }

        public virtual OnOff TimeCorrections
        {
            set
            {
                m_TimeCorrections = value;
            }
            get
            {
                return m_TimeCorrections;
            }
        }

        /// <summary>
        /// TriggerDelay and TriggerDelayPoints are separate fields; setting one does not recompute
        /// the other from SampleTime.
        /// </summary>
        public virtual double TriggerDelay
        {
            set
            {
                m_TriggerDelay = value;
            }
            get
            {
                return m_TriggerDelay;
            }
        }

        public virtual int TriggerDelayPoints
        {
            set
            {
                m_TriggerDelayPoints = value;
            }
            get
            {
                return m_TriggerDelayPoints;
            }
        }

        public virtual double TriggerGlitchMaskHigh
        {
            set
            {
                m_TriggerGlitchMaskHigh = value;
            }
            get
            {
                return m_TriggerGlitchMaskHigh;
            }
        }

        /// <summary>
        /// No order is enforced between the low and high glitch-mask values; a low value above the
        /// high one is stored as given.
        /// </summary>
        public virtual double TriggerGlitchMaskLow
        {
            set
            {
                m_TriggerGlitchMaskLow = value;
            }
            get
            {
                return m_TriggerGlitchMaskLow;
            }
        }

        public virtual double TriggerHoldoff
        {
            set
            {
                m_TriggerHoldoff = value;
            }
            get
            {
                return m_TriggerHoldoff;
            }
        }

        public virtual double TriggerLevel
        {
            set
            {
                m_TriggerLevel = value;
            }
            get
            {
                return m_TriggerLevel;
            }
        }

        public virtual TriggerSlope TriggerSlope
        {
            set
            {
                m_TriggerSlope = value;
            }
            get
            {
                return m_TriggerSlope;
            }
        }

        public virtual TriggerSource TriggerSource
        {
            set
            {
                m_TriggerSource = value;
            }
            get
            {
                return m_TriggerSource;
            }
        }

        public virtual double TriggerTimeout
        {
            set
            {
                m_TriggerTimeout = value;
            }
            get
            {
                return m_TriggerTimeout;
            }
        }

        /// <summary>
        /// Output type and polarity for the two trigger outputs are four independent fields, and
        /// nothing pairs or checks them.
        /// </summary>
        public virtual TriggerOutType Trigger1Output
        {
            set
            {
                m_Trigger1Output = value;
            }
            get
            {
                return m_Trigger1Output;
            }
        }

        public virtual TriggerOutPolarity Trigger1OutputPolarity
        {
            set
            {
                m_Trigger1OutputPolarity = value;
            }
            get
            {
                return m_Trigger1OutputPolarity;
            }
        }

        public virtual TriggerOutType Trigger2Output
        {
            set
            {
                m_Trigger2Output = value;
            }
            get
            {
                return m_Trigger2Output;
            }
        }

        public virtual TriggerOutPolarity Trigger2OutputPolarity
        {
            set
            {
                m_Trigger2OutputPolarity = value;
            }
            get
            {
                return m_Trigger2OutputPolarity;
            }
        }

        public virtual bool UsePreSelector
        {
            set
            {
                m_UsePreSelector = value;
            }
            get
            {
                return m_UsePreSelector;
            }
        }

        /// <summary>
        /// VideoDecimation keeps its value when VideoDecimationMode changes, so switching the mode
        /// away and back leaves the earlier factor in place.
        /// </summary>
        public virtual int VideoDecimation
        {
            set
            {
                m_VideoDecimation = value;
            }
            get
            {
                return m_VideoDecimation;
            }
        }

        public virtual AutoManual VideoDecimationMode
        {
            set
            {
                m_VideoDecimationMode = value;
            }
            get
            {
                return m_VideoDecimationMode;
            }
        }

        public virtual FrequencyReferenceType FrequencyReferenceSource
        {
            set
            {
                m_FrequencyReferenceSource = value;
            }
            get
            {
                return m_FrequencyReferenceSource;
            }
        }

        /// <summary>
        /// For example, two instances with the same FrequencyReferenceSource but external
        /// frequencies of 10e6 and 100e6 are unequal, whichever source is selected.
        /// </summary>
        public virtual double ExternalReferenceFrequency
        {
            set
            {
                m_ExternalReferenceFrequency = value;
            }
            get
            {
                return m_ExternalReferenceFrequency;
            }
        }

        public virtual bool IQAccuracyMode
        {
            set
            {
                m_IQAccuracyMode = value;
            }
            get
            {
                return m_IQAccuracyMode;
            }
        }

        /// <summary>
        /// Goes through the static Equals instead of comparing with == again, which would call this
        /// operator recursively. Two null references compare equal, and null against an instance
        /// compares unequal.
        /// </summary>
        public static bool operator ==(IQPairsParameters obj1, IQPairsParameters obj2)
        {
            return (Equals(obj1, obj2));
        }

        /// <summary>
        /// Defined as the negation of ==, so the two operators always agree, null cases included.
        /// </summary>
        public static bool operator !=(IQPairsParameters obj1, IQPairsParameters obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// Static two-argument equality used by the operators; because it is declared here,
        /// two-argument Equals calls inside this class resolve to it. The == tests on object
        /// parameters compare references, not through the overloaded operator, so they cannot
        /// recurse.
        /// </summary>
        public static bool Equals(object o, object o2)
        {
            if (o == null)
            {
                return (o2 == null);
            }
            // Both sides of this type: the per-setting instance comparison decides.
            if (o is IQPairsParameters && o2 is IQPairsParameters)
            {
                return ((IQPairsParameters)o).Equals((object)(IQPairsParameters)o2);
            }
            // Reached when either side is another type, including o2 null. With o of this type the
            // instance Equals returns false; for any other o its own Equals decides.
            return o.Equals(o2);
        }

        /// <summary>
        /// Compares every setting declared in this class with ==: bools and enums by value, the
        /// string by content, doubles exactly, so 1e9 and 1.0000000001e9 are different center
        /// frequencies. The &amp;= chain has no early exit, so every getter runs even after a
        /// mismatch is found.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The as cast yields null for null or a foreign object, and both checks below return
            // false before objType is used; they test obj as an object reference, not through the
            // overloaded operator.
            IQPairsParameters objType = obj as IQPairsParameters;
            if (obj == null)
            {
                return false;
            }

            if (!(obj is IQPairsParameters))
            {
                return false;
            }
            // Starts true and is ANDed with each comparison, so one differing setting makes the
            // result false.
            bool equal = true;

            // The order of these comparisons does not affect the result; it follows the field
            // order, which the hash, text and serialization members repeat.
            equal &= ADCDirect == objType.ADCDirect;
            equal &= ADCDither == objType.ADCDither;
            equal &= AcquisitionPoints == objType.AcquisitionPoints;
            equal &= AcquisitionTime == objType.AcquisitionTime;
            equal &= AutoAttenuator == objType.AutoAttenuator;
            equal &= CenterFrequency == objType.CenterFrequency;
            equal &= DataFormat == objType.DataFormat;
            // The location check is skipped only when both locations are null, so a null
            // location equals only a null location, whichever side Equals is called on.
            if(DataSourceLocation != null || objType.DataSourceLocation != null)
            {
                equal &= DataSourceLocation == objType.DataSourceLocation; 
            }
            equal &= DataSourceLocationType == objType.DataSourceLocationType;
            equal &= DataSourceSimulationType == objType.DataSourceSimulationType;
            equal &= DCCoupled == objType.DCCoupled;
            equal &= ElecAttBypass == objType.ElecAttBypass;
            equal &= ElecAttenuation == objType.ElecAttenuation;
            equal &= ExternalAtten == objType.ExternalAtten;
            equal &= FilterShape == objType.FilterShape;
            equal &= FrameTrigOffsetOnce == objType.FrameTrigOffsetOnce;
            equal &= FrameTriggerPeriod == objType.FrameTriggerPeriod;
            equal &= FrameTriggerSync == objType.FrameTriggerSync;
            equal &= IFBW == objType.IFBW;
            equal &= IFMixACPFilter == objType.IFMixACPFilter;
            equal &= IFWideMax == objType.IFWideMax;
            equal &= IFGain == objType.IFGain;
            equal &= IFType == objType.IFType;
            equal &= LOMode == objType.LOMode;
            equal &= MechAttenuation == objType.MechAttenuation;
            equal &= PreFilterBW == objType.PreFilterBW;
            equal &= PreFilterEnable == objType.PreFilterEnable;
            equal &= PreAmpMode == objType.PreAmpMode;
            equal &= PreSelectorOffset == objType.PreSelectorOffset;
            equal &= RecycleData == objType.RecycleData;
            equal &= RFGain == objType.RFGain;
            equal &= SampleTime == objType.SampleTime;
            equal &= SignalInput == objType.SignalInput;
            equal &= TimeCorrections == objType.TimeCorrections;
            equal &= TriggerDelay == objType.TriggerDelay;
            equal &= TriggerDelayPoints == objType.TriggerDelayPoints;
            equal &= TriggerGlitchMaskHigh == objType.TriggerGlitchMaskHigh;
            equal &= TriggerGlitchMaskLow == objType.TriggerGlitchMaskLow;
            equal &= TriggerHoldoff == objType.TriggerHoldoff;
            equal &= TriggerLevel == objType.TriggerLevel;
            equal &= TriggerSlope == objType.TriggerSlope;
            equal &= TriggerSource == objType.TriggerSource;
            equal &= TriggerTimeout == objType.TriggerTimeout;
            equal &= Trigger1Output == objType.Trigger1Output;
            equal &= Trigger1OutputPolarity == objType.Trigger1OutputPolarity;
            equal &= Trigger2Output == objType.Trigger2Output;
            equal &= Trigger2OutputPolarity == objType.Trigger2OutputPolarity;
            equal &= UsePreSelector == objType.UsePreSelector;
            equal &= VideoDecimation == objType.VideoDecimation;
            equal &= VideoDecimationMode == objType.VideoDecimationMode;
            equal &= FrequencyReferenceSource == objType.FrequencyReferenceSource;
            equal &= ExternalReferenceFrequency == objType.ExternalReferenceFrequency;
            equal &= IQAccuracyMode == objType.IQAccuracyMode;

            return equal;
        }

        /// <summary>
        /// XOR of every compared field's hash, so equal instances give equal hashes. XOR is
        /// order-free, and two equal field hashes cancel, so for example two bool settings that
        /// are both true add nothing, and swapping values between same-typed fields leaves the
        /// hash unchanged.
        /// </summary>
        public override int GetHashCode()
        {
            // Any setting compared in Equals may be left out here without breaking the rule that
            // equal instances hash alike, but a setting hashed here and not compared in Equals
            // would break it, so the two lists must change together.
            int hashCode = 0;

            // A bool hashes to 1 for true and 0 for false, and an int such as AcquisitionPoints =
            // 1001 hashes to 1001 itself, so those settings alter only a few low bits of the
            // result.
            hashCode ^= ADCDirect.GetHashCode();
            hashCode ^= ADCDither.GetHashCode();
            hashCode ^= AcquisitionPoints.GetHashCode();
            hashCode ^= AcquisitionTime.GetHashCode();
            hashCode ^= AutoAttenuator.GetHashCode();
            hashCode ^= CenterFrequency.GetHashCode();
            hashCode ^= DataFormat.GetHashCode();
            // A null location adds nothing to the hash; it equals only another null location.
            if(DataSourceLocation != null)
            {
                hashCode ^= DataSourceLocation.GetHashCode();
            }
            hashCode ^= DataSourceLocationType.GetHashCode();
            hashCode ^= DataSourceSimulationType.GetHashCode();
            hashCode ^= DCCoupled.GetHashCode();
            hashCode ^= ElecAttBypass.GetHashCode();
            hashCode ^= ElecAttenuation.GetHashCode();
            hashCode ^= ExternalAtten.GetHashCode();
            hashCode ^= FilterShape.GetHashCode();
            hashCode ^= FrameTrigOffsetOnce.GetHashCode();
            hashCode ^= FrameTriggerPeriod.GetHashCode();
            hashCode ^= FrameTriggerSync.GetHashCode();
            hashCode ^= IFBW.GetHashCode();
            hashCode ^= IFMixACPFilter.GetHashCode();
            hashCode ^= IFWideMax.GetHashCode();
            hashCode ^= IFGain.GetHashCode();
            hashCode ^= IFType.GetHashCode();
            hashCode ^= LOMode.GetHashCode();
            hashCode ^= MechAttenuation.GetHashCode();
            hashCode ^= PreFilterBW.GetHashCode();
            hashCode ^= PreFilterEnable.GetHashCode();
            hashCode ^= PreAmpMode.GetHashCode();
            hashCode ^= PreSelectorOffset.GetHashCode();
            hashCode ^= RecycleData.GetHashCode();
            hashCode ^= RFGain.GetHashCode();
            hashCode ^= SampleTime.GetHashCode();
            hashCode ^= SignalInput.GetHashCode();
            hashCode ^= TimeCorrections.GetHashCode();
            hashCode ^= TriggerDelay.GetHashCode();
            hashCode ^= TriggerDelayPoints.GetHashCode();
            hashCode ^= TriggerGlitchMaskHigh.GetHashCode();
            hashCode ^= TriggerGlitchMaskLow.GetHashCode();
            hashCode ^= TriggerHoldoff.GetHashCode();
            hashCode ^= TriggerLevel.GetHashCode();
            hashCode ^= TriggerSlope.GetHashCode();
            hashCode ^= TriggerSource.GetHashCode();
            hashCode ^= TriggerTimeout.GetHashCode();
            hashCode ^= Trigger1Output.GetHashCode();
            hashCode ^= Trigger1OutputPolarity.GetHashCode();
            hashCode ^= Trigger2Output.GetHashCode();
            hashCode ^= Trigger2OutputPolarity.GetHashCode();
            hashCode ^= UsePreSelector.GetHashCode();
            hashCode ^= VideoDecimation.GetHashCode();
            hashCode ^= VideoDecimationMode.GetHashCode();
            hashCode ^= FrequencyReferenceSource.GetHashCode();
            hashCode ^= ExternalReferenceFrequency.GetHashCode();
            hashCode ^= IQAccuracyMode.GetHashCode();

            return hashCode;
        }

        /// <summary>
        /// Builds one Name=value line per setting, in the same order as Equals, each ending with
        /// Environment.NewLine, so the text always ends with a line break. Numbers are formatted
        /// with the current culture, so a gain of 1.5 prints as 1,5 under a culture that uses a
        /// comma as its decimal separator.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            
            // The labels are literal strings, not taken from the property names, so renaming a
            // property leaves its old label here until it is edited too.
            sb.Append("ADCDirect=" + ADCDirect.ToString() + Environment.NewLine);
            sb.Append("ADCDither=" + ADCDither.ToString() + Environment.NewLine);
            sb.Append("AcquisitionPoints=" + AcquisitionPoints.ToString() + Environment.NewLine);
            sb.Append("AcquisitionTime=" + AcquisitionTime.ToString() + Environment.NewLine);
            sb.Append("AutoAttenuator=" + AutoAttenuator.ToString() + Environment.NewLine);
            sb.Append("CenterFrequency=" + CenterFrequency.ToString() + Environment.NewLine);
            sb.Append("DataFormat=" + DataFormat.ToString() + Environment.NewLine);
            // Concatenating a null string gives an empty value, so a null location prints as
            // DataSourceLocation= followed by the line break; calling ToString on it directly
            // would throw instead.
            sb.Append("DataSourceLocation=" + DataSourceLocation + Environment.NewLine);
            sb.Append("DataSourceLocationType=" + DataSourceLocationType.ToString() + Environment.NewLine);
            sb.Append("DataSourceSimulationType=" + DataSourceSimulationType.ToString() + Environment.NewLine);
            sb.Append("DCCoupled=" + DCCoupled.ToString() + Environment.NewLine);
            sb.Append("ElecAttBypass=" + ElecAttBypass.ToString() + Environment.NewLine);
            sb.Append("ElecAttenuation=" + ElecAttenuation.ToString() + Environment.NewLine);
            sb.Append("ExternalAtten=" + ExternalAtten.ToString() + Environment.NewLine);
            sb.Append("FilterShape=" + FilterShape.ToString() + Environment.NewLine);
            sb.Append("FrameTrigOffsetOnce=" + FrameTrigOffsetOnce.ToString() + Environment.NewLine);
            sb.Append("FrameTriggerPeriod=" + FrameTriggerPeriod.ToString() + Environment.NewLine);
            sb.Append("FrameTriggerSync=" + FrameTriggerSync.ToString() + Environment.NewLine);
            sb.Append("IFBW=" + IFBW.ToString() + Environment.NewLine);
            sb.Append("IFMixACPFilter=" + IFMixACPFilter.ToString() + Environment.NewLine);
            sb.Append("IFWideMax=" + IFWideMax.ToString() + Environment.NewLine);
            sb.Append("IFGain=" + IFGain.ToString() + Environment.NewLine);
            sb.Append("IFType=" + IFType.ToString() + Environment.NewLine);
            sb.Append("LOMode=" + LOMode.ToString() + Environment.NewLine);
            sb.Append("MechAttenuation=" + MechAttenuation.ToString() + Environment.NewLine);
            sb.Append("PreFilterBW=" + PreFilterBW.ToString() + Environment.NewLine);
            sb.Append("PreFilterEnable=" + PreFilterEnable.ToString() + Environment.NewLine);
            sb.Append("PreAmpMode=" + PreAmpMode.ToString() + Environment.NewLine);
            sb.Append("PreSelectorOffset=" + PreSelectorOffset.ToString() + Environment.NewLine);
            sb.Append("RecycleData=" + RecycleData.ToString() + Environment.NewLine);
            sb.Append("RFGain=" + RFGain.ToString() + Environment.NewLine);
            sb.Append("SampleTime=" + SampleTime.ToString() + Environment.NewLine);
            sb.Append("SignalInput=" + SignalInput.ToString() + Environment.NewLine);
            sb.Append("TimeCorrections=" + TimeCorrections.ToString() + Environment.NewLine);
            sb.Append("TriggerDelay=" + TriggerDelay.ToString() + Environment.NewLine);
            sb.Append("TriggerDelayPoints=" + TriggerDelayPoints.ToString() + Environment.NewLine);
            sb.Append("TriggerGlitchMaskHigh=" + TriggerGlitchMaskHigh.ToString() + Environment.NewLine);
            sb.Append("TriggerGlitchMaskLow=" + TriggerGlitchMaskLow.ToString() + Environment.NewLine);
            sb.Append("TriggerHoldoff=" + TriggerHoldoff.ToString() + Environment.NewLine);
            sb.Append("TriggerLevel=" + TriggerLevel.ToString() + Environment.NewLine);
            sb.Append("TriggerSlope=" + TriggerSlope.ToString() + Environment.NewLine);
            sb.Append("TriggerSource=" + TriggerSource.ToString() + Environment.NewLine);
            sb.Append("TriggerTimeout=" + TriggerTimeout.ToString() + Environment.NewLine);
            sb.Append("Trigger1Output=" + Trigger1Output.ToString() + Environment.NewLine);
            sb.Append("Trigger1OutputPolarity=" + Trigger1OutputPolarity.ToString() + Environment.NewLine);
            sb.Append("Trigger2Output=" + Trigger2Output.ToString() + Environment.NewLine);
            sb.Append("Trigger2OutputPolarity=" + Trigger2OutputPolarity.ToString() + Environment.NewLine);
            sb.Append("UsePreSelector=" + UsePreSelector.ToString() + Environment.NewLine);
            sb.Append("VideoDecimation=" + VideoDecimation.ToString() + Environment.NewLine);
            sb.Append("VideoDecimationMode=" + VideoDecimationMode.ToString() + Environment.NewLine);
            sb.Append("FrequencyReferenceSource=" + FrequencyReferenceSource.ToString() + Environment.NewLine);
            sb.Append("ExternalReferenceFrequency=" + ExternalReferenceFrequency.ToString() + Environment.NewLine);
            sb.Append("IQAccuracyMode=" + IQAccuracyMode.ToString() + Environment.NewLine);

            return sb.ToString();
        }


        /// <summary>
        /// Leaves every setting at its type default: false, zero, null for DataSourceLocation, and
        /// each enum's zero value, which need not be a named member.
        /// </summary>
        public IQPairsParameters()
        {
        }


        /// <summary>
        /// Deserialization constructor called by the formatter. The base constructor reads the
        /// inherited settings first, then each setting here is looked up by its IQPairsParameters+
        /// key, which must match the name written in GetObjectData exactly. A missing key makes
        /// GetValue throw a SerializationException, so a stream lacking any one of these keys
        /// cannot be read.
        /// </summary>
        public IQPairsParameters(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Lookup is by name, so the order of these reads need not match the order of the
            // AddValue calls.
            m_ADCDirect = (bool)info.GetValue("IQPairsParameters+m_ADCDirect", 
                                              typeof(bool));
            m_ADCDither = (ADCDitherMode)info.GetValue("IQPairsParameters+m_ADCDither", 
                                              typeof(ADCDitherMode));
            m_AcquisitionPoints = (int)info.GetValue("IQPairsParameters+m_AcquisitionPoints", 
                                              typeof(int));
            m_AcquisitionTime = (double)info.GetValue("IQPairsParameters+m_AcquisitionTime", 
                                              typeof(double));
            m_AutoAttenuator = (bool)info.GetValue("IQPairsParameters+m_AutoAttenuator", 
                                              typeof(bool));
            m_CenterFrequency = (double)info.GetValue("IQPairsParameters+m_CenterFrequency", 
                                              typeof(double));
            m_DataFormat = (DataFormat)info.GetValue("IQPairsParameters+m_DataFormat", 
                                              typeof(DataFormat));
            // A null location written by GetObjectData comes back here as null.
            m_DataSourceLocation = (string)info.GetValue("IQPairsParameters+m_DataSourceLocation", 
                                              typeof(string));
            m_DataSourceLocationType = (DataSource.LocationType)info.GetValue("IQPairsParameters+m_DataSourceLocationType", 
                                              typeof(DataSource.LocationType));
            m_DataSourceSimulationType = (DataSource.SimulationType)info.GetValue("IQPairsParameters+m_DataSourceSimulationType", 
                                              typeof(DataSource.SimulationType));
            m_DCCoupled = (bool)info.GetValue("IQPairsParameters+m_DCCoupled", 
                                              typeof(bool));
            m_ElecAttBypass = (bool)info.GetValue("IQPairsParameters+m_ElecAttBypass", 
                                              typeof(bool));
            m_ElecAttenuation = (double)info.GetValue("IQPairsParameters+m_ElecAttenuation", 
                                              typeof(double));
            m_ExternalAtten = (double)info.GetValue("IQPairsParameters+m_ExternalAtten", 
                                              typeof(double));
            m_FilterShape = (RBWType)info.GetValue("IQPairsParameters+m_FilterShape", 
                                              typeof(RBWType));
            m_FrameTrigOffsetOnce = (double)info.GetValue("IQPairsParameters+m_FrameTrigOffsetOnce", 
                                              typeof(double));
            m_FrameTriggerPeriod = (double)info.GetValue("IQPairsParameters+m_FrameTriggerPeriod", 
                                              typeof(double));
            m_FrameTriggerSync = (PeriodTrigSyncSource)info.GetValue("IQPairsParameters+m_FrameTriggerSync", 
                                              typeof(PeriodTrigSyncSource));
            m_IFBW = (double)info.GetValue("IQPairsParameters+m_IFBW", 
                                              typeof(double));
            m_IFMixACPFilter = (bool)info.GetValue("IQPairsParameters+m_IFMixACPFilter", 
                                              typeof(bool));
            m_IFWideMax = (bool)info.GetValue("IQPairsParameters+m_IFWideMax", 
                                              typeof(bool));
            m_IFGain = (double)info.GetValue("IQPairsParameters+m_IFGain", 
                                              typeof(double));
            m_IFType = (IFTypes)info.GetValue("IQPairsParameters+m_IFType", 
                                              typeof(IFTypes));
            m_LOMode = (LOMode)info.GetValue("IQPairsParameters+m_LOMode", 
                                              typeof(LOMode));
            m_MechAttenuation = (double)info.GetValue("IQPairsParameters+m_MechAttenuation", 
                                              typeof(double));
            m_PreFilterBW = (double)info.GetValue("IQPairsParameters+m_PreFilterBW", 
                                              typeof(double));
            m_PreFilterEnable = (PreFilterEnable)info.GetValue("IQPairsParameters+m_PreFilterEnable", 
                                              typeof(PreFilterEnable));
            m_PreAmpMode = (PreAmpMode)info.GetValue("IQPairsParameters+m_PreAmpMode", 
                                              typeof(PreAmpMode));
            m_PreSelectorOffset = (double)info.GetValue("IQPairsParameters+m_PreSelectorOffset", 
                                              typeof(double));
            m_RecycleData = (OffLowMedHigh)info.GetValue("IQPairsParameters+m_RecycleData", 
                                              typeof(OffLowMedHigh));
            m_RFGain = (double)info.GetValue("IQPairsParameters+m_RFGain", 
                                              typeof(double));
            m_SampleTime = (double)info.GetValue("IQPairsParameters+m_SampleTime", 
                                              typeof(double));
            m_SignalInput = (SignalInput)info.GetValue("IQPairsParameters+m_SignalInput", 
                                              typeof(SignalInput));
            m_TimeCorrections = (OnOff)info.GetValue("IQPairsParameters+m_TimeCorrections", 
                                              typeof(OnOff));
            m_TriggerDelay = (double)info.GetValue("IQPairsParameters+m_TriggerDelay", 
                                              typeof(double));
            m_TriggerDelayPoints = (int)info.GetValue("IQPairsParameters+m_TriggerDelayPoints", 
                                              typeof(int));
            m_TriggerGlitchMaskHigh = (double)info.GetValue("IQPairsParameters+m_TriggerGlitchMaskHigh", 
                                              typeof(double));
            m_TriggerGlitchMaskLow = (double)info.GetValue("IQPairsParameters+m_TriggerGlitchMaskLow", 
                                              typeof(double));
            m_TriggerHoldoff = (double)info.GetValue("IQPairsParameters+m_TriggerHoldoff", 
                                              typeof(double));
            m_TriggerLevel = (double)info.GetValue("IQPairsParameters+m_TriggerLevel", 
                                              typeof(double));
            m_TriggerSlope = (TriggerSlope)info.GetValue("IQPairsParameters+m_TriggerSlope", 
                                              typeof(TriggerSlope));
            m_TriggerSource = (TriggerSource)info.GetValue("IQPairsParameters+m_TriggerSource", 
                                              typeof(TriggerSource));
            m_TriggerTimeout = (double)info.GetValue("IQPairsParameters+m_TriggerTimeout", 
                                              typeof(double));
            m_Trigger1Output = (TriggerOutType)info.GetValue("IQPairsParameters+m_Trigger1Output", 
                                              typeof(TriggerOutType));
            m_Trigger1OutputPolarity = (TriggerOutPolarity)info.GetValue("IQPairsParameters+m_Trigger1OutputPolarity", 
                                              typeof(TriggerOutPolarity));
            m_Trigger2Output = (TriggerOutType)info.GetValue("IQPairsParameters+m_Trigger2Output", 
                                              typeof(TriggerOutType));
            m_Trigger2OutputPolarity = (TriggerOutPolarity)info.GetValue("IQPairsParameters+m_Trigger2OutputPolarity", 
                                              typeof(TriggerOutPolarity));
            m_UsePreSelector = (bool)info.GetValue("IQPairsParameters+m_UsePreSelector", 
                                              typeof(bool));
            m_VideoDecimation = (int)info.GetValue("IQPairsParameters+m_VideoDecimation", 
                                              typeof(int));
            m_VideoDecimationMode = (AutoManual)info.GetValue("IQPairsParameters+m_VideoDecimationMode", 
                                              typeof(AutoManual));
            m_FrequencyReferenceSource = (FrequencyReferenceType)info.GetValue("IQPairsParameters+m_FrequencyReferenceSource", 
                                              typeof(FrequencyReferenceType));
            m_ExternalReferenceFrequency = (double)info.GetValue("IQPairsParameters+m_ExternalReferenceFrequency", 
                                              typeof(double));
            m_IQAccuracyMode = (bool)info.GetValue("IQPairsParameters+m_IQAccuracyMode", 
                                              typeof(bool));
        }

        //
        // Summary:
        //     Populates a System.Runtime.Serialization.SerializationInfo with the data
        //     needed to serialize the target object.
        //
        // Parameters:
        //   info:
        //     The System.Runtime.Serialization.SerializationInfo to populate with data.
        //
        //   context:
        //     The destination (see System.Runtime.Serialization.StreamingContext) for this
        //     serialization.
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base settings go into the same SerializationInfo first. The IQPairsParameters+
            // prefix keeps these names apart from any the base adds, which matters because
            // AddValue throws a SerializationException when a name is already present.
            base.GetObjectData(info, context);
            // Fields are written directly rather than through the virtual properties, so a derived
            // getter override does not change what is stored. Each key here needs a matching
            // GetValue in the deserialization constructor, and renaming a key stops streams
            // written under the old name from being read.
            info.AddValue("IQPairsParameters+m_ADCDirect", m_ADCDirect);
            info.AddValue("IQPairsParameters+m_ADCDither", m_ADCDither);
            info.AddValue("IQPairsParameters+m_AcquisitionPoints", m_AcquisitionPoints);
            info.AddValue("IQPairsParameters+m_AcquisitionTime", m_AcquisitionTime);
            info.AddValue("IQPairsParameters+m_AutoAttenuator", m_AutoAttenuator);
            info.AddValue("IQPairsParameters+m_CenterFrequency", m_CenterFrequency);
            info.AddValue("IQPairsParameters+m_DataFormat", m_DataFormat);
            // AddValue accepts a null string here, and the constructor reads it back as null.
            info.AddValue("IQPairsParameters+m_DataSourceLocation", m_DataSourceLocation);
            info.AddValue("IQPairsParameters+m_DataSourceLocationType", m_DataSourceLocationType);
            info.AddValue("IQPairsParameters+m_DataSourceSimulationType", m_DataSourceSimulationType);
            info.AddValue("IQPairsParameters+m_DCCoupled", m_DCCoupled);
            info.AddValue("IQPairsParameters+m_ElecAttBypass", m_ElecAttBypass);
            info.AddValue("IQPairsParameters+m_ElecAttenuation", m_ElecAttenuation);
            info.AddValue("IQPairsParameters+m_ExternalAtten", m_ExternalAtten);
            info.AddValue("IQPairsParameters+m_FilterShape", m_FilterShape);
            info.AddValue("IQPairsParameters+m_FrameTrigOffsetOnce", m_FrameTrigOffsetOnce);
            info.AddValue("IQPairsParameters+m_FrameTriggerPeriod", m_FrameTriggerPeriod);
            info.AddValue("IQPairsParameters+m_FrameTriggerSync", m_FrameTriggerSync);
            info.AddValue("IQPairsParameters+m_IFBW", m_IFBW);
            info.AddValue("IQPairsParameters+m_IFMixACPFilter", m_IFMixACPFilter);
            info.AddValue("IQPairsParameters+m_IFWideMax", m_IFWideMax);
            info.AddValue("IQPairsParameters+m_IFGain", m_IFGain);
            info.AddValue("IQPairsParameters+m_IFType", m_IFType);
            info.AddValue("IQPairsParameters+m_LOMode", m_LOMode);
            info.AddValue("IQPairsParameters+m_MechAttenuation", m_MechAttenuation);
            info.AddValue("IQPairsParameters+m_PreFilterBW", m_PreFilterBW);
            info.AddValue("IQPairsParameters+m_PreFilterEnable", m_PreFilterEnable);
            info.AddValue("IQPairsParameters+m_PreAmpMode", m_PreAmpMode);
            info.AddValue("IQPairsParameters+m_PreSelectorOffset", m_PreSelectorOffset);
            info.AddValue("IQPairsParameters+m_RecycleData", m_RecycleData);
            info.AddValue("IQPairsParameters+m_RFGain", m_RFGain);
            info.AddValue("IQPairsParameters+m_SampleTime", m_SampleTime);
            info.AddValue("IQPairsParameters+m_SignalInput", m_SignalInput);
            info.AddValue("IQPairsParameters+m_TimeCorrections", m_TimeCorrections);
            info.AddValue("IQPairsParameters+m_TriggerDelay", m_TriggerDelay);
            info.AddValue("IQPairsParameters+m_TriggerDelayPoints", m_TriggerDelayPoints);
            info.AddValue("IQPairsParameters+m_TriggerGlitchMaskHigh", m_TriggerGlitchMaskHigh);
            info.AddValue("IQPairsParameters+m_TriggerGlitchMaskLow", m_TriggerGlitchMaskLow);
            info.AddValue("IQPairsParameters+m_TriggerHoldoff", m_TriggerHoldoff);
            info.AddValue("IQPairsParameters+m_TriggerLevel", m_TriggerLevel);
            info.AddValue("IQPairsParameters+m_TriggerSlope", m_TriggerSlope);
            info.AddValue("IQPairsParameters+m_TriggerSource", m_TriggerSource);
            info.AddValue("IQPairsParameters+m_TriggerTimeout", m_TriggerTimeout);
            info.AddValue("IQPairsParameters+m_Trigger1Output", m_Trigger1Output);
            info.AddValue("IQPairsParameters+m_Trigger1OutputPolarity", m_Trigger1OutputPolarity);
            info.AddValue("IQPairsParameters+m_Trigger2Output", m_Trigger2Output);
            info.AddValue("IQPairsParameters+m_Trigger2OutputPolarity", m_Trigger2OutputPolarity);
            info.AddValue("IQPairsParameters+m_UsePreSelector", m_UsePreSelector);
            info.AddValue("IQPairsParameters+m_VideoDecimation", m_VideoDecimation);
            info.AddValue("IQPairsParameters+m_VideoDecimationMode", m_VideoDecimationMode);
            info.AddValue("IQPairsParameters+m_FrequencyReferenceSource", m_FrequencyReferenceSource);
            info.AddValue("IQPairsParameters+m_ExternalReferenceFrequency", m_ExternalReferenceFrequency);
            info.AddValue("IQPairsParameters+m_IQAccuracyMode", m_IQAccuracyMode);
        }
    }
}
