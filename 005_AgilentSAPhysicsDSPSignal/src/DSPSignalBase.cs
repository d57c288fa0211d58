using System;

namespace Agilent.SAPhysics.DSPSignal
{
  /// <summary>
  /// Base for signal buffers. Data holds NumberOfPoints * m_DataPerPoint doubles, interleaved per
  /// point, and may be longer than the valid region after a shrinking Resize.
  /// </summary>
  public class DSPSignalBase
  {
    protected double[] m_Data;
    /// <summary>
    /// The length of the buffer
    /// </summary>
    protected int m_ActualDataSize;
    /// <summary>
    /// The number of points to be considered valid
    /// </summary>
    protected int m_NumberValidPoints;
    /// <summary>
    /// aka "delta X"
    /// </summary>
    protected double m_Xincrement;
    /// <summary>
    /// Number of doubles for each point (usually 1 or 2; 2 for complex)
    /// </summary>
    protected int m_DataPerPoint;
    protected RecycleModes m_RecycleMode;
    /// <summary>
    /// Always reallocates on any size change. Min reallocates on a shrink only when the waste
    /// exceeds both 10% and 1000 points. Max keeps the larger buffer. Growth always reallocates.
    /// </summary>
    public enum RecycleModes {Always, Min, Max}; // reallocate data buffer whenever the size changes, when new is smaller and more than 1000 points (and 10%) are wasted, or only when new is larger

        public  DSPSignalBase()
    {
      m_Data = null;
      m_NumberValidPoints = 0;
      m_ActualDataSize = 0;
      m_DataPerPoint = 1;
      m_RecycleMode = RecycleModes.Max;
    }

    /// <summary>
    /// Leaves every field at its default, so m_DataPerPoint is 0 and m_RecycleMode is Always here,
    /// unlike the parameterless constructor.
    /// </summary>
    public  DSPSignalBase(int dataSize)
    {
    }

      /// <summary>
    /// Accessor for the NumberOfPoints
    /// </summary>
    public virtual int NumberOfPoints
    {
      get
      {
        return m_NumberValidPoints;
      }
      // Clamps to the points the buffer can hold. For example, a 10-double array with 2 doubles
      // per point caps the value at 5. With no buffer the value is forced to 0.
      set
      {
        if (m_Data == null)
        {
          m_NumberValidPoints = 0;
        }
        else
        {
          int actualDoublesSize = m_Data.Length;
          int numPointsMax = actualDoublesSize / m_DataPerPoint;
          if (value > numPointsMax)
          {
            m_NumberValidPoints = numPointsMax;
          }
          else
          {
            m_NumberValidPoints = value;
          }
        }
      }
    }

      public virtual RecycleModes RecycleMode
    {
      get
      {
        return m_RecycleMode;
      }
      set
      {
        m_RecycleMode = value;
      }
    }

          /// <summary>
    /// Accessor for the NumberValidPoints
    /// </summary>
    public virtual int NumberValidPoints
    {
      get
      {
        return NumberOfPoints;
      }
      set
      {
        NumberOfPoints = value;
      }
    }
    /// <summary>
    /// Accessor for the Data
    /// </summary>
    public double[] Data
    {
      get
      {
        return m_Data;
      }
    }

    /// <summary>
    /// Shares the caller's array, so later writes on either side are seen by both. Point counts
    /// beyond the array are cut to what fits, rounding down to whole points.
    /// </summary>
    public void AssignDataRef(double[] dataRef, int numOfPoints)
    {
      m_Data = null; // release any previously allocated buffer
      int actualDataSize = numOfPoints * m_DataPerPoint;
      if (dataRef.Length < actualDataSize)
      {
        actualDataSize = dataRef.Length; // protect against bogus call
        numOfPoints = actualDataSize / m_DataPerPoint;
      }
      m_Data = dataRef; // Assign the data array reference (does no copying)
      m_ActualDataSize = actualDataSize;
      m_NumberValidPoints = numOfPoints;

    }
    /// <summary>
    /// Accessor for the delta X between the data entries
    /// </summary>
    public double Xincrement
    {
      get
      {
        return m_Xincrement;
      }
      set
      {
        m_Xincrement = value;
      }
    }

