/*
 * Carries the result of a request-types query as an array of valid type names, next to the base
 * information. It is serialized under its own key after the base fields.
 */
using System;
using System.Runtime.CompilerServices;

namespace Agilent.Physics.RequestTypesList
{
	/// <summary>
	/// Summary description for RequestTypesListEventArgs.
	/// </summary>
    [Serializable]
    public class RequestTypesListEventArgs : PhysicsResultEventArgs, System.Runtime.Serialization.ISerializable
    {
        private String[] m_requestsList = null;
        // default Constructor
        public RequestTypesListEventArgs()
        {
            // Starting with an empty array rather than null keeps the Length test in the getter
            // from throwing for a default-built instance.
            m_requestsList = new String[0];
        }

        #region Accessors
        // RequestsList
        public String[] ValidRequestsList
        {
            get
            {
               // Zero entries are reported as null, so callers test for null. A null stored
               // through setRequestsList or deserialization makes this Length access throw
               // NullReferenceException.
               if (m_requestsList.Length > 0)
               {
                    return m_requestsList;
               }
                return null;
            }
        }

           // RequestsList
        public void setRequestsList(String[] list) {
            // Stores the caller's array reference, not a copy.
            m_requestsList = list;
        }
        #endregion Accessors

        #region Remoting Infrastructure
        public RequestTypesListEventArgs(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            m_requestsList = (String[])info.GetValue("RequestTypesListEventArgs+m_requestsList",typeof(String[]));
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("RequestTypesListEventArgs+m_requestsList", m_requestsList);
        }
        #endregion Remoting Infrastructure
    }
}
