/*
 * Acquires blocks of IQ data from the digitizer through the down converter. doIQPairs copies new
 * input parameters into hardware settings and resizes buffers only when a resync is required. It
 * then acquires the data and, when any completion handler is registered, fills the shared result
 * object. GetNextChunk hands that result out as fixed-size slices of doubles. Three Guid-tagged
 * handler tables are created lazily by their add methods and are read when events fire.
 */
using System;
using System.Collections;
using System.Threading;
using System.Runtime.InteropServices;
using Agilent.Physics;
using SIHADS;
using Agilent.SAPhysics.DSPSignal;

namespace Agilent.SAPhysics.IQPairs
{
	public partial class IQPairsAlgorithm : Agilent.Physics.PhysicsAlgorithm, IIQPairsEventsAlgorithm 
	{
    /* Protected Data */
    protected Hashtable			m_WaitForTriggerEventsHT;
		/// <summary>
		/// Like the other handler tables, these are created lazily by the add methods, so before any
		/// add there is nothing to remove.
		/// </summary>
		protected Hashtable			m_TriggeredEventsHT;
		protected Hashtable			m_CompleteEventsHT;
		/// <summary>
		/// Created on the first add of a completion handler only; it stays null otherwise.
		/// </summary>
		protected AutoResetEvent	m_AutoResetEvent;

 
    /// <summary>
    /// Set by the caller before doIQPairs runs; syncWithInputParms reads the point count and IF
    /// bandwidth from it.
    /// </summary>
    public IQPairsParameters Inputs;
    protected SacqIQConfig	 m_sacqConfig;
    protected SacqIQResult   m_sacqResult;
    protected double m_actualIfbw;
    protected double m_acquisitionTime;
    protected double m_sampleInterval;
    protected int    m_numberOfPoints;
    /// <summary>
    /// Holds the point count of the last resize of m_iqBuffer.
    /// </summary>
    protected int    m_iqBufferSize;

    protected CompleteEventArgs   m_iqOutputs;

    protected DownConverter			m_downConverter;		// Description holder
    protected IQSigAcq				m_sigAcq;				// provides access to HW
    protected IQSignal				m_iqBuffer;

    /// <summary>
    /// m_iqBuffer is first allocated at this size and later resized to the requested point count.
    /// </summary>
    protected const int		 MaxIQVectorSize = 1000001;
    /// <summary>
    /// Holds two doubles per acquired point. It stays null until the first resync in doIQPairs, so
    /// GetNextChunk needs doIQPairs to have run first. Under Med or High recycle modes it may be
    /// longer than the current data.
    /// </summary>
    protected double[]        m_IQOutputBuffer;
    protected double[]        m_ChunkBuffer;
    protected double[]        m_FinalChunkBuffer;

		
    protected bool m_statusCheckNeeded; // the status hardware is flakey on ESA, this allows us to avoid some poling until the flakeyness is fixed

    public void AddWaitForTriggerEventHandler(Agilent.Physics.WaitForTriggerEventHandler d,Guid guid)
		{		
			Monitor.Enter(this);
			
			if (null == m_WaitForTriggerEventsHT)
			{
				m_WaitForTriggerEventsHT = new Hashtable();
			}
			if (!m_WaitForTriggerEventsHT.ContainsKey(d))
			{
				m_WaitForTriggerEventsHT.Add(d, guid); 
			}
			
			Monitor.Exit(this);
		}
		
		public void RemoveWaitForTriggerEventHandler(Agilent.Physics.WaitForTriggerEventHandler d,Guid guid)
		{
			Monitor.Enter(this);
			
			if (null != m_WaitForTriggerEventsHT)
			{
				m_WaitForTriggerEventsHT.Remove(d);
			}

			Monitor.Exit(this);
		}

		public void AddTriggeredEventHandler(System.EventHandler d,Guid guid)
		{		
			Monitor.Enter(this);
			
			if (null == m_TriggeredEventsHT)
			{
				m_TriggeredEventsHT = new Hashtable();
			}
			if (!m_TriggeredEventsHT.ContainsKey(d))
			{
				m_TriggeredEventsHT.Add(d, guid); 
			}
			
			Monitor.Exit(this);
		}
		
