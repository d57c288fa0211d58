/*
 * Drives a session-based digitizer through a native module and turns its raw interleaved samples
 * into decimated, gain-corrected IQ data. MustangControl owns the native session handle and caches
 * the clock rate, sample period and an absolute-amplitude gain. MustangIQSigAcq holds one
 * MustangControl and implements the IQSigAcq contract on top of it. configure picks the decimation
 * factor, digitizer bandwidth and input range. configureAcq then sizes the raw capture from that
 * factor plus 160 filter-charging samples and sets the trigger, and acquireData triggers, waits
 * and passes the data to AutoRetrieval. Most public operations take the runLock monitor and return
 * early once shutdown clears its run flag, while abortAcq and clearAbortAcq stay outside it so
 * they work during an acquisition.
 */
using System;
using Agilent.SAPhysics;
using Agilent.SIHADSLogicalHardware;
using Agilent.SAPhysics.DSPSignal;
using Agilent.SISigAcq;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Agilent.SAPhysics.FFT;


namespace SIHADS
{
    // interface to the MUSTANG HARDWARE object:
    public partial class MustangControl : LogicalMeasHW
    {
        public MustangControl()
        {
            // uint.MaxValue marks "no open session", which close checks before making any native
            // call. clockRate and samplePeriod start at -1.0, so their getters return a negative
            // value until something assigns them.
            acqSession = uint.MaxValue;
            simulate = false;
            doBreak = true;
            clockRate = -1.0;
            samplePeriod = -1.0;
            numPoints = 0;
            absAmpGain = 0.0;
            Channel = 1;
        }

        // Methods:
        public override ConnectionStatus initialize()
        {
            // If open does not report CONNECTION_OPENED, its status is returned as is and no reset
            // is tried. A negative reset result counts as an open failure; a zero or positive
            // result goes to resolveErrors before success is reported.
            ConnectionStatus status;
            status = open();
            if (status != ConnectionStatus.CONNECTION_OPENED)
                return status;

            Int32 rv;
            rv = Module.AcqrsD1_reset(acqSession);
            if (rv < 0)
                return ConnectionStatus.CONNECTION_OPEN_FAILED;
            resolveErrors(rv);

            return ConnectionStatus.CONNECTION_OPENED;
        }

        public override void shutdown()
        {
            close();
        }

        public void setFrontEndGain(double dB)
        {
        }

        public double getClockRate()
        {
            return (clockRate);
        }

        public double getSamplePeriod()
        {
            return (samplePeriod);
        }

        /// <summary>
        /// doAlignAbsoluteAmplitude stores its correction here, and DownShift reads it back when
        /// the IF frequency is non-zero.
        /// </summary>
        public void setAbsAmpGain(double dBm)
        {
            absAmpGain = dBm;
        }

        public double getAbsAmpGain()
        {
            return (absAmpGain);
        }

        /// <summary>
        /// Stops any running acquisition before closing, then restores the sentinel, so a second
        /// close or shutdown makes no native calls.
        /// </summary>
        private void close()
        {
            if (acqSession != uint.MaxValue)
            {
                Module.AcqrsD1_stopAcquisition(acqSession);
                Module.AcqrsD1_close(acqSession);
                acqSession = uint.MaxValue;
            }
        }

        // Private Data
        private UInt32 acqSession;
        private bool simulate;
        private bool doBreak;

        private Double ChannelFullScale;
        private Double TriggerTimeout;
        private bool fakeParameters;
        private Double clockRate;
        private Double samplePeriod;
        private Int32 numPoints;
        private Double absAmpGain;			// Used to cache epr
        private bool possibleAdcOverload;
        private Int32 Channel;				// Used to cache epr
    }

