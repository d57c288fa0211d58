/*
 * Holds the five collections that make up a latch request: values to set, latches to read, lock
 * states to set, lock states to read, and an ordering list for the values to set. Equality and
 * hashing look at the collection references, not their contents, and skip a field when both sides
 * hold null. The serialization constructor and GetObjectData use a class-prefixed key for each
 * field, so each key string must match in both places.
 */
using System;
using System.Collections;
using System.Text;
using System.Runtime.Serialization;

using Agilent.Physics;

namespace Agilent.SAPhysics.LatchAccess
{
	[Serializable]
	public class LatchAccessParameters: Agilent.Physics.PhysicsParameters, ILatchAccessParams, ISerializable
	{
		/// <summary>
		/// Every field starts null; LatchAccessRequest.Clear replaces all five with new empty
		/// collections.
		/// </summary>
		protected Hashtable m_SetValueTable=null;
		protected ArrayList m_ReadValueArrayList=null;
		protected Hashtable m_SetLockStateTable=null;
		protected ArrayList m_ReadLockStateArrayList=null;
		protected ArrayList m_SetValuePriority=null;

		public virtual Hashtable SetValueTable { get { return this.m_SetValueTable; } set { this.m_SetValueTable = value; } }
		public virtual ArrayList ReadValueArrayList { get { return this.m_ReadValueArrayList; } set { this.m_ReadValueArrayList = value; } }
		public virtual Hashtable SetLockStateTable { get { return this.m_SetLockStateTable; } set { this.m_SetLockStateTable = value; } }
		public virtual ArrayList ReadLockStateArrayList { get { return this.m_ReadLockStateArrayList; } set { this.m_ReadLockStateArrayList = value; } }
		public virtual ArrayList SetValuePriority { get { return this.m_SetValuePriority; } set { this.m_SetValuePriority = value; } }

		/// <summary>
		/// Goes through System.Object.Equals, which returns true for the same reference or two
		/// nulls, false when only one side is null, and otherwise calls the Equals override. The
		/// casts to object keep this from recursing into the operator.
		/// </summary>
		public static bool operator==( LatchAccessParameters obj1, LatchAccessParameters obj2 )
		{
			return (Object.Equals( (object) obj1, (object) obj2 )) ;
		}
		public static bool operator!=( LatchAccessParameters obj1, LatchAccessParameters obj2 )
		{
			return !(obj1 == obj2);
		}
		/// <summary>
		/// Hides Object.Equals(object, object) for calls made through this class name. A null first
		/// argument equals only a null second one. The single &amp; evaluates both type tests; when
		/// both arguments are parameter objects the override decides, and otherwise the first
		/// argument's own Equals decides.
		/// </summary>
		public static new bool Equals( object o, object o2 )
		{
			if( o==null )
				return o2==null;
			if( ( o is LatchAccessParameters ) & ( o2 is LatchAccessParameters ))
				return ((LatchAccessParameters)o).Equals( (LatchAccessParameters)o2 ) ;
			else
				return o.Equals( o2 );
		}
		/// <summary>
		/// Compares each collection by reference, so two parameter objects holding equal but
		/// separate tables are not equal. For example, SetValueTable being null on both sides
		/// counts as a match, while null on one side only does not.
		/// </summary>
		public override bool Equals( Object obj )
		{
			LatchAccessParameters o = obj as LatchAccessParameters;

			// The as-cast above yields null for a wrong type, so these checks must run before o is
			// used.
			if( obj==null )
				return false;
			if( !(obj is LatchAccessParameters))
				return false;

			bool equal = true ;
			// NULLs are a valid member state; don't compare two of them
			if( this.SetValueTable != null || o.SetValueTable != null )
				equal &= (this.SetValueTable == o.SetValueTable);
			if( this.ReadValueArrayList != null || o.ReadValueArrayList != null )
				equal &= (this.ReadValueArrayList == o.ReadValueArrayList);
			if( this.SetLockStateTable != null || o.SetLockStateTable != null )
				equal &= (this.SetLockStateTable == o.SetLockStateTable);
			if( this.ReadLockStateArrayList != null || o.ReadLockStateArrayList != null )
				equal &= (this.ReadLockStateArrayList == o.ReadLockStateArrayList);
			if( this.SetValuePriority != null || o.SetValuePriority != null )
				equal &= (this.SetValuePriority == o.SetValuePriority);
			return equal ;
		}
		/// <summary>
		/// XORs the hash codes of the non-null collections. For Hashtable and ArrayList these codes
		/// are reference-based, which matches the reference comparison in Equals. With all five
		/// fields null the result is 0.
		/// </summary>
		public override int GetHashCode()
		{
			int hashcode=0 ;
			// NULLs are a valid member state; don't compare them
			if( this.SetValueTable != null )
				hashcode ^= this.SetValueTable.GetHashCode();
			if( this.ReadValueArrayList != null )
				hashcode ^= this.ReadValueArrayList.GetHashCode();
			if( this.SetLockStateTable != null )
				hashcode ^= this.SetLockStateTable.GetHashCode();
			if( this.ReadLockStateArrayList != null )
				hashcode ^= this.ReadLockStateArrayList.GetHashCode();
			if( this.SetValuePriority != null )
				hashcode ^= this.SetValuePriority.GetHashCode();
			return hashcode ;
		}
		/// <summary>
		/// Needs all five fields non-null, as they are after LatchAccessRequest.Clear. Each
		/// collection prints its type name, not its entries.
		/// </summary>
		public override String ToString()
		{
			StringBuilder sb = new StringBuilder() ;
			sb.Append("SetValueTable=" + this.SetValueTable.ToString() + Environment.NewLine );
			sb.Append("ReadValueArrayList=" + this.ReadValueArrayList.ToString() + Environment.NewLine );
			sb.Append("SetLockStateTable=" + this.SetLockStateTable.ToString() + Environment.NewLine );
			sb.Append("ReadLockStateArrayList=" + this.ReadLockStateArrayList.ToString() + Environment.NewLine );
			sb.Append("SetValuePriority=" + this.SetValuePriority.ToString() + Environment.NewLine );

			return sb.ToString() ;
		}

