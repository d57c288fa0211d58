/*
 * Defines the abstract contract that each IQ signal-acquisition back end implements, a simulator
 * back end, and the result holder that acquisitions fill. Sizes such as IF bandwidth and sample
 * period come back through pointer arguments, not return values. acquireData writes samples into
 * the IQSignal carried by a SacqIQResult and reports success, failure or abort as a
 * SacqReturnCODE. Cancellation goes through abortAcq and clearAbortAcq. SimIQSigAcq meets the
 * contract with no hardware: it reports a fixed sample period and fills each acquisition with a
 * noisy constant complex value.
 */
using System;
using System.Runtime.InteropServices;
using Agilent.SAPhysics;
using Agilent.SAPhysics.DSPSignal;

namespace SIHADS
{
    // interface to the SIG ACQ logical hardware
    public abstract class IQSigAcq : LogicalMeasHW
    {
        /// <summary>
        /// Starts at 0 and changes only through setIFFreqFromDC, which derived classes may
        /// override.
        /// </summary>
        protected double m_DcIFFrequency;  // Frequency of the processed DC sample. IF is 0 for this frequency.

        // public virtual functions implemented for IQSigAcq
        public IQSigAcq()
        {
            m_DcIFFrequency = 0;
        }

        /// <summary>
        /// Virtual so a derived class can react to a new frequency; this base version only stores
        /// it.
        /// </summary>
        public virtual void setIFFreqFromDC(double freq)
        {
            m_DcIFFrequency = freq;
        }

        // pure virtual functions. To be implemented by derived class if it exists:
        public abstract unsafe void getPreviewData(double desiredIFBw, IfBwTypeSELECT ifBWType, int videoDecimation,
            double* actualIFBW, double* actualSamplePeriod);
        /// <summary>
        /// configure and getPreviewData write their results through raw pointers, so callers must
        /// pass valid writable addresses. An implementation that returns early, such as a hardware
        /// class that has been shut down, can leave both values unwritten.
        /// </summary>
        public abstract unsafe void configure(SacqIQConfig configSpec,
            double* actualIFBW, double* actualSamplePeriod);
        public abstract void configureAcq(SacqIQConfig config);
        /// <summary>
        /// The implementations in this program resize result.Signal to configSpec.AcquisitionPoints
        /// and catch exceptions, turning them into sacqReturnFAILURE instead of letting them
        /// propagate.
        /// </summary>
        public abstract SacqReturnCODE acquireData(SacqIQConfig configSpec,
            SacqIQResult result);
        public abstract void abortAcq();
        public abstract void clearAbortAcq();
        public abstract unsafe void doAlignAbsoluteAmplitude(double dBm, int* alignmentStatus);
        public abstract unsafe void setExtFlatness(double freqOffset, double pointSpacing,
            double* flatness);
        public abstract unsafe void measureComb(double* flatness, int* alignmentStatus, double gain);
        /// <summary>
        /// Converts a numeric status into text. Implementations differ in which bits they decode;
        /// the simulator always answers "no Error".
        /// </summary>
        public abstract string statusErrorString(Int32 status);
    }

    // Simple Sim that osciallates values to test digitized ook.
    public class SimIQSigAcq : IQSigAcq
    {
        /// <summary>
        /// Fixes the reported sample period at 1 / 30E6, about 33.3 ns, whatever bandwidth is
        /// requested.
        /// </summary>
        static readonly double SimClockRate = 30E6;
        public SimIQSigAcq()
        {
        }

        /// <summary>
        /// Echoes the requested bandwidth back as achieved, so a caller's request always appears to
        /// be met exactly.
        /// </summary>
        public unsafe override void getPreviewData(double desiredIFBw, IfBwTypeSELECT ifBWType, int videoDecimation,
            double* actualIFBW, double* actualSamplePeriod) 
        {
            *actualIFBW = desiredIFBw;    // cache epr
            *actualSamplePeriod = 1 / SimClockRate;
        }
        public unsafe override void configure(SacqIQConfig configSpec,
            double* actualIFBW, double* actualSamplePeriod)
        {
            *actualIFBW = configSpec.IfBw;  // cache epr
            *actualSamplePeriod = 1 / SimClockRate;
        }

