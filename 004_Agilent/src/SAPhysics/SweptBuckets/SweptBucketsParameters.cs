/*
 * Holds one flat set of sweep settings as protected fields behind virtual get/set pairs, and gives
 * that set value semantics and a saved form. Equality, hashing and the text dump read every
 * setting through its property. The serialization constructor and GetObjectData move the raw
 * fields in and out of a SerializationInfo under keys prefixed with the class name. No setter
 * checks its value or ties it to another, so any combination can be stored. A new setting needs
 * the field, property, Equals, GetHashCode, ToString, serialization constructor and GetObjectData
 * updated together, or copies stop round-tripping or comparing alike.
 */
using System;
using DataSource = Agilent.Physics.DataSource;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Text;
using Agilent.Physics;

namespace Agilent.SAPhysics.SweptBuckets
{
	/// <summary>
	/// The Serializable attribute together with the ISerializable constructor lets a formatter
	/// rebuild an instance. Because the class implements ISerializable, the formatter calls the
	/// (SerializationInfo, StreamingContext) constructor instead of copying fields itself, so that
	/// constructor must read every field by name.
	/// </summary>
	[Serializable]
	public class SweptBucketsParameters : PhysicsParameters, ISweptBucketsParams, ISerializable
	{
		#region Protected Members
		/// <summary>
		/// The backing fields are protected, so a subclass can change a setting without going
		/// through the virtual setter. Each field starts at the default of its type until it is set
		/// or deserialized: zero, false, the enum value 0, or null for the two strings.
		/// </summary>
		protected ADCAutoRangeMode m_ADCAutoRangeMode;
		protected ADCDitherMode m_ADCDither;
		/// <summary>
		/// Several settings come as a bool flag plus a double value, such as AutoTriggerMode with
		/// AutoTriggerTime, TriggerDelayMode with TriggerDelay and TriggerHoldoffMode with
		/// TriggerHoldoff. The class stores, compares, prints and saves both halves independently,
		/// so the value still counts in Equals while its flag is false.
		/// </summary>
		protected bool m_AutoTriggerMode;
		protected double m_AutoTriggerTime;
		/// <summary>
		/// BandLock and LOBandLock are separate ints with no link between them in this class; each
		/// is compared and saved on its own.
		/// </summary>
		protected int m_BandLock;
		protected double m_CenterFrequency;
		protected bool m_DCCoupled;
		protected int m_DataAmount;
		/// <summary>
		/// This is one of the two string settings; the other is GainBalanceMode. These two are the
		/// only fields that can hold null, which is why Equals, GetHashCode and ToString treat them
		/// as special cases.
		/// </summary>
		protected string m_DataSourceLocation;
		/// <summary>
		/// These two enum types resolve through the DataSource using alias at the top of the file,
		/// not through this class's namespace.
		/// </summary>
		protected DataSource.LocationType m_DataSourceLocationType;
		protected DataSource.SimulationType m_DataSourceSimulationType;
		protected int m_DataOffset;
		/// <summary>
		/// Three parallel numbered groups share the suffixes 1 to 3: DetectorMode here, then
		/// VideoBW and VBWAverageType further down. NumDetectors is stored beside them, but nothing
		/// in this class ties its value to how many of the three slots are meaningful. All three
		/// slots are always compared and saved.
		/// </summary>
		protected DetectorMode m_DetectorMode1;
		protected DetectorMode m_DetectorMode2;
		protected DetectorMode m_DetectorMode3;
		/// <summary>
		/// ElecAttBypass does not clear or mask ElecAttenuation. Both values are kept, and both
		/// must match for Equals to return true.
		/// </summary>
		protected double m_ElecAttenuation;
		protected bool m_ElecAttBypass;
		protected double m_FrameTrigPeriod;
		protected PeriodTrigSyncSource m_FrameTrigSync;
		protected double m_FrameTrigOffsetOnce;
		/// <summary>
		/// This setting is free text rather than an enum. Any string, including null, is accepted,
		/// and it is compared with ordinal, case-sensitive string equality.
		/// </summary>
		protected string m_GainBalanceMode;
		protected double m_GateDelay;
		protected double m_GateDuration;
		protected double m_GateLevel;
		protected GateMethod m_GateMethod;
		protected GateSlope m_GateSlope;
		protected GateSource m_GateSource;
		protected GateType m_GateType;
		protected double m_IFGain;
		protected bool m_IFWideMax;
		protected bool m_IFMixACPFilter;
		protected LOMode m_LOMode;
		protected int m_LOBandLock;
		protected double m_MechAttenuation;
		protected bool m_NarrowBurstTrigger;
		protected int m_NumDetectors;
		protected ParkLOMode m_ParkLO;
		protected double m_ParkLOFrequency;
		protected bool m_ParkPreselector;
		protected double m_PreSelectorOffset;
		protected bool m_Repeat;
		protected double m_ResolutionBW;
		protected RBWType m_RBWType;
		protected SignalInput m_SignalInput;
		protected double m_Span;
		protected double m_SweepTime;
		protected double m_TGOffset;
		protected bool m_TGState;
		/// <summary>
		/// The two trigger output slots each hold a type and a polarity. They are compared, printed
		/// and saved slot by slot, with no rule linking slot 1 to slot 2.
		/// </summary>
		protected TriggerOutType m_Trigger1Output;
		protected TriggerOutPolarity m_Trigger1OutputPolarity;
		protected TriggerOutType m_Trigger2Output;
		protected TriggerOutPolarity m_Trigger2OutputPolarity;
		protected TVTriggerField m_TVTriggerField;
		protected int m_TVTriggerLine;
		protected TVTriggerSource m_TVTriggerSource;
		protected TVTriggerStandard m_TVTriggerStandard;
		protected double m_TriggerDelay;
		protected bool m_TriggerDelayMode;
		protected double m_TriggerGlitchMaskHigh;
		protected double m_TriggerGlitchMaskLow;
		protected double m_TriggerHoldoff;
		protected bool m_TriggerHoldoffMode;
		protected double m_TriggerLevel;
		protected TriggerSlope m_TriggerSlope;
		protected TriggerSource m_TriggerSource;
		protected double m_UpdateInterval;
		protected bool m_UseACP;
		protected PreAmpMode m_PreAmpMode;
		protected bool m_UsePreSelector;
		protected double m_VideoBW1;
		protected double m_VideoBW2;
		protected double m_VideoBW3;
		protected VBWAverageType m_VBWAverageType1;
		protected VBWAverageType m_VBWAverageType2;
		protected VBWAverageType m_VBWAverageType3;
		/// <summary>
		/// The reference source and ExternalReferenceFrequency are independent. The frequency is
		/// saved and compared whatever source is selected.
		/// </summary>
		protected FrequencyReferenceType m_FrequencyReferenceSource;
		protected double m_ExternalReferenceFrequency;
		/// <summary>
		/// This is the last field in declaration order. Equals, GetHashCode, ToString and both
		/// serialization methods walk the settings in this same order, which keeps the blocks easy
		/// to check against each other. Only the ToString output depends on that order; the
		/// serializer looks values up by key.
		/// </summary>
		protected bool m_SweepAccuracyMode;
		#endregion //Protected Members
		#region Public Members
		/// <summary>
		/// Every property is a plain virtual pass-through with no validation and no change
		/// notification. Equals, GetHashCode and ToString read the properties, while serialization
		/// reads the fields directly. An override that returns something other than its field
		/// therefore changes comparison and display but not what gets saved.
		/// </summary>
		public virtual ADCAutoRangeMode ADCAutoRangeMode
		{
			get
			{
				return m_ADCAutoRangeMode;
			}
			set
			{
				m_ADCAutoRangeMode = value;
			}
		}
		public virtual ADCDitherMode ADCDither
		{
			get
			{
				return m_ADCDither;
			}
			set
			{
				m_ADCDither = value;
			}
		}
		public virtual bool AutoTriggerMode
		{
			get
			{
				return m_AutoTriggerMode;
			}
			set
			{
				m_AutoTriggerMode = value;
			}
		}
		public virtual double AutoTriggerTime
		{
			get
			{
				return m_AutoTriggerTime;
			}
			set
			{
				m_AutoTriggerTime = value;
			}
		}
		public virtual int BandLock
		{
			get
			{
				return m_BandLock;
			}
			set
			{
				m_BandLock = value;
			}
		}
		public virtual double CenterFrequency
		{
			get
			{
				return m_CenterFrequency;
			}
			set
			{
				m_CenterFrequency = value;
			}
		}
		public virtual bool DCCoupled
		{
			get
			{
				return m_DCCoupled;
			}
			set
			{
				m_DCCoupled = value;
			}
		}
		public virtual int DataAmount
		{
			get
			{
				return m_DataAmount;
			}
			set
			{
				m_DataAmount = value;
			}
		}
		/// <summary>
		/// The Category attribute groups the three data source properties under one heading in a
		/// property browser that reads System.ComponentModel attributes. It has no effect on
		/// storage or comparison.
		/// </summary>
		[Category("Data Source")]
		public virtual string DataSourceLocation
		{
			get
			{
				return m_DataSourceLocation;
			}
			set
			{
				m_DataSourceLocation = value;
			}
		}
		[Category("Data Source")]
		public virtual DataSource.LocationType DataSourceLocationType
		{
			get
			{
				return m_DataSourceLocationType;
			}
			set
			{
				m_DataSourceLocationType = value;
			}
		}
		[Category("Data Source")]
		public virtual DataSource.SimulationType DataSourceSimulationType
		{
			get
			{
				return m_DataSourceSimulationType;
			}
			set
			{
				m_DataSourceSimulationType = value;
			}
		}
		public virtual int DataOffset
		{
			get
			{
				return m_DataOffset;
			}
			set
			{
				m_DataOffset = value;
			}
		}
		public virtual DetectorMode DetectorMode1
		{
			get
			{
				return m_DetectorMode1;
			}
			set
			{
				m_DetectorMode1 = value;
			}
		}
		public virtual DetectorMode DetectorMode2
		{
			get
			{
				return m_DetectorMode2;
			}
			set
			{
				m_DetectorMode2 = value;
			}
		}
		public virtual DetectorMode DetectorMode3
		{
			get
			{
				return m_DetectorMode3;
			}
			set
			{
				m_DetectorMode3 = value;
			}
		}
		public virtual double ElecAttenuation
		{
			get
			{
				return m_ElecAttenuation;
			}
			set
			{
				m_ElecAttenuation = value;
			}
		}
		public virtual bool ElecAttBypass
		{
			get
			{
				return m_ElecAttBypass;
			}
			set
			{
				m_ElecAttBypass = value;
			}
		}
		public virtual double FrameTrigPeriod
		{
			get
			{
				return m_FrameTrigPeriod;
			}
			set
			{
				m_FrameTrigPeriod = value;
			}
		}
		public virtual PeriodTrigSyncSource FrameTrigSync
		{
			get
			{
				return m_FrameTrigSync;
			}
			set
			{
				m_FrameTrigSync = value;
			}
		}
		public virtual double FrameTrigOffsetOnce
		{
			get
			{
				return m_FrameTrigOffsetOnce;
			}
			set
			{
				m_FrameTrigOffsetOnce = value;
			}
		}
		/// <summary>
		/// Unlike the other mode settings this one is a string, so null is possible. ToString
		/// writes a null value as nothing after the equals sign.
		/// </summary>
		public virtual string GainBalanceMode
		{
			get
			{
				return m_GainBalanceMode;
			}
			set
			{
				m_GainBalanceMode = value;
			}
		}
		public virtual double GateDelay
		{
			get
			{
				return m_GateDelay;
			}
			set
			{
				m_GateDelay = value;
			}
		}
		public virtual double GateDuration
		{
			get
			{
				return m_GateDuration;
			}
			set
			{
				m_GateDuration = value;
			}
		}
		public virtual double GateLevel
		{
			get
			{
				return m_GateLevel;
			}
			set
			{
				m_GateLevel = value;
			}
		}
		public virtual GateMethod GateMethod
		{
			get
			{
				return m_GateMethod;
			}
			set
			{
				m_GateMethod = value;
			}
		}
		public virtual GateSlope GateSlope
		{
			get
			{
				return m_GateSlope;
			}
			set
			{
				m_GateSlope = value;
			}
		}
		public virtual GateSource GateSource
		{
			get
			{
				return m_GateSource;
			}
			set
			{
				m_GateSource = value;
			}
		}
		public virtual GateType GateType
		{
			get
			{
				return m_GateType;
			}
			set
			{
				m_GateType = value;
			}
		}
		public virtual double IFGain
		{
			get
			{
				return m_IFGain;
			}
			set
			{
				m_IFGain = value;
			}
		}
		public virtual bool IFWideMax
		{
			get
			{
				return m_IFWideMax;
			}
			set
			{
				m_IFWideMax = value;
			}
		}
		public virtual bool IFMixACPFilter
		{
			get
			{
				return m_IFMixACPFilter;
			}
			set
			{
				m_IFMixACPFilter = value;
			}
		}
		public virtual LOMode LOMode
		{
			get
			{
				return m_LOMode;
			}
			set
			{
				m_LOMode = value;
			}
		}
		public virtual int LOBandLock
		{
			get
			{
				return m_LOBandLock;
			}
			set
			{
				m_LOBandLock = value;
			}
		}
		public virtual double MechAttenuation
		{
			get
			{
				return m_MechAttenuation;
			}
			set
			{
				m_MechAttenuation = value;
			}
		}
		public virtual bool NarrowBurstTrigger
		{
			get
			{
				return m_NarrowBurstTrigger;
			}
			set
			{
				m_NarrowBurstTrigger = value;
			}
		}
		public virtual int NumDetectors
		{
			get
			{
				return m_NumDetectors;
			}
			set
			{
				m_NumDetectors = value;
			}
		}
		public virtual ParkLOMode ParkLO
		{
			get
			{
				return m_ParkLO;
			}
			set
			{
				m_ParkLO = value;
			}
		}
		public virtual double ParkLOFrequency
		{
			get
			{
				return m_ParkLOFrequency;
			}
			set
			{
				m_ParkLOFrequency = value;
			}
		}
		public virtual bool ParkPreselector
		{
			get
			{
				return m_ParkPreselector;
			}
			set
			{
				m_ParkPreselector = value;
			}
		}
		public virtual double PreSelectorOffset
		{
			get
			{
				return m_PreSelectorOffset;
			}
			set
			{
				m_PreSelectorOffset = value;
			}
		}
		public virtual bool Repeat
		{
			get
			{
				return m_Repeat;
			}
			set
			{
				m_Repeat = value;
			}
		}
		public virtual double ResolutionBW
		{
			get
			{
				return m_ResolutionBW;
			}
			set
			{
				m_ResolutionBW = value;
			}
		}
		public virtual RBWType RBWType
		{
			get
			{
				return m_RBWType;
			}
			set
			{
				m_RBWType = value;
			}
		}
		public virtual SignalInput SignalInput
		{
			get
			{
				return m_SignalInput;
			}
			set
			{
				m_SignalInput = value;
			}
		}
		public virtual double Span
		{
			get
			{
				return m_Span;
			}
			set
			{
				m_Span = value;
			}
		}
		public virtual double SweepTime
		{
			get
			{
				return m_SweepTime;
			}
			set
			{
				m_SweepTime = value;
			}
		}
		public virtual double TGOffset
		{
			get
			{
				return m_TGOffset;
			}
			set
			{
				m_TGOffset = value;
			}
		}
		public virtual bool TGState
		{
			get
			{
				return m_TGState;
			}
			set
			{
				m_TGState = value;
			}
		}
		public virtual TriggerOutType Trigger1Output
		{
			get
			{
				return m_Trigger1Output;
			}
			set
			{
				m_Trigger1Output = value;
			}
		}
		public virtual TriggerOutPolarity Trigger1OutputPolarity
		{
			get
			{
				return m_Trigger1OutputPolarity;
			}
			set
			{
				m_Trigger1OutputPolarity = value;
			}
		}
		public virtual TriggerOutType Trigger2Output
		{
			get
			{
				return m_Trigger2Output;
			}
			set
			{
				m_Trigger2Output = value;
			}
		}
		public virtual TriggerOutPolarity Trigger2OutputPolarity
		{
			get
			{
				return m_Trigger2OutputPolarity;
			}
			set
			{
				m_Trigger2OutputPolarity = value;
			}
		}
		public virtual TVTriggerField TVTriggerField
		{
			get
			{
				return m_TVTriggerField;
			}
			set
			{
				m_TVTriggerField = value;
			}
		}
		public virtual int TVTriggerLine
		{
			get
			{
				return m_TVTriggerLine;
			}
			set
			{
				m_TVTriggerLine = value;
			}
		}
		public virtual TVTriggerSource TVTriggerSource
		{
			get
			{
				return m_TVTriggerSource;
			}
			set
			{
				m_TVTriggerSource = value;
			}
		}
		public virtual TVTriggerStandard TVTriggerStandard
		{
			get
			{
				return m_TVTriggerStandard;
			}
			set
			{
				m_TVTriggerStandard = value;
			}
		}
		public virtual double TriggerDelay
		{
			get
			{
				return m_TriggerDelay;
			}
			set
			{
				m_TriggerDelay = value;
			}
		}
		public virtual bool TriggerDelayMode
		{
			get
			{
				return m_TriggerDelayMode;
			}
			set
			{
				m_TriggerDelayMode = value;
			}
		}
		public virtual double TriggerGlitchMaskHigh
		{
			get
			{
				return m_TriggerGlitchMaskHigh;
			}
			set
			{
				m_TriggerGlitchMaskHigh = value;
			}
		}
		public virtual double TriggerGlitchMaskLow
		{
			get
			{
				return m_TriggerGlitchMaskLow;
			}
			set
			{
				m_TriggerGlitchMaskLow = value;
			}
		}
		public virtual double TriggerHoldoff
		{
			get
			{
				return m_TriggerHoldoff;
			}
			set
			{
				m_TriggerHoldoff = value;
			}
		}
		public virtual bool TriggerHoldoffMode
		{
			get
			{
				return m_TriggerHoldoffMode;
			}
			set
			{
				m_TriggerHoldoffMode = value;
			}
		}
		public virtual double TriggerLevel
		{
			get
			{
				return m_TriggerLevel;
			}
			set
			{
				m_TriggerLevel = value;
			}
		}
		public virtual TriggerSlope TriggerSlope
		{
			get
			{
				return m_TriggerSlope;
			}
			set
			{
				m_TriggerSlope = value;
			}
		}
		public virtual TriggerSource TriggerSource
		{
			get
			{
				return m_TriggerSource;
			}
			set
			{
				m_TriggerSource = value;
			}
		}
		public virtual double UpdateInterval
		{
			get
			{
				return m_UpdateInterval;
			}
			set
			{
				m_UpdateInterval = value;
			}
		}
		public virtual bool UseACP
		{
			get
			{
				return m_UseACP;
			}
			set
			{
				m_UseACP = value;
			}
		}
		public virtual PreAmpMode PreAmpMode
		{
			get
			{
				return m_PreAmpMode;
			}
			set
			{
				m_PreAmpMode = value;
			}
		}
		public virtual bool UsePreSelector
		{
			get
			{
				return m_UsePreSelector;
			}
			set
			{
				m_UsePreSelector = value;
			}
		}
		public virtual double VideoBW1
		{
			get
			{
				return m_VideoBW1;
			}
			set
			{
				m_VideoBW1 = value;
			}
		}
		public virtual double VideoBW2
		{
			get
			{
				return m_VideoBW2;
			}
			set
			{
				m_VideoBW2 = value;
			}
		}
		public virtual double VideoBW3
		{
			get
			{
				return m_VideoBW3;
			}
			set
			{
				m_VideoBW3 = value;
			}
		}
		public virtual VBWAverageType VBWAverageType1
		{
			get
			{
				return m_VBWAverageType1;
			}
			set
			{
				m_VBWAverageType1 = value;
			}
		}
		public virtual VBWAverageType VBWAverageType2
		{
			get
			{
				return m_VBWAverageType2;
			}
			set
			{
				m_VBWAverageType2 = value;
			}
		}
		public virtual VBWAverageType VBWAverageType3
		{
			get
			{
				return m_VBWAverageType3;
			}
			set
			{
				m_VBWAverageType3 = value;
			}
		}
		public virtual FrequencyReferenceType FrequencyReferenceSource
		{
			get
			{
				return m_FrequencyReferenceSource;
			}
			set
			{
				m_FrequencyReferenceSource = value;
			}
		}
		public virtual double ExternalReferenceFrequency
		{
			get
			{
				return m_ExternalReferenceFrequency;
			}
			set
			{
				m_ExternalReferenceFrequency = value;
			}
		}
		public virtual bool SweepAccuracyMode
		{
			get
			{
				return m_SweepAccuracyMode;
			}
			set
			{
				m_SweepAccuracyMode = value;
			}
		}
		#endregion //Public Members
		#region Operators
		/// <summary>
		/// Routes == through the static Equals below. Comparing two null references gives true, and
		/// a null against an instance gives false, without throwing.
		/// </summary>
		public static bool operator==( SweptBucketsParameters obj1, SweptBucketsParameters obj2)
		{
			return (SweptBucketsParameters.Equals(obj1, obj2));
		}

