/*
 * Carries the results of one finished acquisition as an event payload: a sample array, the
 * settings that applied to it, flags about the data, and a chunk position. A producer builds it
 * with the parameterless constructor and fills each value through its set method, and consumers
 * then read the values through the get-only properties. The serialization constructor and
 * GetObjectData move every field through a SerializationInfo under matching keys, after the base
 * class has handled its own entries, so the object can be rebuilt with the same values.
 */
using System;
using System.Runtime.Serialization;

using Agilent.Physics;

namespace Agilent.SAPhysics.IQPairs
{
    /// <summary>
    /// Because the class implements ISerializable, the formatter uses GetObjectData and the
    /// (SerializationInfo, StreamingContext) constructor instead of copying fields itself, so any
    /// new field must be added to both.
    /// </summary>
    [Serializable]
    public class CompleteEventArgs : PhysicsResultEventArgs, ICompleteEventArgs, ISerializable
    {
        /// <summary>
        /// Holds the sample values and stays null until setData is called. The getter returns this
        /// same array, so a consumer's changes to it are seen by every other holder of this object.
        /// </summary>
        private double[] m_Data;

        private double m_ActualAcqTime;

        private double m_ActualIFBW;

        private double m_ActualPreFilterBW;

        private double m_SampleInterval;

        private int m_AcquisitionPoints;

        private DataFormat m_DataFormat;

        private bool m_RealNumbers;

        private bool m_PredictSettings;

        private bool m_InvertedSpectrum;

        private bool m_ADCOverRange;

        private double m_TriggerInterpolatorTime;

        private int m_ChunkIndex;

        private int m_ChunkCount;

        #region ICompleteEventArgs Members

        public double[] Data
        {
            get { return m_Data; }
        }

        public double ActualAcqTime
        {
            get { return m_ActualAcqTime; }
        }

        public double ActualIFBW
        {
            get { return m_ActualIFBW; }
        }

        public double ActualPreFilterBW
        {
            get { return m_ActualPreFilterBW; }
        }

        public double SampleInterval
        {
            get { return m_SampleInterval; }
        }

        public int AcquisitionPoints
        {
            get { return m_AcquisitionPoints; }
        }

        public DataFormat DataFormat
        {
            get { return m_DataFormat; }
        }

        public bool PredictSettings
        {
            get { return m_PredictSettings; }
        }

        public bool PreviewSettings
        {
            get { return m_PredictSettings; }
        }

        public bool RealNumbers
        {
            get { return m_RealNumbers; }
        }

        public bool InvertedSpectrum
        {
            get { return m_InvertedSpectrum; }
        }

        public bool ADCOverRange
        {
            get { return m_ADCOverRange; }
        }

        public double TriggerInterpolatorTime
        {
            get { return m_TriggerInterpolatorTime; }
        }

        public int ChunkIndex
        {
            get { return m_ChunkIndex; }
        }

        public int ChunkCount
        {
            get { return m_ChunkCount; }
        }

        /// <summary>
        /// Stores a reference to the caller's array without copying it, and null is accepted; later
        /// changes to that array show through Data.
        /// </summary>
        public void setData(double[] arg)
        {
            m_Data = arg;
        }

        /// <summary>
        /// None of the set methods check their argument, so any value is stored as given, including
        /// negative counts or NaN.
        /// </summary>
        public void setActualAcqTime(double arg)
        {
            m_ActualAcqTime = arg;
        }

        public void setActualIFBW(double arg)
        {
            m_ActualIFBW = arg;
        }

        public void setActualPreFilterBW(double arg)
        {
            m_ActualPreFilterBW = arg;
        }

        public void setSampleInterval(double arg)
        {
            m_SampleInterval = arg;
        }

        public void setAcquisitionPoints(int arg)
        {
            m_AcquisitionPoints = arg;
        }

        public void setDataFormat(DataFormat arg)
        {
            m_DataFormat = arg;
        }

        public void setPredictSettings(bool arg)
        {
            m_PredictSettings = arg;
        }

        public void setRealNumbers(bool arg)
        {
            m_RealNumbers = arg;
        }

        public void setInvertedSpectrum(bool arg)
        {
            m_InvertedSpectrum = arg;
        }

        public void setADCOverRange(bool arg)
        {
            m_ADCOverRange = arg;
        }

        public void setTriggerInterpolatorTime(double arg)
        {
            m_TriggerInterpolatorTime = arg;
        }