        public override void configureAcq(SacqIQConfig config)
        {
        }
        public override SacqReturnCODE acquireData(SacqIQConfig configSpec,
            SacqIQResult result)
        {
            try
            {
                // Every point is the same fixed complex value, a positive real part and a negative
                // imaginary part of equal size, plus separate uniform noise on each axis. Each
                // noise draw is (NextDouble - 0.5) * 5 / 1000, which lies in [-0.0025, 0.0025).
                // For example, a draw of 0.9 adds 0.4 * 5 / 1000 = 0.002.
                Int32 len = configSpec.AcquisitionPoints;
                result.Signal.Resize(len);

                System.Random rand = new Random();
                for (int i = 0; i < len; i++)
                {
                    double rn2 =  (rand.NextDouble() - .5) * 5 /1000;
                    double rn =  (rand.NextDouble() - .5) * 5 /1000;
                    result.Signal.Real[i] = rn2 + 0.0707107;
                    result.Signal.Imag[i] = rn - 0.0707107;
                }
            }
            catch (Exception anException)
            {
                // Any exception raised while resizing or filling the signal becomes a failure
                // code, and the samples written so far stay in the signal.
                return (SacqReturnCODE.sacqReturnFAILURE);
            }
            return (SacqReturnCODE.sacqReturnOK);
        }
        public override void abortAcq()
        {
        }
        public override void clearAbortAcq()
        {
        }
        /// <summary>
        /// Always reports alignment status 0 and changes nothing.
        /// </summary>
        public unsafe override void doAlignAbsoluteAmplitude(double dBm, int* alignmentStatus)
        {
            *alignmentStatus = 0;
        }
        public unsafe override void setExtFlatness(double freqOffset, double pointSpacing,
            double* flatness)
        {
        }
        public unsafe override void measureComb(double* flatness, int* alignmentStatus, double gain)
        {
            *alignmentStatus = 0;
        }
        public override string statusErrorString(Int32 status)
        {
            return "no Error";
        }
    }

// result for the ACQIQ operation:
    public class SacqIQResult
    {
        /// <summary>
        /// The signal passed in is the buffer that acquireData implementations resize and fill. The
        /// flags start false, the trigger interpolator time starts at 0.0 and the trigger latency
        /// starts at 1.0, and each can be replaced through its property.
        /// </summary>
        public SacqIQResult(IQSignal signal)
        {
            m_TriggerInterpolatorTime = 0.0;
            m_TriggerLatency = 1.0;
            m_ADCOverRange = false;
            m_FifoOverflow = false;
            m_Signal = signal;
        }

        public IQSignal Signal
        {
            get
            {
                return m_Signal;
            }
            set
            {
                m_Signal = value;
            }
        }
        public bool ADCOverRange
        {
            // MarshalAs U1 makes this bool cross a native boundary as a single byte instead of the
            // default four-byte BOOL. The same applies to the setter parameter and to
            // FifoOverflow.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_ADCOverRange;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_ADCOverRange = value;
            }
        }
        public bool FifoOverflow
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_FifoOverflow;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_FifoOverflow = value;
            }
        }
        public double TriggerLatency
        {
            get
            {
                return m_TriggerLatency;
            }
            set
            {
                m_TriggerLatency = value;
            }
        }
        public double TriggerInterpolatorTime
        {
            get
            {
                return m_TriggerInterpolatorTime;
            }
            set
            {
                m_TriggerInterpolatorTime = value;
            }
        }
        private double m_TriggerInterpolatorTime;
        private double m_TriggerLatency;
        private bool m_ADCOverRange;
        private bool m_FifoOverflow;
        private IQSignal m_Signal;
    }
}
