using System;
using System.Text;
using System.Runtime.Serialization;
using System.Threading;
using Agilent.Physics;
using System.Runtime.InteropServices;

namespace Agilent.SAPhysics.PhysicsStatus
{
    /// Event parameter definition for the Complete event handlers                    
    [Serializable]
    public class CompleteEventArgs : PhysicsResultEventArgs, ISerializable
    {
        /// Brief description of data member m_Aligning.
        private bool m_Aligning;
        /// Brief description of data member m_CurrentAlignment.
        private string m_CurrentAlignment;
        /// Brief description of data member m_ConstructionErrors.
        private PhysicsInformation[] m_ConstructionErrors;
        /// Brief description of data member m_SelectedFrequencyReferenceSource.
        private FrequencyReferenceType m_SelectedFrequencyReferenceSource;
        /// Brief description of data member m_ExtFreqRefDetected.
        private FrequencyReferenceType m_ExtFreqRefDetected;
        /// Brief description of data member m_ExtFrequencyReferenceValid;
        private bool m_ExtFrequencyReferenceValid;
        ///  Brief description of data member m_FrequencyReferenceStatus.
        private FrequencyReferenceLockStatus m_FrequencyReferenceStatus;
        /// Brief description of data member m_100MHzRefOscStatus.
        private FrequencyReferenceLockStatus m_100MHzRefOscStatus;
        /// Brief description of data member m_4800MHzSecondLOStatus. 
        private FrequencyReferenceLockStatus m_4800MHzSecondLOStatus;
        ///  Brief description of data member m_TimeTemperatureStamp.
        private TimeTemperatureStamp m_TimeTemperatureStamp;
        ///  Brief description of data member m_LOUnLock.
        private bool m_LOUnLock;
        ///  Brief description of data member m_AdcOverload.
		private bool m_AdcOverload;

		  /// Brief description of LOUnLock.
		public bool LOUnLock
		{
			get { return m_LOUnLock; }
		}
		/// Brief description of SetLOUnLock.
		public void SetLOUnLock( bool arg )
		{ m_LOUnLock = arg; }

		  /// Brief description of AdcOverload.
		public bool AdcOverload
		{
			get { return m_AdcOverload; }
		}
		/// Brief description of SetAdcOverload.
		public void SetAdcOverload( bool arg )
		{ m_AdcOverload = arg; }

		/// Brief description of Aligning.
		public  bool Aligning
		{
			get{return m_Aligning;}
		}

		/// Setter for Aligning
		public void SetAligning(bool arg)
		{
		   m_Aligning = arg;
		}

		/// Brief description of CurrentAlignment.
		public  string CurrentAlignment
		{
			get{return m_CurrentAlignment;}
		}

		/// Setter for CurrentAlignment
		public void SetCurrentAlignment(string arg)
		{
		   m_CurrentAlignment = arg;
		}

		/// Brief description of TimeTemperature.
		public  TimeTemperatureStamp TimeTemperature
		{
			get{return m_TimeTemperatureStamp;}
		}

		/// Setter for TimeTemperature
		public void SetTimeTemperature(TimeTemperatureStamp arg)
		{
		   m_TimeTemperatureStamp = arg;
		}


		/// Brief description of ConstructionErrors.
		public PhysicsInformation[] ConstructionErrors
		{
			// Returns the stored array itself, so changes a caller makes to its elements show up
			// in this object.
			get	{return m_ConstructionErrors;}
		}

        /// Setter for ConstructionErrors
		public void SetConstructionErrors(PhysicsInformation[] arg)
		{
            // Stores the caller's array reference without copying it.
            m_ConstructionErrors = arg;
		}

        /// Brief description of SelectedFrequencyReferenceSource.
        public FrequencyReferenceType SelectedFrequencyReferenceSource
        {
            get {return m_SelectedFrequencyReferenceSource;}
        }

        /// Setter for SelectedFrequencyReferenceSource
        public void SetSelectedFrequencyReferenceSource(FrequencyReferenceType arg)
        {
            m_SelectedFrequencyReferenceSource = arg;
        }

