using System;
using System.Text;

namespace Agilent.Physics
{
	/// <summary>
	/// Summary description for PhysicsInformation.
	/// </summary>
	// This class provides a convenient structure to provide information about
	// errors, warnings and other information associated with a PhysicsRequest
	// or PhysicsAlgorithm.
	// The interfaces defined provide and design for a list of warnings and
	// errors that have occured during processing so they can be accumulated
	// and retrieved easily
    // The breakdown for the comma-delimited Information string is:
    //  #  Category  Text Description
    // The severity is reported up to the client via a framework result object
    // which is out of band from this info text.
    [Serializable]
    public class PhysicsInformation : System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Fields are set only by the constructors; no member changes them afterwards.
        /// </summary>
        private int m_number;
        private string m_type;
        private string m_text;
        private string m_OptionalText;
        private InformationType m_severity;
        public int Number {get { return m_number;}}
        public string Type {get {return m_type;}}
        public string Text {get {return m_text;}}
        public string OptionalText {get {return m_OptionalText;}}
        public InformationType Severity {get {return m_severity;}}

        /// <summary>
        /// optionalText comes before severity; HadsErrorBuilder passes arguments in this order.
        /// </summary>
        public PhysicsInformation(int number, string type, string text, string optionalText, InformationType severity)
        {
            this.m_number = number;
            this.m_type = type;
            this.m_text = text;
            this.m_severity = severity;
            this.m_OptionalText = optionalText;
        }

        public override string ToString()
        {
            // Output is colon-separated with a trailing colon, and severity is left out:
            // "7:Parameter:Value Out Of Range:x:".
            StringBuilder s = new StringBuilder();

            s.Append(Number.ToString());
            s.Append(":");
            s.Append(Type);
            s.Append(":");
            s.Append(Text);
            s.Append(":");
            s.Append(OptionalText);
            s.Append(":");
            return s.ToString();
        }

        #region Remoting Infrastructure
        // default constructor
        public PhysicsInformation()
        {
        }

        /// <summary>
        /// Keys must match GetObjectData; a null string written there is read back as null.
        /// </summary>
        public PhysicsInformation(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            m_number = (int)info.GetInt32("PhysicsInformation+m_number");
            m_type = (string)info.GetString("PhysicsInformation+m_type");
            m_text = (string)info.GetString("PhysicsInformation+m_text");
            m_OptionalText = (string)info.GetString("PhysicsInformation+m_OptionalText");
            // The enum is read with GetValue and its type because SerializationInfo has no enum
            // getter.
            m_severity = (InformationType)info.GetValue("PhysicsInformation+m_severity",typeof(InformationType));
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("PhysicsInformation+m_number", m_number);
            info.AddValue("PhysicsInformation+m_type", m_type);
            info.AddValue("PhysicsInformation+m_text", m_text);
            info.AddValue("PhysicsInformation+m_OptionalText", m_OptionalText);
            info.AddValue("PhysicsInformation+m_severity", m_severity);
        }
        #endregion Remoting Infrastructure
    }
}
