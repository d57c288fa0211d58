/*
 * Implements IQSigAcq over a second digitizer whose control object, ThunderboltControl, computes
 * the achieved bandwidth, decimation ratio and sample period itself. ThunderboltIQSigAcq
 * translates request enums into the integers that object takes, passes the settings on in a fixed
 * order, and runs acquisitions under the same lock and abort scheme as the other hardware class.
 * runLock guards the run flag and every hardware call, while a separately synchronized abort flag
 * lets another thread end a busy-wait. ThunderboltControl owns a native session handle that
 * shutdown releases. ThunderboltLimits publishes the bandwidth, gain and trigger ranges this
 * hardware accepts.
 */
using System;
using Agilent.SAPhysics;
using Agilent.SIHADSLogicalHardware;
using Agilent.SAPhysics.DSPSignal;
using Agilent.SISigAcq;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Agilent.SAPhysics.FFT;
using Agilent.SIMathWrapper;
using Agilent.Physics;

namespace SIHADS
{
    public partial class ThunderboltControl : LogicalMeasHW
    {
        public unsafe override void shutdown()
        {
            close();
        }

        /// <summary>
        /// A handle of -1 means no open session; closing resets it to -1, so repeated shutdowns
        /// make no native call.
        /// </summary>
        private unsafe void close()
	    {
		    if (m_nativeHandle != new IntPtr(-1))
            {
            Module.N8221ACloseSession((void*)m_nativeHandle);
		    m_nativeHandle = new IntPtr(-1);
            }
        }

        private string getExceptionString(int hr)
        {
            // Only this one code is reported as a timeout; every other value, including success
            // codes, gets the generic message.
            if (hr == unchecked((int)0x80040015))
	            return "Timed out communicating to N8221A Digitizer";
	        return "Error controlling N8221A Digitizer";
        }

        private IntPtr m_nativeHandle;
    }

    // Completes Native Code Implementation. Wraps Thunderbolt. Native HiPerfSA contains direct native driver build using
    // VXI C++ library
    public partial class ThunderboltIQSigAcq : IQSigAcq
    {
        /// <summary>
        /// Only sets the run flag under the lock; no hardware call is made here.
        /// </summary>
        public override ConnectionStatus initialize()
        {
            Monitor.Enter(runLock);
            try
            {
                runLock.run = true;
            }
            finally
            {
                Monitor.Exit(runLock);
            }
            return ConnectionStatus.CONNECTION_OPENED;
        }

        /// <summary>
        /// Aborting before taking the lock lets a running acquireData leave its wait and release
        /// runLock. The abort flag stays set until clearAbortAcq.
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

        public unsafe override void getPreviewData(double desiredIFBw, IfBwTypeSELECT ifBWType, int videoDecimation,
            double* actualIFBW, double* actualSamplePeriod)
        {
            Monitor.Enter(runLock);
            try
            {
                if (!runLock.run)
                    return;

                double m_actIFBW;
                // Each preview step feeds the next: the achieved bandwidth decides the decimation
                // ratio, and the two together decide the sample period.
                int mapType = mapIfBwTypeSELECT(ifBWType);
                m_actIFBW = m_thunderbolt.previewIfBandwidth(desiredIFBw,
                    mapType);
                *actualIFBW = m_actIFBW;  // cache ierp
                int m_actVidDecRatio = m_thunderbolt.previewIQDecRatio(m_actIFBW,
                    mapType, videoDecimation);
                *actualSamplePeriod = m_thunderbolt.previewSamplePeriod(m_actVidDecRatio,
                    (*actualIFBW));  // cache ierp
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

                // validate bandwidth/type.
                m_thunderbolt.abortSweep();
                // After the sweep is stopped, the filter type goes to the hardware before the
                // bandwidth, followed by dither mode, ranging, decimation, front-end gain and
                // trace type; the achieved values are read back only after all of these are set.
                int mapType = mapIfBwTypeSELECT(configSpec.IfBwType);
                m_thunderbolt.setIfBwType(mapType);
                m_thunderbolt.setIfBw(configSpec.IfBw);

                int mapMode = mapSacqAdcDitherMODE(configSpec.AdcDitherMode);
                m_thunderbolt.setDitherMode(mapMode);

                m_thunderbolt.setAutoRange(3);
                double m_gain = configSpec.IFGain;
                // IFGain picks the ADC range index in bands 6 wide: below 6 gives 3, from 6 to
                // below 12 gives 2, from 12 to below 18 gives 1, and 18 or more gives 0. For
                // example, a gain of 10 selects range 2.
                int range = 0;
                if (m_gain < 6.0)
                    range = 3;
                else if (m_gain < 12.0)
                    range = 2;
                else if (m_gain < 18.0)
                    range = 1;
                else
                    range = 0;
                m_thunderbolt.setAdcRange(range);

                m_thunderbolt.setVideoDecimationRatio(configSpec.VideoDecimation);
                m_thunderbolt.setFrontEndGain(configSpec.FeGain);
                m_thunderbolt.setTraceType(1);
                *actualIFBW = m_thunderbolt.getActualIfBw();
                // The reported sample period is the hardware's period times twice the decimation
                // ratio; a ratio of 3 multiplies it by 6.
                int vidDecRatio = m_thunderbolt.getDecimationRatio();
                *actualSamplePeriod = m_thunderbolt.getSamplePeriod() * (vidDecRatio * 2);  // cache ierp
            }
            finally
            {
                Monitor.Exit(runLock);
            }
        }

