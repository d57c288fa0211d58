using System;
using System.Runtime.Serialization;
using System.Text;
using Agilent.Physics;

namespace Agilent.SAPhysics.VersionInformation
{
    /// <summary>
    /// This class contains all of the parameters to be used by the version information request.
    /// </summary>
    [Serializable()]
    public class VersionInformationParameters : PhysicsParameters, ISerializable, IVersionInformationParams
    {
        #region Private Members

        protected CommandEnum m_Command;
        /// <summary>
        /// Unlike the request, a bare parameters object starts with a null assembly.
        /// </summary>
        protected HardwareAssembly m_UpdatedAssembly = null;

        #endregion

        #region Properties

        /// <summary>
        /// The command to execute.
        /// </summary>
        public virtual CommandEnum Command
        {
            set { m_Command = value; }
            get { return m_Command; }
        }

        /// <summary>
        /// The structure used for assembly updates.
        /// </summary>
        public virtual HardwareAssembly UpdatedAssembly
        {
            set { m_UpdatedAssembly = value; }
            get { return m_UpdatedAssembly; }
        }

        #endregion

        #region Comparison Operators

        public static bool operator ==(VersionInformationParameters obj1, VersionInformationParameters obj2)
        {
            return Equals(obj1, obj2);
        }

        public static bool operator !=(VersionInformationParameters obj1, VersionInformationParameters obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// Hides object.Equals(object, object) so that == routes to the typed comparison below.
        /// </summary>
        public new static bool Equals(object o, object o2)
        {
            if (o == null)
            {
                return (o2 == null);
            }

            if ((o is VersionInformationParameters) && (o2 is VersionInformationParameters))
            {
                return ((VersionInformationParameters)o).Equals((VersionInformationParameters)o2);
            }

            // Mixed types fall back to the first argument's own Equals.
            return o.Equals(o2);
        }

        #region Object overrides

        public override bool Equals(object obj)
        {
            VersionInformationParameters comparison = obj as VersionInformationParameters;
            bool equality;

            // The cast above already gives null for a wrong type; these checks return false before
            // comparison is dereferenced.
            if (obj == null) return false;

            if (!(obj is VersionInformationParameters)) return false;

            // Check these property values against the supplied object's property values.
            equality = true;
            equality &= (Command == comparison.Command);
            // The assembly is not compared when both sides are null.
            if (UpdatedAssembly != null || comparison.UpdatedAssembly != null)
            {
                // Uses reference equality because HardwareAssembly overrides neither == nor
                // Equals.
                equality &= UpdatedAssembly == comparison.UpdatedAssembly;
            }

            return equality;
        }

        public override int GetHashCode()
        {
            int hashCode = 0;

            // Command alone decides the hash when no assembly is set; for example, two default
            // objects both hash to Command.GetHashCode().
            hashCode ^= Command.GetHashCode();
            if (UpdatedAssembly != null)
            {
                hashCode ^= UpdatedAssembly.GetHashCode();
            }

            return hashCode;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Command=" + Command.ToString() + Environment.NewLine);
            // Null-guarded here, unlike the request's ToString, which throws on a null assembly.
            sb.Append("UpdatedAssembly=" + (UpdatedAssembly != null ? UpdatedAssembly.ToString() : string.Empty) + Environment.NewLine);

            return sb.ToString();
        }

        #endregion Object overrides

        #endregion Comparison Operators

        /// <summary>
        /// Constructor allow serialization of an object so it can be cloned
        /// </summary>
        public VersionInformationParameters()
            : base()
        {
        }

        /// <summary>
        /// Create an object from the values added by GetObjectData. This constructor is required 
        /// by .NET remoting. Also used for cloning.
        /// </summary>
        /// <param name="info">place to get the object</param>
        /// <param name="context">streaming context</param>
        public VersionInformationParameters(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Keys must match GetObjectData; the enum is read back through GetValue with its type.
            m_Command = (CommandEnum)info.GetValue("VersionInformationParameters" + "+" + "m_Command", typeof(CommandEnum));
            m_UpdatedAssembly = (HardwareAssembly)info.GetValue("VersionInformationParameters" + "+" + "m_UpdatedAssembly", typeof(HardwareAssembly));
        }

        /// <summary>
        /// GetObjectData saves values for serialization or cloning
        /// </summary>
        /// <param name="info">place save values</param>
        /// <param name="context">streaming context</param>
        public new void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("VersionInformationParameters" + "+" + "m_Command", m_Command);
            info.AddValue("VersionInformationParameters" + "+" + "m_UpdatedAssembly", m_UpdatedAssembly);
        }
    }
}
