/*
 * Holds the two settings of a hardware statistics request, an action mode and a reset choice, both
 * enum values. Equality compares the two values, and the hash XORs their hashes, so equal settings
 * give equal hashes. Serialization writes and reads each field under a class-prefixed key that
 * must match in both directions.
 */
using System;
using System.Text;
using System.Runtime.Serialization;

using Agilent.Physics;

namespace Agilent.SAPhysics.PhysicsHardwareStatistics
{
	[Serializable]
	public class PhysicsHardwareStatisticsParameters: Agilent.Physics.PhysicsParameters, IPhysicsHardwareStatisticsParams, ISerializable
	{
		protected HardwareStatsAction m_Mode;
		protected ResetHardwareStats m_Defaults;

		public virtual HardwareStatsAction Mode{ get{ return this.m_Mode ; } set{ this.m_Mode = value ; } }
		public virtual ResetHardwareStats Defaults{ get{ return this.m_Defaults ; } set{ this.m_Defaults = value ; } }

		/// <summary>
		/// Goes through System.Object.Equals: the same reference or two nulls give true, one null
		/// gives false, and otherwise the override decides.
		/// </summary>
		public static bool operator==( PhysicsHardwareStatisticsParameters obj1, PhysicsHardwareStatisticsParameters obj2 )
		{
			return (Object.Equals( (object) obj1, (object) obj2 )) ;
		}
		public static bool operator!=( PhysicsHardwareStatisticsParameters obj1, PhysicsHardwareStatisticsParameters obj2 )
		{
			return !(obj1 == obj2);
		}
		/// <summary>
		/// Hides Object.Equals(object, object) when called through this class name. A null argument
		/// equals only null, and two parameter objects go to the override.
		/// </summary>
		public static new bool Equals( object o, object o2 )
		{
			if( o==null )
				return o2==null;
			if( ( o is PhysicsHardwareStatisticsParameters ) & ( o2 is PhysicsHardwareStatisticsParameters ))
				return ((PhysicsHardwareStatisticsParameters)o).Equals( (PhysicsHardwareStatisticsParameters)o2 ) ;
			else
				return o.Equals( o2 );
		}
		/// <summary>
		/// Compares by value, since both fields are enums, unlike the reference comparison in the
		/// latch parameters.
		/// </summary>
		public override bool Equals( Object obj )
		{
			PhysicsHardwareStatisticsParameters o = obj as PhysicsHardwareStatisticsParameters;

			if( obj==null )
				return false;
			if( !(obj is PhysicsHardwareStatisticsParameters))
				return false;

			bool equal = true ;
			equal &= (this.Mode == o.Mode);
			equal &= (this.Defaults == o.Defaults);
			return equal ;
		}
		/// <summary>
		/// Two different settings can give the same XOR, for example when both hashes are equal and
		/// cancel to 0; Equals still tells them apart.
		/// </summary>
		public override int GetHashCode()
		{
			int hashcode=0 ;
			hashcode ^= this.Mode.GetHashCode();
			hashcode ^= this.Defaults.GetHashCode();
			return hashcode ;
		}
		/// <summary>
		/// Enum values print by their names.
		/// </summary>
		public override String ToString()
		{
			StringBuilder sb = new StringBuilder() ;
			sb.Append("Mode=" + this.Mode + Environment.NewLine );
			sb.Append("Defaults=" + this.Defaults + Environment.NewLine );
			return sb.ToString() ;
		}

		public PhysicsHardwareStatisticsParameters() : base() {}
		/// <summary>
		/// Keys here must match those written by GetObjectData.
		/// </summary>
		public PhysicsHardwareStatisticsParameters(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			//NOTE: the member variable name needs to have a class that it belongs
			m_Mode = (HardwareStatsAction)info.GetValue("PhysicsHardwareStatisticsParameters+m_Mode", typeof(HardwareStatsAction));
			m_Defaults = (ResetHardwareStats)info.GetValue("PhysicsHardwareStatisticsParameters+m_Defaults", typeof(ResetHardwareStats));
		}
		/// <summary>
		/// ISerializable is listed again on this class, so the interface maps to this method. It
		/// writes the base data first, then both fields.
		/// </summary>
		public new void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			//NOTE: the member variable name needs to have a class that it belongs
			info.AddValue("PhysicsHardwareStatisticsParameters+m_Mode", this.m_Mode);
			info.AddValue("PhysicsHardwareStatisticsParameters+m_Defaults", this.m_Defaults);
		}
	}
}