        public override void configureAcq(SacqIQConfig config)  // acquire
        {
            Monitor.Enter(runLock);
            try
            {
                if (!runLock.run)
                    return;

                // The point count goes to the hardware unchanged; unlike the other hardware class,
                // no filter-charging samples are added.
                m_thunderbolt.setAcqPoints(config.AcquisitionPoints);

                SacqTriggerConfig trigConfig = config.TriggerConfig;
                int mapSour = mapTriggerSource(trigConfig.TriggerType);
                m_thunderbolt.setTriggerType(mapSour);

                // Only an external trigger uses the caller's point offset and slope; any other
                // source gets a delay of 0, and no slope is sent for it.
                if (trigConfig.TriggerType == TriggerSource.TRIGGER_SOURCE_EXTERN)
                {
                    m_thunderbolt.setTriggerDelayPoints(trigConfig.PointOffset);
                    m_thunderbolt.setTriggerSlope(trigConfig.SlopePositive);
                }
                else
                {
                    m_thunderbolt.setTriggerDelay(0);
                }
            }
            finally
            {
                Monitor.Exit(runLock);
            }
        }
        public override SacqReturnCODE acquireData(SacqIQConfig configSpec,
            SacqIQResult result)
        {
            Monitor.Enter(runLock);
            try
            {
                try
                {
                    Int32 acqPoints = configSpec.AcquisitionPoints;
                    // The signal is resized before the run check, so a shut-down instance still
                    // returns sacqReturnOK with an unfilled signal of the requested length.
                    result.Signal.Resize(acqPoints);

                    // run setup
                    if (!runLock.run)
                        return (SacqReturnCODE.sacqReturnOK);

                    TriggerAndVerify();
                    // Abort is checked after triggering and again after retrieval; either check
                    // stops the sweep and returns sacqReturnABORTED, and the flag persists until
                    // clearAbortAcq.
                    if (abortState.check())
                    {
                        m_thunderbolt.abortSweep();
                        return (SacqReturnCODE.sacqReturnABORTED);
                    }

                    AutoRetrieval(configSpec, result);
                    if (abortState.check())
                    {
                        m_thunderbolt.abortSweep();
                        return (SacqReturnCODE.sacqReturnABORTED);
                    }
                }
                catch (Exception anException)
                {
                    return (SacqReturnCODE.sacqReturnFAILURE);
                }
                return (SacqReturnCODE.sacqReturnOK);
            }
            finally
            {
                Monitor.Exit(runLock);
            }
        }
        public override void abortAcq()
        {
            abortState.set();
        }
        public override void clearAbortAcq()
        {
            abortState.clear();
        }
        /// <summary>
        /// Forwards to the control object under the lock; when shut down, alignmentStatus is left
        /// unwritten.
        /// </summary>
        public unsafe override void doAlignAbsoluteAmplitude(double dBm, int* alignmentStatus)
        {
            Monitor.Enter(runLock);
            try
            {
                if (!runLock.run)
                    return;
                m_thunderbolt.doAlignAbsoluteAmplitude(dBm, alignmentStatus);
            }
            finally
            {
                Monitor.Exit(runLock);
            }
        }
        public unsafe override void setExtFlatness(double freqOffset, double pointSpacing,
            double* flatness)
        {
            Monitor.Enter(runLock);
            try
            {
                if (!runLock.run)
                    return;
                m_thunderbolt.setExtFlatness(freqOffset, pointSpacing, flatness);
            }
            finally
            {
                Monitor.Exit(runLock);
            }

        }
        /// <summary>
        /// Delegates to doMeasureComb under the lock; when shut down, flatness and alignmentStatus
        /// are left unwritten.
        /// </summary>
        public unsafe override void measureComb(double* flatness, int* alignmentStatus, double gain)
        {
            Monitor.Enter(runLock);
            try
            {
                if (!runLock.run)
                    return;
                doMeasureComb(flatness, alignmentStatus, gain);
            }
            finally
            {
                Monitor.Exit(runLock);
            }
        }
        public override string statusErrorString(Int32 status)
        {
            // Bits are tested in the order 8, 1, 2, 4, and only the first set bit is reported. For
            // example, status 9 gives the power-level message, status 6 gives the FIFO message,
            // and 0 or any value without these bits gives "no Error".
            if ((status & 8) != 0)
                return "Digitizer measuring unexpected power level";
            else if ((status & 1) != 0)
                return "Digitizer had an ADC overload";
            else if ((status & 2) != 0)
                return "Digitizer had a FIFO overflow while trying to perfom Alignment";
            else if ((status & 4) != 0)
                return "Digitizer failed to perform alignment";
            else
                return "no Error";
        }

