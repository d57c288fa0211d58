/*
 * Exposes a version information request to callers. Its command and updated assembly are stored in
 * a VersionInformationParameters object, and the properties here forward to it. Completion
 * handlers are registered with the algorithm under that object's Guid. PreviewSettings asks the
 * algorithm for a result built from a clone of the parameters. Every property reads through
 * PhysicsParameters, so the constructor must assign the parameters before anything else uses them.
 */
using System;
using Agilent.Physics;

namespace Agilent.SAPhysics.VersionInformation
{
    /// <summary>
    /// Parameters and Events exposed by the version information request.
    /// </summary>
	public class VersionInformationRequest : PhysicsRequest, 
        IVersionInformationParams, 
        IVersionInformationEvents
    {
        public bool notifyFlag;

        /// <summary>
        /// Returns null if the inherited parameters object is not a VersionInformationParameters.
        /// </summary>
        public VersionInformationParameters PhysicsParameters
        {
            get { return m_Parameters as VersionInformationParameters; }
        }

        public CompleteEventArgs PreviewSettings()
        {
            // The parameters pass through Clone before they reach the algorithm. A result that is
            // not a CompleteEventArgs comes back as null.
            lock (m_ProcessLock)
            {
                var setting = m_algorithm.PreviewSettings(((ICloneable)m_Parameters).Clone() as PhysicsParameters);
                return setting as CompleteEventArgs;
            }
        }

        #region Private Members

        private object m_eventLock = new object();

        #endregion Private Members

        /// <summary> 
        /// Specialized constructor for use by the factory only.
        /// The default constructor is not allowed.
        /// <param name="algorithm">the actual physics algorithm</param>
        /// </summary>
        public VersionInformationRequest(IPhysicsAlgorithm algorithm)
			: base(algorithm)
		{
			// The parameters must be assigned before PhysicsParameters is used below, or its cast
			// yields null. The command starts at ReadAssemblies, with a new HardwareAssembly whose
			// fields are all null.
			m_Parameters = new VersionInformationParameters();
			m_Parameters.Algorithm = m_algorithm;
            PhysicsParameters.Command = CommandEnum.ReadAssemblies;
            PhysicsParameters.UpdatedAssembly = new HardwareAssembly();
		}

        #region IVersionInformationParams Members

        public CommandEnum Command
		{
			get { return PhysicsParameters.Command; }
			set { PhysicsParameters.Command = value; }
		}

        public HardwareAssembly UpdatedAssembly
		{
            get { return PhysicsParameters.UpdatedAssembly; }
            set { PhysicsParameters.UpdatedAssembly = value; }
		}

        #endregion


        #region IVersionInformationEvents Members

        public event CompleteHandler Complete
        {
            add
            {
                // Handlers are keyed by this request's parameter Guid. The cast throws if the
                // algorithm does not implement the version information events interface.
                lock (m_eventLock)
                {
                    ((IVersionInformationEventsAlgorithm)m_algorithm).AddCompleteEventHandler(value, PhysicsParameters.Guid);
                }
            }
            remove
            {
                lock (m_eventLock)
                {
                    ((IVersionInformationEventsAlgorithm)m_algorithm).RemoveCompleteEventHandler(value, PhysicsParameters.Guid);
                }
            }
        }

        #endregion

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("Command=" + Command.ToString() + Environment.NewLine);
            // A null UpdatedAssembly prints as an empty value.
            sb.Append("UpdatedAssembly=" + UpdatedAssembly + Environment.NewLine);
            return sb.ToString();
        }

        public override void ParsePropertyFromString(string name, string val)
        {
            // Only the exact, case-sensitive name Command is handled, and any other name is
            // ignored. Enum.Parse throws on text that matches no CommandEnum member.
            if (string.Compare(name, "Command") == 0)
            {
                Command = (CommandEnum)(Enum.Parse(typeof(CommandEnum), val));
            }
        }
	}
}
