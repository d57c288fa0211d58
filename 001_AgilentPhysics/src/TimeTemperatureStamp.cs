using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for TimeTemperatureStamp.
	/// </summary>
	// Provide a place to set time of data collection, and tagging the data with that time.
	// Provide a place for the temperatures to be stored at the activity of that time.
	[Serializable]
	public class TimeTemperatureStamp : ITimeTemperatureStamp
	{
		#region Data 
		// Times
		private DateTime m_Time;
		/// <summary>
		/// The array is stored and returned by reference, so changes by a caller show through; it
		/// may be null.
		/// </summary>
		private double[] m_Temperature;
		#endregion Data
		#region Accessors
		// Generated time from data acquisition
		public DateTime Time
		{ 
			get 
			{
				return m_Time;
			} 
			set 
			{
				m_Time = value;
			}
		}

		// Temperatures recorded at the time of this acquisition
		public double[] Temperature
		{
			get
			{
				return m_Temperature;
			}
			set
			{
				m_Temperature = value;
			}
		}
        #endregion Accessors
	}
}
