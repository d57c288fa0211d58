/*
 * Implements DownConverter without hardware. Setters return without effect, status queries report
 * success and no errors, and only the IF output configuration and the last path gain are stored.
 * getCorrectedIFOut returns the configured IF unchanged because no Tune correction is applied.
 */
using Agilent.Physics;
using System.Runtime.InteropServices;

namespace SIHADS {
  public class SimDownConverter : DownConverter {
    private double m_totalPathGain;
    private bool m_ditherOnState;
    private double m_IFOut;

    public override void setExternalReference(FrequencyReferenceType useExtRef) {
    }

    public override void setExternalReferenceFrequency(double frequency) {
    }

    public override void bypassPrefilter() {
    }

    /// <summary>
    /// UnmanagedType.U1 marshals the bool as a single byte when the method is reached through
    /// interop.
    /// </summary>
    public override void setPreampMode([MarshalAs(UnmanagedType.U1)]  bool usePreAmp) {
    }

    public override void setDCCoupling([MarshalAs(UnmanagedType.U1)]  bool dcCoupled) {
    }

    public override void setPrefilterBW(double bandwith) {
    }

    public override void setMechAtten(double attenValue) {
    }

    public override void tuneAndPreselect([MarshalAs(UnmanagedType.U1)] bool usePreselector,
                                                   double preselectorOffset,
                                                   double freq,
                                                   [MarshalAs(UnmanagedType.U1)] bool now) {
    }

    public override void Tune(double freq, [MarshalAs(UnmanagedType.U1)]  bool now) {
    }// end of Tune

    public override double getTotalPathGain() {
        return 0.0;
    }

    public override double getTotalPathGain(double attenuator) {
      // Echoes the attenuator value as the gain, so the reported gain tracks attenuation one to
      // one.
      return attenuator;
    }

    public override bool alignAll() {
      return true;
    }

    public override bool pollAlignAllNeeded() {
      return false;
    }

    public override void preset() {
    }

    /// <summary>
    /// Writes 0.0 and true through the pointers, so both must point to valid writable memory.
    /// </summary>
    public override unsafe void setup50MhzCalOutput(double* dbm,
                                               bool* signalOk) {
      *dbm = 0.0;
      *signalOk = true;
    }

    public override void turnOff50MhzCalOutput() {
    }

    /// <summary>
    /// Always returns false and leaves the buffers untouched, matching getIFFlatnessUpdatesState.
    /// </summary>
    public override unsafe bool getIFFlatness(double* freqOffset,
                                         double* pointSpacing, double* flatness) {
      return false;
    }

    public override bool getIFFlatnessUpdatesState() {
      return false;
    }

    public override unsafe void setupMeasureFlatnessComb(double* flatness) {
    }

    public override void turnOffFlatnessComb() {
    }

    public override unsafe void applyAmplitudeFlatnessAdjustment(double* amplitude) {
    }

    public override double getLastTotalPathGain() {
      return this.m_totalPathGain;
    }

    public override void setLastTotalPathGain(double dBm) {
      this.m_totalPathGain = dBm;
    }

    public override bool checkForErrors() {
      return false;
    }

    public override byte getSTB() {
      return 0;
    }
    
    /// <summary>
    /// Clears connectInfo and reports that there are no messages.
    /// </summary>
    public override bool getErrorMessages(ref string connectInfo) {
      connectInfo = "";
      return false;
    }

    public override void clearErrors() {
    }

    /// <summary>
    /// The frequency reference is always reported as locked.
    /// </summary>
    public override bool pollFreqRefUnlocked(bool forceNow) {
      return false;
    }

    public override void setIFOutConfig(double freq) {
      this.m_IFOut = freq;
    }

    public override double getIFOutConfig() {
      return this.m_IFOut;
    }

    /// <summary>
    /// No correction is applied here, so this returns whatever setIFOutConfig stored.
    /// </summary>
    public override double getCorrectedIFOut() {
      return this.m_IFOut;
    }

    #region DC Preselector methods
    private void setPreselector( bool usePreselector, double preselectorOffset, double cf) {
    }
    #endregion
  }
}
