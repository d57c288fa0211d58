using System;
using System.Text;
using System.Threading;
using System.Security.Permissions;
using Agilent.Physics;
using System.Runtime.InteropServices;

namespace Agilent.SAPhysics.Alignment
{
	/// <summary>
	/// Request wrapper around the Alignment algorithm.
	/// </summary>
	public class AlignmentRequest : PhysicsRequest, IAlignmentParams, IAlignmentEvents
	{
		/// <summary>
		/// this flag is not used for the Alignment algorithm,
		/// but it is retained in case there are artifacts
		/// that refer to it
		/// </summary>
		public bool notifyFlag = false;

		/// <summary>
		/// This is a read-only encapsulation of the physics parameters
		/// as  the Alignment parameters wrapped in a typecast to 
		/// ensure that on startup that we have an object
		/// to work with.
		/// </summary>
		public AlignmentParameters PhysicsParameters
		{
			// The as cast gives null instead of throwing when m_Parameters is not
			// AlignmentParameters. Every wrapper property and event accessor below dereferences
			// this result.
			get
			{
				return m_Parameters as AlignmentParameters;
			}
		}

		/// <summary>
		/// PreviewSettings that are similar to the remote PreviewSettings 
		/// function that takes the current set of physics parameters
		/// (a head on function to the independent algorithm).
		/// This is made so that everything is internal to the request and
		/// the local instance of the IPhysicsAlgorithm m_algorithm.
		/// 
		/// NOTE: There is a clone on the AlignmentRequestParameters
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
			// Holds m_ProcessLock for the whole call. The algorithm receives a clone, not this
			// request's own parameter object. The result is null if the algorithm returns anything
			// other than this CompleteEventArgs type.
			lock (m_ProcessLock)
			{
				eve = m_algorithm.PreviewSettings(((ICloneable)m_Parameters).Clone() as PhysicsParameters) as CompleteEventArgs;
			}
			return eve;
		}
		

		/// <summary>
		/// This function returns the group that this alignment belongs to
		/// </summary>
		/// <returns>This is the alignment group</returns>
		public string AlignmentGroup()
		{
			// Each query here casts m_algorithm to IPhysicsAlignmentAlgorithm. An algorithm that
			// does not implement it throws InvalidCastException at the call.
			return ((IPhysicsAlignmentAlgorithm)m_algorithm).AlignmentGroup();
		}

		/// <summary>
		/// This function returns the name of this alignment
		/// </summary>
		/// <returns>This is the alignment name</returns>
		public string AlignmentName()
		{
			return ((IPhysicsAlignmentAlgorithm)m_algorithm).AlignmentName();
		}
		
		/// <summary>
		/// This function allows a client application to ask the algorithm
		/// whether it should perform all the required alignment tasks so that
		/// we can step our through a full alignment
		/// </summary>
		/// <returns>This is a boolean saying True for yes, false for no</returns>
		public bool IsAlignAllNow()
		{
			return ((IPhysicsAlignmentAlgorithm)m_algorithm).IsAlignAllNow();
		}

		/// <summary>
		/// This function allows a client application to ask the algorithm
		/// whether it is a power up alignment
		/// </summary>
		/// <returns>This is a boolean saying True for yes, false for no</returns>
		public bool IsPowerUpAlign()
		{
			return ((IPhysicsAlignmentAlgorithm)m_algorithm).IsPowerUpAlign();
		}

		/// <summary>
		/// This function allows a client to ask the algorithm if alignment is really required
		/// </summary>
		/// <param name="ttStamp">Chain of time and temperature stamps</param>
		/// <returns></returns>
		public bool AlignmentRequired(TimeTemperatureStamp ttStamp)
		{	
			return ((IPhysicsAlignmentAlgorithm)m_algorithm).AlignmentRequired(ttStamp);
		}

		/// <summary>
		/// This function is used to determine what other alignments need to be 
		/// performed when this alignment occurs
		/// </summary>
		/// <returns>this is a string of coupled alignments</returns>
		public string CoupledAlignments()
		{
			return ((IPhysicsAlignmentAlgorithm)m_algorithm).CoupledAlignments();
		}