        /// Brief description of ExternalFrequencyReferenceDetected.
        public FrequencyReferenceType ExternalFrequencyReferenceDetected
        {
		    // This holds a FrequencyReferenceType, not a flag. The related bool is held separately
		    // in ExtFrequencyReferenceValid.
		    get {return m_ExtFreqRefDetected;}
		}

        /// Setter for m_ExternalFrequencyReferenceDetected
        public void SetExternalFrequencyReferenceDetected(FrequencyReferenceType arg)
        {
        	m_ExtFreqRefDetected = arg;
        }

        /// Brief description of ExtFrequencyReferenceValid.
        public bool ExtFrequencyReferenceValid
        {
            get {return m_ExtFrequencyReferenceValid;}
        }

        /// Setter for ExtFrequencyReferenceValid
        public void SetExtFrequencyReferenceValid(bool arg)
        {
            m_ExtFrequencyReferenceValid = arg;
        }

        /// Brief description of FrequencyReferenceStatus.
        public FrequencyReferenceLockStatus FrequencyReferenceStatus
        {
            get {return m_FrequencyReferenceStatus;}
        }

        /// Setter for FrequencyReferenceStatus
        public void SetFrequencyReferenceStatus(FrequencyReferenceLockStatus arg)
        {
            m_FrequencyReferenceStatus = arg;
        }

        /// Brief description of ReferenceOsc100MHzStatus.
        public FrequencyReferenceLockStatus ReferenceOsc100MHzStatus
        {
            get {return m_100MHzRefOscStatus;}
        }

        /// Setter for ReferenceOsc1000MHzStatus
        public void SetReferenceOsc1000MHzStatus(FrequencyReferenceLockStatus arg)
        {
            // This setter writes the field that ReferenceOsc100MHzStatus returns. No getter shares
            // its name.
            m_100MHzRefOscStatus = arg;
        }

         /// Brief description of SecondLO4800MHzStatus.
        public FrequencyReferenceLockStatus SecondLO4800MHzStatus
        {
            get {return m_4800MHzSecondLOStatus;}
        }

        /// Setter for SecondLO4800MHzStatus
        public void SetSecondLO4800MHzStatus(FrequencyReferenceLockStatus arg)
        {
            m_4800MHzSecondLOStatus = arg;
        }

        /// Brief description of constructor.
        public CompleteEventArgs() : base()
        {
        }

        /// Brief description of deserialization constructor.
        public CompleteEventArgs (SerializationInfo info, StreamingContext context) : base (info, context)
        {
           // Each key must match the one written in GetObjectData exactly, and a key missing from
           // the stream makes the Get call throw a SerializationException. The
           // "CompleteEventArgs+" prefix keeps these keys apart from the ones the base class
           // writes.
           m_Aligning = info.GetBoolean("CompleteEventArgs+m_Aligning");
           m_CurrentAlignment = info.GetString("CompleteEventArgs+m_CurrentAlignment");
           m_ConstructionErrors = (PhysicsInformation[]) info.GetValue("CompleteEventArgs+m_ConstructionErrors", typeof(PhysicsInformation[]));
           m_SelectedFrequencyReferenceSource = (FrequencyReferenceType) info.GetValue("CompleteEventArgs+m_SelectedFrequencyReferenceSource", typeof(FrequencyReferenceType));
           m_ExtFreqRefDetected = (FrequencyReferenceType) info.GetValue("CompleteEventArgs+m_ExtFreqRefDetected", typeof(FrequencyReferenceType));
           m_ExtFrequencyReferenceValid = info.GetBoolean("CompleteEventArgs+m_ExtFrequencyReferenceValid");
           m_FrequencyReferenceStatus = (FrequencyReferenceLockStatus) info.GetValue("CompleteEventArgs+m_FrequencyReferenceStatus", typeof(FrequencyReferenceLockStatus));
           m_100MHzRefOscStatus = (FrequencyReferenceLockStatus) info.GetValue("CompleteEventArgs+m_100MHzRefOscStatus", typeof(FrequencyReferenceLockStatus));
           m_4800MHzSecondLOStatus = (FrequencyReferenceLockStatus) info.GetValue("CompleteEventArgs+m_4800MHzSecondLOStatus", typeof(FrequencyReferenceLockStatus));
           m_TimeTemperatureStamp = (TimeTemperatureStamp) info.GetValue("CompleteEventArgs+m_TimeTemperatureStamp", typeof(TimeTemperatureStamp));
           m_LOUnLock = info.GetBoolean("CompleteEventArgs+m_LOUnLock");
           m_AdcOverload = info.GetBoolean("CompleteEventArgs+m_AdcOverload");
        }

