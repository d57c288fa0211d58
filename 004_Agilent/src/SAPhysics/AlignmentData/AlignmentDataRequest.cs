using System;
using System.Text;
using System.Threading;
using System.Security.Permissions;
using Agilent.Physics;
using System.Runtime.InteropServices;

namespace Agilent.SAPhysics.AlignmentData
{
	/// <summary>
	/// Request wrapper around the AlignmentData algorithm.
	/// </summary>
	public class AlignmentDataRequest : PhysicsRequest, IAlignmentDataParams, IAlignmentDataEvents
	{
		/// <summary>
		/// this flag is not used for the AlignmentData algorithm,
		/// but it is retained in case there are artifacts
		/// that refer to it
		/// </summary>
		public bool notifyFlag = false;

		/// <summary>
		/// This is a read-only encapsulation of the physics parameters
		/// as  the AlignmentData parameters wrapped in a typecast to 
		/// ensure that on startup that we have an object
		/// to work with.
		/// </summary>
		public AlignmentDataParameters PhysicsParameters
		{
			get
			{
				// Null if m_Parameters is not AlignmentDataParameters. The wrappers and event
				// accessors below dereference it.
				return m_Parameters as AlignmentDataParameters;
			}
		}

		/// <summary>
		/// PreviewSettings that are similar to the remote PreviewSettings 
		/// function that takes the current set of physics parameters
		/// (a head on function to the independent algorithm).
		/// This is made so that everything is internal to the request and
		/// the local instance of the IPhysicsAlgorithm m_algorithm.
		/// 
		/// NOTE: There is a clone on the AlignmentDataRequestParameters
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
			// Holds m_ProcessLock. The algorithm gets a clone of the parameters, and the result is
			// null if it is not this CompleteEventArgs type.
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
		/// this composite code (the AlignmentDataRequest).
		/// </summary>
		/// <param name="algorithm">This is the location for the algorithm to define the
		/// IPhysicsAlgorithm interface</param>
		public AlignmentDataRequest(IPhysicsAlgorithm algorithm) : base(algorithm)
		{
			// Parameters are created before the Algorithm link and defaults. The defaults are Read
			// on file 0, index 0, input 0.
			m_Parameters = new AlignmentDataParameters();
			(m_Parameters as PhysicsParameters).Algorithm = m_algorithm;
			//This is internal to the architecture and the one thing that
			//had to be "burned in because no one knew the
			//definition"

			// default AlignmentDataRequestParameters algorithm settings -----------------------
			((AlignmentDataParameters)m_Parameters).Command = CommandType.Read;
			((AlignmentDataParameters)m_Parameters).FileNumber = 0;
			((AlignmentDataParameters)m_Parameters).Index = 0;
			((AlignmentDataParameters)m_Parameters).InputData = 0;
 		}

		#endregion

		#region AlignmentDataWrappers (the not tied strongly to Complete or local event handling)

		/// <summary>
		/// Wrapper around the actual AlignmentData implmentation
		/// algorithm (the command portion)
		/// </summary>
		public CommandType Command
		{
			get
			{
				// Forwards to the parameter object, so it is the value sent on the next Process.
				return PhysicsParameters.Command;
			}
			set
			{
				PhysicsParameters.Command = value;
			}
		}

		/// <summary>
		/// Wrapper around the actual AlignmentData implmentation
		/// algorithm (the file number portion)
		/// </summary>
		public int FileNumber
		{
			get
			{
				return PhysicsParameters.FileNumber;
			}
			set
			{
				PhysicsParameters.FileNumber = value;
			}
		}

		/// <summary>
		/// Wrapper around the actual AlignmentData implmentation
		/// algorithm (the Index portion)
		/// </summary>
		public int Index
		{
			get
			{
				return PhysicsParameters.Index;
			}
			set
			{
				PhysicsParameters.Index = value;
			}
		}
		/// <summary>
		/// Wrapper around the actual AlignmentData implmentation
		/// algorithm (the InputData portion)
		/// </summary>
		public double InputData
		{
			get
			{
				return PhysicsParameters.InputData;
			}
			set
			{
				PhysicsParameters.InputData = value;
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
		public event CompleteEventHandler Complete
		{
			add
			{
				// Registered with the algorithm under the parameter Guid. Removal finds the
				// handler only while that parameter object is unchanged.
				lock (m_eventLock)
				{
					( (IAlignmentDataEventsAlgorithm)m_algorithm ).AddCompleteEventHandler( value, PhysicsParameters.Guid);
				}
			}
			remove
			{
				lock (m_eventLock)
				{
					( (IAlignmentDataEventsAlgorithm)m_algorithm ).RemoveCompleteEventHandler( value, PhysicsParameters.Guid);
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
			StringBuilder s=new StringBuilder();
			// Reads through the wrappers, showing the parameter object's current values.
			s.Append("Command=" + this.Command.ToString() + Environment.NewLine);
			s.Append("FileNumber=" + this.FileNumber.ToString() + Environment.NewLine);
			s.Append("Index=" + this.Index.ToString() + Environment.NewLine);
			s.Append("InputData=" + this.InputData.ToString() + Environment.NewLine);
			return s.ToString();
		}

		/// <summary>
		/// Method to accept a name value pair and parse and put resulting value in appropriate Property. 
		/// If the name does not corespond to the appropriate value, do nothing.
		/// </summary>
		/// <param name="name">name of parameter</param>
		/// <param name="val">value of parameter</param>
		public override void ParsePropertyFromString(string name, string val)
		{
			// Names are compared case-sensitively; the first match assigns and returns, and
			// unknown names are ignored. Enum.Parse throws ArgumentException for an unknown
			// command name.
			if (String.Compare(name, "Command") == 0)
			{
				this.Command = (CommandType)Enum.Parse(typeof(CommandType), val);
				return;
			}
			if (String.Compare(name, "FileNumber") == 0)
			{
				// Throws FormatException for non-numbers and OverflowException beyond Int32, for
				// example "3000000000".
				this.FileNumber = Int32.Parse(val);
				return;
			}
			if (String.Compare(name, "Index") == 0)
			{
				this.Index = Int32.Parse(val);
				return;
			}
			if (String.Compare(name, "InputData") == 0)
			{
				// Parses with the current culture, so whether "1,5" or "1.5" is accepted depends
				// on the locale.
				this.InputData = Double.Parse(val);
				return;
			}
		}
		#endregion
	}
}