		/// <summary>
		/// Guards only handler attach and detach. It is separate from m_ProcessLock, so subscribing
		/// does not contend with PreviewSettings.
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
		/// this composite code (the AlignmentRequest).
		/// </summary>
		/// <param name="algorithm">This is the location for the algorithm to define the
		/// IPhysicsAlgorithm interface</param>
		public AlignmentRequest(IPhysicsAlgorithm algorithm) : base(algorithm)
		{
			// The parameter object must exist before its Algorithm link and defaults are set. The
			// event accessors also read its Guid. Data and AlignmentHeader start as fresh non-null
			// objects.
			m_Parameters = new AlignmentParameters();
			(m_Parameters as PhysicsParameters).Algorithm = m_algorithm;
			//This is internal to the architecture and the one thing that
			//had to be "burned in because no one knew the
			//definition"

			// default AlignmentRequestParameters algorithm settings -----------------------
			((AlignmentParameters)m_Parameters).EvalOnly = false;
			((AlignmentParameters)m_Parameters).Data = new Object();
			((AlignmentParameters)m_Parameters).AlignmentHeader = new Object();       
 		}

		#endregion

		#region AlignmentWrappers (the not tied strongly to Complete or local event handling)

		/// <summary>
		/// This is a wrapper around the actual Alignment implementation
		/// algorithm (the EvalOnly flag)
		/// </summary>
		public bool EvalOnly
		{
			get
			{
				// Forwards to the parameter object, so the value set here is the one cloned for
				// PreviewSettings.
				return PhysicsParameters.EvalOnly;
			}
			set
			{
				PhysicsParameters.EvalOnly = value;
			}
		}


		/// <summary>
		/// This is a wrapper around the actual Alignment implementation
		/// algorithm (the Data flag)
		/// </summary>
		public Object Data
		{
			get
			{
				return PhysicsParameters.Data;
			}
			set
			{
				PhysicsParameters.Data = value;
			}
		}
		/// <summary>
		/// This is a wrapper around the actual Alignment implementation
		/// algorithm (the AlignmentHeader flag)
		/// </summary>
		public Object AlignmentHeader
		{
			get
			{
				return PhysicsParameters.AlignmentHeader;
			}
			set
			{
				PhysicsParameters.AlignmentHeader = value;
			}
		}

		#endregion

		#region Attach and Detach events

		/// <summary>
		/// This is the attach and detach events from the Begin
		/// signal and acts as the external encapsulation of how
		/// to handle the receiving signals from the algorithm and
		/// the handling of the event itself.
		/// </summary>
		public event EventHandler Begin
		{
			add
			{
				// Handlers are registered with the algorithm under this request's parameter Guid,
				// not kept here. Removal finds them only while that same parameter object is in
				// place.
				lock (m_eventLock)
				{
					( (IAlignmentEventsAlgorithm)m_algorithm ).AddBeginEventHandler( value, PhysicsParameters.Guid);
				}
			}
			remove
			{
				lock (m_eventLock)
				{
					( (IAlignmentEventsAlgorithm)m_algorithm ).RemoveBeginEventHandler( value, PhysicsParameters.Guid);
				}
			}
		}
		/// <summary>
		/// Same Guid-keyed registration as Begin, under the same lock.
		/// </summary>
		public event EventHandler End
		{
			add
			{
				lock (m_eventLock)
				{
					( (IAlignmentEventsAlgorithm)m_algorithm ).AddEndEventHandler( value, PhysicsParameters.Guid);
				}
			}
			remove
			{
				lock (m_eventLock)
				{
					( (IAlignmentEventsAlgorithm)m_algorithm ).RemoveEndEventHandler( value, PhysicsParameters.Guid);
				}
			}
		}
		/// <summary>
		/// Same Guid-keyed registration as Begin, for handlers taking CompleteEventArgs results.
		/// </summary>
		public event CompleteEventHandler Complete
		{
			add
			{
				lock (m_eventLock)
				{
					( (IAlignmentEventsAlgorithm)m_algorithm ).AddCompleteEventHandler( value, PhysicsParameters.Guid);
				}
			}
			remove
			{
				lock (m_eventLock)
				{
					( (IAlignmentEventsAlgorithm)m_algorithm ).RemoveCompleteEventHandler( value, PhysicsParameters.Guid);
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
			// Reads through the wrappers, so it shows the parameter object's current values.
			s.Append("EvalOnly=" + this.EvalOnly.ToString() + Environment.NewLine);
			s.Append("Data=" + this.Data + Environment.NewLine);
			s.Append("AlignmentHeader=" + this.AlignmentHeader + Environment.NewLine);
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
			// The match is case-sensitive. Only "EvalOnly" is recognised. Boolean.Parse accepts
			// "true" or "false" in any case and throws FormatException for anything else.
			if (String.Compare(name, "EvalOnly") == 0)
			{
				this.EvalOnly = Boolean.Parse(val);// Specific to Boolean
				return;
			}
		}
		#endregion
	}
}
