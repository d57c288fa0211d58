#if !MSTest
using System;
using System.ComponentModel;
using Agilent.Physics;
using System.Text;
using System.Runtime.Serialization;

namespace Agilent.SAPhysics.FrequencyCount
{
    /// <summary>
    /// Frequency Count user settable parameters
    /// These parameters can be set by the user and only take effect when the 
    /// PrepareForMeasurement command is sent to the PhysicsLayer.  
    /// 
    /// While in operate mode changing a parameter will have no effect on the current
    /// measurement.
    /// </summary>
    [Serializable]
    public class FrequencyCountParameters : PhysicsParameters, IFrequencyCountParams, ISerializable
    {
        /// <summary>
        /// Protected fields of type double, these store the parameters values
        /// </summary>
        #region double Parameters

        /// <summary>
        /// Center Frequency specifies the frequency at the center of the FC display.
        /// Units: Hz.
        /// </summary>
        protected double m_CenterFrequency;

        /// <summary> The TriggerLevel is the level that the input signal must reach before triggering 
        /// can occur. Only video or immediate trigger types use this setting.
        /// Units dBm
        /// </summary>
        protected double m_TriggerLevel;

        /// <summary> The TriggerDelay defines where the start of the frequency acquisition will be relative to 
        /// trigger point.  A negative value is a pre-trigger and a positive value is a post-trigger. 
        /// Units seconds
        /// </summary>
        protected double m_TriggerDelay;


        /// <summary> 
        ///the maximum trigger signal positive range
        ///counterpart of TriggerGlitchMaskLow.
        /// Only video trigger types use this setting.
        /// </summary>
        protected double m_TriggerGlitchMaskHigh;

        /// <summary>
        ///the maximum trigger signal negative range
        ///counterpart of TriggerGlitchMaskHigh.
        /// Only video trigger types use this setting.
        /// </summary>
        protected double m_TriggerGlitchMaskLow;

        /// <summary>
    /// Specifies the duration of time in seconds that trigger event will not occur.
        /// Also known a the holdoff period.
        /// Not used if Immediate or External Trigger Type is selected.
    /// Units: Seconds.
        /// Only video trigger types use this setting.
        /// </summary>
        protected double m_TriggerHoldoff;

        /// <summary>
        /// Specifies when and for how long the Signal Analyzer will search for 
        /// an internal Video trigger.(Free Run mode)
        /// Units: Seconds.
    /// Only video trigger types use this setting.
        /// </summary>
        protected double m_AutoTriggerTime;

        /// <summary>
        /// FrameTrigPeriod specifies time between Frame triggers.
        /// Used to synchronize the frequency counter display to a triggered pseudorandom burst signal, such as GSM, 
        /// </summary>
        protected double m_FrameTrigPeriod;

        /// <summary>
    /// Specify the number of the line in the frame (the 525-line TV standard or the 625-line standard) 
        /// on which the TV trigger occurs. The range of line numbers is 1 through 525 or 625, depending on the TV standard. Use :TVTrigger:STANdard to select the TV standard.
        /// Only TV triggers use this setting.
        /// </summary>
        protected int m_TVTriggerLine;

        /// <summary>
        /// This Specifies the level of the gate signal.
        /// </summary>
        protected double m_GateLevel;

        /// <summary>
        /// This Specifies the gate signal delay. Delay of the start of the gate signal, or the end of the gate signal. 
        /// Units: seconds.
        /// </summary>
        protected double m_GateDelay;

        /// <summary>
        /// This Specifies the duration of the gate signal. If the frequency counter input is configured for burst gating, 
        /// the Gate Lgth defines the duration of the gate signal.
        /// Units: seconds.
        /// </summary>
        protected double m_GateDuration;

        /// <summary>
        /// This Specifies the resolution bandwidth.
        /// Units: Hz..
        /// </summary>
        protected double m_ResolutionBW;

        /// <summary>
        /// This Specifies the mechanical attenuation.
        /// Units: dB.
        /// </summary>
        protected double m_MechAttenuation;

        /// <summary>
        /// This Specifies the electronic attenuation.
        /// Units: dB.
        /// </summary>
        protected double m_ElecAttenuation;

        /// <summary>
        /// This is the IFGain parameter for frequency count.
        /// </summary>
        protected double m_IFGain;

        /// <summary>
        /// This is the ExternalReferenceFrequency parameter for frequency calibration.
        /// </summary>
        protected double m_ExternalReferenceFrequency;



        #endregion

        /// <summary>
        /// Protected fields of enum types, these store the parameters values
        /// </summary>
        #region Enumerated Types

        /// <summary>
        /// Specifies the LO Mode.
        /// </summary>
        protected LOMode m_LOMode;

        /// <summary>
        /// This is the FC DataSourceLocationType parameter.  Specifies the DataSourceLocationType this physics layer will use.
        /// </summary>
        protected Agilent.Physics.DataSource.LocationType m_DataSourceLocationType;

        /// <summary>
        /// Specify the source.
        /// </summary>
        protected TriggerSource m_TriggerSource;

