// This class is for debugging remote object lifetimes.
// As a client that generates remote object proxies, automatically destructed
// at scope closing, instantiating a sponsor in a scope with a remote reference
// will test the object lifetimes.
using System;
using System.Runtime.Remoting.Lifetime;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for Sponsor.
	/// </summary>
	public class Sponsor : ISponsor
	{
		public Sponsor()
		{
		}

		/// <summary>
		/// Grants one more second while KeepRenewing is true; returning zero gives the lease no
		/// extra time, so the object expires when its lease runs out.
		/// </summary>
		public TimeSpan Renewal(ILease leaseInfo) 
		{
			// test for grounds supporting renewal with a flag
			if (KeepRenewing)
				return TimeSpan.FromSeconds(1.0);
			else
				return TimeSpan.FromSeconds(0.0);
		}

		// When false, wil force expiration.
		public bool KeepRenewing = true;

	}
}
