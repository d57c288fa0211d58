/*
 * Client-side hardware statistics request. It owns the parameters object, forwards Mode and
 * Defaults to it, and passes Complete subscriptions to the algorithm along with the parameters'
 * Guid. A new request starts in Read mode with no reset.
 */
using System;
using System.Threading;
using System.Text;

using Agilent.Physics;

namespace Agilent.SAPhysics.PhysicsHardwareStatistics
{
	public class PhysicsHardwareStatisticsRequest : PhysicsRequest, IPhysicsHardwareStatisticsParams, IPhysicsHardwareStatisticsEvents
	{
		public bool notifyFlag = false;
		public PhysicsHardwareStatisticsParameters PhysicsParameters { get { return this.m_Parameters as PhysicsHardwareStatisticsParameters; } }
		/// <summary>
		/// Previews with a clone of the parameters, inside the static process lock shared by all
		/// requests. It returns null if the result is another event-args type.
		/// </summary>
		public CompleteEventArgs PreviewSettings()
		{
			CompleteEventArgs retVal;
			lock(PhysicsRequest.m_ProcessLock)
			{
				retVal = m_algorithm.PreviewSettings( (IPhysicsParameters) (this.m_Parameters.Clone() as PhysicsParameters) ) as CompleteEventArgs;
			}
			return retVal ;
		}

		private object m_eventLock = new object();

		/// <summary>
		/// The parameters must exist before the defaults below are written through
		/// PhysicsParameters.
		/// </summary>
		public PhysicsHardwareStatisticsRequest(IPhysicsAlgorithm algorithm) : base( algorithm )
		{
			this.m_Parameters = new PhysicsHardwareStatisticsParameters();
			m_Parameters.Algorithm = this.m_algorithm;
			this.PhysicsParameters.Mode = HardwareStatsAction.Read;
			this.PhysicsParameters.Defaults = ResetHardwareStats.None;
		}
		public HardwareStatsAction Mode
		{
			get
			{
				return this.PhysicsParameters.Mode ;
			}
			set
			{
				this.PhysicsParameters.Mode = value ;
			}
		}
		public ResetHardwareStats Defaults
		{
			get
			{
				return this.PhysicsParameters.Defaults ;
			}
			set
			{
				this.PhysicsParameters.Defaults = value ;
			}
		}
		/// <summary>
		/// Handlers are held by the algorithm and passed with the Guid. m_eventLock orders add and
		/// remove on this instance.
		/// </summary>
		public event CompleteEventHandler Complete
		{
			add
			{
				lock (m_eventLock)
				{
					((IPhysicsHardwareStatisticsEventsAlgorithm) m_algorithm).AddCompleteEventHandler( value, this.PhysicsParameters.Guid );
				}
			}
		 
			remove
			{
				lock (m_eventLock)
				{
					((IPhysicsHardwareStatisticsEventsAlgorithm)m_algorithm).RemoveCompleteEventHandler( value, this.PhysicsParameters.Guid );		
				}
			}
		}

		public override String ToString()
		{
			StringBuilder sb = new StringBuilder() ;
			sb.Append("Mode=" + this.Mode + Environment.NewLine );
			sb.Append("Defaults=" + this.Defaults + Environment.NewLine );
			return (sb.ToString());
		}
		/// <summary>
		/// Sets Mode or Defaults from their enum names, with a case-sensitive match; for example,
		/// "Mode" with "Read" sets Read mode. Unknown property names are ignored, while an unknown
		/// value makes Enum.Parse throw ArgumentException.
		/// </summary>
		public override void ParsePropertyFromString(String name, String val)
		{
			switch( name )
			{
				case "Mode":
					this.Mode = (HardwareStatsAction) Enum.Parse( typeof(HardwareStatsAction), val );
					break;
				case "Defaults":
					this.Defaults = (ResetHardwareStats) Enum.Parse( typeof(ResetHardwareStats), val );
					break;
			}
		}
	}
}