        /// <summary> 
        /// Specifies the rising or falling edge of the external trigger at which  
        /// the signal analyzer is to trigger and accept data, when trigger source is 
        /// set to External or unitTrigger.
        /// Only LOCAL triggers use this setting.
        /// </summary>
        protected TriggerSlope m_TriggerSlope;

        /// <summary> 
        /// This Specifies whether the Trigger Delay is on or off. 
        /// </summary>
        protected bool m_TriggerDelayMode;

        /// <summary> 
        /// Specifies whether the Trigger Holdoff mode is on or off. 
        /// </summary>
        protected bool m_TriggerHoldoffMode;

        /// <summary> 
        /// Specifies whether the Auto Trigger mode is on or off. Selectable only when video or immediate are selected as trigger sources. 
        /// an internal Video trigger when the specified trigger does not occur 
        /// within the specified Auto Trigger time
        /// </summary>
        protected bool m_AutoTriggerMode;

        /// <summary> 
        /// Selects the period between Frame triggers is controlled by :FrameTrigPeriod, or by the property(Power Utility Line Trigger) length (which is 1/(power-utility-line-frequency)).
        /// </summary>
        protected PeriodTrigSyncSource m_FrameTrigSync;

        /// <summary>
        /// Specify whether the TV trigger occurs when the field begins or when the specified line begins.
        /// Only TV triggers use this setting.
        /// </summary>
        protected TVTriggerField m_TVTriggerField;

        /// <summary>
        /// Specify the television (TV) trigger standard. Determines the number of lines in the frame.
        /// Only TV triggers use this setting.
        /// </summary>
        protected TVTriggerStandard m_TVTriggerStandard;

        /// <summary>
        /// Selects the television (TV) trigger polarity
        /// Only TV triggers use this setting.
        /// </summary>
        protected TVTriggerSource m_TVTriggerSource;

        /// <summary>
        /// This Specifies the type of the Trigger 1 output signal.
        /// </summary>
        protected TriggerOutType m_Trigger1Output;

        /// <summary>
        /// This Specifies the polarity of the Trigger 1 signal. Off: No trigger signal Low: 
        /// Trigger signal is low Pos: Trigger signal is positive Neg: Trigger signal is negative 
        /// </summary>
        protected TriggerOutPolarity m_Trigger1OutputPolarity;

        /// <summary>
        /// This Specifies the type of the Trigger 2 output signal.
        /// </summary>
        protected TriggerOutType m_Trigger2Output;

        /// <summary>
        /// This Specifies the polarity of the Trigger 2 signal. Off: No trigger signal Low: 
        /// Trigger signal is low Pos: Trigger signal is positive Neg: Trigger signal is negative 
        /// </summary>
        protected TriggerOutPolarity m_Trigger2OutputPolarity;

        /// <summary>
        /// This Specifies the gate trigger. The gate is a rectangular window in time-domain during which measurement 
        /// data will be acquired.
        /// </summary>
        protected GateSource m_GateSource;

        /// <summary> 
        /// Specifies the rising or falling edge of the gate signal at which  
        /// the measurement data is to start or stop.
        /// </summary>
        protected GateSlope m_GateSlope;

        /// <summary>
        /// This Specifies whether the input is DC coupled.
        /// </summary>
        protected bool m_DCCoupled;

        /// <summary>
        /// Specifies the RF or BB input path (for Baseband Analyzers only)
        /// </summary>
        protected SignalInput m_SignalInput;

        /// <summary>
        /// Specifies the PreAmpMode, used with X-Series models only
        /// </summary>
        protected PreAmpMode m_PreAmpMode;

        /// <summary>
        /// This is the FC FrequencyReferenceType parameter.  Specifies the external reference parameter for frequency accuracy.
        /// </summary>
        protected Agilent.Physics.FrequencyReferenceType m_FrequencyReferenceSource;
        #endregion

        #region double Parameter Properties

        /// <summary>
        /// Get/Set CenterFrequency.  
        /// Specifies the frequency at the center of the FC display (units Hz)
        /// </summary>
        public virtual double CenterFrequency
        {
            get { return m_CenterFrequency; }
            set { m_CenterFrequency = value; }
        }

        /// <summary>
        /// Get/Set the LOMode.
        /// </summary>
        public virtual LOMode LOMode
        {
            get { return m_LOMode; }
            set { m_LOMode = value; }
        }


        /// <summary>
        /// Get/Set DataSourceLocationType.
        /// Specifies the DataSourceLocationType this physics layer will use.
        /// </summary>
        [Category("Data Source")]
        public virtual Agilent.Physics.DataSource.LocationType DataSourceLocationType
        {
            get { return m_DataSourceLocationType; }
            set { m_DataSourceLocationType = value; }
        }

        /// <summary>
        /// Get/Set TriggerSource 
        /// Set the TriggerSource.  
        /// Values: External, Immediate, Video, FreeRun, Line, RFBurst 
        /// </summary>
        public virtual Agilent.Physics.TriggerSource TriggerSource
        {
            get { return m_TriggerSource; }
            set { m_TriggerSource = value; }
        }