        // internal:
        private void TriggerAndVerify()  // this is overkill
        {
            // Unlike the other hardware class, there is no pre-trigger wait and no forced trigger:
            // once the sweep starts, it spins until the trace completes or an abort is signalled.
            if (abortState.check())
                return;
            m_thunderbolt.initiateSweep();
            while (!abortState.check() && !m_thunderbolt.isTraceComplete()); // busy wait
        }

        /// <summary>
        /// Gaussian maps to 0; flat and any other value map to 1.
        /// </summary>
        private int mapIfBwTypeSELECT(Agilent.SAPhysics.IfBwTypeSELECT val)
        {
            switch (val)
            {
                case IfBwTypeSELECT.ifbwGAUSSIAN:
                    return (0);
                case IfBwTypeSELECT.ifbwFLAT:
                    return (1);  // NOTE: XML uses FLAT, Hardware uses Rectangular
                default:
                    return (1);
            }
        }

        private int mapSacqAdcDitherMODE(Agilent.Physics.ADCDitherMode val)
        {
            // The hardware receives the enum's underlying number unchanged.
            return ((int)val);
        }
        private int mapSacqAdcGainSELECT(AdcGainSELECT val)
        {
            return ((int)val);
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool findNextPeak(double* magFFTLog, int nStart, int nStop, int* foundPeak)
        {
            double maxPower, minPower;
            int m;

            // Scans nStart to nStop inclusive, writing the index of the largest value to foundPeak
            // (the first one on ties) and tracking the smallest. A peak is reported only when the
            // maximum exceeds -55 and the spread exceeds 50. For example, max -20 and min -80 give
            // a spread of 60 and true, while a max of -60 gives false whatever the spread. If
            // nStop < nStart, foundPeak stays nStart and the result is false; both indices must
            // lie inside the array, since nothing here checks them.
            maxPower = magFFTLog[nStart];
            minPower = magFFTLog[nStart];
            *foundPeak = nStart;
            for (m = nStart + 1; m <= nStop; m++)
            {
                if (maxPower < magFFTLog[m])
                {
                    maxPower = magFFTLog[m];
                    *foundPeak = m;
                }
                if (minPower > magFFTLog[m])
                    minPower = magFFTLog[m];
            }
            if ((maxPower > (-55.0)) && (Math.Abs(maxPower - minPower) > 50.0))
                return true;
            else
                return false;
        }

        // class:
        private class SacqRun
        {
            /// <summary>
            /// Also serves as runLock's monitor object; in this class, run is touched only while
            /// that monitor is held.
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
            /// Synchronized locks on this SacqAbort instance, independent of runLock, so abortAcq
            /// never waits on an acquisition.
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
        private ThunderboltControl m_thunderbolt = new ThunderboltControl();
    }


    // Answer source and max limits.
    public class ThunderboltLimits : SigAcqLimits
    {
        public ThunderboltLimits()
        {
        }

        public override Int32 getMaxIQPoints()
        {
            // THUN_MAXACQ
            return (1000000);
        }

        public override double getMaxSampleRate()
        {
            //THUN_EFFECTIVEBW
            return (30E6);
        }

        public override double getMinIFBWGaussian()
        {
            //THUN_MINIFBW
            return (1);
        }
        public override double getMinIFBWFlat()
        {
            //THUN_MINIFBW
            return (1);
        }
        public override double getMaxIFBWGaussian()
        {
            return (8E6);  // 80% of 10 MHz
        }
        public override double getMaxIFBWFlat()
        {
            //THUN_MAXIFBW
            return (10E6);
        }

        /// <summary>
        /// A gain of 0 to 18 in steps of 6 allows 0, 6, 12 and 18, and configure puts each of these
        /// in a different ADC range band.
        /// </summary>
        public override double getIFGainMin()
        {
            return (0);
        }
        public override double getIFGainMax()
        {
            return (18);
        }
        public override double getIFGainStep()
        {
            return (6);
        }


        public override double getMaxMixerLevel()
        {
            return (-24);
        }
        public override double getNominalIFGain()
        {
            return (6);
        }

        /// <summary>
        /// Trigger level is reported as unsupported, and configureAcq never sends a level, yet
        /// level limits are still returned below.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool getTriggerLevelSupported()
        {
            return (false);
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
            return (0.5);
        }
        public override double getTriggerLevelMin()
        {
            return (-3.2);
        }
        public override double getTriggerLevelMax()
        {
            return (3.2);
        }
    }
}
