/*
 * Holds a real-valued bucket signal, one double per bucket, in DSPSignalBase's buffer with its
 * valid-count bookkeeping. The bucket width is kept as Span in the base Xincrement. CopyFrom only
 * accepts another BucketSignal, and Clone builds a separate buffer of equal length.
 */
using System;

namespace Agilent.SAPhysics.DSPSignal
{
  public class BucketSignal : DSPSignalBase
  {
    public BucketSignal(int numPoints)
    {
      int actualDataSize = numPoints;
      m_Data = new double[actualDataSize];
      m_ActualDataSize = actualDataSize;
      m_NumberValidPoints = numPoints;
      m_DataPerPoint = 1;
    }
    public  BucketSignal()
    {
      m_DataPerPoint = 1;
    }
      public override void Resize(int numPoints)
    {
      base.Resize(numPoints);
    }

    public override bool CopyFrom(DSPSignalBase source)
    {
      if (source as BucketSignal == null)
      {
        return false;
      }
      return base.CopyFrom(source);
    }

    public BucketSignal Clone()
    {
      // With one double per point, the buffer length equals the point count. The NumberOfPoints
      // setter then restores the valid count, clamped to that length.
      BucketSignal newSignal = new BucketSignal(Data == null ? 0 : Data.Length);
      if (Data != null)
      {
        Data.CopyTo(newSignal.Data, 0);
      }
      newSignal.NumberOfPoints = this.NumberOfPoints;
      newSignal.Span = this.Span;
      return newSignal;
    }


    public int NumberValidBuckets
    {
      get
      {
        return this.NumberOfPoints;
      }
      set
      {
        // A count above the buffer length is ignored, not clamped, so the previous count stays.
        if (value <= Data.Length)
        {
          this.NumberOfPoints = value;
        }
      }
    }

    public double Span
    {
      get
      {
        return this.Xincrement;
      }
      set
      {
        this.Xincrement = value;
      }
    }

  }
}
