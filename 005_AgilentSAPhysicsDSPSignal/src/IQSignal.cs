/*
 * Stores complex I/Q samples interleaved in one double buffer, two doubles per point: point i
 * keeps its real part at index 2i and its imaginary part at 2i+1. The Real and Imag indexers and
 * RealPart/ImagPart read that layout. Resizing and copying go through DSPSignalBase with
 * m_DataPerPoint set to 2, so counts there are in points while buffer lengths are in doubles.
 */
using System;

namespace Agilent.SAPhysics.DSPSignal
{
  public class IQSignal : DSPSignalBase
  {
    public readonly RealIndexer Real;
    public readonly ImagIndexer Imag;

    public IQSignal(int numPoints)
    {
      // This must be set before sizing, so numPoints 100 gives a 200-double buffer.
      this.m_DataPerPoint = 2;
      int actualDataSize = numPoints * m_DataPerPoint;
      m_Data = new double[actualDataSize];
      m_ActualDataSize = actualDataSize;
      m_NumberValidPoints = numPoints;
      Real = new RealIndexer(this);
      Imag = new ImagIndexer(this);
    }
    public  IQSignal()
    {
      this.m_DataPerPoint = 2;
      Real = new RealIndexer(this);
      Imag = new ImagIndexer(this);
    }
     public class RealIndexer
    {
      readonly IQSignal baseSignal;
      internal RealIndexer(IQSignal theBaseSignal)
      {
        baseSignal = theBaseSignal;
      }
      public double this[int index]
      {
        get
        {
          // With no buffer, as after the parameterless constructor, reads give 0 and writes are
          // dropped.
          if (baseSignal.Data == null)
            return 0;
          return baseSignal.Data[index * 2];
        }
        set
        {
          if (baseSignal.Data == null)
            return;
          baseSignal.Data[index * 2] = value;
        }
      }
    }
    public class ImagIndexer
    {
      readonly IQSignal baseSignal;
      internal ImagIndexer(IQSignal theBaseSignal)
      {
        baseSignal = theBaseSignal;
      }
      public double this[int index]
      {
        get
        {
          if (baseSignal.Data == null)
            return 0;
          return baseSignal.Data[index * 2 + 1];
        }
        set
        {
          if (baseSignal.Data == null)
            return;
          baseSignal.Data[index * 2 + 1] = value;
        }
      }
    }

    public override void Resize(int numPoints)
    {
      base.Resize(numPoints);
    }

    public override bool CopyFrom(DSPSignalBase source)
    {
      // Rejecting non-IQ sources means both sides use two doubles per point when the base copy
      // divides the copied doubles by two to get the point count.
      if (source as IQSignal == null)
      {
        return false;
      }
      return base.CopyFrom(source);
    }

    public IQSignal Clone()
    {
      IQSignal newSignal = new IQSignal(Data == null ? 0 : Data.Length);
      if (Data != null)
      {
        Data.CopyTo(newSignal.Data, 0);
      }
      // These are copied straight to the fields, bypassing the clamp in the NumberOfPoints setter.
      newSignal.m_NumberValidPoints = this.m_NumberValidPoints;
      newSignal.m_Xincrement = this.m_Xincrement;
      return newSignal;
    }

    public double RealPart(int index)
    {
      // Indexes at or past the valid count read as 0. For example, with 4 valid points RealPart(4)
      // returns 0 rather than data left from a larger size.
      if (index < m_NumberValidPoints && m_Data != null)
      {
        return m_Data[index * 2];
      }
      return 0;
    }
    public double ImagPart(int index)
    {
      if (index < m_NumberValidPoints && m_Data != null)
      {
        return m_Data[index * 2 + 1];
      }
      return 0;
    }

    public double SamplePeriod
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
