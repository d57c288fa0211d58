/*
 * Answers a hardware capability request by filling one CompleteEventArgs with frequency,
 * attenuation, preamp, bandwidth, IF gain, sampling and trigger limits. Most values come from the
 * down-converter and signal-acquisition limits objects passed in by the builder; the rest are
 * fixed numbers. Execute stores the parameters and builds the outputs. The trigger table is loaded
 * before the query table because the query table copies both trigger entries back out of the
 * outputs. FireComplete then sends those outputs to handlers registered through the add and remove
 * methods, using the Guid of the last Execute.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Threading; 
using Agilent.Physics;
using SIHADS;
using System.Runtime.InteropServices;

namespace Agilent.SAPhysics.HWCapability
{
	public class HWCapabilityAlgorithm : Agilent.Physics.PhysicsAlgorithm, IHWCapabilityEventsAlgorithm
	{
		/// <summary>
		/// Maps each registered handler delegate to the Guid it was added with; it stays null until
		/// the first add.
		/// </summary>
		protected Hashtable m_CompleteEventsHT;

		// input params passed to algorithm
		private Agilent.Physics.PhysicsParameters Inputs;

        // object that holds output params
		private CompleteEventArgs m_Outputs;
		private DownConverterLimits m_dcLimits;
		private SigAcqLimits m_sigacqLimits;

		/// <summary>
		/// Adding the same delegate twice keeps the first Guid and does nothing else.
		/// </summary>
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
		
		/// <summary>
		/// The table is created only by the add method, so before any handler was added there is
		/// nothing to remove.
		/// </summary>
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
			// Sends the outputs built by the most recent Execute.
			FireComplete(this, m_Outputs);
		}

		protected void FireComplete(object sender, CompleteEventArgs e)
		{
			// Reads Inputs.Guid, so Execute must have run first; before that Inputs is null and
			// this call throws.
			FireEvent(m_CompleteEventsHT, Inputs.Guid, sender, e);
		}

		

		/// <summary>
		/// Both limits objects are kept and queried again on every Execute, so later changes in
		/// them show up in the next answer.
		/// </summary>
		public HWCapabilityAlgorithm(PhysicsServer server, DownConverterLimits dcLimits, 
			SigAcqLimits sigacqLimits) : base(server)
		{
			Inputs = null;
			m_dcLimits = dcLimits;
			m_sigacqLimits = sigacqLimits;			
		}

		public override void Execute(Agilent.Physics.IPhysicsParameters parameters)
		{
			// The cast requires the caller to pass a PhysicsParameters or a subclass of it; any
			// other IPhysicsParameters throws here.
			Inputs = ( Agilent.Physics.PhysicsParameters ) parameters;	
		
			DoHardwareDataActivity();

			// Cleared after the data is built because this algorithm only reads limits and never
			// changes hardware settings.
			ForceSyncWithHW = false; 
		}

		private HWCapabilityRequest Request
		{
			get { return (HWCapabilityRequest) m_request; }
		}

        private void DoHardwareDataActivity()
		{

			// A fresh result object is made on each run, so handlers holding an earlier result are
			// not changed by a later one.
			m_Outputs = new CompleteEventArgs();
			
			// Any exception is only traced, so the outputs keep whatever was set before the
			// failing call, and the later setters and both tables are skipped. The information
			// from the error builder is attached in every case.
			try
			{
				// Fill in data for CompleteEventArgs specific to the capability
				// this information could come from a configuration file or from
				// hardware queries.
                m_Outputs.SetModelNumber("Not Supported");
                m_Outputs.SetSWRevision("Not Supported");

				// minimum and maximum RF frequency; stub values
				m_Outputs.SetMinFreq(0.0);
				m_Outputs.SetMaxFreq(26.5e9);
				m_Outputs.SetFreqStep(1.0);
				m_Outputs.SetMinExtRefFreq(m_dcLimits.getExtRefFreqMin());
				m_Outputs.SetMaxExtRefFreq(m_dcLimits.getExtRefFreqMax());
									
				// The reference source list always holds these two entries, internal first.
				FrequencyReferenceType[] freqSource = Array.CreateInstance(typeof(FrequencyReferenceType), 2)
					as FrequencyReferenceType[];
				freqSource[0] = FrequencyReferenceType.InternalFrequencyReference;
				freqSource[1] = FrequencyReferenceType.ExternalFrequencyReference;
			
				m_Outputs.SetRefFreqSource(freqSource);

				// stub
				m_Outputs.SetExtRefAutoSense(false);

				m_Outputs.SetMinMechAtten(m_dcLimits.getMechAttenMin());
				m_Outputs.SetMaxMechAtten(m_dcLimits.getMechAttenMax());
				m_Outputs.SetMechAttenStep(m_dcLimits.getMechAttenStep());

				// stub values
				m_Outputs.SetMaxRFInputLevel(30.0);
				m_Outputs.SetMaxRFPreampLevel(25.0);
                m_Outputs.SetMinElecAtten(m_dcLimits.getElecAttenMin());
                m_Outputs.SetMaxElecAtten(m_dcLimits.getElecAttenMax());
                m_Outputs.SetElecAttenStep(m_dcLimits.getElecAttenStep());

				m_Outputs.SetRFPreampPresent(m_dcLimits.getRFPreampPresent());
                m_Outputs.SetMinRFPreampGain(m_dcLimits.getRFPreampMin());
                m_Outputs.SetMaxRFPreampGain(m_dcLimits.getRFPreampMax());
                m_Outputs.SetRFPreampGainStep(m_dcLimits.getRFPreampStep());

				// stub values
				m_Outputs.SetUWPreampPresent( false );
				m_Outputs.SetMinUWPreampGain(0.0);
				m_Outputs.SetMaxUWPreampGain(0.0);
				m_Outputs.SetUWPreampGainStep(0.0);
			
				m_Outputs.SetPreSelectorBypass( m_dcLimits.preSelectorBypass());

				// min and max RBW value from rel 15 configuration parameters
                m_Outputs.SetMinRbw(1.0);
                m_Outputs.SetMaxRbw(8.0e6);

                m_Outputs.SetMinIFBWGaussian(m_sigacqLimits.getMinIFBWGaussian());
                m_Outputs.SetMinIFBWFlat(m_sigacqLimits.getMinIFBWFlat());
                m_Outputs.SetMaxIFBWGaussian(m_sigacqLimits.getMaxIFBWGaussian());
                m_Outputs.SetMaxIFBWFlat(m_sigacqLimits.getMaxIFBWFlat());

                m_Outputs.SetMinVbw(1.0);
                m_Outputs.SetMaxVbw(50.0e6);
                
                m_Outputs.SetMinIFGain(m_sigacqLimits.getIFGainMin());
                m_Outputs.SetMaxIFGain(m_sigacqLimits.getIFGainMax());
                m_Outputs.SetIFGainStep(m_sigacqLimits.getIFGainStep());


				m_Outputs.SetMaxSampleRate(m_sigacqLimits.getMaxSampleRate());
				m_Outputs.SetSampleRateEnabled(false);
				m_Outputs.SetMaxIQPoints(m_sigacqLimits.getMaxIQPoints());
				m_Outputs.SetAcqPlayback(false);
				// Max capture samples uses the same limits query as max IQ points, so the two
				// reported values are always equal.
				m_Outputs.SetMaxCaptureSamples(m_sigacqLimits.getMaxIQPoints());

				// stub
				SignalInput[] inputs = Enum.GetValues(typeof(SignalInput)) as SignalInput [];
				// Enum.GetValues returns every member of SignalInput, so each input the enum
				// defines is reported as available; the detector and VBW average lists below work
				// the same way.
				m_Outputs.SetSignalInputList(inputs);
				// The impedance list has a single entry.
				double[] impedance = new double[1];
                impedance.Initialize();
				impedance[0] = 50.0;
				m_Outputs.SetRFInputImpedance( impedance );
				m_Outputs.SetRFInputCoupling( true );

				// stub
				DetectorMode[] detModeList = Enum.GetValues(typeof(DetectorMode)) as DetectorMode [];
				m_Outputs.SetDetectorModeList(detModeList);

				VBWAverageType[] avgType = Enum.GetValues(typeof(VBWAverageType)) as VBWAverageType [];
				m_Outputs.SetVBWAverageTypeList(avgType);

				
				// Must run before loadQueryTable, which copies TriggerSourceList and
				// TriggerProperties out of the outputs.
				loadTriggerTable(m_Outputs);

				// no track generator support
				m_Outputs.SetTGPresent( false );

				// Runs last so that every value it reads back from the outputs has already been
				// set.
				loadQueryTable(m_Outputs);										
				
			}
			catch (System.Exception ex) 
			{
				// catch any exception here
				Trace.WriteLine(ex.ToString());
			}

			m_Outputs.setInformation(this.m_errorBuilder.PhysicsInformation);
		}

		private void loadQueryTable(CompleteEventArgs outputs)
		{
			
			// Initial capacity 100 with load factor 0.5 leaves room for all keys added below
			// without growing. Hashtable.Add throws on a duplicate key, so every key here must
			// stay unique.
			Hashtable ht = new System.Collections.Hashtable(100, (float)0.5);
			double value;
			byte byteValue;

			ht.Add("SWRevision", outputs.SWRevision);
			ht.Add("MaxIQPoints", outputs.MaxIQPoints);
            ht.Add("MaxSampleRate", outputs.MaxSampleRate);
			// The bool flags go through Convert.ToBoolean, so each one is stored as a boxed bool
			// whatever type the property returns.
			ht.Add("SampleRateEnabled", (bool) Convert.ToBoolean(outputs.SampleRateEnabled));
			ht.Add("AcqPlayback", (bool) Convert.ToBoolean(outputs.AcqPlayback));
			ht.Add("MaxCaptureSamples", outputs.MaxCaptureSamples);

			ht.Add("MinFreq", outputs.MinFreq);
			ht.Add("MaxFreq", outputs.MaxFreq);
			ht.Add("FreqStep", outputs.FreqStep);
			ht.Add("MinExtRefFreq", outputs.MinExtRefFreq);
			ht.Add("MaxExtRefFreq", outputs.MaxExtRefFreq);
			ht.Add("RefFreqSource", outputs.RefFreqSource);
			ht.Add("ExtRefAutoSense", (bool) Convert.ToBoolean(outputs.ExtRefAutoSense));
			
			// DownConverter

			value = outputs.MinRbw; 
			ht.Add("MinRbw", value);

			value = outputs.MaxRbw;
			ht.Add("MaxRbw", value);
            
			value = outputs.MinVbw;
            ht.Add("MinVbw", value);

			value = outputs.MaxVbw;
            ht.Add("MaxVbw", value);

			ht.Add("VBWAverageTypeList", (VBWAverageType []) outputs.VBWAverageTypeList);
			ht.Add("DetectorModeList", (DetectorMode []) outputs.DetectorModeList);
			ht.Add("RBWNoiseBW", (Hashtable) outputs.RBWNoiseBW);

            value = outputs.MinIFBWGaussian;
            ht.Add("MinIFBWGaussian", value);

            value = outputs.MaxIFBWGaussian;
            ht.Add("MaxIFBWGaussian", value);

			value = outputs.MinIFBWFlat;
			ht.Add("MinIFBWFlat", value);

			value = outputs.MaxIFBWFlat;
			ht.Add("MaxIFBWFlat", value);

			ht.Add("SignalInputList", (SignalInput []) outputs.SignalInputList);
			ht.Add("RFInputImpedance",  (double []) outputs.RFInputImpedance);
			ht.Add("RFInputCoupling", (bool) Convert.ToBoolean(outputs.RFInputCoupling));

            value = outputs.MinMechAtten;
            ht.Add("MinMechAtten", value);

            value = outputs.MaxMechAtten;
            ht.Add("MaxMechAtten", value);

            value = outputs.MechAttenStep;
            ht.Add("MechAttenStep", value);

			value = outputs.MaxRFInputLevel;
			ht.Add("MaxRFInputLevel", value);

			value = outputs.MaxRFPreampLevel;
			ht.Add("MaxRFPreampLevel", value);

            value = outputs.MinElecAtten;
            ht.Add("MinElecAtten", value);

            value = outputs.MaxElecAtten;
            ht.Add("MaxElecAtten", value);

            value = outputs.ElecAttenStep;
            ht.Add("ElecAttenStep", value);

			ht.Add("RFPreampPresent", (bool) Convert.ToBoolean(outputs.RFPreampPresent));

			// This entry, MaxMixerLevel and NominalIFGain are taken straight from the limits
			// objects and have no setter on the outputs.
			value = m_dcLimits.getRFPreampFreqMax();
			ht.Add("MaxRFPreampFreq", value);

			value = outputs.MinRFPreampGain;
			ht.Add("MinRFPreampGain", value);

			value = outputs.MaxRFPreampGain;
			ht.Add("MaxRFPreampGain", value);

			value = outputs.RFPreampGainStep;
			ht.Add("RFPreampGainStep", value);

			ht.Add("UWPreampPresent", (bool) Convert.ToBoolean(outputs.UWPreampPresent));

			value = outputs.MinUWPreampGain;
			ht.Add("MinUWPreampGain", value);

			value = outputs.MaxUWPreampGain;
			ht.Add("MaxUWPreampGain", value);

			value = outputs.UWPreampGainStep;
			ht.Add("UWPreampGainStep", value);

			ht.Add("TGPresent", (bool) Convert.ToBoolean(outputs.TGPresent));

			// The value is narrowed to a byte and then tested for nonzero, so for example 2
			// becomes true and 0 becomes false.
			byteValue = Convert.ToByte(outputs.PreSelectorBypass);
			ht.Add("PreSelectorBypass", (bool) Convert.ToBoolean(byteValue));

			value = outputs.MinIFGain;
			ht.Add("MinIFGain", value);

			value = outputs.MaxIFGain;
			ht.Add("MaxIFGain", value);

			value = outputs.IFGainStep;
			ht.Add("IFGainStep", value);

			ht.Add("TriggerSourceList", (TriggerSource []) outputs.TriggerSourceList); 


			value = m_sigacqLimits.getMaxMixerLevel();
			ht.Add("MaxMixerLevel", value);

			value = m_sigacqLimits.getNominalIFGain();
			ht.Add("NominalIFGain", value);

			// placeholder value for the calibration duration
			ht.Add("CalDuration", 50.0);
			
			// Shares the same Hashtable instance that loadTriggerTable gave to the outputs.
			ht.Add("TriggerProperties", (Hashtable) outputs.TriggerProperties);    
			
			outputs.SetQuery( ht );


		}

		private void loadTriggerTable(CompleteEventArgs outputs)
		{
			
			// Only Free and Video are offered as trigger sources.
			TriggerSource[] tsl = Array.CreateInstance(typeof(TriggerSource), 2) as TriggerSource [];
            tsl[0] = TriggerSource.Free;
			tsl[1] = TriggerSource.Video;

			outputs.SetTriggerSourceList(tsl);

			Hashtable ht = new System.Collections.Hashtable(10);
			Hashtable vidTrig = new System.Collections.Hashtable(10);
			// The clone is taken while vidTrig is still empty, so Free maps to a property table
			// with no entries.
			ht.Add(TriggerSource.Free, (Hashtable) vidTrig.Clone()); 				

			// These properties go into vidTrig after the Free entry was cloned, so only the Video
			// entry receives them.
			vidTrig.Add("LevelSupported", m_sigacqLimits.getTriggerLevelSupported());

			// holdoff is not supported
			vidTrig.Add("HoldoffSupported", false);
			
			vidTrig.Add("DelaySupported", m_sigacqLimits.getTriggerDelaySupported());
			vidTrig.Add("SlopeSupported", m_sigacqLimits.getTriggerSlopeSupported());
			
			vidTrig.Add("GlitchMaskSupported", false);

			double val = m_sigacqLimits.getTriggerDelayMin();
			vidTrig.Add("DelayMin", val);
			
			val = m_sigacqLimits.getTriggerDelayMax();
			vidTrig.Add("DelayMax", val);

			val = m_sigacqLimits.getTriggerLevelMin();
			vidTrig.Add("LevelMin", val);

			val = m_sigacqLimits.getTriggerLevelMax();
			vidTrig.Add("LevelMax", val);

			// Video gets vidTrig itself rather than a copy, so the outer table and this entry hold
			// the same object.
			ht.Add(TriggerSource.Video, (Hashtable) vidTrig);
			outputs.SetTriggerProperties(ht);


		}
		
	}
}