        /// <summary>
        /// Get/Set TriggerLevel.   
        /// Specifies the Level that the trigger source must reach before triggering can occur. 
        /// Only video or immediate trigger types use this setting.
        /// This parameter ONLY has effect if TriggerMode is Internal.
        /// The unit is dBm
        /// </summary>
        public virtual double TriggerLevel
        {
            get { return m_TriggerLevel; }
            set { m_TriggerLevel = value; }
        }

        /// <summary>
        /// Get/Set TriggerSlope
        /// Sets the external trigger source trigger edge to the rising or falling edge.
        /// Used in frequency counter mode.
        /// </summary>
        public virtual Agilent.Physics.TriggerSlope TriggerSlope
        {
            get { return m_TriggerSlope; }
            set { m_TriggerSlope = value; }
        }

        /// <summary>
        /// Get/Set TriggerDelayMode 
        /// Specifies whether the Trigger Delay is on or off.
        /// </summary>
        public virtual bool TriggerDelayMode
        {
            get { return m_TriggerDelayMode; }
            set { m_TriggerDelayMode = value; }
        }

        /// <summary>
        /// Get/Set TriggerDelay. 
        /// Specifies the dealy between the trigger point and measurement start.  
        /// A negativeD value is a pre-trigger and a positive value is a post-trigger. 
        /// </summary>
        public virtual double TriggerDelay
        {
            get { return m_TriggerDelay; }
            set { m_TriggerDelay = value; }
        }

        /// <summary>
        /// Get/Set TriggerGlitchMaskHigh
        /// the maximum trigger signal positive range
        /// counterpart of TriggerGlitchMask
        /// Only video trigger types use this setting.
        /// </summary>
        public virtual double TriggerGlitchMaskHigh
        {
            get { return m_TriggerGlitchMaskHigh; }
            set { m_TriggerGlitchMaskHigh = value; }
        }

        /// <summary>
        /// Get/Set TriggerGlitchMaskLow
        /// the maximum trigger signal negative range
        /// counterpart of TriggerGlitchMask
        /// Only video trigger types use this setting.
        /// </summary>
        public virtual double TriggerGlitchMaskLow
        {
            get { return m_TriggerGlitchMaskLow; }
            set { m_TriggerGlitchMaskLow = value; }
        }

        /// <summary>
        /// Get/Set TriggerHoldoffMode 
        /// Specifies whether the Trigger Holdoff mode is on or off.
        /// </summary>
        public virtual bool TriggerHoldoffMode
        {
            get { return m_TriggerHoldoffMode; }
            set { m_TriggerHoldoffMode = value; }
        }

        /// <summary>
        /// Get/Set TriggerHoldoff
        ///Specifies the duration of time in seconds that trigger event will not occur.
        ///Also known a the holdoff period.
       /// </summary>
        public virtual double TriggerHoldoff
        {
            get { return m_TriggerHoldoff; }
            set { m_TriggerHoldoff = value; }
        }

        /// <summary>
        /// Get/Set AutoTriggerMode 
        /// Specifies whether the Auto Trigger mode is on or off. Selectable only when video or immediate are selected as trigger sources. 
        /// an internal Video trigger when the specified trigger does not occur 
        /// within the specified Auto Trigger time
        /// </summary>
        public virtual bool AutoTriggerMode
        {
            get { return m_AutoTriggerMode; }
            set { m_AutoTriggerMode = value; }
        }

        /// <summary>
        /// Get/Set AutoTriggerTime
        /// Specifies when and for how long the Signal Analyzer will search for 
        /// an internal Video trigger.
        /// </summary>
        public virtual double AutoTriggerTime
        {
            get { return m_AutoTriggerTime; }
            set { m_AutoTriggerTime = value; }
        }

        /// <summary>
        /// Get/Set FrameTrigPeriod 
        /// Specifies the period between Frame triggers. Used to synchronize the frequency counter display to a triggered pseudorandom burst signal, such as GSM, Bluetooth, or GPS. 
        /// </summary>
        public virtual double FrameTrigPeriod
        {
            get { return m_FrameTrigPeriod; }
            set { m_FrameTrigPeriod = value; }
        }

        /// <summary>
        /// Get/Set FrameTrigSync 
        /// Selects the period between Frame triggers is controlled by :FrameTrigPeriod, or by the property(Power Utility Line Trigger) length (which is 1/(power-utility-line-frequency)).
        /// </summary>
        public virtual PeriodTrigSyncSource FrameTrigSync
        {
            get { return m_FrameTrigSync; }
            set { m_FrameTrigSync = value; }
        }

        /// <summary>
        /// Get/Set TVTriggerLine 
        /// Specify the number of the line in the frame (the 525-line TV standard or the 625-line standard) 
        /// on which the TV trigger occurs. The range of line numbers is 1 through 525 or 625, depending on the TV standard. Use :TVTrigger:STANdard to select the TV standard.
        /// Only TV triggers use this setting.
        /// </summary>
        public virtual int TVTriggerLine
        {
            get { return m_TVTriggerLine; }
            set { m_TVTriggerLine = value; }
        }

        /// <summary>
        /// Get/Set TVTriggerField 
        /// Specify whether the TV trigger occurs when the field begins or when the specified line begins.
        /// Only TV triggers use this setting.
        /// </summary>
        public virtual TVTriggerField TVTriggerField
        {
            get { return m_TVTriggerField; }
            set { m_TVTriggerField = value; }
        }

