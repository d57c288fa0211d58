using System;
using System.Text;
using System.Runtime.Serialization;
using Agilent.Physics;

namespace Agilent.SAPhysics.SweptBuckets
{
    /// Event parameter definition for the NewData event handlers                    
    [Serializable]
    public class NewDataEventArgs : PhysicsResultEventArgs, ISerializable
    {
        /// Brief description of variable
        private double m_ActualSweepTime;
        /// Brief description of variable
        private string m_SelectedAutorangeMode;
        /// Brief description of variable
        private bool m_SelectedDitherState;
        /// Brief description of variable
        private string m_TriggerTime;
        /// Brief description of variable
        private bool m_ADCOverRange;
        /// Brief description of variable
        private double m_MaximumSweepRateInHzPerSec;
        /// Brief description of variable
        private double m_TriggerInterpolatorTime;

        /// Brief description of variable
        private double[] m_Data1;

        /// Brief description of variable
        private double[] m_Data2;

        /// Brief description of variable
        private double[] m_Data3;

        /// Brief description of constructor.
        public NewDataEventArgs() : base()
        {
        }

        /// Brief description of deserialization constructor.
        public NewDataEventArgs (SerializationInfo info, StreamingContext context) : base (info, context)
        {
           // Keys must match those in GetObjectData exactly, and a missing key makes the Get call
           // throw a SerializationException. The derived CompleteEventArgs adds no keys of its own
           // and relies on these.
           m_ActualSweepTime = info.GetDouble("NewDataEventArgs+m_ActualSweepTime");
           m_SelectedAutorangeMode = info.GetString("NewDataEventArgs+m_SelectedAutorangeMode");
           m_SelectedDitherState = info.GetBoolean("NewDataEventArgs+m_SelectedDitherState");
           // Trigger time is carried as a string, unlike the double-valued times next to it.
           m_TriggerTime = info.GetString("NewDataEventArgs+m_TriggerTime");
           m_ADCOverRange = info.GetBoolean("NewDataEventArgs+m_ADCOverRange");
           m_MaximumSweepRateInHzPerSec = info.GetDouble("NewDataEventArgs+m_MaximumSweepRateInHzPerSec");
           m_TriggerInterpolatorTime = info.GetDouble("NewDataEventArgs+m_TriggerInterpolatorTime");
           m_Data1 = (double[]) info.GetValue("NewDataEventArgs+m_Data1", typeof(double[]));
           m_Data2 = (double[]) info.GetValue("NewDataEventArgs+m_Data2", typeof(double[]));
           m_Data3 = (double[]) info.GetValue("NewDataEventArgs+m_Data3", typeof(double[]));

        }

        /// Brief description of Serialization
        public new void GetObjectData(SerializationInfo info, 
                                        StreamingContext context) 
        {
            // Base data is written before this class's fields, in step with the deserialization
            // constructor, which runs the base constructor first.
            base.GetObjectData(info,context);
            info.AddValue("NewDataEventArgs+m_ActualSweepTime", m_ActualSweepTime);
            info.AddValue("NewDataEventArgs+m_SelectedAutorangeMode", m_SelectedAutorangeMode);
            info.AddValue("NewDataEventArgs+m_SelectedDitherState", m_SelectedDitherState);
            info.AddValue("NewDataEventArgs+m_TriggerTime", m_TriggerTime);
            info.AddValue("NewDataEventArgs+m_ADCOverRange", m_ADCOverRange);
            info.AddValue("NewDataEventArgs+m_MaximumSweepRateInHzPerSec", m_MaximumSweepRateInHzPerSec);
            info.AddValue("NewDataEventArgs+m_TriggerInterpolatorTime", m_TriggerInterpolatorTime);
            info.AddValue("NewDataEventArgs+m_Data1", m_Data1);
            info.AddValue("NewDataEventArgs+m_Data2", m_Data2);
            info.AddValue("NewDataEventArgs+m_Data3", m_Data3);
        }

        /// Brief description of ActualSweepTime
        public  double ActualSweepTime
        {
            get{return m_ActualSweepTime;}
        }

        /// Setter for ActualSweepTime
        public void SetActualSweepTime(double arg)
        {
           m_ActualSweepTime = arg;
        }

        /// Brief description of SelectedAutorangeMode
        public  string SelectedAutorangeMode
        {
            get{return m_SelectedAutorangeMode;}
        }

        /// Setter for SelectedAutorangeMode
        public void SetSelectedAutorangeMode(string arg)
        {
           m_SelectedAutorangeMode = arg;
        }

        /// Brief description of SelectedDitherState
        public  bool SelectedDitherState
        {
            get{return m_SelectedDitherState;}
        }

        /// Setter for SelectedDitherState
        public void SetSelectedDitherState(bool arg)
        {
           m_SelectedDitherState = arg;
        }

        /// Brief description of TriggerTime
        public  string TriggerTime
        {
            get{return m_TriggerTime;}
        }

        /// Setter for TriggerTime
        public void SetTriggerTime(string arg)
        {
           m_TriggerTime = arg;
        }

        /// Brief description of ADCOverRange
        public  bool ADCOverRange
        {
            get{return m_ADCOverRange;}
        }

        /// Setter for ADCOverRange
        public void SetADCOverRange(bool arg)
        {
           m_ADCOverRange = arg;
        }

        /// Brief description of MaximumSweepRateInHzPerSec
        public  double MaximumSweepRateInHzPerSec
        {
            get{return m_MaximumSweepRateInHzPerSec;}
        }

        /// Setter for MaximumSweepRateInHzPerSec
        public void SetMaximumSweepRateInHzPerSec(double arg)
        {
           m_MaximumSweepRateInHzPerSec = arg;
        }

        /// Brief description of TriggerInterpolatorTime
        public  double TriggerInterpolatorTime
        {
            get{return m_TriggerInterpolatorTime;}
        }

        /// Setter for TriggerInterpolatorTime
        public void SetTriggerInterpolatorTime(double arg)
        {
           m_TriggerInterpolatorTime = arg;
        }

        /// Brief description of Data1
        public  double[] Data1
        {
            // Returns the stored array itself, so changes a caller makes to its elements show up
            // here and in later serialization. Data2 and Data3 behave the same way.
            get{return m_Data1;}
        }

        /// Setter for Data1
        public void SetData1(double[] arg)
        {
           // Stores the caller's array without copying it. Data2 and Data3 are set the same way.
           m_Data1 = arg;
        }
        /// Brief description of Data2
        public  double[] Data2
        {
            get{return m_Data2;}
        }

        /// Setter for Data2
        public void SetData2(double[] arg)
        {
           m_Data2 = arg;
        }

        /// Brief description of Data3
        public  double[] Data3
        {
            get{return m_Data3;}
        }

        /// Setter for Data3
        public void SetData3(double[] arg)
        {
           m_Data3 = arg;
        }
    }


    /// Event parameter definition for the Complete event handlers                    
    [Serializable]
    public class CompleteEventArgs : NewDataEventArgs, ISerializable
    {
        /// Brief description of constructor.
        public CompleteEventArgs() :
            base()
        {
        }

        /// Brief description of deserialization constructor.
        public CompleteEventArgs(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
        }
        /// Brief description of Serialization
        public new void GetObjectData(SerializationInfo info,
                                        StreamingContext context)
        {
            // Adds nothing of its own. ISerializable is listed again, so a call through the
            // interface lands here and forwards to NewDataEventArgs, and both classes share one
            // set of keys.
            base.GetObjectData(info, context);
        }
    }

}
