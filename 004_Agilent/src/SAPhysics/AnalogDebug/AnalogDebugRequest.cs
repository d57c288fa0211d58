using System;
using System.Text;
using System.Threading;
using System.Security.Permissions;
using Agilent.Physics;
using System.Runtime.InteropServices;

namespace Agilent.SAPhysics.AnalogDebug
{
	/// <summary>
	/// Request wrapper around the Analog Debug algorithm.
	/// </summary>
	public class AnalogDebugRequest : PhysicsRequest, IAnalogDebugParams, IAnalogDebugEvents
	{
		/// <summary>
		/// this flag is not used for the Analog Debug algorithm,
		/// but it is retained in case there are artifacts
		/// that refer to it
		/// </summary>
		public bool notifyFlag = false;

		/// <summary>
		/// This is a read-only encapsulation of the physics parameters
		/// as Analog Debug algorithm parameters wrapped in a typecast to 
		/// ensure that on startup that we have an object
		/// to work with.
		/// </summary>
		public AnalogDebugParameters PhysicsParameters
		{
			get
			{
				// Null if m_Parameters is not AnalogDebugParameters. Every wrapper below
				// dereferences it.
				return m_Parameters as AnalogDebugParameters;
			}
		}

		/// <summary>
		/// PreviewSettings that are similar to the remote PreviewSettings 
		/// function that takes the current set of physics parameters
		/// (a head on function to the independent algorithm).
		/// This is made so that everything is internal to the request and
		/// the local instance of the IPhysicsAlgorithm m_algorithm.
		/// 
		/// NOTE: There is a clone on the AnalogDebugRequestParameters
		/// so any composite object members such as handles and stuff
		/// will be duplicated (so you won't see the same ones coming
		/// and going). This means that cloned structures like handles
		/// and reference types will be duplicated so that you don't
		/// lose the originals.
		/// </summary>
		/// <returns>This returns the results of the preview settings (results like time to complete, etc.)</returns>
		public new CompleteEventArgs PreviewSettings()
		{
			CompleteEventArgs eve;

			// Holds m_ProcessLock. The algorithm gets a clone, and the result is null if it is not
			// this CompleteEventArgs type.
			lock (m_ProcessLock)
			{
				eve = m_algorithm.PreviewSettings(((ICloneable)m_Parameters).Clone() as PhysicsParameters) as CompleteEventArgs;
			}
			return eve;
		}
		
		/// <summary>
		/// Guards handler attach and detach only, separately from m_ProcessLock.
		/// </summary>
		private object m_eventLock = new object(); 

		#region CTOR
		/// <summary>
		/// This constructor sits atop the actual Physics Remoting engine's 
		/// IPhyicsAlgorithm interface (the SetPhysicsParameters function).
		/// Here we define the default physics parameters on startup since we
		/// are packaging this architecture into an extensible and easy to use
		/// form for ourselves and the designer of the owning components. We 
		/// are laying out that which must be done into the construction of
		/// this composite code (the AnalogDebugRequest).
		/// </summary>
		/// <param name="algorithm">This is the location for the algorithm to define the
		/// IPhysicsAlgorithm interface</param>
		public AnalogDebugRequest(IPhysicsAlgorithm algorithm) : base(algorithm)
		{
			// The defaults are ReadTestpoint with an empty testpoint, so SelectedTestpoint starts
			// non-null.
			m_Parameters = new AnalogDebugParameters();
			(m_Parameters as PhysicsParameters).Algorithm = m_algorithm;
			//This is internal to the architecture and the one thing that
			//had to be "burned in because no one knew the
			//definition"

			// default AnalogDebuglgorithm settings -----------------------
			((AnalogDebugParameters)m_Parameters).Command = CommandEnum.ReadTestpoint;
			((AnalogDebugParameters)m_Parameters).SelectedTestpoint = "";
 		}

		#endregion

		#region Analog Debug Wrappers (the not tied strongly to Complete or local event handling)

		/// <summary>
		/// Wrapper around the actual Analog Debug implmentation
		/// algorithm (the "Read" "SelectTestpoint" "ListAvailableTestpoint" portion of the "Analog Debug"
		/// </summary>
		public CommandEnum Command
		{
			get
			{
				// Forwards to the parameter object, so it is what the next clone or Process sees.
				return PhysicsParameters.Command;
			}
			set
			{
				PhysicsParameters.Command = value;
			}
		}
		/// <summary>
		/// Wrapper around the actual Analog Debug implmentation
		/// algorithm (the selected testpoint)
		/// </summary>
		public String SelectedTestpoint
		{
			get
			{
				return PhysicsParameters.SelectedTestpoint;
			}
			set
			{
				PhysicsParameters.SelectedTestpoint = value;
			}
		}

		#endregion

		#region Attach and Detach events
		
		/// <summary>
		/// This is the attach and detach events from the Complete
		/// signal and acts as the external encapsulation of how
		/// to handle the receiving signals from the algorithm and
		/// the handling of the event itself.
		/// </summary>
		public event CompleteHandler Complete
		{
			add
			{
				// Registered with the algorithm under the parameter Guid. Removal finds the
				// handler only while that parameter object is unchanged.
				lock (m_eventLock)
				{
					((IAnalogDebugEventsAlgorithm)m_algorithm).AddCompleteEventHandler(value, PhysicsParameters.Guid);
				}
			}
			remove
			{
				lock (m_eventLock)
				{
					((IAnalogDebugEventsAlgorithm)m_algorithm).RemoveCompleteEventHandler( value, PhysicsParameters.Guid);
				}
			}
		}
		#endregion

		#region Override methods - for inheriting from System.Object

		/// <summary>
		/// Override ToString to provide textual representation of the
		/// PhysicsRequest state.
		/// </summary>
		/// <returns>Text string of state</returns>
		public override string ToString()
		{
			// Reads through the wrappers, showing current parameter values.
			StringBuilder s=new StringBuilder();
			s.Append("Command=" + this.Command.ToString() + Environment.NewLine);
			s.Append("SelectedTestpoint=" + this.SelectedTestpoint + Environment.NewLine);
			return s.ToString();
		}

		/// <summary>
		/// Method to accept a name value pair and parse and put resulting value in appropriate Property. 
		/// If the name does not corespond to the appropriate value, do nothing.
		/// </summary>
		/// <param name="name">name of parameter</param>
		/// <param name="val">value of parameter</param>
		/// 
		/// This ParsePropertyFromString is for specific variables
		public override void ParsePropertyFromString(string name, string val)
		{
			// The else-if chain is case-sensitive and ignores unknown names. Enum.Parse throws
			// ArgumentException for an unknown command.
			if (String.Compare(name, "Command") == 0)
			{
				this.Command = (CommandEnum)Enum.Parse(typeof(CommandEnum), val);
			}
			else if (String.Compare(name, "SelectedTestpoint") == 0)
			{
				// The string is taken as is, with no parsing or validation.
				this.SelectedTestpoint = val;
			}
		}
		#endregion
	}
}