		/// <summary>
		/// Defined as the negation of ==, so the two operators can never disagree.
		/// </summary>
		public static bool operator!=( SweptBucketsParameters obj1, SweptBucketsParameters obj2)
		{
			return !( obj1 == obj2 );
		}

		/// <summary>
		/// A static three-way comparison used by the operators. Calls written as
		/// SweptBucketsParameters.Equals(a, b) bind here. Both parameters are typed Object, so the
		/// null tests inside are reference checks and never re-enter operator==.
		/// </summary>
		public static bool Equals(Object o, Object o2)
		{
			// A null first argument is equal only to a null second argument. For example, (null,
			// null) gives true and (null, x) gives false.
			if ( null==o )
			{
				return (null==o2);
			}
			else if ( o is SweptBucketsParameters && o2 is SweptBucketsParameters )
			{
				// Both arguments are this type or a subclass, so the call goes to the instance
				// Equals, which compares every setting.
				return ((SweptBucketsParameters) o).Equals((SweptBucketsParameters) o2);
			}
			
			// A non-null first argument of mixed type falls back to that object's own Equals. When
			// the first argument is a SweptBucketsParameters and the second is anything else,
			// including null, the override below returns false.
			return o.Equals(o2);
		}

		/// <summary>
		/// Compares the two objects setting by setting. Any object that casts to
		/// SweptBucketsParameters, including a subclass instance, is compared on these settings
		/// only. Fields held by the base class or by a subclass play no part in the result.
		/// </summary>
		public override bool Equals(Object obj)
		{
			// rhs stays null when obj is of another type. The two guards below return before rhs
			// is dereferenced.
			SweptBucketsParameters rhs = obj as SweptBucketsParameters;
			// obj is typed Object, so this is a reference check. Equals(null) returns false here
			// without calling any operator.
			if ( null == obj )
			{
				return false;
			}
			// Here the operand is typed SweptBucketsParameters, so this line goes through
			// operator==. Traced for obj as a string: the cast yields null, and operator== calls
			// static Equals(null, null), which returns true, so the method returns false. Traced
			// for obj as an instance: static Equals(instance, null) falls through to
			// instance.Equals(null), which stops at the previous check and returns false. No
			// recursion loop arises.
			if ((obj as SweptBucketsParameters) == null) 
			{
				return false;
			}
			// Every comparison is folded into this flag with &=, which does not short-circuit. All
			// settings are evaluated even after the first mismatch, and the result is true only if
			// no line turns the flag false.
			bool equal = true;

			// Enum, bool and int settings compare by value. Double settings compare with exact ==,
			// so no tolerance is applied; for example, 1e6 and 1e6 + 1e-9 count as different.
			equal &= ADCAutoRangeMode == rhs.ADCAutoRangeMode;
			equal &= ADCDither == rhs.ADCDither;
			equal &= AutoTriggerMode == rhs.AutoTriggerMode;
			equal &= AutoTriggerTime == rhs.AutoTriggerTime;
			equal &= BandLock == rhs.BandLock;
			equal &= CenterFrequency == rhs.CenterFrequency;
			equal &= DCCoupled == rhs.DCCoupled;
			equal &= DataAmount == rhs.DataAmount;
			// Both null counts as a match and skips the test. If only one side is null, string ==
			// returns false. Otherwise the two strings must match ordinally, case included.
			if ( null != DataSourceLocation || null != rhs.DataSourceLocation )
			{
				equal &= DataSourceLocation == rhs.DataSourceLocation;
			}
			equal &= DataSourceLocationType == rhs.DataSourceLocationType;
			equal &= DataSourceSimulationType == rhs.DataSourceSimulationType;
			equal &= DataOffset == rhs.DataOffset;
			equal &= DetectorMode1 == rhs.DetectorMode1;
			equal &= DetectorMode2 == rhs.DetectorMode2;
			equal &= DetectorMode3 == rhs.DetectorMode3;
			equal &= ElecAttenuation == rhs.ElecAttenuation;
			equal &= ElecAttBypass == rhs.ElecAttBypass;
			equal &= FrameTrigPeriod == rhs.FrameTrigPeriod;
			equal &= FrameTrigSync == rhs.FrameTrigSync;
			equal &= FrameTrigOffsetOnce == rhs.FrameTrigOffsetOnce;
			// Follows the same null rule as DataSourceLocation: (null, null) matches, while (null,
			// "x") does not.
			if ( null != GainBalanceMode || null != rhs.GainBalanceMode )
			{
				equal &= GainBalanceMode == rhs.GainBalanceMode;
			}
			equal &= GateDelay == rhs.GateDelay;
			equal &= GateDuration == rhs.GateDuration;
			equal &= GateLevel == rhs.GateLevel;
			equal &= GateMethod == rhs.GateMethod;
			equal &= GateSlope == rhs.GateSlope;
			equal &= GateSource == rhs.GateSource;
			equal &= GateType == rhs.GateType;
			equal &= IFGain == rhs.IFGain;
			equal &= IFWideMax == rhs.IFWideMax;
			equal &= IFMixACPFilter == rhs.IFMixACPFilter;
			equal &= LOMode == rhs.LOMode;
			equal &= LOBandLock == rhs.LOBandLock;
			equal &= MechAttenuation == rhs.MechAttenuation;
			equal &= NarrowBurstTrigger == rhs.NarrowBurstTrigger;
			equal &= NumDetectors == rhs.NumDetectors;
			equal &= ParkLO == rhs.ParkLO;
			equal &= ParkLOFrequency == rhs.ParkLOFrequency;
			equal &= ParkPreselector == rhs.ParkPreselector;
			equal &= PreSelectorOffset == rhs.PreSelectorOffset;
			equal &= Repeat == rhs.Repeat;
			equal &= ResolutionBW == rhs.ResolutionBW;
			equal &= RBWType == rhs.RBWType;
			equal &= SignalInput == rhs.SignalInput;
			equal &= Span == rhs.Span;
			equal &= SweepTime == rhs.SweepTime;
			equal &= TGOffset == rhs.TGOffset;
			equal &= TGState == rhs.TGState;
			equal &= Trigger1Output == rhs.Trigger1Output;
			equal &= Trigger1OutputPolarity == rhs.Trigger1OutputPolarity;
			equal &= Trigger2Output == rhs.Trigger2Output;
			equal &= Trigger2OutputPolarity == rhs.Trigger2OutputPolarity;
			equal &= TVTriggerField == rhs.TVTriggerField;
			equal &= TVTriggerLine == rhs.TVTriggerLine;
			equal &= TVTriggerSource == rhs.TVTriggerSource;
			equal &= TVTriggerStandard == rhs.TVTriggerStandard;
			equal &= TriggerDelay == rhs.TriggerDelay;
			equal &= TriggerDelayMode == rhs.TriggerDelayMode;
			equal &= TriggerGlitchMaskHigh == rhs.TriggerGlitchMaskHigh;
			equal &= TriggerGlitchMaskLow == rhs.TriggerGlitchMaskLow;
			equal &= TriggerHoldoff == rhs.TriggerHoldoff;
			equal &= TriggerHoldoffMode == rhs.TriggerHoldoffMode;
			equal &= TriggerLevel == rhs.TriggerLevel;
			equal &= TriggerSlope == rhs.TriggerSlope;
			equal &= TriggerSource == rhs.TriggerSource;
			equal &= UpdateInterval == rhs.UpdateInterval;
			equal &= UseACP == rhs.UseACP;
			equal &= PreAmpMode == rhs.PreAmpMode;
			equal &= UsePreSelector == rhs.UsePreSelector;
			equal &= VideoBW1 == rhs.VideoBW1;
			equal &= VideoBW2 == rhs.VideoBW2;
			equal &= VideoBW3 == rhs.VideoBW3;
			equal &= VBWAverageType1 == rhs.VBWAverageType1;
			equal &= VBWAverageType2 == rhs.VBWAverageType2;
			equal &= VBWAverageType3 == rhs.VBWAverageType3;
			equal &= FrequencyReferenceSource == rhs.FrequencyReferenceSource;
			equal &= ExternalReferenceFrequency == rhs.ExternalReferenceFrequency;
			equal &= SweepAccuracyMode == rhs.SweepAccuracyMode;

			return equal;
		}

