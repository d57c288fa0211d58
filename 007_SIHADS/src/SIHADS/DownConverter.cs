/*
 * Defines the abstract contract a down-converter hardware driver implements. It covers reference,
 * attenuation, preamp, coupling and tuning setters, gain and IF-flatness queries, and alignment
 * and error polling. Alongside it sits a plain cache object that holds one field per setting.
 */
using System.Runtime.InteropServices;

namespace SIHADS
{
	public class DownConverterSettingsCache
	{
		/// <summary>
		/// Resets the numeric settings to -1.0 and the flags to false. The three enum fields are
		/// not touched, so they keep whatever value they held before, which right after
		/// construction is their default.
		/// </summary>
		public void invalidate()
		{
			this.m_MechAttenuation = -1.0; 
			this.m_ExternalReferenceFrequency = -1.0; 
			this.m_DCCoupled = false;
			this.m_IFBW = -1.0; 
			this.m_IFWideMax = false;
			this.m_PreFilterBW = -1.0; 
			this.m_UsePreSelector = false;	
			this.m_CenterFrequency = -1.0; 
		}
		/// <summary>
		/// Starts every new cache in the invalidated state.
		/// </summary>
		public DownConverterSettingsCache()
		{
			invalidate();
		}
		public double m_MechAttenuation;
		public double m_ExternalReferenceFrequency;
		public Agilent.Physics.FrequencyReferenceType m_FrequencyReferenceSource;
		public Agilent.Physics.PreAmpMode m_PreampMode;
		public bool m_DCCoupled;
		public double m_IFBW;
		public Agilent.SAPhysics.IQPairs.PreFilterEnable m_PreFilterEnable;
		public bool m_IFWideMax;
		public double m_PreFilterBW;
		public bool m_UsePreSelector;
		public double m_CenterFrequency;
	}

	/// <summary>
	/// Bool parameters and returns carry MarshalAs U1 so that, wherever they cross a native
	/// boundary, they are one byte wide.
	/// </summary>
	public abstract class DownConverter : LogicalMeasHW
	{
		public abstract void setExternalReference(Agilent.Physics.FrequencyReferenceType useExtRef);
		public abstract void setExternalReferenceFrequency(double frequency);
		public abstract void bypassPrefilter();
		public abstract void setPreampMode([MarshalAs(UnmanagedType.U1)] bool usePreAmp);
		public abstract void setDCCoupling([MarshalAs(UnmanagedType.U1)] bool dcCoupled);
		public abstract void setPrefilterBW(double bandwith);
		public abstract void setMechAtten(double attenValue);
		public abstract void tuneAndPreselect([MarshalAs(UnmanagedType.U1)] bool usePreselector, double preselectorOffset, double freq, [MarshalAs(UnmanagedType.U1)] bool now);
		public abstract void Tune(double freq, [MarshalAs(UnmanagedType.U1)] bool now);
		public abstract double getTotalPathGain();
		public abstract double getTotalPathGain(double attenuator);

        [return:MarshalAs(UnmanagedType.U1)]
		public abstract bool alignAll();

        [return:MarshalAs(UnmanagedType.U1)]
		public abstract bool pollAlignAllNeeded();

		public abstract void preset();
		/// <summary>
		/// Unsafe pointer members leave ownership of the memory to the caller, who must pass
		/// addresses that remain valid for the whole call.
		/// </summary>
		public abstract unsafe void setup50MhzCalOutput(double* dbm, bool* signalOk);
		public abstract void turnOff50MhzCalOutput();

        [return:MarshalAs(UnmanagedType.U1)]
		public abstract unsafe bool getIFFlatness(double* freqOffset, double* pointSpacing, double* flatness);

        [return:MarshalAs(UnmanagedType.U1)]
		public abstract bool getIFFlatnessUpdatesState();

		public abstract unsafe void setupMeasureFlatnessComb(double* flatness);
		public abstract void turnOffFlatnessComb();

		public abstract unsafe void applyAmplitudeFlatnessAdjustment(double* amplitude);

		public abstract double getLastTotalPathGain();
		public abstract void setLastTotalPathGain(double dBm);

        [return:MarshalAs(UnmanagedType.U1)]
		public abstract bool checkForErrors();
		public abstract byte getSTB();

        /// <summary>
        /// The message is passed by ref, so an override can replace the caller's string.
        /// </summary>
        [return:MarshalAs(UnmanagedType.U1)]
		public abstract bool getErrorMessages(ref string message);
		public abstract void clearErrors();

        [return:MarshalAs(UnmanagedType.U1)]
		public abstract bool pollFreqRefUnlocked([MarshalAs(UnmanagedType.U1)] bool forceNow);

		public abstract void setIFOutConfig(double freq);
		public abstract double getIFOutConfig();
		/// <summary>
		/// Holds no state of its own; subclasses supply all behaviour.
		/// </summary>
		public DownConverter()
	    {
	    }
	    public abstract double getCorrectedIFOut();


	}

}
