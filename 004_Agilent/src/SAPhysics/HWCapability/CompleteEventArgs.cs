    /*
     * Holds one hardware capability result as a flat set of values: software revision and model
     * strings, frequency and external reference limits, mechanical and electronic attenuation, RF
     * and UW preamp ranges, resolution, IF and video bandwidth limits, IF gain, capture limits,
     * and lists of inputs, detector modes, averaging types, trigger sources and options. A
     * producer builds an instance with the parameterless constructor and fills it through the Set
     * methods, and consumers read the same fields back through get-only properties. The instance
     * round-trips through .NET serialization: GetObjectData writes each field under a
     * "CompleteEventArgs+" name and the serialization constructor reads each name back.
     */
    namespace Agilent.SAPhysics.HWCapability
    {
        using System;
        using System.Collections;
        using System.ComponentModel;

        /// <summary>
        /// The attribute and the ISerializable interface work together. The attribute lets a
        /// formatter accept the type at all, and the interface makes the formatter build the object
        /// through the (SerializationInfo, StreamingContext) constructor and GetObjectData instead
        /// of copying fields one by one.
        /// </summary>
        [Serializable]
        public class CompleteEventArgs : Agilent.Physics.PhysicsResultEventArgs, System.Runtime.Serialization.ISerializable
        {
            /// <summary>
            /// Stays null unless SetQuery is called. The table is stored and returned as the same
            /// reference, so a caller that changes it after SetQuery changes what every reader of
            /// Query sees.
            /// </summary>
            private System.Collections.Hashtable m_Query;

      /// <summary>
      /// Both strings are null until SetSWRevision and SetModelNumber run, and no format is
      /// enforced on either.
      /// </summary>
      private string m_SWRevision;
      private string m_ModelNumber;

      /// <summary>
      /// Each Min, Max and Step field here and below is independent. Nothing checks that a minimum
      /// is below its maximum or that a step is positive, so readers get exactly the numbers the
      /// producer stored, including zero when a setter was never called.
      /// </summary>
      private double m_MinFreq;
      private double m_MaxFreq;
      private double m_FreqStep;
      private double m_MinExtRefFreq;
      private double m_MaxExtRefFreq;
      private bool m_ExtRefAutoSense;
      /// <summary>
      /// Null until SetRefFreqSource runs; the array passed in is kept as is, not copied.
      /// </summary>
      private Agilent.Physics.FrequencyReferenceType [] m_RefFreqSource;

      private double m_MinMechAtten;
      private double m_MaxMechAtten;
      private double m_MechAttenStep;

      private double m_MaxRFInputLevel;
      private double m_MaxRFPreampLevel;
      private double m_MinElecAtten;
      private double m_MaxElecAtten;
      private double m_ElecAttenStep;
      /// <summary>
      /// The presence flags are stored apart from the gain fields. Reporting a preamp as absent
      /// does not clear its Min, Max and Step values, so a reader should check RFPreampPresent or
      /// UWPreampPresent before relying on them.
      /// </summary>
      private bool m_RFPreampPresent;
      private double m_MinRFPreampGain;
      private double m_MaxRFPreampGain;
      private double m_RFPreampGainStep;
      private bool m_UWPreampPresent;
      private double m_MinUWPreampGain;
      private double m_MaxUWPreampGain;
      private double m_UWPreampGainStep;
      private bool   m_PreSelectorBypass;

      private double m_MinRbw;
      private double m_MaxRbw;
      private double m_MinIFBWFlat;
      private double m_MinIFBWGaussian;
      private double m_MaxIFBWFlat;
      private double m_MaxIFBWGaussian;

      private double m_MinVbw;
      private double m_MaxVbw;

      private double m_MinIFGain;
      private double m_MaxIFGain;
      private double m_IFGainStep;

      /// <summary>
      /// Exposed as AcqPlayback and set through SetAcqPlayback, but serialized under the field name
      /// m_CapturePlayback. Renaming the property leaves the stream format alone, while changing
      /// the key does not.
      /// </summary>
      private bool  m_CapturePlayback;
      /// <summary>
      /// The two int limits are read back with GetInt32 in the serialization constructor, so
      /// changing either field's type needs the matching Get call changed too.
      /// </summary>
      private int   m_MaxIQPoints;
      private double m_MaxSampleRate;
      private bool m_SampleRateEnabled;
      private int m_MaxCaptureSamples;

      private Agilent.Physics.SignalInput [] m_SignalInputList;
      /// <summary>
      /// An array of impedances, unlike the single bool m_RFInputCoupling beside it; null until
      /// SetRFInputImpedance runs.
      /// </summary>
      private double [] m_RFInputImpedance;
      private bool m_RFInputCoupling;
      private Agilent.Physics.DetectorMode [] m_DetectorModeList;
      private Agilent.Physics.VBWAverageType [] m_VBWAverageTypeList;
      private Agilent.Physics.TriggerSource [] m_TriggerSourceList;

      /// <summary>
      /// Untyped table. When the instance is serialized, the Hashtable serializes its entries too,
      /// so every key and value placed here must itself be serializable or serializing the instance
      /// fails.
      /// </summary>
      private Hashtable m_TriggerProperties;

      private bool   m_TGPresent;
      /// <summary>
      /// Follows the same rule as m_TriggerProperties: its entries must be serializable for the
      /// instance to serialize.
      /// </summary>
      private Hashtable m_RBWNoiseBW;

      private string [] m_Options;

      /// <summary>
      /// Returns the stored table itself rather than a copy. The same holds for every array and
      /// Hashtable property in this class, so changes made through a returned reference alter this
      /// instance.
      /// </summary>
      public System.Collections.Hashtable Query
      {    
         get
         {
            return m_Query;  
         }

      }

      public string SWRevision
      {
         get
         {
            return m_SWRevision;
         }
      }
      
      public string ModelNumber
      {
         get
         {
            return m_ModelNumber;
         }
      }


      /// <summary>
      /// Returns the value exactly as SetMinFreq stored it; no unit conversion or clamping happens
      /// on either side.
      /// </summary>
      public double MinFreq
      {
         get
         {
            return m_MinFreq;
         }
      }

      public double MaxFreq
      {
         get
         {
            return m_MaxFreq;
         }
      }

      public double FreqStep
      {
         get
         {
            return m_FreqStep;
         }
      }

      public double MinExtRefFreq
      {
         get
         {
            return m_MinExtRefFreq;
         }
      }  

      public double MaxExtRefFreq
      {
         get
         {
            return m_MaxExtRefFreq;
         }
      }

      public bool ExtRefAutoSense
      {
         get
         {
            return m_ExtRefAutoSense;
         }
      }

      public Agilent.Physics.FrequencyReferenceType [] RefFreqSource
      {
         get
         {
            return m_RefFreqSource;
         }
      }



      public double MinMechAtten
      {
         get
         {
            return m_MinMechAtten;
         }
      }

      public double MaxMechAtten
      {
         get
         {
            return m_MaxMechAtten;
         }
      }

      public double MechAttenStep
      {
         get
         {
            return m_MechAttenStep;
         }
      }

      // RF Path-Dependent.
      public double MaxRFInputLevel
      {
         get
         {
            return m_MaxRFInputLevel;
         }
      }

      public double MaxRFPreampLevel
      {
         get
         {
            return m_MaxRFPreampLevel;
         }
      }

      public double MinElecAtten
      {
         get
         {
            return m_MinElecAtten;
         }
      }

      public double MaxElecAtten
      {
         get
         {
            return m_MaxElecAtten;
         }
      }

      public double ElecAttenStep
      {
         get
         {
            return m_ElecAttenStep;
         }
      }

      public bool RFPreampPresent
      {
         get
         {
            return m_RFPreampPresent;
         }
      }

      public double MinRFPreampGain
      {
         get
         {
            return m_MinRFPreampGain;
         }
      }

      public double MaxRFPreampGain
      {
         get
         {
            return m_MaxRFPreampGain;
         }
      }

      public double RFPreampGainStep
      {
         get
         {
            return m_RFPreampGainStep;
         }
      }

      public bool UWPreampPresent
      {
         get
         {
            return m_UWPreampPresent;
         }
      }
      public double MinUWPreampGain
      {
         get
         {
            return m_MinUWPreampGain;
         }
      }

      public double MaxUWPreampGain
      {
         get
         {
            return m_MaxUWPreampGain;
         }
      }

      public double UWPreampGainStep
      {
         get
         {
            return m_UWPreampGainStep;
         }
      }

      public bool PreSelectorBypass
      {
         get
         {
            return m_PreSelectorBypass;
         }
      }


      /// <summary>
      /// The RBW limits are separate from the IF bandwidth limits below, which are split into
      /// Gaussian and flat variants; each of the six values has its own field and setter.
      /// </summary>
      public double MinRbw
      {
         get
         {
            return m_MinRbw;
         }
      }

      public double MaxRbw
      {
         get
         {
            return m_MaxRbw;
         }
      }

      public double MinIFBWGaussian
      {
         get
         {
            return m_MinIFBWGaussian;
         }
      }

      public double MinIFBWFlat
      {
         get
         {
            return m_MinIFBWFlat;
         }
      }

      public double MaxIFBWGaussian
      {
         get
         {
            return m_MaxIFBWGaussian;
         }
      }

      public double MaxIFBWFlat
      {
         get
         {
            return m_MaxIFBWFlat;
         }
      }

      public double MinVbw
      {
         get
         {
            return m_MinVbw;
         }
      } 

      public double MaxVbw
      {
         get
         {
            return m_MaxVbw;
         }
      }

      public double MinIFGain
      {
         get
         {
            return m_MinIFGain;
         }
      }

      public double MaxIFGain
      {
         get
         {
            return m_MaxIFGain;
         }
      }

      public double IFGainStep
      {
         get
         {
            return m_IFGainStep;
         }
      }

      // Capture / Playback
      public bool AcqPlayback
      {
         // Reads m_CapturePlayback. The property and setter use the Acq name while the field and
         // its serialization key use Capture, so search for both when changing this value.
         get
         {
            return m_CapturePlayback;
         }
      }

      /// <summary>
      /// Kept as int like MaxCaptureSamples, unlike the double MaxSampleRate beside it.
      /// </summary>
      public int MaxIQPoints
      {
         get
         {
            return  m_MaxIQPoints;
         }
      }
      
      public double MaxSampleRate
      {
         get
         {
            return m_MaxSampleRate;
         }
      }
      /// <summary>
      /// A separate flag; MaxSampleRate keeps its value whichever way this flag is set.
      /// </summary>
      public bool SampleRateEnabled
      {
         get
         {
            return m_SampleRateEnabled;
         }
      }
      
      public int MaxCaptureSamples
      {
         get
         {
            return m_MaxCaptureSamples;
         }
      }
 

      public string [] Options
      {
         get
         {
            return m_Options;
         }
      }

      /// <summary>
      /// The list properties report what the producer set. A null return means the setter was never
      /// called, not that the list is empty.
      /// </summary>
      public Agilent.Physics.SignalInput [] SignalInputList
      {
         get
         {
            return m_SignalInputList;
         }
      }

      public double [] RFInputImpedance
      {
         get
         {
            return m_RFInputImpedance;
         }
      }

      public bool RFInputCoupling
      {
         get
         {
            return m_RFInputCoupling;
         }
      }

      public Agilent.Physics.DetectorMode [] DetectorModeList
      {
         get
         {
            return m_DetectorModeList;
         }
      }

      public Agilent.Physics.VBWAverageType [] VBWAverageTypeList
      {
         get
         {
            return m_VBWAverageTypeList;
         }
      }

      public Agilent.Physics.TriggerSource [] TriggerSourceList
      {
         get
         {
            return m_TriggerSourceList;
         }
      }

      public Hashtable TriggerProperties
      {
         get
         {
            return m_TriggerProperties;
         }
      }

      public bool TGPresent
      {
         get
         {
            return m_TGPresent;
         }
      }


      /// <summary>
      /// Hides RBWNoiseBW from designers and property grids that honor BrowsableAttribute; code can
      /// still read it, and it is still serialized.
      /// </summary>
      [System.ComponentModel.Browsable(false)]
            public Hashtable RBWNoiseBW
      {
         get
         {
            return m_RBWNoiseBW;
         }
      }

      #region Event Arugment Setters

      /// <summary>
      /// Every setter stores its argument as given, with no range check and no copy of arrays or
      /// tables. Setters may run in any order and any number of times, and the last call wins.
      /// </summary>
      public void SetSWRevision(string arg)
      {
         m_SWRevision = arg;
      }

      public void SetModelNumber(string arg)
      {
         m_ModelNumber = arg;
      }

      public void SetQuery(Hashtable arg)
      {
         m_Query = arg;
      }

      public void SetMinFreq(double arg)
      {
         m_MinFreq = arg;
      }

      public void SetMaxFreq(double arg)
      {
         m_MaxFreq = arg;
      }

      public void SetFreqStep(double arg)
      {
         m_FreqStep = arg;
      }
      public void SetMinExtRefFreq(double arg)
      {
         m_MinExtRefFreq = arg;
      }
      public void SetMaxExtRefFreq(double arg)
      {
         m_MaxExtRefFreq = arg;
      }
      public void SetExtRefAutoSense(bool arg)
      {
         m_ExtRefAutoSense = arg;
      }

      public void SetRefFreqSource(Agilent.Physics.FrequencyReferenceType [] arg)
      {
         m_RefFreqSource = arg;
      }


      public void SetMinMechAtten(double arg)
      {
         m_MinMechAtten = arg;
      }

      public void SetMaxMechAtten(double arg)
      {
         m_MaxMechAtten = arg;
      }

      public void SetMechAttenStep(double arg)
      {
         m_MechAttenStep = arg;
      }

      public void SetMaxRFInputLevel(double arg)
      {
         m_MaxRFInputLevel = arg;
      }

      public void SetMaxRFPreampLevel(double arg)
      {
         m_MaxRFPreampLevel = arg;
      }

      public void SetMinElecAtten(double arg)
      {
         m_MinElecAtten = arg;
      }

      public void SetMaxElecAtten(double arg)
      {
         m_MaxElecAtten = arg;
      }

      public void SetElecAttenStep(double arg)
      {
         m_ElecAttenStep = arg;
      }

      public void SetRFPreampPresent(bool arg)
      {
         m_RFPreampPresent = arg;
      }

      public void SetMinRFPreampGain(double arg)
      {
         m_MinRFPreampGain = arg;
      }

      public void SetMaxRFPreampGain(double arg)
      {
         m_MaxRFPreampGain = arg;
      }

      public void SetRFPreampGainStep(double arg)
      {
         m_RFPreampGainStep = arg;
      }
      /// <summary>
      /// Sets only the flag; the UW gain range is set through its own three setters.
      /// </summary>
      public void SetUWPreampPresent(bool arg)
      {
         m_UWPreampPresent = arg;
      }

      public void SetMinUWPreampGain(double arg)
      {
         m_MinUWPreampGain = arg;
      }

      public void SetMaxUWPreampGain(double arg)
      {
         m_MaxUWPreampGain = arg;
      }

      public void SetUWPreampGainStep(double arg)
      {
         m_UWPreampGainStep = arg;
      }

      public void SetPreSelectorBypass(bool arg)
      {
         m_PreSelectorBypass = arg;
      }


      public void SetMinRbw(double arg)
      {
         m_MinRbw = arg;
      }

      public void SetMaxRbw(double arg)
      {
         m_MaxRbw = arg;
      }

      public void SetMinIFBWGaussian(double arg)
      {
         m_MinIFBWGaussian = arg;
      }
      public void SetMinIFBWFlat(double arg)
      {
         m_MinIFBWFlat = arg;
      }

      public void SetMaxIFBWGaussian(double arg)
      {
         m_MaxIFBWGaussian = arg;
      }

      public void SetMaxIFBWFlat(double arg)
      {
         m_MaxIFBWFlat = arg;
      }

      public void SetMinVbw(double arg)
      {
         m_MinVbw = arg;
      }

      public void SetMaxVbw(double arg)
      {
         m_MaxVbw = arg;
      }

      public void SetMinIFGain(double arg)
      {
         m_MinIFGain = arg;
      }

      public void SetMaxIFGain(double arg)
      {
         m_MaxIFGain = arg;
      }

      public void SetIFGainStep(double arg)
      {
         m_IFGainStep = arg;
      }

      /// <summary>
      /// The list setters keep the array passed in. An empty array and null are stored, returned
      /// and serialized as distinct values.
      /// </summary>
      public void SetSignalInputList(Agilent.Physics.SignalInput [] arg)
      {
         m_SignalInputList = arg;
      }

      public void SetRFInputImpedance(double [] arg)
      {
         m_RFInputImpedance = arg;
      }

      public void SetRFInputCoupling(bool arg)
      {
         m_RFInputCoupling = arg;
      }

      public void SetDetectorModeList(Agilent.Physics.DetectorMode [] arg)
      {
         m_DetectorModeList = arg;
      }

      public void SetVBWAverageTypeList(Agilent.Physics.VBWAverageType [] arg)
      {
         m_VBWAverageTypeList = arg;
      }

      public void SetTriggerSourceList(Agilent.Physics.TriggerSource [] arg)
      {
         m_TriggerSourceList = arg;
      }

      /// <summary>
      /// Keeps the table reference. Its entries are written out when the instance is serialized, so
      /// they must be serializable by then.
      /// </summary>
      public void SetTriggerProperties(Hashtable arg)
      {
         m_TriggerProperties = arg;
      }

      public void SetTGPresent(bool arg)
      {
         m_TGPresent = arg;
      }

      /// <summary>
      /// Keeps the caller's table, so entries added to it after this call still show through
      /// RBWNoiseBW.
      /// </summary>
      public void SetRBWNoiseBW(Hashtable arg)
      {
         m_RBWNoiseBW =arg;
      }

      // Capture / Playback
      public void SetAcqPlayback(bool arg)
      {
         m_CapturePlayback = arg;
      }

      public void SetMaxIQPoints(int arg)
      {
         m_MaxIQPoints = arg;
      }

      public void SetMaxSampleRate(double arg)
      {
         m_MaxSampleRate = arg;
      }

      public void SetSampleRateEnabled(bool arg)
      {
         m_SampleRateEnabled = arg;
      }

      public void SetMaxCaptureSamples(int arg)
      {
         m_MaxCaptureSamples = arg;
      }

      /// <summary>
      /// A null argument is stored as null and is serialized as null.
      /// </summary>
      public void SetOptions(string [] options)
      {
         m_Options = options;
         }
        #endregion

        #region ISerializable Members

        /// <summary>
        /// Leaves strings, arrays and tables null, numbers zero and flags false until the setters
        /// run, so a reader of an unset list gets null rather than an empty array.
        /// </summary>
        public CompleteEventArgs()
        {}

        /// <summary>
        /// Runs the base serialization constructor first, then reads each field by its exact key.
        /// Lookup is by name, so the read order need not match the write order in GetObjectData.
        /// Every key must be present, though: a missing name makes SerializationInfo throw
        /// SerializationException and the whole object fails to deserialize.
        /// </summary>
        public CompleteEventArgs(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        // Reference types are read with GetValue plus a cast, and an entry written as null comes
        // back as null.
        m_Query   = (Hashtable) info.GetValue("CompleteEventArgs+m_Query", typeof(Hashtable));
        m_SWRevision = info.GetString("CompleteEventArgs+m_SWRevision");
        m_ModelNumber = info.GetString("CompleteEventArgs+m_ModelNumber");
        // Scalar fields use the typed getters GetString, GetDouble, GetBoolean and GetInt32, each
        // paired with the field's declared type.
        m_MinFreq = info.GetDouble("CompleteEventArgs+m_MinFreq");
        m_MaxFreq = info.GetDouble("CompleteEventArgs+m_MaxFreq");
        m_FreqStep = info.GetDouble("CompleteEventArgs+m_FreqStep");
        m_MinExtRefFreq = info.GetDouble("CompleteEventArgs+m_MinExtRefFreq");
        m_MaxExtRefFreq = info.GetDouble("CompleteEventArgs+m_MaxExtRefFreq");
        m_ExtRefAutoSense = info.GetBoolean("CompleteEventArgs+m_ExtRefAutoSense");
        m_RefFreqSource   = (Agilent.Physics.FrequencyReferenceType [] ) info.GetValue("CompleteEventArgs+m_RefFreqSource", typeof(Agilent.Physics.FrequencyReferenceType []));
        m_MinMechAtten = info.GetDouble("CompleteEventArgs+m_MinMechAtten");
        m_MaxMechAtten = info.GetDouble("CompleteEventArgs+m_MaxMechAtten");
        m_MechAttenStep = info.GetDouble("CompleteEventArgs+m_MechAttenStep");
        m_MaxRFInputLevel = info.GetDouble("CompleteEventArgs+m_MaxRFInputLevel");
        m_MaxRFPreampLevel = info.GetDouble("CompleteEventArgs+m_MaxRFPreampLevel");
        m_MinElecAtten = info.GetDouble("CompleteEventArgs+m_MinElecAtten");
        m_MaxElecAtten = info.GetDouble("CompleteEventArgs+m_MaxElecAtten");
        m_ElecAttenStep = info.GetDouble("CompleteEventArgs+m_ElecAttenStep");
        m_RFPreampPresent = info.GetBoolean("CompleteEventArgs+m_RFPreampPresent");
        m_MinRFPreampGain = info.GetDouble("CompleteEventArgs+m_MinRFPreampGain");
        m_MaxRFPreampGain = info.GetDouble("CompleteEventArgs+m_MaxRFPreampGain");
        m_RFPreampGainStep = info.GetDouble("CompleteEventArgs+m_RFPreampGainStep");
        m_UWPreampPresent = info.GetBoolean("CompleteEventArgs+m_UWPreampPresent");
        m_MinUWPreampGain = info.GetDouble("CompleteEventArgs+m_MinUWPreampGain");
        m_MaxUWPreampGain = info.GetDouble("CompleteEventArgs+m_MaxUWPreampGain");
        m_UWPreampGainStep = info.GetDouble("CompleteEventArgs+m_UWPreampGainStep");
        m_PreSelectorBypass = info.GetBoolean("CompleteEventArgs+m_PreSelectorBypass");
        m_MinRbw = info.GetDouble("CompleteEventArgs+m_MinRbw");
        m_MaxRbw = info.GetDouble("CompleteEventArgs+m_MaxRbw");
        m_MinIFBWFlat = info.GetDouble("CompleteEventArgs+m_MinIFBWFlat");
        m_MinIFBWGaussian = info.GetDouble("CompleteEventArgs+m_MinIFBWGaussian");
        m_MaxIFBWFlat = info.GetDouble("CompleteEventArgs+m_MaxIFBWFlat");
        m_MaxIFBWGaussian = info.GetDouble("CompleteEventArgs+m_MaxIFBWGaussian");
        m_MinVbw = info.GetDouble("CompleteEventArgs+m_MinVbw");
        m_MaxVbw = info.GetDouble("CompleteEventArgs+m_MaxVbw");
        m_MinIFGain = info.GetDouble("CompleteEventArgs+m_MinIFGain");
        m_MaxIFGain = info.GetDouble("CompleteEventArgs+m_MaxIFGain");
        m_IFGainStep = info.GetDouble("CompleteEventArgs+m_IFGainStep");
        // The key uses the field name, not the AcqPlayback property name.
        m_CapturePlayback = info.GetBoolean("CompleteEventArgs+m_CapturePlayback");
        m_MaxIQPoints = info.GetInt32("CompleteEventArgs+m_MaxIQPoints");
        m_MaxSampleRate = info.GetDouble("CompleteEventArgs+m_MaxSampleRate");
        m_SampleRateEnabled = info.GetBoolean("CompleteEventArgs+m_SampleRateEnabled");
        m_MaxCaptureSamples = info.GetInt32("CompleteEventArgs+m_MaxCaptureSamples");
        // Each list is deserialized as its exact array type, and the element types must themselves
        // be serializable for the round trip to work.
        m_SignalInputList   = (Agilent.Physics.SignalInput [] ) info.GetValue("CompleteEventArgs+m_SignalInputList", typeof(Agilent.Physics.SignalInput []));
        m_RFInputImpedance  = (double [] ) info.GetValue("CompleteEventArgs+m_RFInputImpedance", typeof(double []));
        m_RFInputCoupling = info.GetBoolean("CompleteEventArgs+m_RFInputCoupling");
        m_DetectorModeList = (Agilent.Physics.DetectorMode []) info.GetValue("CompleteEventArgs+m_DetectorModeList", typeof(Agilent.Physics.DetectorMode []));
        m_VBWAverageTypeList = (Agilent.Physics.VBWAverageType []) info.GetValue("CompleteEventArgs+m_VBWAverageTypeList", typeof(Agilent.Physics.VBWAverageType []));
        m_TriggerSourceList  = (Agilent.Physics.TriggerSource [] ) info.GetValue("CompleteEventArgs+m_TriggerSourceList", typeof(Agilent.Physics.TriggerSource []));
        m_TriggerProperties = (Hashtable) info.GetValue("CompleteEventArgs+m_TriggerProperties", typeof(Hashtable));
        m_TGPresent = info.GetBoolean("CompleteEventArgs+m_TGPresent");
        m_RBWNoiseBW = (Hashtable) info.GetValue("CompleteEventArgs+m_RBWNoiseBW", typeof(Hashtable));
        // String[] and string[] are the same type, so this cast matches the field.
        m_Options = (String [] )  info.GetValue("CompleteEventArgs+m_Options", typeof(String []));
        }


        /// <summary>
        /// Declared with new because the base class already has a GetObjectData. Since this class
        /// lists ISerializable again, the interface maps to this method, so the formatter calls
        /// this version rather than the base one.
        /// </summary>
        public new void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
         // Writes the base class's entries first, which the base(info, context) call in the
         // serialization constructor reads back; dropping this call would leave those entries
         // missing.
         base.GetObjectData(info, context);
         // Each key must match the string used in the serialization constructor character for
         // character. For example, writing "CompleteEventArgs+m_MinFreq" here but reading
         // "CompleteEventArgs+m_minFreq" there would throw when deserializing. Because AddValue
         // throws on a name that was already added, the prefix also keeps these names apart from
         // any the base class writes.
         info.AddValue("CompleteEventArgs+m_Query",    m_Query);
         info.AddValue("CompleteEventArgs+m_SWRevision",  m_SWRevision);
         info.AddValue("CompleteEventArgs+m_ModelNumber", m_ModelNumber);
         info.AddValue("CompleteEventArgs+m_MinFreq",  m_MinFreq);
         info.AddValue("CompleteEventArgs+m_MaxFreq", m_MaxFreq);
         info.AddValue("CompleteEventArgs+m_FreqStep", m_FreqStep);
         info.AddValue("CompleteEventArgs+m_MinExtRefFreq", m_MinExtRefFreq);
         info.AddValue("CompleteEventArgs+m_MaxExtRefFreq", m_MaxExtRefFreq);
         info.AddValue("CompleteEventArgs+m_ExtRefAutoSense", m_ExtRefAutoSense);
         info.AddValue("CompleteEventArgs+m_RefFreqSource", m_RefFreqSource);
         info.AddValue("CompleteEventArgs+m_MinMechAtten", m_MinMechAtten);
         info.AddValue("CompleteEventArgs+m_MaxMechAtten", m_MaxMechAtten);
         info.AddValue("CompleteEventArgs+m_MechAttenStep", m_MechAttenStep);
         info.AddValue("CompleteEventArgs+m_MaxRFInputLevel", m_MaxRFInputLevel);
         info.AddValue("CompleteEventArgs+m_MaxRFPreampLevel", m_MaxRFPreampLevel);
         info.AddValue("CompleteEventArgs+m_MinElecAtten", m_MinElecAtten);
         info.AddValue("CompleteEventArgs+m_MaxElecAtten", m_MaxElecAtten);
         info.AddValue("CompleteEventArgs+m_ElecAttenStep", m_ElecAttenStep);
         info.AddValue("CompleteEventArgs+m_RFPreampPresent", m_RFPreampPresent);
         info.AddValue("CompleteEventArgs+m_MinRFPreampGain", m_MinRFPreampGain);
         info.AddValue("CompleteEventArgs+m_MaxRFPreampGain", m_MaxRFPreampGain);
         info.AddValue("CompleteEventArgs+m_RFPreampGainStep", m_RFPreampGainStep);
         info.AddValue("CompleteEventArgs+m_UWPreampPresent", m_UWPreampPresent);
         info.AddValue("CompleteEventArgs+m_MinUWPreampGain", m_MinUWPreampGain);
         info.AddValue("CompleteEventArgs+m_MaxUWPreampGain", m_MaxUWPreampGain);
         info.AddValue("CompleteEventArgs+m_UWPreampGainStep", m_UWPreampGainStep);
         info.AddValue("CompleteEventArgs+m_PreSelectorBypass", m_PreSelectorBypass);
         info.AddValue("CompleteEventArgs+m_MinRbw", m_MinRbw);
         info.AddValue("CompleteEventArgs+m_MaxRbw", m_MaxRbw);
         info.AddValue("CompleteEventArgs+m_MinIFBWFlat", m_MinIFBWFlat);
         info.AddValue("CompleteEventArgs+m_MinIFBWGaussian", m_MinIFBWGaussian);
         info.AddValue("CompleteEventArgs+m_MaxIFBWFlat", m_MaxIFBWFlat);
         info.AddValue("CompleteEventArgs+m_MaxIFBWGaussian", m_MaxIFBWGaussian);
         info.AddValue("CompleteEventArgs+m_MinVbw", m_MinVbw);
         info.AddValue("CompleteEventArgs+m_MaxVbw", m_MaxVbw);
         info.AddValue("CompleteEventArgs+m_MinIFGain", m_MinIFGain);
         info.AddValue("CompleteEventArgs+m_MaxIFGain", m_MaxIFGain);
         info.AddValue("CompleteEventArgs+m_IFGainStep", m_IFGainStep);
         info.AddValue("CompleteEventArgs+m_CapturePlayback", m_CapturePlayback);
         // The int fields are written as Int32, which the GetInt32 reads expect.
         info.AddValue("CompleteEventArgs+m_MaxIQPoints", m_MaxIQPoints);
         info.AddValue("CompleteEventArgs+m_MaxSampleRate", m_MaxSampleRate);
         info.AddValue("CompleteEventArgs+m_SampleRateEnabled", m_SampleRateEnabled);
         info.AddValue("CompleteEventArgs+m_MaxCaptureSamples", m_MaxCaptureSamples);
         // Arrays and tables go into the graph by reference, and the formatter serializes their
         // contents along with this object.
         info.AddValue("CompleteEventArgs+m_SignalInputList", m_SignalInputList);
         info.AddValue("CompleteEventArgs+m_RFInputImpedance", m_RFInputImpedance);
         info.AddValue("CompleteEventArgs+m_RFInputCoupling", m_RFInputCoupling);
         info.AddValue("CompleteEventArgs+m_DetectorModeList", m_DetectorModeList);
         info.AddValue("CompleteEventArgs+m_VBWAverageTypeList", m_VBWAverageTypeList);
         info.AddValue("CompleteEventArgs+m_TriggerSourceList", m_TriggerSourceList);
         info.AddValue("CompleteEventArgs+m_TriggerProperties", m_TriggerProperties);
         info.AddValue("CompleteEventArgs+m_TGPresent", m_TGPresent);
         info.AddValue("CompleteEventArgs+m_RBWNoiseBW", m_RBWNoiseBW);
         // A new field needs matching pieces in four places: the field, a setter, an AddValue line
         // here and a read under the same key in the serialization constructor.
         info.AddValue("CompleteEventArgs+m_Options", m_Options);
        }

      #endregion
    }
}