		/// <summary>
		/// Combines the hash of every setting with XOR, starting from 0. XOR makes the result
		/// independent of the order of the lines, and equal contributions cancel. For example,
		/// AutoTriggerMode and DCCoupled both true add 1 each and leave the same value as both
		/// false.
		/// </summary>
		public override int GetHashCode()
		{
			// 0 is the identity for XOR, so the first setting's hash passes through unchanged.
			int hashval = 0;

			// Enum values hash from their underlying numbers, and bools hash to 1 for true and 0
			// for false.
			hashval ^= ADCAutoRangeMode.GetHashCode();
			hashval ^= ADCDither.GetHashCode();
			hashval ^= AutoTriggerMode.GetHashCode();
			hashval ^= AutoTriggerTime.GetHashCode();
			hashval ^= BandLock.GetHashCode();
			hashval ^= CenterFrequency.GetHashCode();
			hashval ^= DCCoupled.GetHashCode();
			hashval ^= DataAmount.GetHashCode();
			// A null string is skipped rather than hashed, so it adds 0. This mirrors Equals,
			// where two null strings count as a match.
			if ( null != DataSourceLocation )
			{
				hashval ^= DataSourceLocation.GetHashCode();
			}
			hashval ^= DataSourceLocationType.GetHashCode();
			hashval ^= DataSourceSimulationType.GetHashCode();
			hashval ^= DataOffset.GetHashCode();
			hashval ^= DetectorMode1.GetHashCode();
			hashval ^= DetectorMode2.GetHashCode();
			hashval ^= DetectorMode3.GetHashCode();
			hashval ^= ElecAttenuation.GetHashCode();
			hashval ^= ElecAttBypass.GetHashCode();
			hashval ^= FrameTrigPeriod.GetHashCode();
			hashval ^= FrameTrigSync.GetHashCode();
			hashval ^= FrameTrigOffsetOnce.GetHashCode();
			// Same null rule as DataSourceLocation: a null GainBalanceMode leaves the hash
			// unchanged.
			if ( null != GainBalanceMode )
			{
				hashval ^= GainBalanceMode.GetHashCode();
			}
			hashval ^= GateDelay.GetHashCode();
			hashval ^= GateDuration.GetHashCode();
			hashval ^= GateLevel.GetHashCode();
			hashval ^= GateMethod.GetHashCode();
			hashval ^= GateSlope.GetHashCode();
			hashval ^= GateSource.GetHashCode();
			hashval ^= GateType.GetHashCode();
			hashval ^= IFGain.GetHashCode();
			hashval ^= IFWideMax.GetHashCode();
			hashval ^= IFMixACPFilter.GetHashCode();
			hashval ^= LOMode.GetHashCode();
			hashval ^= LOBandLock.GetHashCode();
			hashval ^= MechAttenuation.GetHashCode();
			hashval ^= NarrowBurstTrigger.GetHashCode();
			hashval ^= NumDetectors.GetHashCode();
			hashval ^= ParkLO.GetHashCode();
			hashval ^= ParkLOFrequency.GetHashCode();
			hashval ^= ParkPreselector.GetHashCode();
			hashval ^= PreSelectorOffset.GetHashCode();
			hashval ^= Repeat.GetHashCode();
			hashval ^= ResolutionBW.GetHashCode();
			hashval ^= RBWType.GetHashCode();
			hashval ^= SignalInput.GetHashCode();
			hashval ^= Span.GetHashCode();
			hashval ^= SweepTime.GetHashCode();
			hashval ^= TGOffset.GetHashCode();
			hashval ^= TGState.GetHashCode();
			hashval ^= Trigger1Output.GetHashCode();
			hashval ^= Trigger1OutputPolarity.GetHashCode();
			hashval ^= Trigger2Output.GetHashCode();
			hashval ^= Trigger2OutputPolarity.GetHashCode();
			hashval ^= TVTriggerField.GetHashCode();
			hashval ^= TVTriggerLine.GetHashCode();
			hashval ^= TVTriggerSource.GetHashCode();
			hashval ^= TVTriggerStandard.GetHashCode();
			hashval ^= TriggerDelay.GetHashCode();
			hashval ^= TriggerDelayMode.GetHashCode();
			hashval ^= TriggerGlitchMaskHigh.GetHashCode();
			hashval ^= TriggerGlitchMaskLow.GetHashCode();
			hashval ^= TriggerHoldoff.GetHashCode();
			hashval ^= TriggerHoldoffMode.GetHashCode();
			hashval ^= TriggerLevel.GetHashCode();
			hashval ^= TriggerSlope.GetHashCode();
			hashval ^= TriggerSource.GetHashCode();
			hashval ^= UpdateInterval.GetHashCode();
			hashval ^= UseACP.GetHashCode();
			hashval ^= PreAmpMode.GetHashCode();
			hashval ^= UsePreSelector.GetHashCode();
			hashval ^= VideoBW1.GetHashCode();
			hashval ^= VideoBW2.GetHashCode();
			hashval ^= VideoBW3.GetHashCode();
			hashval ^= VBWAverageType1.GetHashCode();
			hashval ^= VBWAverageType2.GetHashCode();
			hashval ^= VBWAverageType3.GetHashCode();
			hashval ^= FrequencyReferenceSource.GetHashCode();
			hashval ^= ExternalReferenceFrequency.GetHashCode();
			hashval ^= SweepAccuracyMode.GetHashCode();

			return hashval;
		}

