using System;
using System.Text;
using System.Security.Permissions;
using Agilent.Physics;
using System.Runtime.Serialization;

namespace Agilent.SAPhysics.Alignment
{
	/// <summary>
	/// This class defines the PhysicsParameters for the Alignment algorith.
	/// </summary>
	[Serializable()]
	public class AlignmentParameters : PhysicsParameters, IAlignmentParams, ISerializable
	{

		/// <summary>
		/// This flag effects the algorithm so that it performs a 
		/// preview of the settings rather than an actual implementation
		/// </summary>
		protected bool m_EvalOnly;

		/// <summary>
		/// These are the physics parameterse that meet the 
		/// pysics parameters paradigm (forcing you into using
		/// this derived class). These are the impedence
		/// mis-matched parameters from the anticipated inputs
		/// to the analog algorithm
		/// </summary>
		protected object m_Data;
		/// <summary>
		/// Stored, compared, hashed and serialized in the same way as m_Data, under its own
		/// serialization key.
		/// </summary>
		protected object m_AlignmentHeader;


		/// <summary>
		/// This flag effects the algorithm so that it performs a 
		/// preview of the settings rather than an actual implementation
		/// </summary>
		virtual public bool EvalOnly
		{
			get
			{
				return m_EvalOnly;
			}
			set
			{
				m_EvalOnly = value;
			}
		}

		/// <summary>
		/// These are the physics parameterse that meet the 
		/// pysics parameters paradigm (forcing you into using
		/// this derived class). These are the impedence
		/// mis-matched parameters from the anticipated inputs
		/// to the analog algorithm
		/// </summary>
		virtual public object Data
		{
			get
			{
				return m_Data;
			}
			set
			{
				m_Data = value;
			}
		}
		/// <summary>
		/// These are the physics parameterse that meet the 
		/// pysics parameters paradigm (forcing you into using
		/// this derived class). These are the impedence
		/// mis-matched parameters from the anticipated inputs
		/// to the analog algorithm
		/// </summary>
		virtual public object AlignmentHeader
		{
			get
			{
				return m_AlignmentHeader;
			}
			set
			{
				m_AlignmentHeader = value;
			}
		}

		
		#region Comparison
		/// <summary>
		/// This is an equals function that handles type checking
		/// to effectively compare the same type of class and its various incarnations.
		/// It ensures that the types are the same and uses the virtual function instanced
		/// for each class.
		/// </summary>
		/// <param name="obj1">Instance of the first class (I actually use this and perform any type checking on obj2)</param>
		/// <param name="obj2">Instance of the second class (I type check and cast this object and pass it to the virtual function for comparison)</param>
		/// <returns>A boolean of the results of the comparison</returns>
		public static bool operator==(AlignmentParameters obj1, AlignmentParameters obj2)
		{
			// Goes through the static Equals below. Two null references therefore compare equal,
			// and a null on one side gives false instead of throwing.
			return Equals(obj1, obj2);
		}

		/// <summary>
		/// A static != operator comparison that relies on the class's equals methods
		/// </summary>
		/// <param name="obj1">Instance of the first class (I actually use this and perform any type checking on obj2</param>
		/// <param name="obj2">Instance of the second class (I type check and cast this object and pass it to the virtual function for comparison)</param>
		/// <returns>A boolean of the results of the comparison</returns>
		public static bool operator!=(AlignmentParameters obj1, AlignmentParameters obj2)
		{
			// Defined through == so that the two operators always give opposite answers for the
			// same pair.
			return !(obj1 == obj2);
		}

		/// <summary>
		/// Equality comparison that handles type checking to make sure that we're comparing
		/// like-kind objects. The comparison has two layers for comparison: type checking
		/// followed by a virtual class (for the nested class type).
		/// </summary>
		/// <param name="o">Instance of the first class (I actually use this and perform any type checking on o2)</param>
		/// <param name="o2">Instance of the second class (I type check and cast this object and pass it to the virtual function for comparison)</param>
		/// <returns>a Boolean of the</returns>
		public new static bool Equals(object o, object o2)
		{
			// A null left side is equal only to a null right side.
			if (o == null)
			{
				return (o2 == null);
			}
			else
			{
				// When both sides are this type, the member-by-member override decides. Otherwise
				// the left object's own Equals decides.
				if (o is AlignmentParameters && o2 is AlignmentParameters)
				{
					return ((AlignmentParameters)o).Equals((AlignmentParameters)o2);
				}
				else
				{
					return o.Equals(o2);
				}
			}

		}