    // Completes Native Code Implementation. Wraps MUSTANG( DSO). 
    // Actual digitizer can be one of:
    //      - MODEL Industries DC270, DC211, DC252 and DC282 boards
    //      - Acqiris DC270, DC211, DC252, and DC282 boards
    // Native HiPerfSA contains direct native driver build using
    // Acqrs C++ library.
    // NOTES: STIMULUS in Native presents factory set points
    //        STIMULUS in Addin presents user set point.
    //
    public partial class MustangIQSigAcq : IQSigAcq
    {
        /// <summary>
        /// Decimation factors chosen by configure: 4 when the IF frequency is non-zero and 1 when
        /// it is zero.
        /// </summary>
        private const int DEC_100 = 4;
        private const int DEC_25 = 1;
        /// <summary>
        /// DownShift subtracts this fixed attenuation from its gain offset on both IF paths.
        /// </summary>
        private const double EC270_INTERNAL_ATTEN = 7.6;

        /// <summary>
        /// Sets the run flag under the lock so later configure and acquire calls proceed, and calls
        /// duainesFilter on firFilter. digitizerBuffer starts with two doubles, one interleaved
        /// complex point, until configureAcq allocates a buffer sized for the capture.
        /// </summary>
        public override ConnectionStatus initialize()
        {
            Monitor.Enter(runLock);
            try
            {
                runLock.run = true;
                unsafe
                {
                    duainesFilter(firFilter);
                   
                    digitizerBuffer = new double[2];
                }
            }
            finally
            {
                Monitor.Exit(runLock);
            }

            return ConnectionStatus.CONNECTION_OPENED;
        }

        /// <summary>
        /// abortAcq runs before the lock is taken, so an acquireData spinning in TriggerAndVerify
        /// sees the abort, returns and releases runLock; otherwise this Monitor.Enter could wait
        /// for as long as the capture takes. The abort flag stays set afterwards.
        /// </summary>
        public override void shutdown()
        {
            abortAcq();
            Monitor.Enter(runLock);
            try
            {
                runLock.run = false;
            }
            finally
            {
                Monitor.Exit(runLock);
            }
        }

        /// <summary>
        /// Reports values from the cached state set by configure, not from the arguments. Bandwidth
        /// is digitizerBW / decimationFactor, so the defaults give 1E9 / 4 = 250 MHz, and the
        /// sample period is decimationFactor / clock rate. desiredIFBw and ifBWType are not used,
        /// and videoDecimation is only checked by a debug assertion.
        /// </summary>
        public unsafe override void getPreviewData(double desiredIFBw, IfBwTypeSELECT ifBWType, int videoDecimation,
            double* actualIFBW, double* actualSamplePeriod)
        {
            Monitor.Enter(runLock);
            try
            {
                if (!runLock.run)
                    return;
                System.Diagnostics.Debug.Assert(videoDecimation == 1);
                *actualIFBW = digitizerBW / decimationFactor;  // cache ierp
                *actualSamplePeriod = decimationFactor / m_mustang.getClockRate();  // cache ierp
            }
            finally
            {
                Monitor.Exit(runLock);
            }
        }
        public unsafe override void configure(SacqIQConfig configSpec,
            double* actualIFBW, double* actualSamplePeriod)
        {
            Monitor.Enter(runLock);
            try
            {
                if (!runLock.run)
                    return;

                // A non-zero IFFreq selects decimation 4 and a zero IFFreq selects 1. With a 1 GHz
                // digitizer bandwidth, IFFreq 0 yields a 1 GHz IF bandwidth and any other IFFreq
                // yields 250 MHz.
                realDC = (configSpec.IFFreq != 0) ? true : false;
                if (realDC)
                {
                    decimationFactor = DEC_100;
                }
                else
                {
                    decimationFactor = DEC_25;
                }
                
                
                // Stops any running sweep before the channel combining and input range change.
                m_mustang.abortSweep();
                    
                m_mustang.configCombineChannels(combineFourChannels);
                
                // Combining four channels raises the digitizer bandwidth from 1 GHz to 4 GHz,
                // which is later divided by the decimation factor.
                if (combineFourChannels)
                { 
                    digitizerBW = 4E9;
                }
                else
                {
                    digitizerBW = 1E9;
                }

                /* Adjust scale and offset to use ADC's full dynamic range.
                 */
                int gain = (int)configSpec.IFGain;
                double m_full_scale = 1.0;
                // IFGain is truncated to an int before matching, so only exactly 10 and 20 select
                // the smaller ranges, 0.5 and 0.05. The values 0, 9.9 (truncated to 9) and 15 all
                // fall to the 5.0 default. MustangLimits publishes the same 0 to 20 gain range in
                // steps of 10.
                switch (gain)
                {
                    case 0:
                        m_full_scale = 5.0;
                        break;
                    case 10:
                        m_full_scale = 0.5;
                        break;
                    case 20:
                        m_full_scale = 0.05;
                        break;
                    default:
                        m_full_scale = 5.0;
                        break;
                }
            
                // calibrateFast is called after configRange, so it runs with the new full scale
                // already set.
                m_mustang.configRange(m_full_scale);
                m_mustang.calibrateFast();

                *actualIFBW = digitizerBW / decimationFactor;  // cache ierp (0.92)

                *actualSamplePeriod = decimationFactor / m_mustang.getClockRate();  // cache ierp
                // Keeps the achieved IF bandwidth from this configure call.
                requestedSpan = *actualIFBW;
            }
            finally
            {
                Monitor.Exit(runLock);
            }
        }

