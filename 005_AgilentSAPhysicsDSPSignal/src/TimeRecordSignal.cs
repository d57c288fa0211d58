/*
 * Holds a real time-domain record, one double per sample, with the sample period kept in the base
 * Xincrement.
 */
using System;

namespace Agilent.SAPhysics.DSPSignal
{
  public class TimeRecordSignal : DSPSignalBase
  {
    public TimeRecordSignal Clone()
    {
      TimeRecordSignal newSignal = new TimeRecordSignal(Data == null ? 0 : Data.Length);
      if (Data != null)
      {
        Data.CopyTo(newSignal.Data, 0);
      }
      // The NumberOfPoints setter clamps the count to the new buffer's length.
      newSignal.NumberOfPoints = NumberOfPoints;
      newSignal.m_Xincrement = m_Xincrement;
      return newSignal;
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

    public TimeRecordSignal(int numPoints)
    {
      m_DataPerPoint = 1;
      int actualDataSize = numPoints * m_DataPerPoint;
      m_Data = new double[actualDataSize];
      m_ActualDataSize = actualDataSize;
      m_NumberValidPoints = numPoints;
    }

    /// <summary>
    /// The buffer stays null here; a later Resize allocates it, because the base treats a null
    /// buffer as needing a new one.
    /// </summary>
    public TimeRecordSignal()
    {
      m_DataPerPoint = 1;
    }
  }
}