		/// <summary>
		/// Here we over-ride and compare to values at the Object level.
		/// </summary>
		/// <param name="obj">This is the object to compare to the current object instance</param>
		/// <returns>This is a boolean if the '==' comparison succeeds or not</returns>
		public override bool Equals(object obj)
		{
			// The cast comes before the checks. cparams is null exactly when the type check below
			// fails, so it is dereferenced only after both guards pass.
			AlignmentParameters cparams = obj as AlignmentParameters;
			if (obj == null)
			{
				return false;
			}

			if (!(obj is AlignmentParameters))
			{
				return false;
			}

			// All three members must match. Any single difference makes the result false.
			bool equalsVal = true;
			equalsVal &= (this.EvalOnly == cparams.EvalOnly);
			// Object.Equals takes nulls on either side, so no null check is needed.
			equalsVal &= Object.Equals(this.Data, cparams.Data);
			// Both members compare with their own Equals. Two distinct plain objects, like the
			// request's defaults, fall back to reference equality and so compare unequal.
			equalsVal &= Object.Equals(this.AlignmentHeader, cparams.AlignmentHeader);
			return equalsVal;
		}


		/// <summary>
		/// hashcode is based on all the constituent hashcodes that make-up
		/// the class. The '^' operator is the XOR operator to hash the
		/// bits of each object in a randomized fashion (makes the code 
		/// faster).
		/// </summary>
		/// <returns>A hashcode is returned that combines all the hashcodes to 
		/// represent this class</returns>
		public override int GetHashCode()
		{
			// Hashes exactly the members that Equals compares, so equal instances get equal
			// hashes. A null member adds nothing. With EvalOnly true and both objects null the
			// result is 1, because true hashes to 1.
			int hashval = 0;
			hashval ^= this.EvalOnly.GetHashCode();
			if ( Data != null )
			{
				hashval ^= Data.GetHashCode();
			}
			if ( AlignmentHeader != null )
			{
				hashval ^= AlignmentHeader.GetHashCode();
			}
			return hashval;
		}
		#endregion


		/// <summary>
		/// This function overrides the ToString for the Object level
		/// but is also deep enough to actually provide the values then
		/// request the ToString at the over-ridden ToString level (the 
		/// interface? the found ToString?)
		/// </summary>
		/// <returns>This returns a string that represents this class</returns>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("EvalOnly=" + this.EvalOnly.ToString() + Environment.NewLine);
			// A null Data appends nothing after "Data=", because string concatenation treats null
			// as empty.
			sb.Append("Data=" + this.Data + Environment.NewLine);
			sb.Append("AlignmentHeader=" + this.AlignmentHeader + Environment.NewLine);
		
			return sb.ToString();
		}

		#region CTOR
		/// <summary>
		/// This is simply the constructor for the PhysicsParameters
		/// derived class. This sets  
		/// the m_EvalOnly flag to false (as mentioned before), initializes
		/// the m_Data and m_AlignmentHeader to nulls.
		/// 
		/// All of these attributes are set once this is defined (the default
		/// attributes for the Alignment).
		/// </summary>
		public AlignmentParameters()
		{
		}

		#region ISerializable Members and Constructor

		/// <summary>
		/// Serialization constructor defines how to instantiate the PhysicsParameters
		/// derived class with data serialized in another domain
		/// </summary>
		/// <param name="info">Container for serialized data
		/// </param>
		/// <param name="context">Contains metadata about the stream
		/// </param>
		public AlignmentParameters(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Now Add in any additional items that need to be deserialized
			m_EvalOnly=(bool)info.GetValue("AlignmentParameters+m_EvalOnly", typeof(bool));
			// Each key must match the one written in GetObjectData exactly. A missing key makes
			// GetValue throw a SerializationException.
			m_Data=info.GetValue("AlignmentParameters+m_Data", typeof(object));
			m_AlignmentHeader=info.GetValue("AlignmentParameters+m_AlignmentHeader", typeof(object));
		}

		/// <summary>
		/// ISerializable interface member defines all the methods that can be called on the 
		/// serialization return object
		/// </summary>
		/// <param name="info">Contains the info necessary to serialize or deserialize an object</param>
		/// <param name="context">Provides metadata about the source or destination of the serialized stream</param>
		public new void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Get all items from base class
			base.GetObjectData(info, context);

			// Now Add in data from this class
			info.AddValue("AlignmentParameters+m_EvalOnly", m_EvalOnly);
			// The order of writes does not matter, but every key added here must be read back
			// under the same name by the serialization constructor.
			info.AddValue("AlignmentParameters+m_Data", m_Data);
			info.AddValue("AlignmentParameters+m_AlignmentHeader", m_AlignmentHeader);
		}
		#endregion
		#endregion
	}
}