    /// <summary>
    /// Resize the buffer
    /// </summary>
    /// <param name="numPoints">numPoints= the new number of points</param>
    public virtual void Resize(int numPoints)
    {
      bool doNew = false;
      doNew = false;
      if (m_Data == null)
      {
        doNew = true;
      }
      else
      {
        // Capacity is measured from the array length, not m_ActualDataSize, so a buffer shrunk
        // earlier can grow back without reallocating.
        int oldNumPoints = m_Data.Length / m_DataPerPoint;
        if (numPoints > oldNumPoints)
        {
          doNew = true;
        }
        else
        {
          switch (m_RecycleMode)
          {
            case RecycleModes.Always:
              if (oldNumPoints != numPoints)
              {
                doNew = true;
              }
              break;
            case RecycleModes.Max:
              doNew = false;
              break;
            case RecycleModes.Min:
              int waste = oldNumPoints - numPoints;
              // Both limits must be exceeded. Shrinking 20000 points to 17000 wastes 3000 (15%)
              // and reallocates, while 5000 to 3000 wastes only 2000 of a required 1000 and 500,
              // so it also reallocates. 1000 to 500 keeps the buffer.
              if (waste > (0.1 * oldNumPoints) && waste > 1000)
              {
                doNew = true;
              }
              break;
          }
        }
      }

      if (doNew)
      {
        m_Data = null; // clear any existing buffer
        int actualDataSize = numPoints * m_DataPerPoint;
        // A new array starts zeroed, so old samples are lost on reallocation. In the reuse branch
        // the stale values beyond the valid region are kept.
        m_Data = new double[actualDataSize];
        m_ActualDataSize = actualDataSize;
        m_NumberValidPoints = numPoints;
      }
      else
      {
        // Change the number of valid points
        m_NumberValidPoints = numPoints;
        m_ActualDataSize = numPoints * m_DataPerPoint;
      }
    }

    /// <summary>
    /// Copies source signal to self, as type IQSignal is overridden.
    /// </summary>
    /// <param name="source">the signal to copy from</param>
    /// <returns>true for success</returns>
    public virtual bool CopyFrom(DSPSignalBase source)
    {
      if (m_Data == null || source.Data == null)
      {
        return false; // failure, buffers not allocated
      }
      // Copying onto itself would only rewrite the same values.
      if (object.ReferenceEquals(this, source))
      {
        return true;
      }
      // Copies the source's valid doubles, truncated to this buffer's capacity. The point count is
      // recomputed with this instance's m_DataPerPoint.
      int numToCopy = source.m_ActualDataSize;
      if (numToCopy > m_Data.Length)
      {
        numToCopy = m_Data.Length;
      }

      Array.Copy(source.Data, Data, numToCopy);
      m_ActualDataSize = numToCopy;
      m_NumberValidPoints = numToCopy / m_DataPerPoint;
      m_Xincrement = source.m_Xincrement;
      return true;
    }

     /// <summary>
    /// Copies source double array to self.
    /// </summary>
    /// <param name="source">the signal to copy from</param>
    /// <returns>true for success</returns>
    public virtual bool CopyFromDouble(double[] source, int numPoints)
    {
      if (m_Data == null || source == null)
      {
        return false; // failure, buffers not allocated
      }
      // The source array must hold at least numToCopy doubles, or Array.Copy throws. Xincrement is
      // left unchanged, unlike CopyFrom.
      int numToCopy = numPoints * m_DataPerPoint;
      if (numToCopy > m_Data.Length)
      {
        numToCopy = m_Data.Length;
      }

      Array.Copy(source, Data, numToCopy);
      m_ActualDataSize = numToCopy;
      m_NumberValidPoints = numToCopy / m_DataPerPoint;
      return true;
    }

  }
}
