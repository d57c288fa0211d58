/*
 * Drives a downconverter through a HellcatControl object, wrapping each hardware call in a Monitor
 * lock on that object so calls from different threads cannot interleave settings. The IF output
 * frequency stored by setIFOutConfig steers the rest of the class. Tune shifts the tuned frequency
 * and records a corrected IF when that frequency is above 300 MHz. getTotalPathGain picks
 * getOutputGain321_4 above 321 MHz, and IF flatness data is used only below 8 MHz.
 * tuneAndPreselect decides the preselector state before delegating to Tune, and the last path gain
 * is only cached here between setLastTotalPathGain and getLastTotalPathGain.
 */
namespace SIHADS {
  using Agilent.Physics;
	
  public class HCDownConverter:DownConverter {
    private DownConverterSettingsCache m_dcSettingCache;
    private  HellcatControl m_Hellcat;
    private double  m_totalPathGain;
    private bool m_ditherOnState;
    private double  m_IFOut;
    /// <summary>
    /// Upper edge of the low band, 1.55 GHz. At or below it the preselector is kept on, and Tune
    /// may apply its IF frequency shift.
    /// </summary>
    private readonly  double m_lowBand = 1.55 * 1.0E+09;
    /// <summary>
    /// IF reported to callers after tuning. setIFOutConfig resets it to m_IFOut, and Tune
    /// overwrites it only when m_IFOut is above 300 MHz.
    /// </summary>
    private double  m_IFOutCorrected;
	
    /// <summary>
    /// Only the enabling path updates StatusReporter. Switching to the internal reference leaves
    /// the reported validity as it was.
    /// </summary>
    public override void  setExternalReference( FrequencyReferenceType useExtRef) {
      System.Threading.Monitor.Enter(m_Hellcat);
      try {
        bool g_enabled = useExtRef == FrequencyReferenceType.frequencyReferenceTypeExt;
        m_Hellcat.setExtRefInputEnabled(g_enabled);
        if (g_enabled) 
          {StatusReporter.Instance.SetExtFreqRefValid(true);}
      }
      finally {System.Threading.Monitor.Exit(m_Hellcat);}
    }
	
    public override void  setExternalReferenceFrequency( double frequency) {
      System.Threading.Monitor.Enter(m_Hellcat);
      try {
        m_Hellcat.setExtRefInputFreq(frequency);
      }
      finally {System.Threading.Monitor.Exit(m_Hellcat);}
    }
	
    /// <summary>
    /// Bypassing is done by widening the prefilter to 10 MHz through setPrefilterBW, which takes
    /// the lock itself.
    /// </summary>
    public override void  bypassPrefilter() {
      setPrefilterBW(10.0E+06);
    }
	
    public override void  setPreampMode(bool usePreAmp) {
      System.Threading.Monitor.Enter(m_Hellcat);
      try {
        m_Hellcat.setPreampOn(usePreAmp);
      }
      finally {System.Threading.Monitor.Exit(m_Hellcat);}
    }
	
    public override void  setDCCoupling(bool dcCoupled) {
      System.Threading.Monitor.Enter(m_Hellcat);
      try {
        // The boolean is mapped to an integer coupling code: true gives 1, false gives 0.
        m_Hellcat.setRfCoupling(dcCoupled?1:0);
      }
      finally {System.Threading.Monitor.Exit(m_Hellcat);}
    }
	
    public override void setPrefilterBW(double bandwith) {
      System.Threading.Monitor.Enter(m_Hellcat);
      try {
        m_Hellcat.setSpan(bandwith);
      }
      finally {System.Threading.Monitor.Exit(m_Hellcat);}
    }
	
    public override void setMechAtten(double attenValue) {
      System.Threading.Monitor.Enter(m_Hellcat);
      try {
        // The cast truncates toward zero, so a value such as 9.8 is sent as 9.
        m_Hellcat.setMechAtten((int) attenValue);
      }
      finally {System.Threading.Monitor.Exit(m_Hellcat);}
    }
	
    /// <summary>
    /// Hardware without preselector bypass is simply tuned, and the preselector arguments are
    /// ignored. Otherwise the preselector is forced on at or below 1.55 GHz: 1.2 GHz with
    /// usePreselector false still enables it, while 2 GHz with usePreselector false turns it off.
    /// Monitor is reentrant, so the nested Tune call takes the same lock again without blocking.
    /// </summary>
    public override void tuneAndPreselect(bool usePreselector, double preselectorOffset, double freq, bool now) {
      System.Threading.Monitor.Enter(m_Hellcat);
      try {
        if (!m_Hellcat.hasPreselectorBypass())
          {Tune(freq, now);} // Tune, but don't setup preselector
        else {
          // check if frequency is less the low band; if so, we use preselector anyway
          bool usePs;
          if (freq <= m_lowBand)
            {usePs = true;}
          else
            {usePs = false;}

          // Tune is called with now false so that the new frequency and the preselector disable
          // are committed together by the single makeSettingsChangeNow below.
          if (!usePreselector && !usePs) {
            // tune, and then turn off preselector
            Tune(freq, false);
            
            //turn off preselector
            setPreselector(false, preselectorOffset);
            if (now)
              {m_Hellcat.makeSettingsChangeNow();}
          }
          else {
            // setup preselector then tune
            setPreselector(true, preselectorOffset);
            Tune(freq, now);
          }
        }
      }
      finally {System.Threading.Monitor.Exit(m_Hellcat);}
    }
	
