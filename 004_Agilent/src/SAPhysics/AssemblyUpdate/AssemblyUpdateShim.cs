/*
 * Turns a CompleteHandler into another CompleteHandler by passing it to AssemblyUpdateShim1.Create
 * and returning that result.
 */
#pragma warning disable 1591

using System.Net.Sockets;
using System.Security.Principal;

using Agilent.Physics;


namespace Agilent.SAPhysics.AssemblyUpdate
{
   public class AssemblyUpdateShim : PhysicsResultShim
   {
      public static CompleteHandler Create(CompleteHandler target)
      {
         return AssemblyUpdateShim1.Create(target);
      }
   }
}
#pragma warning restore 1591
