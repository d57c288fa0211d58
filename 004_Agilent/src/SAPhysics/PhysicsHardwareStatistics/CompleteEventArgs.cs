/*
 * Carries the outcome of a hardware statistics request: a list of output data and a pair of
 * temperature extremes, on top of the base result fields. The setters store the given references
 * as they are. The serialization constructor and GetObjectData use matching key strings for both
 * fields.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;

using Agilent.Physics;

namespace Agilent.SAPhysics.PhysicsHardwareStatistics
{
	[Serializable]
	public class CompleteEventArgs: Agilent.Physics.PhysicsResultEventArgs, ISerializable
	{
		private ArrayList m_OutputData;
		/// <summary>
		/// Index 0 is read as the low extreme and index 1 as the high, so both getters need an
		/// array of at least two elements.
		/// </summary>
		private double[] m_TemperatureExtremes;

		public ArrayList OutputData
		{
			get
			{
				return this.m_OutputData;
			}
		}
		/// <summary>
		/// Example: after SetTemperatureExtremes(new double[]{20.5, 41.0}), this returns 41.0 and
		/// GetLowTemperatureExtreme returns 20.5.
		/// </summary>
		public double GetHighTemperatureExtreme
		{
			get
			{
				return this.m_TemperatureExtremes[1];
			}
		}
		public double GetLowTemperatureExtreme
		{
			get
			{
				return this.m_TemperatureExtremes[0];
			}
		}
		public void SetOutputData(ArrayList arg)
		{
			this.m_OutputData = arg;
		}
		public void SetTemperatureExtremes(double[] arg)
		{
			this.m_TemperatureExtremes = arg;
		}

		public CompleteEventArgs()
		{
		}
		public CompleteEventArgs(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			m_OutputData = (ArrayList)info.GetValue("CompleteEventArgs+m_OutputData", typeof(ArrayList));
			m_TemperatureExtremes = (double[])info.GetValue("CompleteEventArgs+m_TemperatureExtremes", typeof(double[]));
		}
		/// <summary>
		/// Hides the base method with new; because ISerializable is listed again, the interface
		/// maps here. Base data is written first.
		/// </summary>
		public new void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("CompleteEventArgs+m_OutputData", this.m_OutputData);
			info.AddValue("CompleteEventArgs+m_TemperatureExtremes", this.m_TemperatureExtremes);
		}
	}
}