		public void RemoveTriggeredEventHandler(System.EventHandler d,Guid guid)
		{
			Monitor.Enter(this);
			
			if (null != m_TriggeredEventsHT)
			{
				m_TriggeredEventsHT.Remove(d);
			}

			Monitor.Exit(this);
		}

	
		public void AddCompleteEventHandler(CompleteEventHandler d, Guid guid)
		{		
			Monitor.Enter(this);
			
			if (null == m_CompleteEventsHT)
			{
				m_CompleteEventsHT = new Hashtable();
			}
			if (null == m_AutoResetEvent)
			{
				m_AutoResetEvent = new AutoResetEvent(false);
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
			FireComplete(this, m_iqOutputs);
		}

		public IQPairsAlgorithm(PhysicsServer server, DownConverter downConverter, LogicalMeasHW SigAcq) : base(server)
		{
			Inputs = null;
      m_statusCheckNeeded = false;
    
      m_downConverter  = downConverter;
      // The cast throws unless the signal-acquisition hardware passed in is an IQSigAcq.
      m_sigAcq = (IQSigAcq) SigAcq;
      m_iqOutputs = new CompleteEventArgs();
      m_iqBuffer = new IQSignal(MaxIQVectorSize);
		
      m_sacqConfig = new SacqIQConfig();
      // The result object wraps m_iqBuffer, so acquired samples land directly in that buffer.
      m_sacqResult = new SacqIQResult(m_iqBuffer);
      m_iqBufferSize = 0;
      m_IQOutputBuffer = null;
   
      m_ChunkBuffer =  new double[ChunkSize];
      m_ChunkBuffer.Initialize();
     m_FinalChunkBuffer = null;
		}


    /// <summary>
    /// A full chunk is copied into the reused m_ChunkBuffer. Any other count is treated as the
    /// final, partial chunk. Its buffer is sized to the remainder of the total double count, for
    /// example 1200 points give 2400 doubles, which is 400 if ChunkSize were 1000, and it is
    /// reallocated only when that size changes. The returned array is reused, so callers must use
    /// or copy it before the next call.
    /// </summary>
    public override double[] GetNextChunk(int index, int pointsToRead)
    {
       if (pointsToRead == ChunkSize)
       {
          Array.Copy( m_IQOutputBuffer, index, m_ChunkBuffer,0, pointsToRead);
          return m_ChunkBuffer;
       }

       int finalChunkSize = ((m_numberOfPoints * 2) % ChunkSize);
       if ((null ==  m_FinalChunkBuffer) || (finalChunkSize != m_FinalChunkBuffer.Length))
       {
          m_FinalChunkBuffer = new double[finalChunkSize];
          m_FinalChunkBuffer.Initialize();
       }
       Array.Copy(m_IQOutputBuffer, index, m_FinalChunkBuffer, 0, pointsToRead);
       return m_FinalChunkBuffer;
    }


	/// <summary>
	/// Asking for more space always means a new buffer. Otherwise Off reallocates on any size
	/// change. Low reallocates only when the shrink is both over 10% and over 1000: current 20000
	/// and requested 15000 gives a difference of 5000 &gt; 2000 and &gt; 1000, so true, while 19500
	/// gives 500, so false. Med and High always keep the larger buffer.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]protected bool newBufferNeeded(int currentSize, int requestedSize,
                                                      OffLowMedHigh recycleMode)
    {
       bool bufferNeeded = false;

        if (requestedSize > currentSize)
        {
          return true;
        }

        switch (recycleMode)
        { 
          case OffLowMedHigh.Off:
          {
            if (currentSize != requestedSize)
            bufferNeeded = true;
            break;
          }
          case OffLowMedHigh.Low:
          {
             int bufferDifference = currentSize - requestedSize;
             if (bufferDifference > (currentSize * 0.1) && (bufferDifference > 1000))
             {
                bufferNeeded = true;
             }
             break;
          }
          case OffLowMedHigh.Med:
          {
            bufferNeeded = false;
            break;
          }
          case OffLowMedHigh.High:
          {
            bufferNeeded = false;
            break;
          }

        }
       return bufferNeeded;
    }