        /// Brief description of Serialization
        public new void GetObjectData(SerializationInfo info, 
                                                StreamingContext context) 
        {
            // The base data is written first, then this class's fields, so the stream holds both
            // levels for the deserialization constructor. This method is declared with new and the
            // class lists ISerializable again, so a call through ISerializable reaches this
            // method. A call through a base-class reference runs only the base version.
            base.GetObjectData(info,context);         
            info.AddValue("CompleteEventArgs+m_Aligning", m_Aligning);
            info.AddValue("CompleteEventArgs+m_CurrentAlignment", m_CurrentAlignment);
            info.AddValue("CompleteEventArgs+m_ConstructionErrors", m_ConstructionErrors);
            info.AddValue("CompleteEventArgs+m_SelectedFrequencyReferenceSource", m_SelectedFrequencyReferenceSource);
            info.AddValue("CompleteEventArgs+m_ExtFreqRefDetected", m_ExtFreqRefDetected);
            info.AddValue("CompleteEventArgs+m_ExtFrequencyReferenceValid", m_ExtFrequencyReferenceValid);
            info.AddValue("CompleteEventArgs+m_FrequencyReferenceStatus", m_FrequencyReferenceStatus);
            info.AddValue("CompleteEventArgs+m_100MHzRefOscStatus", m_100MHzRefOscStatus);
            info.AddValue("CompleteEventArgs+m_4800MHzSecondLOStatus", m_4800MHzSecondLOStatus);
            info.AddValue("CompleteEventArgs+m_TimeTemperatureStamp", m_TimeTemperatureStamp);
            info.AddValue("CompleteEventArgs+m_LOUnLock", m_LOUnLock);
            info.AddValue("CompleteEventArgs+m_AdcOverload", m_AdcOverload);
        }
    }

    /// This class defines the interface to the physics parameters associated with
    /// the PhysicsStatus algorithm.
    ///
    /// This section of the file was automatically generated on:
    /// Monday, May 11, 2009   16:14:54
    [Serializable]
    public class PhysicsStatusParameters : PhysicsParameters, IPhysicsStatusParams, ISerializable
    {   

        /// <summary>
        /// Delegates to the static Equals below, which handles null operands, so comparing with
        /// null through == does not throw.
        /// </summary>
        public static bool operator == (PhysicsStatusParameters obj1, PhysicsStatusParameters obj2)
        {
            return Equals(obj1, obj2);
        }

        public static bool operator != (PhysicsStatusParameters obj1, PhysicsStatusParameters obj2)
        {
            // Defined as the negation of ==, so the two operators never disagree.
            return ! (obj1 == obj2);
        }

        /// <summary>
        /// Hides object.Equals(object, object). Two nulls are equal, and a null left operand equals
        /// nothing else. A pair of PhysicsStatusParameters uses the instance Equals, and any other
        /// pair falls back to o.Equals(o2).
        /// </summary>
        public static bool Equals(Object o, Object o2)
        {
           //null check
           if (o == null) return o2 == null;
           if ((o is PhysicsStatusParameters) && (o2 is PhysicsStatusParameters))
               return ((PhysicsStatusParameters)o).Equals((PhysicsStatusParameters)o2);
           return o.Equals(o2);
        }

        public override bool Equals(object obj)
        {
            // This class declares no fields of its own, so every non-null PhysicsStatusParameters
            // compares equal to every other one. Null and other types never do.
            if (obj == null) return false;
            if (!(obj is PhysicsStatusParameters)) return false;

   			bool bResult = true;

            return bResult;
        }

        public override int GetHashCode()
        {
            // A constant hash keeps GetHashCode consistent with Equals, which treats all instances
            // as equal.
            int iHash = 0;

            return iHash;
        }