        /// <summary>
        /// Get/Set TVTriggerStandard
        /// Specify the television (TV) trigger standard. Determines the number of lines in the frame.
        /// Only TV triggers use this setting.
        /// </summary>
        public virtual TVTriggerStandard TVTriggerStandard
        {
            get { return m_TVTriggerStandard; }
            set { m_TVTriggerStandard = value; }
        }

        /// <summary>
        /// Get/Set TVTriggerSource 
        /// Selects the television (TV) trigger polarity
        /// Only TV triggers use this setting.
        /// </summary>
        public virtual TVTriggerSource TVTriggerSource
        {
            get { return m_TVTriggerSource; }
            set { m_TVTriggerSource = value; }
        }

        /// <summary>
        /// Get/Set Trigger1Output - 
        ///This Specifies the type of the Trigger 1 output signal. 
        /// </summary>
        public virtual TriggerOutType Trigger1Output
        {
            get { return m_Trigger1Output; }
            set { m_Trigger1Output = value; }
        }

        /// <summary>
        /// Get/Set TriggerOutPolarity
        /// Specifies the polarity of Trigger 1 out signal going to the rear panel trigger output connector
        /// </summary>
        public virtual TriggerOutPolarity Trigger1OutputPolarity
        {
            get { return m_Trigger1OutputPolarity; }
            set { m_Trigger1OutputPolarity = value; }
        }

        /// <summary>
        /// Get/Set Trigger 2 Output - 
        ///This Specifies the type of the Trigger 2 output signal. 
        /// </summary>
        public virtual TriggerOutType Trigger2Output
        {
            get { return m_Trigger2Output; }
            set { m_Trigger2Output = value; }
        }

        /// <summary>
        /// Get/Set TriggerOutPolarity
        /// Specifies the polarity of Trigger 2 out signal going to the rear panel trigger output connector
        /// </summary>
        public virtual TriggerOutPolarity Trigger2OutputPolarity
        {
            get { return m_Trigger2OutputPolarity; }
            set { m_Trigger2OutputPolarity = value; }
        }

        /// <summary>
        /// Get/Set GateSource
        /// This Specifies the gate trigger. 
        /// </summary>
        public virtual GateSource GateSource
        {
            get { return m_GateSource; }
            set { m_GateSource = value; }
        }

        /// <summary>
        /// Get/Set GateLevel.   
        /// Specifies the level of the gate signal.
        /// </summary>
        public virtual double GateLevel
        {
            get { return m_GateLevel; }
            set { m_GateLevel = value; }
        }

        /// <summary>
        /// Get/Set GateSlope
        /// Sets the gate source trigger signal edge to the rising or falling edge.
        /// </summary>
        public virtual GateSlope GateSlope
        {
            get { return m_GateSlope; }
            set { m_GateSlope = value; }
        }

        /// <summary>
        /// Get/Set GateDelay.   
        /// This Specifies the gate signal delay. 
        /// Delay of the start of the gate, or the end of the gate. 
        /// Units: seconds.
        /// </summary>
        public virtual double GateDelay
        {
            get { return m_GateDelay; }
            set { m_GateDelay = value; }
        }

        /// <summary>
        /// Get/Set GateDuration
        /// This Specifies the duration of the gate signal. 
        /// If the frequency counter input is configured for burst gating, the Gate Lgth defines the duration of the gate signal.
        /// Units: seconds.
        /// </summary>
        public virtual double GateDuration
        {
            get { return m_GateDuration; }
            set { m_GateDuration = value; }
        }

        /// <summary>
        /// Get/Set ResolutionBW
        /// This Specifies the resolution bandwidth. 
        /// Units: Hz..
        /// </summary>
        public virtual double ResolutionBW
        {
            get { return m_ResolutionBW; }
            set { m_ResolutionBW = value; }
        }

        /// <summary>
        /// Get/Set MechAttenuation
        /// This Specifies the mechanical attenuation.
        /// Units: dB.
        /// </summary>
        public virtual double MechAttenuation
        {
            get { return m_MechAttenuation; }
            set { m_MechAttenuation = value; }
        }

        /// <summary>
        /// Get/Set ElecAttenuation
        /// This Specifies the electronic attenuation.
        /// Units: dB.
        /// </summary>
        public virtual double ElecAttenuation
        {
            get { return m_ElecAttenuation; }
            set { m_ElecAttenuation = value; }
        }

        /// <summary>
        /// Get/Set DCCoupled
        /// This Specifies whether the input is DC coupled.
        /// </summary>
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

        /// <summary>
        /// Get/Set SignalInput
        /// Specifies the RF or BB input path (for Baseband Analyzers only)
        /// </summary>
        public virtual SignalInput SignalInput
        {
            get { return m_SignalInput; }
            set { m_SignalInput = value; }
        }

        /// <summary>
        /// Get/Set PreAmpMode
        /// Specifies the PreAmpMode, used with X-Series models only.
        /// </summary>
        public virtual PreAmpMode PreAmpMode
        {
            get { return m_PreAmpMode; }
            set { m_PreAmpMode = value; }
        }