    /// <summary>
    /// When correctIFFreq holds (m_IFOut above 300 MHz), frequencies from 21.4 MHz to 1.55 GHz are
    /// lowered by 21.4 MHz and the corrected IF becomes 300 MHz; all other frequencies are kept and
    /// get 321 MHz. Example with m_IFOut at 321.4 MHz: freq 1 GHz sends 978.6 MHz to setCF, while
    /// freq 2 GHz sends 2 GHz. With m_IFOut at or below 300 MHz, neither freq nor m_IFOutCorrected
    /// changes.
    /// </summary>
    public override void  Tune(double freq, bool now) {
      System.Threading.Monitor.Enter(m_Hellcat);
      try {
        if (correctIFFreq()) {
          if ((freq >= (2.14 * 1.0E+07)) &&
              (freq <= (m_lowBand)))
          {
            freq = freq - (2.14 * 1.0E+07);
            m_IFOutCorrected = 300.0E+06;
          }
          else 
          {
            m_IFOutCorrected = 3.21E+08;
          }
        }
        
          
        // Settings are staged and reach the hardware immediately only when now is true.
        m_Hellcat.setCF(freq);
        if (now)
          {m_Hellcat.makeSettingsChangeNow();}
      } // end try
      finally {System.Threading.Monitor.Exit(m_Hellcat);}
    } // end of Tune
	
    /// <summary>
    /// The gain table is chosen by the configured IF. Above 321 MHz (for example 321.4 MHz)
    /// getOutputGain321_4 is used; at exactly 321 MHz or lower, getOutputGain is used.
    /// </summary>
    public override double getTotalPathGain() {
      double retVal = 0;
      System.Threading.Monitor.Enter(m_Hellcat);
      try {
        if (m_IFOut > 3.21E+08)
          {retVal = m_Hellcat.getOutputGain321_4();}
        else
          {retVal = m_Hellcat.getOutputGain();}
      }
      finally {System.Threading.Monitor.Exit(m_Hellcat);}
      return retVal;
    }
	
    /// <summary>
    /// Same table choice as the parameterless overload, with the attenuator value forwarded.
    /// </summary>
    public override double getTotalPathGain(double attenuator) {
      double retVal = 0;
      System.Threading.Monitor.Enter(m_Hellcat);
      try {
        if (m_IFOut > 3.21E+08)
          {retVal = m_Hellcat.getOutputGain321_4(attenuator);}
        else
          {retVal = m_Hellcat.getOutputGain(attenuator);}
      }
      finally {System.Threading.Monitor.Exit(m_Hellcat);}
      return retVal;
    }
	
    public override bool  alignAll() {
      bool retVal = true;
      System.Threading.Monitor.Enter(m_Hellcat);
      try {
        retVal = m_Hellcat.alignAll();
      }
      finally {System.Threading.Monitor.Exit(m_Hellcat);}
      return retVal;
    }
	
    public override bool  pollAlignAllNeeded() {
      bool retVal = false;
      System.Threading.Monitor.Enter(m_Hellcat);
      try {
        retVal = m_Hellcat.pollAlignAllNeeded();
      }
      finally {System.Threading.Monitor.Exit(m_Hellcat);}
      return retVal;
    }
	
    public override void preset() {
      System.Threading.Monitor.Enter(m_Hellcat);
      try {
        m_Hellcat.preset();
      }
      finally {System.Threading.Monitor.Exit(m_Hellcat);}
    }
	
    public override void turnOff50MhzCalOutput() {
      System.Threading.Monitor.Enter(m_Hellcat);
      try {
        m_Hellcat.turnOff50MhzCal();
      }
      finally {System.Threading.Monitor.Exit(m_Hellcat);}
    }
	
    /// <summary>
    /// Unless the configured IF is below 8 MHz, returns false without writing through the pointers.
    /// Otherwise the hardware fills the three caller-supplied buffers and true is returned.
    /// </summary>
    public override unsafe bool getIFFlatness(double* freqOffset, double* pointSpacing, double* flatness) {
      if (!useInternalFlatness())
        {return false;}
      System.Threading.Monitor.Enter(m_Hellcat);
      try {
        m_Hellcat.getIFFlatness(freqOffset, pointSpacing, flatness);
      }
      finally {System.Threading.Monitor.Exit(m_Hellcat);}
      return true;
    }
	