        public override string ToString()
        {
            StringBuilder sbReturn = new StringBuilder();

            return sbReturn.ToString();
        }


        /// Brief description of constructor
        public PhysicsStatusParameters() : base()
        {
        }

        /// Brief description of deserialization constructor.
        public PhysicsStatusParameters (SerializationInfo info, StreamingContext context) : base (info, context)
        {
        }

        /// Brief description of Serialization
        public new void GetObjectData(SerializationInfo info, 
                                        StreamingContext context) 
        {
            // There are no fields of its own to add. Only the base data is written, which matches
            // the deserialization constructor that reads nothing extra.
            base.GetObjectData(info,context);         
        }
    }

    /// This class defines the PhysicsStatusRequest
    ///
    /// This section of the file was automatically generated on:
    /// Monday, May 11, 2009   16:14:54
    public class PhysicsStatusRequest : PhysicsRequest, IPhysicsStatusParams, IPhysicsStatusEvents
    {
        /// Brief description of notifyFlag
        public bool notifyFlag;

        /// Brief description of PhysicsParameters
        public PhysicsStatusParameters PhysicsParameters
        {
            // Yields null if m_Parameters holds some other type. The constructor sets a
            // PhysicsStatusParameters.
            get { return m_Parameters as PhysicsStatusParameters; }
        }

        /// Brief description of PreviewSettings.
        public CompleteEventArgs PreviewSettings()
        {
            // The algorithm receives the result of Clone rather than m_Parameters itself. The cast
            // to ICloneable throws InvalidCastException if the parameters do not implement it. The
            // clone and the preview both run under m_ProcessLock, so they cannot interleave with
            // other code that holds that lock. The result is null if the algorithm returns
            // anything other than a CompleteEventArgs.
            lock (m_ProcessLock)
            {
                return m_algorithm.PreviewSettings
                    ((IPhysicsParameters)(((ICloneable)m_Parameters).Clone() as PhysicsParameters)) as CompleteEventArgs;
            }
        }

        //Used for synchronization
        object m_eventLock = new object();

        /// Brief description of constructor
        public PhysicsStatusRequest(IPhysicsAlgorithm algorithm)
            : base(algorithm)
        {
            // The base constructor has already run at this point. So m_algorithm is read after
            // base(algorithm) and handed to the new parameters.
            m_Parameters = new PhysicsStatusParameters();
            m_Parameters.Algorithm = this.m_algorithm;
        }

        /// Add/Remove the complete event handler
        public event CompleteEventHandler Complete
        {
            add
            {
                // Handlers are not stored here but forwarded to the algorithm, keyed by the
                // parameters' Guid. The lock serializes concurrent adds and removes on this
                // request. The cast throws InvalidCastException if the algorithm does not
                // implement IPhysicsStatusEventsAlgorithm.
                lock (m_eventLock)
                {
                    ((IPhysicsStatusEventsAlgorithm)m_algorithm).AddCompleteEventHandler(value, PhysicsParameters.Guid);
                }
            }
            remove
            {
                // Removal passes the same Guid as add and takes the same lock, so an add and a
                // remove on this request never overlap.
                lock (m_eventLock)
                {
                    ((IPhysicsStatusEventsAlgorithm)m_algorithm).RemoveCompleteEventHandler(value, PhysicsParameters.Guid);
                }
            }
        }

        ///Brief description of ToString
        public override string ToString()
        {
            StringBuilder sbReturn = new StringBuilder();

            return sbReturn.ToString();
        }

        ///Brief description of ParsePropertyFromString
        public override void ParsePropertyFromString(string name, string val)
        {
            // No property names are recognised, so every name is ignored and val is never read.
            switch ( name )
            {
                default:
                    break;
            }
        }

    }


    /// This class creates results
    ///
    /// This section of the file was automatically generated on:
    /// Monday, May 11, 2009   16:14:54
    public class EventShim : PhysicsResultShim
    {
        /// set properties in Algorithm
        public static CompleteEventHandler Create(
            CompleteEventHandler target
            )
        {
            return EventShim1.Create(target);
        }
    }

}