        public override void configureAcq(SacqIQConfig config)  //acquire
        {              
            Monitor.Enter(runLock);
            try
            {
                if (!runLock.run)
                    return;

                // Raw samples needed = output points * decimationFactor + numFilterChargingPoints.
                // For example, 1000 points at decimation 4 gives 4000 + 160 = 4160 digitizer
                // samples. configure has to run first, because decimationFactor comes from it.
                digitizerAcquisitionPoints = config.AcquisitionPoints * decimationFactor + numFilterChargingPoints;
                m_mustang.setAcqPoints(digitizerAcquisitionPoints);

                SacqTriggerConfig trigConfig = config.TriggerConfig;

                double delay = 0.0;
                int slope = 0;
                int level = 0;

                // A positive slope is sent as 0 and a negative slope as 1.
                slope = trigConfig.SlopePositive ? 0 : 1;
                level = 0;

                // Interleaved real and imaginary storage needs two doubles per sample, hence the
                // shift by one: 4160 samples give an 8320-element buffer.
                digitizerBuffer = new double[digitizerAcquisitionPoints << 1];

                // For an external trigger, the delay moves the capture 160 raw samples earlier to
                // take in the filter-charging samples. With PointOffset 10 and decimation 4 the
                // delay is (40 - 160) / clock rate, that is 120 raw samples before the trigger.
                // With PointOffset 0, the caller's TriggerDelay in seconds is reduced by 160
                // sample periods.
                if (trigConfig.TriggerType == Agilent.Physics.TriggerSource.TRIGGER_SOURCE_EXTERN)
                {
                    autoTrigger = false;
                    m_mustang.configTrigExt(0, slope, trigConfig.TriggerLevel);
                    if (trigConfig.PointOffset != 0)
                    { 
                        delay = ((double)trigConfig.PointOffset * decimationFactor - numFilterChargingPoints) / (m_mustang.getClockRate());
                    }
                    else
                    {
                        delay = trigConfig.TriggerDelay - numFilterChargingPoints / (m_mustang.getClockRate());
                    }
                }
                else if (trigConfig.TriggerType == Agilent.Physics.TriggerSource.TRIGGER_SOURCE_INTERNAL)
                {
                    // An internal trigger sets autoTrigger so TriggerAndVerify fires the trigger
                    // itself, and the delay stays 0. Any other trigger type configures no trigger
                    // and leaves autoTrigger at its previous value.
                    autoTrigger = true;

                    m_mustang.configTrigInt(0, slope, trigConfig.TriggerLevel);
                }

                // Sends the raw sample count and the computed delay together, after the trigger
                // settings.
                m_mustang.configTime(digitizerAcquisitionPoints, delay);
            }
            finally
            {
                Monitor.Exit(runLock);
            }
        }

