/*
 * Holds the command, data file name and target assembly for an assembly update. It adds value
 * equality, a matching hash, a text dump and custom serialization. The == and != operators go
 * through the static Equals, which passes two instances on to the instance Equals. Serialization
 * writes the base class's data first, then stores each field under a fixed key.
 */
#pragma warning disable 1591

using System;
using System.Text;
using Agilent.Physics;
using System.Runtime.Serialization;

namespace Agilent.SAPhysics.AssemblyUpdate
{
   [Serializable()]
   public class AssemblyUpdateParameters : PhysicsParameters, IAssemblyUpdateParams, ISerializable
   {
      protected CommandEnum m_Command;
      protected string m_DataFileName;
      protected TargetAssembly m_TargetLocation;

      public virtual CommandEnum Command
      {
        set { m_Command = value; }
        get { return m_Command; }
      }

      public virtual string DataFileName
      {
        set { m_DataFileName = value;}
        get { return m_DataFileName;}
      }

      public virtual TargetAssembly TargetLocation
      {
        set { m_TargetLocation = value; }
        get { return m_TargetLocation; }
      }

      public static bool operator == (AssemblyUpdateParameters obj1, AssemblyUpdateParameters obj2)
      {
         return AssemblyUpdateParameters.Equals(obj1, obj2);
      }

      public static bool operator != (AssemblyUpdateParameters obj1, AssemblyUpdateParameters obj2)
      {
         return (obj1 == obj2) == false;
      }

      /// <summary>
      /// Hides object.Equals(object, object). The null test compares object-typed operands by
      /// reference, so it never re-enters the overloaded ==. Two nulls are equal, and null against
      /// non-null is not.
      /// </summary>
      public new static bool Equals(Object o, object o2)
      {
         if (o == null) return o2 == null;
         if (o is AssemblyUpdateParameters && o2 is AssemblyUpdateParameters)
         {
            return ((AssemblyUpdateParameters)o).Equals((AssemblyUpdateParameters)o2);
         }

         return o.Equals(o2);
      }

      /// <summary>
      /// Command is compared by value and DataFileName by string content, but TargetLocation by
      /// reference, because TargetAssembly defines no == of its own. For example, two parameter
      /// sets that hold separate but identical TargetAssembly objects are unequal.
      /// </summary>
      public override bool Equals(object obj)
      {
         AssemblyUpdateParameters params2 = obj as AssemblyUpdateParameters;
         if (obj == null) return false;
         if (obj is AssemblyUpdateParameters == false) return false;

         bool result = true;
         result &= (this.Command == params2.Command);
         // A member is not compared when it is null on both sides.
         if (this.DataFileName != null || params2.DataFileName != null)
         {
            result &= this.DataFileName == params2.DataFileName;
         }
         
         if (this.TargetLocation != null || params2.TargetLocation != null)
         {
            result &= this.TargetLocation == params2.TargetLocation;
         }

         return result;
      }

      /// <summary>
      /// Skips null members just as Equals skips members that are null on both sides, so equal
      /// instances hash alike. TargetLocation adds its default object hash, which matches the
      /// reference comparison in Equals.
      /// </summary>
      public override int GetHashCode()
      {
         int result = 0;
         result ^= Command.GetHashCode();
         if (DataFileName != null)
         {
            result ^= DataFileName.GetHashCode();
         }

         if (TargetLocation != null)
         {
            result ^= TargetLocation.GetHashCode();
         }

         return result;
      }

      public override string ToString()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append("Command=" + Command.ToString() + Environment.NewLine);
         sb.Append("DataFileName=" + DataFileName + Environment.NewLine);
         sb.Append("TargetLocation=" + TargetLocation + Environment.NewLine);

         return sb.ToString();
      }

      public AssemblyUpdateParameters() : base()
      {

      }

      /// <param name="info">serialization info</param>
      /// <param name="context">context</param>
      public AssemblyUpdateParameters(SerializationInfo info, StreamingContext context) : base(info, context)
      {
         // These keys must match the ones GetObjectData writes, and a missing key makes GetValue
         // throw.
         m_Command = (CommandEnum)info.GetValue("AssemblyUpdateParameters+m_Command", typeof(CommandEnum));
         m_DataFileName = (string)info.GetValue("AssemblyUpdateParameters+m_DataFileName", typeof(string));
         m_TargetLocation = (TargetAssembly)info.GetValue("AssemblyUpdateParameters+m_TargetLocation", typeof(TargetAssembly));
      }

      /// <param name="info">serialization info</param>
      /// <param name="context">context</param>
      public new void GetObjectData(SerializationInfo info, StreamingContext context)
      {
         // The class lists ISerializable in its own base list, so the interface maps to this
         // method rather than the hidden base one. Base data is written first, mirroring the
         // constructor's call to the base.
         base.GetObjectData(info, context);
         info.AddValue("AssemblyUpdateParameters+m_Command", m_Command);
         info.AddValue("AssemblyUpdateParameters+m_DataFileName", m_DataFileName);
         info.AddValue("AssemblyUpdateParameters+m_TargetLocation", m_TargetLocation);
      }
   }
}
#pragma warning restore 1591