    protected void doIQPairs()
    {
				// clear an abort from a previous run, if it exists
        if (!m_abortRequested)
        {
            m_sigAcq.clearAbortAcq();
        }

        // HW indigenous alignment (e.g. PLL) processing
        if (m_downConverter.pollAlignAllNeeded())
        {
           StatusReporter.Instance.SetAlignmentRequired(StatusReporter.alignStatusType.dcAlign);
        }

        if (SyncWithHWRequired)
        {
          // Must run first, since the buffer check below uses the point count it sets.
          syncWithInputParms(); 
          setupDownConverter(); // Establish our IF path/parameters
          monitorDCStatus(); // Respond to HW settings as needed for closed loop setups

          // Gain and IF frequency are read back only after the down converter is set up, and they
          // must be in the config before configureDigitizer runs.
          m_sacqConfig.FeGain = m_downConverter.getLastTotalPathGain();
          m_sacqConfig.IFFreq = m_downConverter.getCorrectedIFOut();
          configureDigitizer();

          // Compares in doubles, two per point, against the current output length using the
          // caller's recycle mode.
          if ((null == m_IQOutputBuffer) || newBufferNeeded(m_IQOutputBuffer.Length, m_numberOfPoints * 2, Inputs.RecycleData))
          {
             m_iqBuffer.Resize(m_numberOfPoints);
             m_IQOutputBuffer = new double[m_numberOfPoints * 2];
             m_IQOutputBuffer.Initialize();
             m_iqBufferSize = m_numberOfPoints;
          }
          // Cleared only after setup and buffer sizing finish, so repeated runs with unchanged
          // inputs skip all of this and only acquire.
          SyncWithHWRequired = false;
        }


        acquireData(); // HW interactions are wrapped in this call

        // Results are copied out only when the run was not aborted and someone is listening for
        // completion; otherwise the data stays in m_iqBuffer.
        if (!m_abortRequested &&
            ((null != m_CompleteEventsHT) &&
                                              (0 < m_CompleteEventsHT.Count)))
        {
           // Copies only the current points × 2 doubles, so a recycled, longer output buffer keeps
           // stale values past that count; the acquisition point count set below tells readers
           // where the data ends.
           Array.Copy( m_iqBuffer.Data, m_IQOutputBuffer, m_numberOfPoints * 2);
           m_iqOutputs.setData(m_IQOutputBuffer);
           m_iqOutputs.setDataFormat(DataFormat.Double);
           m_iqOutputs.setAcquisitionPoints(m_numberOfPoints);
           m_iqOutputs.setActualAcqTime(m_acquisitionTime);
           m_iqOutputs.setActualIFBW(m_actualIfbw);
           m_iqOutputs.setSampleInterval(m_sampleInterval);
           m_iqOutputs.setInformation(m_errorBuilder.PhysicsInformation);
           m_iqOutputs.setPredictSettings(false);
           m_iqOutputs.setRealNumbers(false);
           m_iqOutputs.setInvertedSpectrum(false);
           m_iqOutputs.setADCOverRange(m_sacqResult.ADCOverRange);
           m_iqOutputs.setTriggerInterpolatorTime(m_sacqResult.TriggerInterpolatorTime);
        }
    }


    protected IQPairsRequest Request
		{
			get { return (IQPairsRequest) m_request; }
		}



    protected void syncWithInputParms()
    {
      m_numberOfPoints = Inputs.AcquisitionPoints;
      m_actualIfbw = Inputs.IFBW;
    }


    protected double TriggerInterpTime(double trigLatency, double samplePeriod)
    {
      // Negated fraction of a sample period, for example latency 0.25 and period 8e-9 give -(0.75
      // × 8e-9) = -6e-9.
      double trigInterpTime = ((1-trigLatency) * samplePeriod) * -1.0;
      return trigInterpTime;
    }
    
    /// <summary>
    /// Only Gaussian maps to the Gaussian shape; every other RBW type maps to flattop.
    /// </summary>
    protected IfBwTypeSELECT getFilterShape(RBWType rbwType)
    {
       // acqBlock.IBF.type():  Kaiser = K, Gaussian = G, Flattop = F
       // acqBlock.filterShape(): Gaussian = 0, Flattop = 1

       if (RBWType.Gaussian == rbwType)
          return IfBwTypeSELECT.ifbwGAUSSIAN;
       else
          return IfBwTypeSELECT.ifbwFLATTOP;
    }
	}
}