        /// <summary>
        /// runLock is held for the whole acquisition, including the busy-wait, so configuration
        /// calls from other threads block until it ends; only abortAcq, which takes no lock, can
        /// cut it short.
        /// </summary>
        public override SacqReturnCODE acquireData(SacqIQConfig configSpec,
            SacqIQResult result)
        {
            Monitor.Enter(runLock);
            try
            {
                try
                {
                    Int32 acqPoints = configSpec.AcquisitionPoints;
                    // The signal is resized before the run check, so after shutdown the caller
                    // gets sacqReturnOK and a signal of the requested length that nothing here
                    // filled.
                    result.Signal.Resize(acqPoints);

                    // run setup
                    if (!runLock.run)
                        return (SacqReturnCODE.sacqReturnOK);

                    TriggerAndVerify();
                    // Abort is checked after both stages; on abort the sweep is stopped and
                    // sacqReturnABORTED is returned. The flag persists until clearAbortAcq, so
                    // every later call also returns ABORTED without triggering.
                    if (abortState.check())
                    {
                        m_mustang.abortSweep();
                        return (SacqReturnCODE.sacqReturnABORTED);
                    }

                    AutoRetrieval(configSpec, result);
                    if (abortState.check())
                    {
                        m_mustang.abortSweep();
                        return (SacqReturnCODE.sacqReturnABORTED);
                    }
                }
                catch (Exception anException)
                {
                    string message = anException.Message;
                    return (SacqReturnCODE.sacqReturnFAILURE);
                }
                return (SacqReturnCODE.sacqReturnOK);
            }
            finally
            {
                Monitor.Exit(runLock);
            }
        }
        /// <summary>
        /// Sets the flag through the separately synchronized SacqAbort, not runLock, so it can be
        /// called while acquireData holds the lock.
        /// </summary>
        public override void abortAcq()
        {
            abortState.set();
        }
        public override void clearAbortAcq()
        {
            abortState.clear();
        }
        public unsafe override void doAlignAbsoluteAmplitude(double dBm, int* alignmentStatus)
        {
            Monitor.Enter(runLock);
            try
            {
                if (!runLock.run)
                    return;

                // The stored gain is the difference between a fixed -22.4 reference and the
                // caller's level: dBm = -25 gives 2.6, which DownShift adds to its gain offset
                // when the IF is non-zero. When the instance is shut down, alignmentStatus is left
                // unwritten.
                double exactOutputPower = -22.4; 
                
                m_mustang.setAbsAmpGain(exactOutputPower - dBm);
               
                *alignmentStatus = 0;
            }
            finally
            {
                Monitor.Exit(runLock);
            }
        }
        /// <summary>
        /// Always false here; virtual so a subclass can ask for flatness correction.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool needsFlatnessCorrection()
        {
            return (false);
        }
        public unsafe override void setExtFlatness(double freqOffset, double pointSpacing,
            double* flatness)
        {
            Monitor.Enter(runLock);
            try
            {
                if (!runLock.run)
                    return;
            }
            finally
            {
                Monitor.Exit(runLock);
            }
        }
        public unsafe override void measureComb(double* flatness, int* alignmentStatus, double gain)
        {
        }
        public override string statusErrorString(Int32 status)
        {
            return "no Error";
        }

