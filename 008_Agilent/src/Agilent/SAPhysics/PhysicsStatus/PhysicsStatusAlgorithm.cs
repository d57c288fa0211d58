/*
 * Reports instrument status, such as LO unlock, alignment state, frequency reference lock, ADC
 * overload and a time stamp, as one completion result. The constructor subscribes to the status
 * reporter, so each status update runs Execute with no parameters and fires completion to all
 * handlers. A direct Execute with parameters builds the same snapshot.
 */
using System;
using System.Collections;
using System.Threading; 
using Agilent.Physics;


namespace Agilent.SAPhysics.PhysicsStatus
{
	public class PhysicsStatusAlgorithm : Agilent.Physics.PhysicsAlgorithm, IPhysicsStatusEventsAlgorithm 
	{
		protected Hashtable m_CompleteEventsHT;

		// input params passed to algorithm
		private PhysicsStatusParameters Inputs;

		// object that holds output params
		private CompleteEventArgs m_Outputs; 
		private StatusReporter m_StatusReporter;

		public void AddCompleteEventHandler(CompleteEventHandler d, Guid guid)
		{		
			Monitor.Enter(this);
			
			if (null == m_CompleteEventsHT)
			{
				m_CompleteEventsHT = new Hashtable();
			}
			if (!m_CompleteEventsHT.ContainsKey(d))
			{
				m_CompleteEventsHT.Add(d, guid); 
			}
			
			Monitor.Exit(this);
		
		}
		
		public void RemoveCompleteEventHandler(CompleteEventHandler d, Guid guid)
		{
			Monitor.Enter(this);
		
			if (null != m_CompleteEventsHT)
			{
				m_CompleteEventsHT.Remove(d);
			}

			Monitor.Exit(this);
		}

		public override void FireComplete( )
		{
			FireComplete(this, m_Outputs);
		}

		/// <summary>
		/// Status is broadcast, so a run from a status update (no Inputs) reaches every handler.
		/// </summary>
		protected void FireComplete(object sender, CompleteEventArgs e)
		{
			// With null Inputs the Guid is Guid.Empty.
			FireEvent(m_CompleteEventsHT, Inputs == null ? Guid.Empty : Inputs.Guid, sender, e);
		}


		public PhysicsStatusAlgorithm(PhysicsServer server, StatusReporter statusReporter ) : base(server)
		{
			m_StatusReporter = statusReporter;
			// The subscription is made once per instance, and each update then triggers
			// StatusUpdateHandler.
			m_StatusReporter.OnStatusUpdate += new StatusReporter.__Delegate_OnStatusUpdate(StatusUpdateHandler);
			
			EventFilterLevel = EventFilterLevel.Broadcast;
			ForceSyncWithHW = false;
		}

		public override void Execute(Agilent.Physics.IPhysicsParameters parameters)
		{
			// Execute(null) is allowed here: the null cast succeeds and every value below comes
			// from the status reporter.
			Inputs = ( PhysicsStatusParameters ) parameters;	
			
			m_Outputs = new CompleteEventArgs();

			
			TimeTemperatureStamp tts = new TimeTemperatureStamp();
			DateTime now;
			double[] temp;
						
			now = System.DateTime.Now;
			tts.Time = now;

			// A new double array is zero-filled, so the single temperature entry reported is 0.0.
			temp = new double[1];
            temp.Initialize();

			tts.Temperature = temp;

			m_Outputs.SetLOUnLock(m_StatusReporter.GetLOUnlock());
			m_Outputs.SetConstructionErrors(m_StatusReporter.ConstructionErrorBuilder.PhysicsInformation);
			m_Outputs.SetAligning(m_StatusReporter.GetAligning());
			m_Outputs.SetCurrentAlignment(m_StatusReporter.GetCurrentAlignment());
			m_Outputs.SetTimeTemperature(tts);
			m_Outputs.SetExtFrequencyReferenceValid(m_StatusReporter.GetExtFreqRefValid());
			m_Outputs.SetExternalFrequencyReferenceDetected(m_StatusReporter.GetFreqRefSource());
			m_Outputs.SetSelectedFrequencyReferenceSource(m_StatusReporter.GetTimebaseState());
			m_Outputs.SetFrequencyReferenceStatus(m_StatusReporter.GetFreqRefLockStatus());
			m_Outputs.SetReferenceOsc1000MHzStatus(m_StatusReporter.Get100MHzFreqRefLockStatus());
            m_Outputs.SetSecondLO4800MHzStatus(m_StatusReporter.Get4800MHzSecondLOLockStatus());
			m_Outputs.SetAdcOverload(m_StatusReporter.GetAdcOverload());

		}

		private void StatusUpdateHandler()
		{
			// Builds a fresh snapshot and then fires it; reversing the order would send the
			// previous result.
			Execute(null);
			FireComplete();

		}
	}
}
