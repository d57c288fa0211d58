using System;
using System.Collections;
using Agilent.Physics;
using SIHADS;

namespace Agilent.SAPhysics.IQPairs
{
	/// <summary>
	/// The hardware half of the I/Q acquisition: it sets the down converter's path and the
	/// digitizer from the request's inputs, acquires the block and delivers it.
	/// </summary>
	public partial class IQPairsAlgorithm
	{
		public override void Execute(Agilent.Physics.IPhysicsParameters parameters)
		{
			Inputs = (IQPairsParameters) parameters;
			doIQPairs();
		}

		/// <summary>
		/// Stops the acquisition in progress when the abort is of the running request; an abort of
		/// a queued request only drops it.
		/// </summary>
		public override void Abort(IPhysicsParameters parameters)
		{
			base.Abort(parameters);
			if (m_abortRequested)
				m_sigAcq.abortAcq();
		}

		protected void setupDownConverter()
		{
			m_downConverter.setExternalReference(Inputs.FrequencyReferenceSource);
			m_downConverter.setExternalReferenceFrequency(Inputs.ExternalReferenceFrequency);
			m_downConverter.setPreampMode(PreAmpMode.Off != Inputs.PreAmpMode);
			m_downConverter.setMechAtten(Inputs.MechAttenuation);
			m_downConverter.setDCCoupling(Inputs.DCCoupled);
			if (PreFilterEnable.Off == Inputs.PreFilterEnable)
				m_downConverter.bypassPrefilter();
			else
				m_downConverter.setPrefilterBW(Inputs.PreFilterBW);
			m_downConverter.setIFOutConfig(m_sacqConfig.IFFreq);
			m_downConverter.tuneAndPreselect(Inputs.UsePreSelector, Inputs.PreSelectorOffset, Inputs.CenterFrequency, true);
			m_downConverter.setLastTotalPathGain(m_downConverter.getTotalPathGain());
		}

		/// <summary>
		/// Reports the reference the path uses and whether it is locked, and passes an instrument
		/// error on as a warning of this request.
		/// </summary>
		protected void monitorDCStatus()
		{
			StatusReporter reporter = StatusReporter.Instance;
			reporter.SetTimebaseState(Inputs.FrequencyReferenceSource);
			bool unlocked = m_downConverter.pollFreqRefUnlocked(true);
			reporter.SetFreqRefLockStatus(unlocked ? FrequencyReferenceLockStatus.FreqRefUnLocked : FrequencyReferenceLockStatus.FreqRefLocked);
			if (m_downConverter.checkForErrors())
			{
				string message = "";
				m_downConverter.getErrorMessages(ref message);
				insertWarning(0, "Hardware", "Down converter error", message);
				m_downConverter.clearErrors();
			}
		}

		protected unsafe void configureDigitizer()
		{
			m_sacqConfig.AcquisitionPoints = m_numberOfPoints;
			m_sacqConfig.IfBw = Inputs.IFBW;
			m_sacqConfig.IfBwType = getFilterShape(Inputs.FilterShape);
			m_sacqConfig.IFGain = Inputs.IFGain;
			m_sacqConfig.VideoDecimation = Inputs.VideoDecimation;
			m_sacqConfig.AdcDitherMode = Inputs.ADCDither;
			m_sacqConfig.TriggerConfig.TriggerType = Inputs.TriggerSource;
			m_sacqConfig.TriggerConfig.TriggerLevel = Inputs.TriggerLevel;
			m_sacqConfig.TriggerConfig.TriggerDelay = Inputs.TriggerDelay;
			m_sacqConfig.TriggerConfig.PointOffset = Inputs.TriggerDelayPoints;
			m_sacqConfig.TriggerConfig.SlopePositive = TriggerSlope.Positive == Inputs.TriggerSlope;

			double actualIfbw, sampleInterval;
			m_sigAcq.configure(m_sacqConfig, &actualIfbw, &sampleInterval);
			m_actualIfbw = actualIfbw;
			m_sampleInterval = sampleInterval;
		}

		protected void acquireData()
		{
			if (m_abortRequested)
				return;
			FireEvent(m_WaitForTriggerEventsHT, Inputs.Guid, this, new WaitForTriggerEventArgs(true));
			SacqReturnCODE status = m_sigAcq.acquireData(m_sacqConfig, m_sacqResult);
			if (m_abortRequested)
				return;
			FireEvent(m_TriggeredEventsHT, Inputs.Guid, this, EventArgs.Empty);
			m_acquisitionTime = m_numberOfPoints * m_sampleInterval;
			if (SacqReturnCODE.sacqReturnOK != status)
			{
				insertError((int) status, "Acquisition", "Digitizer acquisition failed", status.ToString());
			}
		}

		/// <summary>
		/// A block of more than ChunkSize values goes to a remote client in chunks, which its
		/// EventShim1 joins again; a handler in this process gets the block whole. The buffer may
		/// be longer than the block when it is recycled, so the block's own size counts.
		/// </summary>
		protected void FireComplete(object sender, CompleteEventArgs e)
		{
			double[] data = e.Data;
			int values = e.AcquisitionPoints * 2;
			e.setChunkIndex(0);
			e.setChunkCount(1);
			if ((null == data) || (values <= ChunkSize) || (null == m_CompleteEventsHT))
			{
				FireEvent(m_CompleteEventsHT, Inputs.Guid, sender, e);
				return;
			}
			Hashtable local = new Hashtable(), remote = new Hashtable();
			lock (this)
			{
				foreach (DictionaryEntry entry in m_CompleteEventsHT)
				{
					bool isRemote = System.Runtime.Remoting.RemotingServices.IsTransparentProxy(((Delegate) entry.Key).Target);
					(isRemote ? remote : local).Add(entry.Key, entry.Value);
				}
			}
			FireEvent(local, Inputs.Guid, sender, e);
			int chunkCount = (values + ChunkSize - 1) / ChunkSize;
			for (int k = 0; k < chunkCount; k++)
			{
				int index = k * ChunkSize;
				e.setData(GetNextChunk(index, Math.Min(ChunkSize, values - index)));
				e.setChunkIndex(k);
				e.setChunkCount(chunkCount);
				FireEvent(remote, Inputs.Guid, sender, e);
			}
			e.setData(data);
			e.setChunkIndex(0);
			e.setChunkCount(1);
		}
	}
}
