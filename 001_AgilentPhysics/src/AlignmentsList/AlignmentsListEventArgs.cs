/*
 * Carries the result of an alignments-list request: a hashtable of valid alignments and a list of
 * groups, alongside the result information and version from PhysicsResultEventArgs. Both
 * collections are set after construction through the two setter methods. They cross remoting
 * through custom ISerializable code, which stores the base fields first and then these two under
 * fixed keys.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace Agilent.Physics.AlignmentsList
{
	/// <summary>
	/// Summary description for AlignmentsList.
	/// </summary>
    [Serializable]
    public class AlignmentsListEventArgs : PhysicsResultEventArgs, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// The default constructor leaves this and m_GroupsList null until their setters are
        /// called.
        /// </summary>
        private Hashtable m_AlignmentsHT;
        private ArrayList m_GroupsList;
        // default Constructor
        public AlignmentsListEventArgs()
        {
        }

        #region Accessors        
        // AlignmentsList
        public Hashtable ValidAlignmentsHT
        {
            get {return m_AlignmentsHT;}
        }

        public ArrayList ValidGroupsList
        {
            get {return m_GroupsList;}
        }

        /// <summary>
        /// Stores the caller's list reference, so later changes the caller makes to that list show
        /// through ValidGroupsList.
        /// </summary>
        public void setGroupsList(ArrayList list) {
            m_GroupsList = list;
        }

        // AlignmentsList
        public void setAlignmentsHT(Hashtable ht) {
            m_AlignmentsHT = ht;
        }
        #endregion Accessors

        #region Remoting Infrastructure
        public AlignmentsListEventArgs(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            // These keys must match the ones written in GetObjectData exactly, or the value cannot
            // be read back.
            m_AlignmentsHT = (Hashtable)info.GetValue("AlignmentsListEventArgs+m_AlignmentsHT",typeof(Hashtable));
            m_GroupsList = (ArrayList)info.GetValue("AlignmentsListEventArgs+m_GroupsList", typeof(ArrayList));
        }
        /// <summary>
        /// This class re-implements ISerializable, so the serializer calls this method rather than
        /// the base one; it must chain to the base for the inherited fields to be stored.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("AlignmentsListEventArgs+m_AlignmentsHT", m_AlignmentsHT);
            info.AddValue("AlignmentsListEventArgs+m_GroupsList", m_GroupsList);
        }
        #endregion Remoting Infrastructure
    }
}
