/*
 * Describes a target assembly with four text fields plus an untyped hardware object, and
 * serializes them under fixed keys. The default constructor starts every string empty and the
 * hardware object null. The serialization constructor and GetObjectData must use the same five
 * keys for a round trip to work.
 */
#pragma warning disable 1591

using System;
using System.Text;
using Agilent.Physics;
using System.Runtime.Serialization;

namespace Agilent.SAPhysics.AssemblyUpdate
{
   [Serializable()]
    public class TargetAssembly : ISerializable
    {
      private string m_TargetSpecifier;
      private string m_TargetDescription;
      private string m_TargetRevision;
      private string m_TargetHardwareIdRev;
      /// <summary>
      /// Typed as object, so whatever is stored here must itself be serializable for
      /// GetObjectData's output to be written.
      /// </summary>
      private object m_TargetHw;

      public TargetAssembly()
        {
         m_TargetSpecifier = "";
         m_TargetDescription = "";
         m_TargetRevision = "";
         m_TargetHardwareIdRev = "";
         m_TargetHw = null;
        }

        public string TargetSpecifier
        {
         set { m_TargetSpecifier = value; }
         get { return m_TargetSpecifier; }
        }

        public string TargetDescription
        {
         set { m_TargetDescription = value; }
         get { return m_TargetDescription; }
        }

        public string TargetRevision
        {
         set { m_TargetRevision = value; }
         get { return m_TargetRevision; }
        }

      public object TargetHw
      {
         set { m_TargetHw = value; }
         get { return m_TargetHw; }
      }

      public string TargetHardwareIdRev
      {
         set { m_TargetHardwareIdRev = value; }
         get { return m_TargetHardwareIdRev; }
      }


      /// <param name="info">serialization info</param>
      /// <param name="context">context</param>
      public TargetAssembly(SerializationInfo info, StreamingContext context)
      {
         // GetString throws SerializationException if a key is missing, so data lacking any of
         // these five keys cannot be read back. A stored null string comes back as null.
         m_TargetSpecifier = (string)info.GetString("TargetAssembly+m_TargetSpecifier");
         m_TargetDescription = (string)info.GetString("TargetAssembly+m_TargetDescription");
         m_TargetRevision = (string)info.GetString("TargetAssembly+m_TargetRevision");
         m_TargetHardwareIdRev = (string)info.GetString("TargetAssembly+m_TargetHardwareIdRev");
         m_TargetHw = (object)info.GetValue("TargetAssembly+m_TargetHw", typeof(object));
      }

      /// <param name="info">serialization info</param>
      /// <param name="context">context</param>
      public void GetObjectData(SerializationInfo info, StreamingContext context)
      {
         // Every field is written, nulls included, so the reading constructor finds all five keys.
         info.AddValue("TargetAssembly+m_TargetSpecifier", m_TargetSpecifier);
         info.AddValue("TargetAssembly+m_TargetDescription", m_TargetDescription);
         info.AddValue("TargetAssembly+m_TargetRevision", m_TargetRevision);
         info.AddValue("TargetAssembly+m_TargetHardwareIdRev", m_TargetHardwareIdRev);
         info.AddValue("TargetAssembly+m_TargetHw", m_TargetHw);
      }      
   }
}
#pragma warning restore 1591