        // Methods
        private void TriggerAndVerify()  
        {
            // Starts a sweep, spins while the pre-trigger phase runs, forces a trigger when
            // internal triggering was configured, then spins until the trace completes. Every loop
            // tests abortState, which is the only exit if the trace never completes.
            if (abortState.check())
                return;
            m_mustang.initiateSweep();
            while (!abortState.check())
            {
                if (m_mustang.preTriggerRunning())
                    continue;
                if (autoTrigger)
                {
                    m_mustang.forceTrig();	// fires acquisition
                }
                while (!abortState.check() && !m_mustang.isTraceComplete()); // busy wait
                break;
            }
        }
  
        // this method works on a buffer
        private void DownShift(double[] buffer, int size, double ShiftFreq, double FeGain)
        {
            // size counts complex points; since the buffer holds them interleaved, the loop walks
            // 2 * size doubles, two at a time.
            int upper_limit = size << 1;
            double FEgainOffset;
            // With a non-zero IF, the offset combines the absolute-amplitude gain, the front-end
            // gain and the fixed attenuation; with a zero IF, only the attenuation applies.
            if (realDC)
            {
                FEgainOffset = m_mustang.getAbsAmpGain() + FeGain - EC270_INTERNAL_ATTEN;
            }
            else
            {
                FEgainOffset = - EC270_INTERNAL_ATTEN;

            }
            double SampleTime = m_mustang.getSamplePeriod();
            // Turns the dB offset into a linear amplitude factor 10^(-offset / 20); with a zero
            // IF, an offset of -7.6 gives about 2.40.
            double gain = Math.Pow(10, (FEgainOffset * 0.05 * -1));
            // Phase step in radians per complex sample; point k is rotated by k * dt.
            double dt = SampleTime * ShiftFreq * 2.0 * Math.PI;
            double re, im;
            double re2, im2;
            double ct, st;
            for (int n = 0; n < upper_limit; n = n + 2)
            {
                // apply gain vector
                re = buffer[n] * gain;
                im = buffer[n + 1] * gain;
                // apply shift vector
                ct = (Math.Cos((double)(n >> 1) * dt));
                st = (Math.Sin((double)(n >> 1) * dt));
                re2 = ct * re - st * im;	// 5 multiplies
                im2 = ct * im + st * re;	// 1 add and 1 subtract per 5 muls could be otimized out
                // save in buffer
                buffer[n] = re2;
                buffer[n + 1] = im2;
            }
        }

