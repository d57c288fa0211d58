using System;
using System.Text;
using System.Security.Permissions;
using Agilent.Physics;
using System.Runtime.Serialization;

namespace Agilent.SAPhysics.AnalogDebug
{
	/// <summary>
	/// This class defines the PhysicsParameters for the Analog Debug test component algorith.
	/// </summary>
	[Serializable]
	public class AnalogDebugParameters : PhysicsParameters, IAnalogDebugParams, ISerializable
	{
		/// <summary>
		/// Defaults to the enum's zero value until set; the request constructor sets ReadTestpoint.
		/// </summary>
		protected CommandEnum m_Command;
		/// <summary>
		/// Null and an empty string are different values to Equals.
		/// </summary>
		protected String m_SelectedTestpoint;

		/// <summary>
		/// This flag informs the algorithm if it has to "Read" "SelectTestpoint" "ListAvailableTestpoint" the "Analog Debug"
		/// </summary>
		virtual public CommandEnum Command
		{
			get
			{
				return m_Command;
			}
			set
			{
				m_Command = value;
			}
		}

		// This flag informs the Read command, which testpoint need to be read out
		virtual public String SelectedTestpoint
		{
			get
			{
				return m_SelectedTestpoint;
			}
			set
			{
				m_SelectedTestpoint = value;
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
		public static bool operator==(AnalogDebugParameters obj1, AnalogDebugParameters obj2)
		{
			// Routes through the static Equals, so two nulls compare equal without throwing.
			return Equals(obj1, obj2);
		}

		/// <summary>
		/// A static != operator comparison that relies on the class's equals methods
		/// </summary>
		/// <param name="obj1">Instance of the first class (I actually use this and perform any type checking on obj2</param>
		/// <param name="obj2">Instance of the second class (I type check and cast this object and pass it to the virtual function for comparison)</param>
		/// <returns>A boolean of the results of the comparison</returns>
		public static bool operator!=(AnalogDebugParameters obj1, AnalogDebugParameters obj2)
		{
			// Defined through == so the operators cannot disagree.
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
				// Two instances of this type use the member comparison; otherwise the left
				// object's Equals decides.
				if (o is AnalogDebugParameters && o2 is AnalogDebugParameters)
				{
					return ((AnalogDebugParameters)o).Equals((AnalogDebugParameters)o2);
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
			// cparams is null exactly when the type check fails, so it is used only after both
			// guards.
			AnalogDebugParameters cparams = obj as AnalogDebugParameters;
			if (obj == null)
			{
				return false;
			}

			if (!(obj is AnalogDebugParameters))
			{
				return false;
			}

			bool equalsVal = true;
			equalsVal &= (this.Command == cparams.Command);
			// When both testpoints are null the check is skipped and they count as equal. If only
			// one is null, string == gives false. Otherwise the comparison is ordinal and
			// case-sensitive.
			if ( SelectedTestpoint != null || cparams.SelectedTestpoint != null )
			{
				equalsVal &= (this.SelectedTestpoint == cparams.SelectedTestpoint);
			}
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
			// A null testpoint adds nothing, so two instances with null testpoints and the same
			// Command hash alike, matching Equals.
			int hashval = 0;
			hashval ^= this.Command.GetHashCode();
			if ( SelectedTestpoint != null )
			{
				hashval ^= SelectedTestpoint.GetHashCode();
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
			sb.Append("Command=" + this.Command.ToString() + Environment.NewLine);
			// A null testpoint prints as nothing after "SelectedTestpoint=".
			sb.Append("SelectedTestpoint=" + this.SelectedTestpoint + Environment.NewLine);

			return sb.ToString();
		}

		/// <summary>
		/// This is simply the constructor for the PhysicsParameters
		/// derived class.
		/// </summary>
		public AnalogDebugParameters()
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
		public AnalogDebugParameters(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Now Add in any additional items that need to be deserialized
			m_Command=(CommandEnum)info.GetValue("AnalogDebugParameters+m_Command", typeof(CommandEnum));
			// A null written by GetObjectData comes back as null. The key must match, or GetValue
			// throws.
			m_SelectedTestpoint=(String)info.GetValue("AnalogDebugParameters+m_SelectedTestpoint", typeof(String));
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
			info.AddValue("AnalogDebugParameters+m_Command", m_Command);
			// Must use the same key the serialization constructor reads.
			info.AddValue("AnalogDebugParameters+m_SelectedTestpoint", m_SelectedTestpoint);
		}
		#endregion
	}
}