		/// <summary>
		/// Builds a multi-line dump with one Name=value line per setting, in declaration order.
		/// Each line ends with Environment.NewLine, so the text also ends with a newline. Numbers
		/// use the current culture's default formatting, so 0.5 prints as 0,5 on a machine whose
		/// decimal separator is a comma.
		/// </summary>
		public override String ToString()
		{
			// A single StringBuilder collects the lines. Each Append call still builds its own
			// small line by string concatenation before adding it.
			StringBuilder val = new StringBuilder();

			// An enum value prints as its member name. A value that matches no named member prints
			// as its number.
			val.Append("ADCAutoRangeMode" + "=" + ADCAutoRangeMode.ToString() + Environment.NewLine );
			val.Append("ADCDither" + "=" + ADCDither.ToString() + Environment.NewLine );
			// Bool settings print as True or False.
			val.Append("AutoTriggerMode" + "=" + AutoTriggerMode.ToString() + Environment.NewLine );
			val.Append("AutoTriggerTime" + "=" + AutoTriggerTime.ToString() + Environment.NewLine );
			val.Append("BandLock" + "=" + BandLock.ToString() + Environment.NewLine );
			val.Append("CenterFrequency" + "=" + CenterFrequency.ToString() + Environment.NewLine );
			val.Append("DCCoupled" + "=" + DCCoupled.ToString() + Environment.NewLine );
			val.Append("DataAmount" + "=" + DataAmount.ToString() + Environment.NewLine );
			// The string settings are concatenated without calling ToString on them. A null value
			// therefore prints as nothing after the equals sign instead of throwing.
			val.Append("DataSourceLocation" + "=" + DataSourceLocation + Environment.NewLine );
			val.Append("DataSourceLocationType" + "=" + DataSourceLocationType.ToString() + Environment.NewLine );
			val.Append("DataSourceSimulationType" + "=" + DataSourceSimulationType.ToString() + Environment.NewLine );
			val.Append("DataOffset" + "=" + DataOffset.ToString() + Environment.NewLine );
			val.Append("DetectorMode1" + "=" + DetectorMode1.ToString() + Environment.NewLine );
			val.Append("DetectorMode2" + "=" + DetectorMode2.ToString() + Environment.NewLine );
			val.Append("DetectorMode3" + "=" + DetectorMode3.ToString() + Environment.NewLine );
			val.Append("ElecAttenuation" + "=" + ElecAttenuation.ToString() + Environment.NewLine );
			val.Append("ElecAttBypass" + "=" + ElecAttBypass.ToString() + Environment.NewLine );
			val.Append("FrameTrigPeriod" + "=" + FrameTrigPeriod.ToString() + Environment.NewLine );
			val.Append("FrameTrigSync" + "=" + FrameTrigSync.ToString() + Environment.NewLine );
			val.Append("FrameTrigOffsetOnce" + "=" + FrameTrigOffsetOnce.ToString() + Environment.NewLine );
			val.Append("GainBalanceMode" + "=" + GainBalanceMode + Environment.NewLine );
			val.Append("GateDelay" + "=" + GateDelay.ToString() + Environment.NewLine );
			val.Append("GateDuration" + "=" + GateDuration.ToString() + Environment.NewLine );
			val.Append("GateLevel" + "=" + GateLevel.ToString() + Environment.NewLine );
			val.Append("GateMethod" + "=" + GateMethod.ToString() + Environment.NewLine );
			val.Append("GateSlope" + "=" + GateSlope.ToString() + Environment.NewLine );
			val.Append("GateSource" + "=" + GateSource.ToString() + Environment.NewLine );
			val.Append("GateType" + "=" + GateType.ToString() + Environment.NewLine );
			val.Append("IFGain" + "=" + IFGain.ToString() + Environment.NewLine );
			val.Append("IFWideMax" + "=" + IFWideMax.ToString() + Environment.NewLine );
			val.Append("IFMixACPFilter" + "=" + IFMixACPFilter.ToString() + Environment.NewLine );
			val.Append("LOMode" + "=" + LOMode.ToString() + Environment.NewLine );
			val.Append("LOBandLock" + "=" + LOBandLock.ToString() + Environment.NewLine );
			val.Append("MechAttenuation" + "=" + MechAttenuation.ToString() + Environment.NewLine );
			val.Append("NarrowBurstTrigger" + "=" + NarrowBurstTrigger.ToString() + Environment.NewLine );
			val.Append("NumDetectors" + "=" + NumDetectors.ToString() + Environment.NewLine );
			val.Append("ParkLO" + "=" + ParkLO.ToString() + Environment.NewLine );
			val.Append("ParkLOFrequency" + "=" + ParkLOFrequency.ToString() + Environment.NewLine );
			val.Append("ParkPreselector" + "=" + ParkPreselector.ToString() + Environment.NewLine );
			val.Append("PreSelectorOffset" + "=" + PreSelectorOffset.ToString() + Environment.NewLine );
			val.Append("Repeat" + "=" + Repeat.ToString() + Environment.NewLine );
			val.Append("ResolutionBW" + "=" + ResolutionBW.ToString() + Environment.NewLine );
			val.Append("RBWType" + "=" + RBWType.ToString() + Environment.NewLine );
			val.Append("SignalInput" + "=" + SignalInput.ToString() + Environment.NewLine );
			val.Append("Span" + "=" + Span.ToString() + Environment.NewLine );
			val.Append("SweepTime" + "=" + SweepTime.ToString() + Environment.NewLine );
			val.Append("TGOffset" + "=" + TGOffset.ToString() + Environment.NewLine );
			val.Append("TGState" + "=" + TGState.ToString() + Environment.NewLine );
			val.Append("Trigger1Output" + "=" + Trigger1Output.ToString() + Environment.NewLine );
			val.Append("Trigger1OutputPolarity" + "=" + Trigger1OutputPolarity.ToString() + Environment.NewLine );
			val.Append("Trigger2Output" + "=" + Trigger2Output.ToString() + Environment.NewLine );
			val.Append("Trigger2OutputPolarity" + "=" + Trigger2OutputPolarity.ToString() + Environment.NewLine );
			val.Append("TVTriggerField" + "=" + TVTriggerField.ToString() + Environment.NewLine );
			val.Append("TVTriggerLine" + "=" + TVTriggerLine.ToString() + Environment.NewLine );
			val.Append("TVTriggerSource" + "=" + TVTriggerSource.ToString() + Environment.NewLine );
			val.Append("TVTriggerStandard" + "=" + TVTriggerStandard.ToString() + Environment.NewLine );
			val.Append("TriggerDelay" + "=" + TriggerDelay.ToString() + Environment.NewLine );
			val.Append("TriggerDelayMode" + "=" + TriggerDelayMode.ToString() + Environment.NewLine );
			val.Append("TriggerGlitchMaskHigh" + "=" + TriggerGlitchMaskHigh.ToString() + Environment.NewLine );
			val.Append("TriggerGlitchMaskLow" + "=" + TriggerGlitchMaskLow.ToString() + Environment.NewLine );
			val.Append("TriggerHoldoff" + "=" + TriggerHoldoff.ToString() + Environment.NewLine );
			val.Append("TriggerHoldoffMode" + "=" + TriggerHoldoffMode.ToString() + Environment.NewLine );
			val.Append("TriggerLevel" + "=" + TriggerLevel.ToString() + Environment.NewLine );
			val.Append("TriggerSlope" + "=" + TriggerSlope.ToString() + Environment.NewLine );
			val.Append("TriggerSource" + "=" + TriggerSource.ToString() + Environment.NewLine );
			val.Append("UpdateInterval" + "=" + UpdateInterval.ToString() + Environment.NewLine );
			val.Append("UseACP" + "=" + UseACP.ToString() + Environment.NewLine );
			val.Append("PreAmpMode" + "=" + PreAmpMode.ToString() + Environment.NewLine );
			val.Append("UsePreSelector" + "=" + UsePreSelector.ToString() + Environment.NewLine );
			val.Append("VideoBW1" + "=" + VideoBW1.ToString() + Environment.NewLine );
			val.Append("VideoBW2" + "=" + VideoBW2.ToString() + Environment.NewLine );
			val.Append("VideoBW3" + "=" + VideoBW3.ToString() + Environment.NewLine );
			val.Append("VBWAverageType1" + "=" + VBWAverageType1.ToString() + Environment.NewLine );
			val.Append("VBWAverageType2" + "=" + VBWAverageType2.ToString() + Environment.NewLine );
			val.Append("VBWAverageType3" + "=" + VBWAverageType3.ToString() + Environment.NewLine );
			val.Append("FrequencyReferenceSource" + "=" + FrequencyReferenceSource.ToString() + Environment.NewLine );
			val.Append("ExternalReferenceFrequency" + "=" + ExternalReferenceFrequency.ToString() + Environment.NewLine );
			val.Append("SweepAccuracyMode" + "=" + SweepAccuracyMode.ToString() + Environment.NewLine );

			return val.ToString();
		}
		#endregion //Operators
		#region ISerializable
		/// <summary>
		/// Empty, constructor required for serialization to work.
		/// See http://support.microsoft.com/default.aspx?kbid=312112 for details
		/// </summary>
		public SweptBucketsParameters():base()
		{}