        /// <summary>
        /// Output point i is copied from input complex point i * factor + startIndex, so everything
        /// before startIndex is dropped. For example, with factor 4 and startIndex 160, output 2
        /// reads input 168, which is doubles 336 and 337. If an index runs past either buffer, the
        /// exception goes to debug output and the points already copied stay in place.
        /// </summary>
        private void DecimateAndDropPoints(double[] bufferIn, double[] bufferOut, int numPoints,
            int startIndex, int factor)
        {
            try
            {
                int j = 0;
                int s = 0;
                int k = 0;
                for (int i = 0; i < numPoints; i++)
                {
                    j = i << 1;
                    k = (i * factor + startIndex) << 1;
                    bufferOut[j] = bufferIn[k];
                    bufferOut[j + 1] = bufferIn[k + 1];
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Returns the number on the file's first line, or default_val if the file cannot be opened
        /// or the line does not parse. On any such failure, default_val is appended to the file,
        /// which creates the file if it is absent.
        /// </summary>
        private double readDoubleFromFile(string fname, double default_val)
        {
            double value = default_val;
            try
            {
                using (StreamReader file = new StreamReader(fname))
                {
                    value = Convert.ToDouble(file.ReadLine());
                }
            }
            catch (Exception e)
            {
                //not important if unsuccessful, the code will write a default file
                StreamWriter file = new StreamWriter(fname, true /*appendFile*/);
                file.Write(Convert.ToString(default_val));
                file.Close();
            }
            return value;
        }

        // class
        private class SacqRun
        {
            /// <summary>
            /// Also serves as the monitor object behind runLock; in this class, run is read and
            /// written only while that monitor is held.
            /// </summary>
            public bool run;
            public SacqRun()
            {
                run = false;
            }
        }
        private class SacqAbort
        {
            private bool abort;
            public SacqAbort()
            {
                abort = false;
            }

            /// <summary>
            /// Synchronized locks on this SacqAbort instance, separate from runLock, so setting or
            /// reading the flag never waits on an acquisition.
            /// </summary>
            [MethodImpl(MethodImplOptions.Synchronized)]
            [return: MarshalAs(UnmanagedType.U1)]
            public bool check()
            {
                return abort;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            public void set()
            {
                abort = true;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            public void clear()
            {
                abort = false;
            }
        }

        private SacqRun runLock = new SacqRun();
        private SacqAbort abortState = new SacqAbort();
        private MustangControl m_mustang = new MustangControl();
        private bool autoTrigger = false;
        private bool combineFourChannels = false;
        private bool realDC = false;
        private double digitizerBW = 1E9;
        /// <summary>
        /// This initial value of 4 holds until configure runs.
        /// </summary>
        private int decimationFactor = DEC_100;
        private int digitizerAcquisitionPoints = 1000;
        private double[] digitizerBuffer;
        private unsafe dsp_struct* firFilter = null;
        private double requestedSpan;
        /// <summary>
        /// Extra raw samples captured ahead of the kept data; configureAcq adds them to the capture
        /// length and subtracts them from the trigger delay.
        /// </summary>
        private int numFilterChargingPoints = 160;
    }

   public class MustangLimits : SigAcqLimits
   {
        static readonly double defaultIFBW = 1E9;
        static readonly double nullDCIFBW = 4E9;  // 4GHz when IF is off

        /// <summary>
        /// It is readonly and no constructor here assigns it, so it holds 0.0 and the four
        /// bandwidth getters take the 4 GHz branch.
        /// </summary>
        readonly double m_IFFreq;

        public override Int32 getMaxIQPoints()
        {
            return (1000000);
        }

        public override double getMaxSampleRate()
        {
            return (8E9);
        }

        public override double getMinIFBWGaussian()
        {
            double minIFBW = defaultIFBW;
            if (m_IFFreq == 0.0)
            {
                minIFBW = nullDCIFBW;
            }
            return minIFBW;
        }
        public override double getMinIFBWFlat()
        {
            double minIFBW = defaultIFBW;
            if (m_IFFreq == 0.0)
            {
                minIFBW = nullDCIFBW;
            }
            return minIFBW;
        }
        public override double getMaxIFBWGaussian()
        {
            double maxIFBW = defaultIFBW;
            if (m_IFFreq == 0.0)
            {
                maxIFBW = nullDCIFBW;
            }
            return maxIFBW;
        }
        public override double getMaxIFBWFlat()
        {
            double maxIFBW = defaultIFBW;
            
            if (m_IFFreq == 0.0)
            {
                maxIFBW = nullDCIFBW;
            }
            return maxIFBW;
        }

        /// <summary>
        /// Gain limits of 0 to 20 in steps of 10 give exactly the three IFGain values that
        /// configure maps to distinct full-scale ranges.
        /// </summary>
        public override double getIFGainMin()
        {
            return (0);
        }
        public override double getIFGainMax()
        {
            return (20);
        }
        public override double getIFGainStep()
        {
            return (10);
        }
        public override double getMaxMixerLevel()
        {
            return (0);
        }
        public override double getNominalIFGain()
        {
            return (10);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool getTriggerLevelSupported()
        {
            return (true);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool getTriggerSlopeSupported()
        {
            return (true);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool getTriggerDelaySupported()
        {
            return (true);
        }
        public override double getTriggerDelayMin()
        {
            return (-0.5);
        }
        public override double getTriggerDelayMax()
        {
            return (4.0);
        }
        public override double getTriggerLevelMin()
        {
            return (-2.5);
        }
        public override double getTriggerLevelMax()
        {
            return (2.5);
        }
    }
}