        /// <summary>
        /// Get/Set IFGain
        /// Specifies the IF Gain for frequency count.
        /// </summary>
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


        /// <summary>
        /// Get/Set FrequencyReferenceType
        /// Specifies the FC Frequency Reference Type
        /// </summary>
        public virtual FrequencyReferenceType FrequencyReferenceSource
        {
            get { return m_FrequencyReferenceSource; }
            set { m_FrequencyReferenceSource = value; }
        }

        /// <summary>
        /// Get/Set ExternalReferenceFrequency
        /// Specifies the ExternalReferenceFrequency parameter.
        /// </summary>
        public virtual double ExternalReferenceFrequency
        {
            get { return m_ExternalReferenceFrequency; }
            set { m_ExternalReferenceFrequency = value; }
        }

        #endregion

        /// <summary>
        /// Compare 2 Physics parameters for equality.
        /// This will Equal true if the Physics parameters are of the same physics Type and
        /// all the parameters values are the same.
        /// </summary>
        public static bool operator ==(FrequencyCountParameters obj1, FrequencyCountParameters obj2)
        {
            return Equals(obj1, obj2);
        }

        /// <summary>
        ///  Not Equals FrequencyCountParameters.
        /// </summary>
        public static bool operator != (FrequencyCountParameters obj1, FrequencyCountParameters obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// Same as == the only difference is that it handles nulls.
        /// </summary>
        public static bool Equals(object o, object o2)
        {
            if (o==null)
            {
                return (o2==null);
            }
            if ((o is FrequencyCountParameters)&&(o2 is FrequencyCountParameters))
            {
                return ((FrequencyCountParameters)o).Equals((object)(FrequencyCountParameters)o2);
            }
            else
            {
                return o.Equals(o2);
            }
        }

        /// <summary>
        /// Override base implementation
        /// Compare 2 Physics parameters for equality.
        /// This will Equal true if the Physics parameters are of the same physics Type and
        /// all the parameters values are the same.
        /// </summary>
        public override bool Equals(object obj)
        {
            FrequencyCountParameters fcParameters = obj as FrequencyCountParameters;
            if (obj == null)
            {
                return false;
            }
            if (!(obj is FrequencyCountParameters))
            {
                return false;
            }

            bool result = true;

            result &= this.CenterFrequency == fcParameters.CenterFrequency;
            result &= this.LOMode == fcParameters.LOMode;
            result &= this.DataSourceLocationType == fcParameters.DataSourceLocationType;
            result &= this.TriggerSource == fcParameters.TriggerSource;
            result &= this.TriggerLevel == fcParameters.TriggerLevel;
            result &= this.TriggerSlope == fcParameters.TriggerSlope;
            result &= this.TriggerDelayMode == fcParameters.TriggerDelayMode;
            result &= this.TriggerDelay == fcParameters.TriggerDelay;
            result &= this.TriggerGlitchMaskHigh == fcParameters.TriggerGlitchMaskHigh;
            result &= this.TriggerGlitchMaskLow == fcParameters.TriggerGlitchMaskLow;
            result &= this.TriggerHoldoffMode == fcParameters.TriggerHoldoffMode;
            result &= this.TriggerHoldoff == fcParameters.TriggerHoldoff;
            result &= this.AutoTriggerMode == fcParameters.AutoTriggerMode;
            result &= this.AutoTriggerTime == fcParameters.AutoTriggerTime;
            result &= this.FrameTrigPeriod == fcParameters.FrameTrigPeriod;
            result &= this.FrameTrigSync == fcParameters.FrameTrigSync;
            result &= this.TVTriggerLine == fcParameters.TVTriggerLine;
            result &= this.TVTriggerField == fcParameters.TVTriggerField;
            result &= this.TVTriggerStandard == fcParameters.TVTriggerStandard;
            result &= this.TVTriggerSource == fcParameters.TVTriggerSource;
            result &= this.Trigger1Output == fcParameters.Trigger1Output;
            result &= this.Trigger1OutputPolarity == fcParameters.Trigger1OutputPolarity;
            result &= this.Trigger2Output == fcParameters.Trigger2Output;
            result &= this.Trigger2OutputPolarity == fcParameters.Trigger2OutputPolarity;
            result &= this.GateSource == fcParameters.GateSource;
            result &= this.GateLevel == fcParameters.GateLevel;
            result &= this.GateSlope == fcParameters.GateSlope;
            result &= this.GateDelay == fcParameters.GateDelay;
            result &= this.GateDuration == fcParameters.GateDuration;
            result &= this.ResolutionBW == fcParameters.ResolutionBW;
            result &= this.MechAttenuation == fcParameters.MechAttenuation;
            result &= this.ElecAttenuation == fcParameters.ElecAttenuation;
            result &= this.DCCoupled == fcParameters.DCCoupled;
            result &= this.SignalInput == fcParameters.SignalInput;
            result &= this.PreAmpMode == fcParameters.PreAmpMode;
            result &= this.IFGain == fcParameters.IFGain;
            result &= this.FrequencyReferenceSource == fcParameters.FrequencyReferenceSource;
            result &= this.ExternalReferenceFrequency == fcParameters.ExternalReferenceFrequency;
            
            return result;
        }

        /// <summary>
        /// Get the HashCode for this object.  Required by .Net if we 
        /// override the Equals function we must implement this as well.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = 0;

            hashCode ^= this.CenterFrequency.GetHashCode();
            hashCode ^= this.LOMode.GetHashCode();
            hashCode ^= this.DataSourceLocationType.GetHashCode();
            hashCode ^= this.TriggerSource.GetHashCode();
            hashCode ^= this.TriggerLevel.GetHashCode();
            hashCode ^= this.TriggerSlope.GetHashCode();
            hashCode ^= this.TriggerDelayMode.GetHashCode();
            hashCode ^= this.TriggerDelay.GetHashCode();
            hashCode ^= this.TriggerGlitchMaskHigh.GetHashCode();
            hashCode ^= this.TriggerGlitchMaskLow.GetHashCode();
            hashCode ^= this.TriggerHoldoffMode.GetHashCode();
            hashCode ^= this.TriggerHoldoff.GetHashCode();
            hashCode ^= this.AutoTriggerMode.GetHashCode();
            hashCode ^= this.AutoTriggerTime.GetHashCode();
            hashCode ^= this.FrameTrigPeriod.GetHashCode();
            hashCode ^= this.FrameTrigSync.GetHashCode();
            hashCode ^= this.TVTriggerLine.GetHashCode();
            hashCode ^= this.TVTriggerField.GetHashCode();
            hashCode ^= this.TVTriggerStandard.GetHashCode();
            hashCode ^= this.TVTriggerSource.GetHashCode();
            hashCode ^= this.Trigger1Output.GetHashCode();
            hashCode ^= this.Trigger1OutputPolarity.GetHashCode();
            hashCode ^= this.Trigger2Output.GetHashCode();
            hashCode ^= this.Trigger2OutputPolarity.GetHashCode();
            hashCode ^= this.GateSource.GetHashCode();
            hashCode ^= this.GateLevel.GetHashCode();
            hashCode ^= this.GateSlope.GetHashCode();
            hashCode ^= this.GateDelay.GetHashCode();
            hashCode ^= this.GateDuration.GetHashCode();
            hashCode ^= this.ResolutionBW.GetHashCode();
            hashCode ^= this.MechAttenuation.GetHashCode();
            hashCode ^= this.ElecAttenuation.GetHashCode();
            hashCode ^= this.DCCoupled.GetHashCode();
            hashCode ^= this.SignalInput.GetHashCode();
            hashCode ^= this.PreAmpMode.GetHashCode();
            hashCode ^= this.IFGain.GetHashCode();
            hashCode ^= this.FrequencyReferenceSource.GetHashCode();
            hashCode ^= this.ExternalReferenceFrequency.GetHashCode();
            
            return hashCode;
        }

