/*
 * Carries a frequency-count result, a measured frequency and a trigger-time string, on top of the
 * base result event arguments. The properties are read-only, and the producer fills them through
 * the two Set methods. Custom serialization stores both values after the base data.
 */
#pragma warning disable 1591

using System;
using Agilent.Physics;
using System.Runtime.Serialization;

namespace Agilent.SAPhysics.FrequencyCount
{
   [Serializable()]
   public class CompleteEventArgs : PhysicsResultEventArgs, ISerializable
   {
      /// <summary>
      /// Both fields keep their defaults, 0 and null, until the Set methods are called.
      /// </summary>
      private double m_MeasuredFrequency;
      private string m_TriggerTime;

      public double MeasuredFrequency
      {
         get { return m_MeasuredFrequency; }
      }

      public string TriggerTime
      {
         get { return m_TriggerTime; }
      }

      public void SetMeasuredFrequency(double arg) { m_MeasuredFrequency = arg; }
      public void SetTriggerTime(string arg) { m_TriggerTime = arg; }

      public CompleteEventArgs() : base()
      {
      }

      /// <param name="info">serialization info</param>
      /// <param name="context">context</param>
      public CompleteEventArgs(SerializationInfo info, StreamingContext context) : base(info, context)
      {
         m_MeasuredFrequency = info.GetDouble("CompleteEventArgs+m_MeasuredFrequency");
         m_TriggerTime = (string)info.GetString("CompleteEventArgs+m_TriggerTime");
      }

      /// <param name="info">serialization info</param>
      /// <param name="context">context</param>
      public new void GetObjectData(SerializationInfo info, StreamingContext context)
      {
         // Base data goes first, matching the constructor's base call, and the keys must equal the
         // ones read there.
         base.GetObjectData(info, context);
         info.AddValue("CompleteEventArgs+m_MeasuredFrequency", m_MeasuredFrequency);
         info.AddValue("CompleteEventArgs+m_TriggerTime", m_TriggerTime);
      }
   }
}
#pragma warning restore 1591