		/// <summary>
		/// Serialization constructor
		/// </summary>
		public SweptBucketsParameters(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Runs after the base constructor has read its own entries from the same info. Each
			// GetValue looks its key up by exact name and throws SerializationException if the key
			// is absent, so data missing any one of these keys fails to deserialize. The
			// "SweptBucketsParameters+" prefix must match GetObjectData character for character.
			// GetValue returns the stored value as the requested type, and the cast unboxes it.
			m_ADCAutoRangeMode = (ADCAutoRangeMode)info.GetValue("SweptBucketsParameters+m_ADCAutoRangeMode", typeof(ADCAutoRangeMode));
			m_ADCDither = (ADCDitherMode)info.GetValue("SweptBucketsParameters+m_ADCDither", typeof(ADCDitherMode));
			m_AutoTriggerMode = (bool)info.GetValue("SweptBucketsParameters+m_AutoTriggerMode", typeof(bool));
			m_AutoTriggerTime = (double)info.GetValue("SweptBucketsParameters+m_AutoTriggerTime", typeof(double));
			m_BandLock = (int)info.GetValue("SweptBucketsParameters+m_BandLock", typeof(int));
			m_CenterFrequency = (double)info.GetValue("SweptBucketsParameters+m_CenterFrequency", typeof(double));
			m_DCCoupled = (bool)info.GetValue("SweptBucketsParameters+m_DCCoupled", typeof(bool));
			m_DataAmount = (int)info.GetValue("SweptBucketsParameters+m_DataAmount", typeof(int));
			// A null string saved by GetObjectData comes back as null, so the null rules in Equals
			// and GetHashCode still hold after a round trip.
			m_DataSourceLocation = (string)info.GetValue("SweptBucketsParameters+m_DataSourceLocation", typeof(string));
			m_DataSourceLocationType = (DataSource.LocationType)info.GetValue("SweptBucketsParameters+m_DataSourceLocationType", typeof(DataSource.LocationType));
			m_DataSourceSimulationType = (DataSource.SimulationType)info.GetValue("SweptBucketsParameters+m_DataSourceSimulationType", typeof(DataSource.SimulationType));
			m_DataOffset = (int)info.GetValue("SweptBucketsParameters+m_DataOffset", typeof(int));
			m_DetectorMode1 = (DetectorMode)info.GetValue("SweptBucketsParameters+m_DetectorMode1", typeof(DetectorMode));
			m_DetectorMode2 = (DetectorMode)info.GetValue("SweptBucketsParameters+m_DetectorMode2", typeof(DetectorMode));
			m_DetectorMode3 = (DetectorMode)info.GetValue("SweptBucketsParameters+m_DetectorMode3", typeof(DetectorMode));
			m_ElecAttenuation = (double)info.GetValue("SweptBucketsParameters+m_ElecAttenuation", typeof(double));
			m_ElecAttBypass = (bool)info.GetValue("SweptBucketsParameters+m_ElecAttBypass", typeof(bool));
			m_FrameTrigPeriod = (double)info.GetValue("SweptBucketsParameters+m_FrameTrigPeriod", typeof(double));
			m_FrameTrigSync = (PeriodTrigSyncSource)info.GetValue("SweptBucketsParameters+m_FrameTrigSync", typeof(PeriodTrigSyncSource));
			m_FrameTrigOffsetOnce = (double)info.GetValue("SweptBucketsParameters+m_FrameTrigOffsetOnce", typeof(double));
			// The second string setting reads back the same way, with null preserved.
			m_GainBalanceMode = (string)info.GetValue("SweptBucketsParameters+m_GainBalanceMode", typeof(string));
			m_GateDelay = (double)info.GetValue("SweptBucketsParameters+m_GateDelay", typeof(double));
			m_GateDuration = (double)info.GetValue("SweptBucketsParameters+m_GateDuration", typeof(double));
			m_GateLevel = (double)info.GetValue("SweptBucketsParameters+m_GateLevel", typeof(double));
			m_GateMethod = (GateMethod)info.GetValue("SweptBucketsParameters+m_GateMethod", typeof(GateMethod));
			m_GateSlope = (GateSlope)info.GetValue("SweptBucketsParameters+m_GateSlope", typeof(GateSlope));
			m_GateSource = (GateSource)info.GetValue("SweptBucketsParameters+m_GateSource", typeof(GateSource));
			m_GateType = (GateType)info.GetValue("SweptBucketsParameters+m_GateType", typeof(GateType));
			m_IFGain = (double)info.GetValue("SweptBucketsParameters+m_IFGain", typeof(double));
			m_IFWideMax = (bool)info.GetValue("SweptBucketsParameters+m_IFWideMax", typeof(bool));
			m_IFMixACPFilter = (bool)info.GetValue("SweptBucketsParameters+m_IFMixACPFilter", typeof(bool));
			m_LOMode = (LOMode)info.GetValue("SweptBucketsParameters+m_LOMode", typeof(LOMode));
			m_LOBandLock = (int)info.GetValue("SweptBucketsParameters+m_LOBandLock", typeof(int));
			m_MechAttenuation = (double)info.GetValue("SweptBucketsParameters+m_MechAttenuation", typeof(double));
			m_NarrowBurstTrigger = (bool)info.GetValue("SweptBucketsParameters+m_NarrowBurstTrigger", typeof(bool));
			m_NumDetectors = (int)info.GetValue("SweptBucketsParameters+m_NumDetectors", typeof(int));
			m_ParkLO = (ParkLOMode)info.GetValue("SweptBucketsParameters+m_ParkLO", typeof(ParkLOMode));
			m_ParkLOFrequency = (double)info.GetValue("SweptBucketsParameters+m_ParkLOFrequency", typeof(double));
			m_ParkPreselector = (bool)info.GetValue("SweptBucketsParameters+m_ParkPreselector", typeof(bool));
			m_PreSelectorOffset = (double)info.GetValue("SweptBucketsParameters+m_PreSelectorOffset", typeof(double));
			m_Repeat = (bool)info.GetValue("SweptBucketsParameters+m_Repeat", typeof(bool));
			m_ResolutionBW = (double)info.GetValue("SweptBucketsParameters+m_ResolutionBW", typeof(double));
			m_RBWType = (RBWType)info.GetValue("SweptBucketsParameters+m_RBWType", typeof(RBWType));
			m_SignalInput = (SignalInput)info.GetValue("SweptBucketsParameters+m_SignalInput", typeof(SignalInput));
			m_Span = (double)info.GetValue("SweptBucketsParameters+m_Span", typeof(double));
			m_SweepTime = (double)info.GetValue("SweptBucketsParameters+m_SweepTime", typeof(double));
			m_TGOffset = (double)info.GetValue("SweptBucketsParameters+m_TGOffset", typeof(double));
			m_TGState = (bool)info.GetValue("SweptBucketsParameters+m_TGState", typeof(bool));
			m_Trigger1Output = (TriggerOutType)info.GetValue("SweptBucketsParameters+m_Trigger1Output", typeof(TriggerOutType));
			m_Trigger1OutputPolarity = (TriggerOutPolarity)info.GetValue("SweptBucketsParameters+m_Trigger1OutputPolarity", typeof(TriggerOutPolarity));
			m_Trigger2Output = (TriggerOutType)info.GetValue("SweptBucketsParameters+m_Trigger2Output", typeof(TriggerOutType));
			m_Trigger2OutputPolarity = (TriggerOutPolarity)info.GetValue("SweptBucketsParameters+m_Trigger2OutputPolarity", typeof(TriggerOutPolarity));
			m_TVTriggerField = (TVTriggerField)info.GetValue("SweptBucketsParameters+m_TVTriggerField", typeof(TVTriggerField));
			m_TVTriggerLine = (int)info.GetValue("SweptBucketsParameters+m_TVTriggerLine", typeof(int));
			m_TVTriggerSource = (TVTriggerSource)info.GetValue("SweptBucketsParameters+m_TVTriggerSource", typeof(TVTriggerSource));
			m_TVTriggerStandard = (TVTriggerStandard)info.GetValue("SweptBucketsParameters+m_TVTriggerStandard", typeof(TVTriggerStandard));
			m_TriggerDelay = (double)info.GetValue("SweptBucketsParameters+m_TriggerDelay", typeof(double));
			m_TriggerDelayMode = (bool)info.GetValue("SweptBucketsParameters+m_TriggerDelayMode", typeof(bool));
			m_TriggerGlitchMaskHigh = (double)info.GetValue("SweptBucketsParameters+m_TriggerGlitchMaskHigh", typeof(double));
			m_TriggerGlitchMaskLow = (double)info.GetValue("SweptBucketsParameters+m_TriggerGlitchMaskLow", typeof(double));
			m_TriggerHoldoff = (double)info.GetValue("SweptBucketsParameters+m_TriggerHoldoff", typeof(double));
			m_TriggerHoldoffMode = (bool)info.GetValue("SweptBucketsParameters+m_TriggerHoldoffMode", typeof(bool));
			m_TriggerLevel = (double)info.GetValue("SweptBucketsParameters+m_TriggerLevel", typeof(double));
			m_TriggerSlope = (TriggerSlope)info.GetValue("SweptBucketsParameters+m_TriggerSlope", typeof(TriggerSlope));
			m_TriggerSource = (TriggerSource)info.GetValue("SweptBucketsParameters+m_TriggerSource", typeof(TriggerSource));
			m_UpdateInterval = (double)info.GetValue("SweptBucketsParameters+m_UpdateInterval", typeof(double));
			m_UseACP = (bool)info.GetValue("SweptBucketsParameters+m_UseACP", typeof(bool));
			m_PreAmpMode = (PreAmpMode)info.GetValue("SweptBucketsParameters+m_PreAmpMode", typeof(PreAmpMode));
			m_UsePreSelector = (bool)info.GetValue("SweptBucketsParameters+m_UsePreSelector", typeof(bool));
			m_VideoBW1 = (double)info.GetValue("SweptBucketsParameters+m_VideoBW1", typeof(double));
			m_VideoBW2 = (double)info.GetValue("SweptBucketsParameters+m_VideoBW2", typeof(double));
			m_VideoBW3 = (double)info.GetValue("SweptBucketsParameters+m_VideoBW3", typeof(double));
			m_VBWAverageType1 = (VBWAverageType)info.GetValue("SweptBucketsParameters+m_VBWAverageType1", typeof(VBWAverageType));
			m_VBWAverageType2 = (VBWAverageType)info.GetValue("SweptBucketsParameters+m_VBWAverageType2", typeof(VBWAverageType));
			m_VBWAverageType3 = (VBWAverageType)info.GetValue("SweptBucketsParameters+m_VBWAverageType3", typeof(VBWAverageType));
			m_FrequencyReferenceSource = (FrequencyReferenceType)info.GetValue("SweptBucketsParameters+m_FrequencyReferenceSource", typeof(FrequencyReferenceType));
			m_ExternalReferenceFrequency = (double)info.GetValue("SweptBucketsParameters+m_ExternalReferenceFrequency", typeof(double));
			// Reading order does not matter because lookup is by key. It mirrors GetObjectData
			// only so the two lists are easy to compare line by line.
			m_SweepAccuracyMode = (bool)info.GetValue("SweptBucketsParameters+m_SweepAccuracyMode", typeof(bool));
		}
        