        /// <summary>
        /// The index is not checked against the chunk count, so setChunkIndex and setChunkCount can
        /// be called in either order.
        /// </summary>
        public void setChunkIndex(int chunkIndex)
        {
            m_ChunkIndex = chunkIndex;
        }

        public void setChunkCount(int chunkCount)
        {
            m_ChunkCount = chunkCount;
        }

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Every field keeps its default until a set method is called: Data is null, numbers are
        /// zero, flags are false, and DataFormat is the enum's zero value.
        /// </summary>
        public CompleteEventArgs()
        {
        }

        /// <summary>
        /// The call to base(info, context) runs first, so the inherited state is restored before
        /// this class reads its own entries.
        /// </summary>
        public CompleteEventArgs(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context) 
        {
            // Each key must exactly match the one written in GetObjectData. The SerializationInfo
            // getters throw SerializationException for a missing entry, so data written before a
            // field existed cannot be read back.
            m_Data = (double[])info.GetValue("CompleteEventArgs+m_Data", typeof(double[]));
            m_ActualAcqTime = info.GetDouble("CompleteEventArgs+m_ActualAcqTime");
            m_ActualIFBW = info.GetDouble("CompleteEventArgs+m_ActualIFBW");
            m_ActualPreFilterBW = info.GetDouble("CompleteEventArgs+m_ActualPreFilterBW");
            m_SampleInterval = info.GetDouble("CompleteEventArgs+m_SampleInterval");
            m_AcquisitionPoints = info.GetInt32("CompleteEventArgs+m_AcquisitionPoints");
            // The enum is read through GetValue with its type and then cast, because
            // SerializationInfo has no typed getter for enums.
            m_DataFormat = (DataFormat)info.GetValue("CompleteEventArgs+m_DataFormat", typeof(DataFormat));
            m_RealNumbers = info.GetBoolean("CompleteEventArgs+m_RealNumbers");
            m_PredictSettings = info.GetBoolean("CompleteEventArgs+m_PredictSettings");
            m_InvertedSpectrum = info.GetBoolean("CompleteEventArgs+m_InvertedSpectrum");
            m_ADCOverRange = info.GetBoolean("CompleteEventArgs+m_ADCOverRange");
            m_TriggerInterpolatorTime = info.GetDouble("CompleteEventArgs+m_TriggerInterpolatorTime");
            m_ChunkIndex = info.GetInt32("CompleteEventArgs+m_ChunkIndex");
            m_ChunkCount = info.GetInt32("CompleteEventArgs+m_ChunkCount");
        }

        /// <summary>
        /// Writes the base class's entries first, then one entry per field under the names the
        /// deserialization constructor reads. Only the names have to match; the order of the
        /// AddValue calls does not.
        /// </summary>
        public void GetObjectData(
            SerializationInfo info,
            StreamingContext context)
        {
            base.GetObjectData(info, context);
            // The array is added as an object value, so a null Data is written as null and is read
            // back as null.
            info.AddValue("CompleteEventArgs+m_Data", m_Data);
            info.AddValue("CompleteEventArgs+m_ActualAcqTime", m_ActualAcqTime);
            info.AddValue("CompleteEventArgs+m_ActualIFBW", m_ActualIFBW);
            info.AddValue("CompleteEventArgs+m_ActualPreFilterBW", m_ActualPreFilterBW);
            info.AddValue("CompleteEventArgs+m_SampleInterval", m_SampleInterval);
            info.AddValue("CompleteEventArgs+m_AcquisitionPoints", m_AcquisitionPoints);
            info.AddValue("CompleteEventArgs+m_DataFormat", m_DataFormat);
            info.AddValue("CompleteEventArgs+m_RealNumbers", m_RealNumbers);
            info.AddValue("CompleteEventArgs+m_PredictSettings", m_PredictSettings);
            info.AddValue("CompleteEventArgs+m_InvertedSpectrum", m_InvertedSpectrum);
            info.AddValue("CompleteEventArgs+m_ADCOverRange", m_ADCOverRange);
            info.AddValue("CompleteEventArgs+m_TriggerInterpolatorTime", m_TriggerInterpolatorTime);
            info.AddValue("CompleteEventArgs+m_ChunkIndex", m_ChunkIndex);
            info.AddValue("CompleteEventArgs+m_ChunkCount", m_ChunkCount);
        }
                        
        #endregion
    }
}