    /// <summary>
    /// Reports the same condition that gates getIFFlatness.
    /// </summary>
    public override bool getIFFlatnessUpdatesState() {
      return useInternalFlatness();
    }
	
    /// <summary>
    /// Sets up the comb and then measures it under one lock, so no other call can change settings
    /// in between. The result is written through the caller's flatness pointer.
    /// </summary>
    public override unsafe void setupMeasureFlatnessComb(double* flatness) {
      System.Threading.Monitor.Enter(m_Hellcat);
      try {
        m_Hellcat.setupFlatnessComb();
        m_Hellcat.measureFlatnessComb(flatness);
      }
      finally {System.Threading.Monitor.Exit(m_Hellcat);}
    }
	
    public override void turnOffFlatnessComb() {
      System.Threading.Monitor.Enter(m_Hellcat);
      try {
        m_Hellcat.turnOffFlatnessComb();
      }
      finally {System.Threading.Monitor.Exit(m_Hellcat);}
    }
	
    public override unsafe void applyAmplitudeFlatnessAdjustment(double* amplitude) {
      System.Threading.Monitor.Enter(m_Hellcat);
      try {
        m_Hellcat.applyAmplitudeFlatnessAdjustment(amplitude);
      }
      finally {System.Threading.Monitor.Exit(m_Hellcat);}
    }
	
    /// <summary>
    /// Cached value only, set by setLastTotalPathGain; there is no hardware access and no lock.
    /// </summary>
    public override double getLastTotalPathGain() {
      return m_totalPathGain;
    }
	
    public override void setLastTotalPathGain(double dBm) {
      m_totalPathGain = dBm;
    }
	
    public override bool checkForErrors() {
      bool retVal = true;
      System.Threading.Monitor.Enter(m_Hellcat);
      try {
        retVal = m_Hellcat.checkForError();
      }
      finally {System.Threading.Monitor.Exit(m_Hellcat);}
      return retVal;
    }
	
    public override byte getSTB() {
      byte retVal = 0;
      System.Threading.Monitor.Enter(m_Hellcat);
      try {
        retVal = m_Hellcat.getSTB();
      }
      finally {System.Threading.Monitor.Exit(m_Hellcat);}
      return retVal;
    }
	
    public override void clearErrors() {
      System.Threading.Monitor.Enter(m_Hellcat);
      try {
        m_Hellcat.clearInstErrors();
      }
      finally {System.Threading.Monitor.Exit(m_Hellcat);}
    }
	
    public override bool pollFreqRefUnlocked(bool forceNow) {
      bool retVal = true;
      System.Threading.Monitor.Enter(m_Hellcat);
      try {
        retVal = m_Hellcat.pollRefFreqUnlocked(forceNow);
      }
      finally {System.Threading.Monitor.Exit(m_Hellcat);}
      return retVal;
    }
	
    /// <summary>
    /// Both the configured and the corrected IF are reset here, so the corrected value differs only
    /// after a later Tune with m_IFOut above 300 MHz.
    /// </summary>
    public override void setIFOutConfig(double freq) {
      m_IFOut = freq;
      m_IFOutCorrected = freq;
    }
	
    public override double getIFOutConfig() {
      return m_IFOut;
    }
	
    public override double getCorrectedIFOut() {
      return m_IFOutCorrected;
    }
	
    /// <summary>
    /// True for an IF output below 8 MHz: 5 MHz qualifies, 10 MHz does not.
    /// </summary>
    private bool useInternalFlatness() {
      int retVal;
      if (m_IFOut < 8.0E+06)
        {retVal = 1;}
      else
        {retVal = 0;}
      return retVal != 0;
    }
	
    /// <summary>
    /// True only for an IF output strictly above 300 MHz; at exactly 300 MHz Tune leaves the
    /// frequency unchanged.
    /// </summary>
    private bool correctIFFreq() {
      int retVal;
      if (m_IFOut > 3.0E+08)
        {retVal = 1;}
      else
        {retVal = 0;}
      return retVal != 0;
    }
	
    /// <summary>
    /// Does nothing on hardware without bypass. It is called inside tuneAndPreselect, which already
    /// holds the lock on m_Hellcat.
    /// </summary>
    private void  setPreselector(bool usePreselector, double preselectorOffset) {
      // check if hellcat
      if (m_Hellcat.hasPreselectorBypass()) {
        //just want to enable/disable preselector on Hellcat, no offsetcorrection
        m_Hellcat.setPreselEnable(usePreselector); 
      }
    }
  }
}