        /// <summary>
        /// This method convert the physics parameters to a String
        /// </summary>
        public override string ToString()
        {
            StringBuilder buf = new StringBuilder();

            buf.Append("CenterFrequency=" + this.CenterFrequency.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("LOMode=" + this.LOMode.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("DataSourceLocationType=" + this.DataSourceLocationType.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("TriggerSource=" + this.TriggerSource.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("TriggerLevel=" + this.TriggerLevel.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("TriggerSlope=" + this.TriggerSlope.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("TriggerDelayMode=" + this.TriggerDelayMode.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("TriggerDelay=" + this.TriggerDelay.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("TriggerGlitchMaskHigh=" + this.TriggerGlitchMaskHigh.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("TriggerGlitchMaskLow=" + this.TriggerGlitchMaskLow.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("TriggerHoldoffMode=" + this.TriggerHoldoffMode.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("TriggerHoldoff=" + this.TriggerHoldoff.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("AutoTriggerMode=" + this.AutoTriggerMode.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("AutoTriggerTime=" + this.AutoTriggerTime.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("FrameTrigPeriod=" + this.FrameTrigPeriod.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("FrameTrigSync=" + this.FrameTrigSync.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("TVTriggerLine=" + this.TVTriggerLine.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("TVTriggerField=" + this.TVTriggerField.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("TVTriggerStandard=" + this.TVTriggerStandard.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("TVTriggerSource=" + this.TVTriggerSource.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("Trigger1Output=" + this.Trigger1Output.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("Trigger1OutputPolarity=" + this.Trigger1OutputPolarity.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("Trigger2Output=" + this.Trigger2Output.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("Trigger2OutputPolarity=" + this.Trigger2OutputPolarity.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("GateSource=" + this.GateSource.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("GateLevel=" + this.GateLevel.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("GateSlope=" + this.GateSlope.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("GateDelay=" + this.GateDelay.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("GateDuration=" + this.GateDuration.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("ResolutionBW=" + this.ResolutionBW.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("MechAttenuation=" + this.MechAttenuation.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("ElecAttenuation=" + this.ElecAttenuation.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("DCCoupled=" + this.DCCoupled.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("SignalInput=" + this.SignalInput.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("PreAmpMode=" + this.PreAmpMode.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("IFGain=" + this.IFGain.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("FrequencyReferenceSource=" + this.FrequencyReferenceSource.ToString());
            buf.Append(Environment.NewLine);

            buf.Append("ExternalReferenceFrequency=" + this.ExternalReferenceFrequency.ToString());
            buf.Append(Environment.NewLine);

            
            return buf.ToString();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FrequencyCountParameters() : base()
        {
        }

        #region Serialization
        /// <summary>
        /// Constructor for Deserialization
        /// </summary>
        public FrequencyCountParameters(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            this.m_CenterFrequency = (double) info.GetValue("FrequencyCountParameters+m_CenterFrequency", typeof(double));
            this.m_LOMode = (LOMode)info.GetValue("FrequencyCountParameters+m_LOMode", typeof(LOMode));
            this.m_DataSourceLocationType = (Agilent.Physics.DataSource.LocationType)info.GetValue("FrequencyCountParameters+m_DataSourceLocationType", typeof(Agilent.Physics.DataSource.LocationType));
            this.m_TriggerSource = (TriggerSource)info.GetValue("FrequencyCountParameters+m_TriggerSource", typeof(TriggerSource));
            this.m_TriggerLevel = (double)info.GetValue("FrequencyCountParameters+m_TriggerLevel", typeof(double));
            this.m_TriggerSlope = (TriggerSlope)info.GetValue("FrequencyCountParameters+m_TriggerSlope", typeof(TriggerSlope));
            this.m_TriggerDelayMode = (bool)info.GetValue("FrequencyCountParameters+m_TriggerDelayMode", typeof(bool));
            this.m_TriggerDelay = (double)info.GetValue("FrequencyCountParameters+m_TriggerDelay", typeof(double));
            this.m_TriggerGlitchMaskHigh = (double)info.GetValue("FrequencyCountParameters+m_TriggerGlitchMaskHigh", typeof(double));
            this.m_TriggerGlitchMaskLow = (double)info.GetValue("FrequencyCountParameters+m_TriggerGlitchMaskLow", typeof(double));
            this.m_TriggerHoldoffMode = (bool)info.GetValue("FrequencyCountParameters+m_TriggerHoldoffMode", typeof(bool));
            this.m_TriggerHoldoff = (double)info.GetValue("FrequencyCountParameters+m_TriggerHoldoff", typeof(double));
            this.m_AutoTriggerMode = (bool)info.GetValue("FrequencyCountParameters+m_AutoTriggerMode", typeof(bool));
            this.m_AutoTriggerTime = (double)info.GetValue("FrequencyCountParameters+m_AutoTriggerTime", typeof(double));
            this.m_FrameTrigPeriod = (double)info.GetValue("FrequencyCountParameters+m_FrameTrigPeriod", typeof(double));
            this.m_FrameTrigSync = (PeriodTrigSyncSource)info.GetValue("FrequencyCountParameters+m_FrameTrigSync", typeof(PeriodTrigSyncSource));
            this.m_TVTriggerLine = (int)info.GetValue("FrequencyCountParameters+m_TVTriggerLine", typeof(int));
            this.m_TVTriggerField = (TVTriggerField)info.GetValue("FrequencyCountParameters+m_TVTriggerField", typeof(TVTriggerField));
            this.m_TVTriggerStandard = (TVTriggerStandard)info.GetValue("FrequencyCountParameters+m_TVTriggerStandard", typeof(TVTriggerStandard));
            this.m_TVTriggerSource = (TVTriggerSource)info.GetValue("FrequencyCountParameters+m_TVTriggerSource", typeof(TVTriggerSource));
            this.m_Trigger1Output = (TriggerOutType)info.GetValue("FrequencyCountParameters+m_Trigger1Output", typeof(TriggerOutType));
            this.m_Trigger1OutputPolarity = (TriggerOutPolarity)info.GetValue("FrequencyCountParameters+m_Trigger1OutputPolarity", typeof(TriggerOutPolarity));
            this.m_Trigger2Output = (TriggerOutType)info.GetValue("FrequencyCountParameters+m_Trigger2Output", typeof(TriggerOutType));
            this.m_Trigger2OutputPolarity = (TriggerOutPolarity)info.GetValue("FrequencyCountParameters+m_Trigger2OutputPolarity", typeof(TriggerOutPolarity));
            this.m_GateSource = (GateSource)info.GetValue("FrequencyCountParameters+m_GateSource", typeof(GateSource));
            this.m_GateLevel = (double)info.GetValue("FrequencyCountParameters+m_GateLevel", typeof(double));
            this.m_GateSlope = (GateSlope)info.GetValue("FrequencyCountParameters+m_GateSlope", typeof(GateSlope));
            this.m_GateDelay = (double)info.GetValue("FrequencyCountParameters+m_GateDelay", typeof(double));
            this.m_GateDuration = (double)info.GetValue("FrequencyCountParameters+m_GateDuration", typeof(double));
            this.m_ResolutionBW = (double)info.GetValue("FrequencyCountParameters+m_ResolutionBW", typeof(double));
            this.m_MechAttenuation = (double)info.GetValue("FrequencyCountParameters+m_MechAttenuation", typeof(double));
            this.m_ElecAttenuation = (double)info.GetValue("FrequencyCountParameters+m_ElecAttenuation", typeof(double));
            this.m_DCCoupled = (bool)info.GetValue("FrequencyCountParameters+m_DCCoupled", typeof(bool));
            this.m_SignalInput = (SignalInput)info.GetValue("FrequencyCountParameters+m_SignalInput", typeof(SignalInput));
            this.m_PreAmpMode = (PreAmpMode)info.GetValue("FrequencyCountParameters+m_PreAmpMode", typeof(PreAmpMode));
            this.m_IFGain = (double)info.GetValue("FrequencyCountParameters+m_IFGain", typeof(double));
            this.m_FrequencyReferenceSource = (FrequencyReferenceType)info.GetValue("FrequencyCountParameters+m_FrequencyReferenceSource", typeof(FrequencyReferenceType));
            this.m_ExternalReferenceFrequency = (double)info.GetValue("FrequencyCountParameters+m_ExternalReferenceFrequency", typeof(double));
        }

        /// <summary>
        /// This method readies an object for serialization.
        /// </summary>
        public new void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("FrequencyCountParameters+m_CenterFrequency", this.m_CenterFrequency);
            info.AddValue("FrequencyCountParameters+m_LOMode", this.m_LOMode);
            info.AddValue("FrequencyCountParameters+m_DataSourceLocationType", this.m_DataSourceLocationType);
            info.AddValue("FrequencyCountParameters+m_TriggerSource", this.m_TriggerSource);
            info.AddValue("FrequencyCountParameters+m_TriggerLevel", this.m_TriggerLevel);
            info.AddValue("FrequencyCountParameters+m_TriggerSlope", this.m_TriggerSlope);
            info.AddValue("FrequencyCountParameters+m_TriggerDelayMode", this.m_TriggerDelayMode);
            info.AddValue("FrequencyCountParameters+m_TriggerDelay", this.m_TriggerDelay);
            info.AddValue("FrequencyCountParameters+m_TriggerGlitchMaskHigh", this.m_TriggerGlitchMaskHigh);
            info.AddValue("FrequencyCountParameters+m_TriggerGlitchMaskLow", this.m_TriggerGlitchMaskLow);
            info.AddValue("FrequencyCountParameters+m_TriggerHoldoffMode", this.m_TriggerHoldoffMode);
            info.AddValue("FrequencyCountParameters+m_TriggerHoldoff", this.m_TriggerHoldoff);
            info.AddValue("FrequencyCountParameters+m_AutoTriggerMode", this.m_AutoTriggerMode);
            info.AddValue("FrequencyCountParameters+m_AutoTriggerTime", this.m_AutoTriggerTime);
            info.AddValue("FrequencyCountParameters+m_FrameTrigPeriod", this.m_FrameTrigPeriod);
            info.AddValue("FrequencyCountParameters+m_FrameTrigSync", this.m_FrameTrigSync);
            info.AddValue("FrequencyCountParameters+m_TVTriggerLine", this.m_TVTriggerLine);
            info.AddValue("FrequencyCountParameters+m_TVTriggerField", this.m_TVTriggerField);
            info.AddValue("FrequencyCountParameters+m_TVTriggerStandard", this.m_TVTriggerStandard);
            info.AddValue("FrequencyCountParameters+m_TVTriggerSource", this.m_TVTriggerSource);
            info.AddValue("FrequencyCountParameters+m_Trigger1Output", this.m_Trigger1Output);
            info.AddValue("FrequencyCountParameters+m_Trigger1OutputPolarity", this.m_Trigger1OutputPolarity);
            info.AddValue("FrequencyCountParameters+m_Trigger2Output", this.m_Trigger2Output);
            info.AddValue("FrequencyCountParameters+m_Trigger2OutputPolarity", this.m_Trigger2OutputPolarity);
            info.AddValue("FrequencyCountParameters+m_GateSource", this.m_GateSource);
            info.AddValue("FrequencyCountParameters+m_GateLevel", this.m_GateLevel);
            info.AddValue("FrequencyCountParameters+m_GateSlope", this.m_GateSlope);
            info.AddValue("FrequencyCountParameters+m_GateDelay", this.m_GateDelay);
            info.AddValue("FrequencyCountParameters+m_GateDuration", this.m_GateDuration);
            info.AddValue("FrequencyCountParameters+m_ResolutionBW", this.m_ResolutionBW);
            info.AddValue("FrequencyCountParameters+m_MechAttenuation", this.m_MechAttenuation);
            info.AddValue("FrequencyCountParameters+m_ElecAttenuation", this.m_ElecAttenuation);
            info.AddValue("FrequencyCountParameters+m_DCCoupled", this.m_DCCoupled);
            info.AddValue("FrequencyCountParameters+m_SignalInput", this.m_SignalInput);
            info.AddValue("FrequencyCountParameters+m_PreAmpMode", this.m_PreAmpMode);
            info.AddValue("FrequencyCountParameters+m_IFGain", this.m_IFGain);
            info.AddValue("FrequencyCountParameters+m_FrequencyReferenceSource", this.m_FrequencyReferenceSource);
            info.AddValue("FrequencyCountParameters+m_ExternalReferenceFrequency", this.m_ExternalReferenceFrequency);
       }
        #endregion
    }
}
#endif
