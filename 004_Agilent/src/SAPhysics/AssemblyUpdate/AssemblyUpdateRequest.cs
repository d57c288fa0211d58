/*
 * Wraps an AssemblyUpdateParameters object behind request-level properties and connects the
 * request to its algorithm. The constructor creates the parameters with defaults, and the
 * properties read and write straight through to them. PreviewSettings sends a clone of the
 * parameters to the algorithm. The Complete event registers handlers with the algorithm under the
 * parameters' Guid.
 */
#pragma warning disable 1591

using System;
using System.Text;
using Agilent.Physics;

namespace Agilent.SAPhysics.AssemblyUpdate
{
   public class AssemblyUpdateRequest : PhysicsRequest, IAssemblyUpdateParams, IAssemblyUpdateEvents
   {
      public bool notifyFlag;
      public AssemblyUpdateParameters PhysicsParameters
      {
         get { return m_Parameters as AssemblyUpdateParameters; }
      }


      public CompleteEventArgs PreviewSettings()
      {
         lock (m_ProcessLock)
         {
            // Runs under the inherited process lock and passes a clone, so later changes to this
            // request's parameters do not reach the algorithm's copy. The as-cast yields null if
            // the algorithm returns a different result type.
            return (m_algorithm.PreviewSettings((IPhysicsParameters)(((ICloneable)m_Parameters).Clone() as Agilent.Physics.PhysicsParameters))) as CompleteEventArgs;
         }
      }

      private object m_eventLock = new object();

      public AssemblyUpdateRequest(IPhysicsAlgorithm algorithm) : base(algorithm)
      {
         // The defaults are FindTargets, an empty file name and a blank TargetAssembly, so the
         // getters return non-null values until a caller assigns null.
         m_Parameters = new AssemblyUpdateParameters();
         m_Parameters.Algorithm = m_algorithm;
         PhysicsParameters.Command = CommandEnum.FindTargets;
         PhysicsParameters.DataFileName = "";
         PhysicsParameters.TargetLocation = new TargetAssembly();
      }



      public CommandEnum Command
      {
        get { return (this.PhysicsParameters.Command); }
        set { this.PhysicsParameters.Command = value; }
      }

      public string DataFileName
      {
        get { return (this.PhysicsParameters.DataFileName); }
        set { this.PhysicsParameters.DataFileName = value; }
      }

      public TargetAssembly TargetLocation
      {
        get { return (this.PhysicsParameters.TargetLocation); }
        set { this.PhysicsParameters.TargetLocation = value; }
      }

      #region IAssemblyUpdateEvents Members

      public event CompleteHandler Complete
      {
         add
         {
            // The cast throws InvalidCastException if the algorithm does not implement
            // IAssemblyUpdateEventsAlgorithm. Handlers are keyed by this request's parameter Guid.
            lock (m_eventLock)
            {
               ((IAssemblyUpdateEventsAlgorithm)this.m_algorithm).AddCompleteEventHandler(value, PhysicsParameters.Guid);
            }
         }
         remove
         {
            lock (m_eventLock)
            {
               ((IAssemblyUpdateEventsAlgorithm)this.m_algorithm).RemoveCompleteEventHandler(value, PhysicsParameters.Guid);
            }
         }
      }

      #endregion

      public override string ToString()
      {
         StringBuilder sb = new StringBuilder();
         sb.Append("Command=" + Command.ToString() + Environment.NewLine);
         sb.Append("DataFileName=" + DataFileName + Environment.NewLine);
         sb.Append("TargetLocation=" + TargetLocation + Environment.NewLine);

         return sb.ToString();
      }

      public override void ParsePropertyFromString(string name, string val)
      {
         // "Command" and "DataFileName" are recognised; other names are ignored. Enum.Parse
         // throws on a value that isn't a CommandEnum name.
         if (String.Compare(name, "Command") == 0)
         {
            Command = (CommandEnum)Enum.Parse(typeof(CommandEnum), val);
         }
         else if (String.Compare(name, "DataFileName") == 0)
         {
            DataFileName = val;
         }
      }
   }
}
#pragma warning restore 1591
