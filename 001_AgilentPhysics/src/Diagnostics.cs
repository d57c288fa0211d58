/*
 * Provides a lease-inspection helper that, as written, only tests the lease for null.
 */
using System.Runtime.Remoting.Lifetime;

namespace Agilent.Physics
{
    /// <summary>
    /// Summary description for Diagnostics.
    /// </summary>
    public class Diagnostics
    {
        public static void ShowLeaseInfo(ILease leaseInfo)
        {
            if (leaseInfo != null) 
            {
            }
        }
    }
}