		public LatchAccessParameters() : base() {}
		/// <summary>
		/// Reads the fields by key, so their order here need not follow the order GetObjectData
		/// writes them in.
		/// </summary>
		public LatchAccessParameters(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			//NOTE: the member variable name needs to have a class that it belongs
			m_ReadLockStateArrayList = (ArrayList)info.GetValue("LatchAccessParameters+m_ReadLockStateArrayList", typeof(ArrayList));
			m_ReadValueArrayList = (ArrayList)info.GetValue("LatchAccessParameters+m_ReadValueArrayList", typeof(ArrayList));
			m_SetLockStateTable = (Hashtable)info.GetValue("LatchAccessParameters+m_SetLockStateTable", typeof(Hashtable));
			m_SetValuePriority = (ArrayList)info.GetValue("LatchAccessParameters+m_SetValuePriority", typeof(ArrayList));
			m_SetValueTable = (Hashtable)info.GetValue("LatchAccessParameters+m_SetValueTable", typeof(Hashtable));
		}
		/// <summary>
		/// Hides the base method with new. Because the class lists ISerializable itself, the
		/// interface maps to this public method. It writes the base data first, then each field
		/// under its class-prefixed key.
		/// </summary>
		public new void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			//NOTE: the member variable name needs to have a class that it belongs
			info.AddValue("LatchAccessParameters+m_SetValueTable", this.m_SetValueTable);
			info.AddValue("LatchAccessParameters+m_ReadValueArrayList", this.m_ReadValueArrayList);
			info.AddValue("LatchAccessParameters+m_SetLockStateTable", this.m_SetLockStateTable);
			info.AddValue("LatchAccessParameters+m_ReadLockStateArrayList", this.m_ReadLockStateArrayList);
			info.AddValue("LatchAccessParameters+m_SetValuePriority", this.m_SetValuePriority);
		}
	}
}