		/// <summary>
		/// Writes the base class's entries first, then one entry per field of this class under the
		/// same prefixed keys the serialization constructor reads. The class lists ISerializable
		/// again in its own base list, so calls made through that interface map to this public
		/// method.
		/// </summary>
		public new void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The base entries are written first into the same info. The prefixed names keep this
			// class's entries apart from any base entry that does not use the same prefix; adding
			// one name twice would make AddValue throw.
			base.GetObjectData(info, context);

			// The bool, int and double fields bind to AddValue's typed overloads, and the enums to
			// the object overload. In each case the constructor reads the value back with the
			// matching typeof.
			info.AddValue("SweptBucketsParameters+m_ADCAutoRangeMode", m_ADCAutoRangeMode);
			info.AddValue("SweptBucketsParameters+m_ADCDither", m_ADCDither);
			info.AddValue("SweptBucketsParameters+m_AutoTriggerMode", m_AutoTriggerMode);
			info.AddValue("SweptBucketsParameters+m_AutoTriggerTime", m_AutoTriggerTime);
			info.AddValue("SweptBucketsParameters+m_BandLock", m_BandLock);
			info.AddValue("SweptBucketsParameters+m_CenterFrequency", m_CenterFrequency);
			info.AddValue("SweptBucketsParameters+m_DCCoupled", m_DCCoupled);
			info.AddValue("SweptBucketsParameters+m_DataAmount", m_DataAmount);
			// A null string is stored as a null entry under its key. The key is still present, so
			// the constructor's lookup finds it and does not fail.
			info.AddValue("SweptBucketsParameters+m_DataSourceLocation", m_DataSourceLocation);
			info.AddValue("SweptBucketsParameters+m_DataSourceLocationType", m_DataSourceLocationType);
			info.AddValue("SweptBucketsParameters+m_DataSourceSimulationType", m_DataSourceSimulationType);
			info.AddValue("SweptBucketsParameters+m_DataOffset", m_DataOffset);
			info.AddValue("SweptBucketsParameters+m_DetectorMode1", m_DetectorMode1);
			info.AddValue("SweptBucketsParameters+m_DetectorMode2", m_DetectorMode2);
			info.AddValue("SweptBucketsParameters+m_DetectorMode3", m_DetectorMode3);
			info.AddValue("SweptBucketsParameters+m_ElecAttenuation", m_ElecAttenuation);
			info.AddValue("SweptBucketsParameters+m_ElecAttBypass", m_ElecAttBypass);
			info.AddValue("SweptBucketsParameters+m_FrameTrigPeriod", m_FrameTrigPeriod);
			info.AddValue("SweptBucketsParameters+m_FrameTrigSync", m_FrameTrigSync);
			info.AddValue("SweptBucketsParameters+m_FrameTrigOffsetOnce", m_FrameTrigOffsetOnce);
			info.AddValue("SweptBucketsParameters+m_GainBalanceMode", m_GainBalanceMode);
			info.AddValue("SweptBucketsParameters+m_GateDelay", m_GateDelay);
			info.AddValue("SweptBucketsParameters+m_GateDuration", m_GateDuration);
			info.AddValue("SweptBucketsParameters+m_GateLevel", m_GateLevel);
			info.AddValue("SweptBucketsParameters+m_GateMethod", m_GateMethod);
			info.AddValue("SweptBucketsParameters+m_GateSlope", m_GateSlope);
			info.AddValue("SweptBucketsParameters+m_GateSource", m_GateSource);
			info.AddValue("SweptBucketsParameters+m_GateType", m_GateType);
			info.AddValue("SweptBucketsParameters+m_IFGain", m_IFGain);
			info.AddValue("SweptBucketsParameters+m_IFWideMax", m_IFWideMax);
			info.AddValue("SweptBucketsParameters+m_IFMixACPFilter", m_IFMixACPFilter);
			info.AddValue("SweptBucketsParameters+m_LOMode", m_LOMode);
			info.AddValue("SweptBucketsParameters+m_LOBandLock", m_LOBandLock);
			info.AddValue("SweptBucketsParameters+m_MechAttenuation", m_MechAttenuation);
			info.AddValue("SweptBucketsParameters+m_NarrowBurstTrigger", m_NarrowBurstTrigger);
			info.AddValue("SweptBucketsParameters+m_NumDetectors", m_NumDetectors);
			info.AddValue("SweptBucketsParameters+m_ParkLO", m_ParkLO);
			info.AddValue("SweptBucketsParameters+m_ParkLOFrequency", m_ParkLOFrequency);
			info.AddValue("SweptBucketsParameters+m_ParkPreselector", m_ParkPreselector);
			info.AddValue("SweptBucketsParameters+m_PreSelectorOffset", m_PreSelectorOffset);
			info.AddValue("SweptBucketsParameters+m_Repeat", m_Repeat);
			info.AddValue("SweptBucketsParameters+m_ResolutionBW", m_ResolutionBW);
			info.AddValue("SweptBucketsParameters+m_RBWType", m_RBWType);
			info.AddValue("SweptBucketsParameters+m_SignalInput", m_SignalInput);
			info.AddValue("SweptBucketsParameters+m_Span", m_Span);
			info.AddValue("SweptBucketsParameters+m_SweepTime", m_SweepTime);
			info.AddValue("SweptBucketsParameters+m_TGOffset", m_TGOffset);
			info.AddValue("SweptBucketsParameters+m_TGState", m_TGState);
			info.AddValue("SweptBucketsParameters+m_Trigger1Output", m_Trigger1Output);
			info.AddValue("SweptBucketsParameters+m_Trigger1OutputPolarity", m_Trigger1OutputPolarity);
			info.AddValue("SweptBucketsParameters+m_Trigger2Output", m_Trigger2Output);
			info.AddValue("SweptBucketsParameters+m_Trigger2OutputPolarity", m_Trigger2OutputPolarity);
			info.AddValue("SweptBucketsParameters+m_TVTriggerField", m_TVTriggerField);
			info.AddValue("SweptBucketsParameters+m_TVTriggerLine", m_TVTriggerLine);
			info.AddValue("SweptBucketsParameters+m_TVTriggerSource", m_TVTriggerSource);
			info.AddValue("SweptBucketsParameters+m_TVTriggerStandard", m_TVTriggerStandard);
			info.AddValue("SweptBucketsParameters+m_TriggerDelay", m_TriggerDelay);
			info.AddValue("SweptBucketsParameters+m_TriggerDelayMode", m_TriggerDelayMode);
			info.AddValue("SweptBucketsParameters+m_TriggerGlitchMaskHigh", m_TriggerGlitchMaskHigh);
			info.AddValue("SweptBucketsParameters+m_TriggerGlitchMaskLow", m_TriggerGlitchMaskLow);
			info.AddValue("SweptBucketsParameters+m_TriggerHoldoff", m_TriggerHoldoff);
			info.AddValue("SweptBucketsParameters+m_TriggerHoldoffMode", m_TriggerHoldoffMode);
			info.AddValue("SweptBucketsParameters+m_TriggerLevel", m_TriggerLevel);
			info.AddValue("SweptBucketsParameters+m_TriggerSlope", m_TriggerSlope);
			info.AddValue("SweptBucketsParameters+m_TriggerSource", m_TriggerSource);
			info.AddValue("SweptBucketsParameters+m_UpdateInterval", m_UpdateInterval);
			info.AddValue("SweptBucketsParameters+m_UseACP", m_UseACP);
			info.AddValue("SweptBucketsParameters+m_PreAmpMode", m_PreAmpMode);
			info.AddValue("SweptBucketsParameters+m_UsePreSelector", m_UsePreSelector);
			info.AddValue("SweptBucketsParameters+m_VideoBW1", m_VideoBW1);
			info.AddValue("SweptBucketsParameters+m_VideoBW2", m_VideoBW2);
			info.AddValue("SweptBucketsParameters+m_VideoBW3", m_VideoBW3);
			info.AddValue("SweptBucketsParameters+m_VBWAverageType1", m_VBWAverageType1);
			info.AddValue("SweptBucketsParameters+m_VBWAverageType2", m_VBWAverageType2);
			info.AddValue("SweptBucketsParameters+m_VBWAverageType3", m_VBWAverageType3);
			info.AddValue("SweptBucketsParameters+m_FrequencyReferenceSource", m_FrequencyReferenceSource);
			info.AddValue("SweptBucketsParameters+m_ExternalReferenceFrequency", m_ExternalReferenceFrequency);
			// This is the last entry. A setting added to the class needs a matching AddValue here
			// and a GetValue in the serialization constructor under the identical key.
			info.AddValue("SweptBucketsParameters+m_SweepAccuracyMode", m_SweepAccuracyMode);
		}
		#endregion //ISerializable
	}
}
