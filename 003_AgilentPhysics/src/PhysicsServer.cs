using System;
using System.Threading;
using System.Collections;

using Agilent.Physics.Batch;
using Agilent.Physics.RequestTypesList;
using UniqueID = System.Guid;

namespace Agilent.Physics 
{
	/// <summary>
	/// Summary description for Server.
	/// </summary>
	public class PhysicsServer : System.MarshalByRefObject, IPhysicsServer
	{
		CCodeTimer				m_CodeTimer;
		CCodeTimer				m_CodeTimer1;
		private Version m_Version;
		private Hashtable m_builders;
		private Thread m_thread;
		private MessageQueue m_queue;
		/// <summary> Active algorithm to check for asynchronous aborts </summary>
		private PhysicsAlgorithm m_activeAlgorithm;

		private enum State {Undefined, Shuttingdown, Running }
		private State m_state = State.Undefined;

		public PhysicsServer( Hashtable algorithmBuilders )
		{
			m_CodeTimer = new CCodeTimer( "Request Timer" );
			m_CodeTimer1 = new CCodeTimer( "Request Timer Total" );
			m_CodeTimer1.Start();
			m_Version = new Version(GetType().AssemblyQualifiedName);
			BatchAlgorithmBuilder batchBuilder = new BatchAlgorithmBuilder();
			// The caller's table is cloned so the built-in builders added here do not change it.
			m_builders = algorithmBuilders.Clone() as Hashtable;
			m_builders["Batch"] = batchBuilder;

			// The snapshot of keys is taken before RequestTypesList and AlignmentsList are added,
			// so those two names are missing from the reported list.
			string[] strings = new string[m_builders.Keys.Count];
			m_builders.Keys.CopyTo( strings, 0 );

			RequestTypesListAlgorithmBuilder requestTypesListBuuilder = new RequestTypesListAlgorithmBuilder();
			requestTypesListBuuilder.Requests = strings;

			// add the request types list builder to the collection of builders
			m_builders["RequestTypesList"] = requestTypesListBuuilder;

			// get the builder for the specific alignment request now and use it with specific alignment group request
			AlignmentsListAlgorithmBuilder alignmentsListBuilder = new AlignmentsListAlgorithmBuilder();
		
			// this is not a request builder but the algorithm builder
			PhysicsAlignmentAlgorithmBuilder alignmentAlgoBuilder = 
				( PhysicsAlignmentAlgorithmBuilder ) m_builders ["Alignment"];
			// An "Alignment" builder must be supplied; a missing one leaves a null here, and the
			// next line throws a NullReferenceException.
			alignmentsListBuilder.AlignmentsHT = alignmentAlgoBuilder.AlignmentsHT;
			alignmentsListBuilder.GroupsList = alignmentAlgoBuilder.GroupsList;

			// add the alignments list builder to the collection of builders
			m_builders["AlignmentsList"] = alignmentsListBuilder;

			m_queue = new MessageQueue();
			m_activeAlgorithm = null;
		}

		public IPhysicsAlgorithm InitializeAlgorithm( string algorithmType)
		{
		
			// An unknown type yields a null builder, and the following line throws a
			// NullReferenceException.
			PhysicsAlgorithmBuilder builder = ( PhysicsAlgorithmBuilder ) m_builders[ algorithmType ];
			IPhysicsAlgorithm algorithm = builder.ConstructAlgorithm( this );

			return algorithm;
		}

		public IPhysicsAlgorithm InitializeAlignmentAlgorithm(string algorithmType)
		{
			PhysicsAlignmentAlgorithmBuilder builder =
				(PhysicsAlignmentAlgorithmBuilder) m_builders["Alignment"];
			return builder.ConstructAlgorithm( this, algorithmType );
		}

		/// <summary>
		/// This method overrides the MarshalByRefObjects implementation. This overriden method 
		/// introduces a derminism to the server because Leases (a property itroduced in the base 
		/// class) which would otherwise caused deterministic durations before an object becomes 
		/// disconnected from the server, are overridden.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}
		
		/// <summary>
		/// Adds a number of parameters to the algorithm
		/// </summary>
		public void ProcessAlgorithm(System.Collections.ArrayList parameters, bool ASAP)
		{
			// Holding the lock keeps a list's items together when two clients schedule at once.
			lock(this)
			{
				if (ASAP)
				{	
					// SendToFront( ) reverses the order of the arrayList
					// so reverse it here to send in the right order
					for (int i=parameters.Count-1; i>=0 ; --i)
					{
						IPhysicsParameters param = parameters[i] as IPhysicsParameters;
						ProcessAlgorithm(param,ASAP);
					}
				}
				else
				{
					foreach (IPhysicsParameters param in parameters)
					{
						ProcessAlgorithm(param,ASAP);
					}
				}
			}
		}

		/// <summary>
		/// Adds exactly one parameter to the algorithm message queue.
		/// </summary>
		public void ProcessAlgorithm(IPhysicsParameters parameters, bool ASAP)
		{
			if (ASAP)
			{
				m_queue.SendToFront(parameters);
			}
			else
			{
				m_queue.Send (parameters);
			}
		}

		public void Init()
		{
			// The state is set before the thread starts so that its loop condition is already
			// true.
			m_state = State.Running;
			m_thread = new Thread(new ThreadStart(ProcessThread));
			m_thread.Priority = ThreadPriority.Normal;
			m_thread.Name = "QueueServer";
			m_thread.Start();
		}

		public void RemoveParameter(IPhysicsParameters parameters)
		{
			if ( parameters != null )
				m_queue.Remove (parameters);
		}

		public IVersion Version
		{
			get { return m_Version;}
		}

		#region Pausing methods
		private bool m_Paused = false;

		private AutoResetEvent m_PauseAutoReset = new AutoResetEvent(false);

		/// <summary>
		/// Pause the algorithms from being executed.
		/// </summary>
		public void Pause()
		{
			// Pulse pushes the receiver through a null result so it reaches the pause wait; an
			// item already being received may still run once.
			m_Paused = true;
			m_queue.Pulse();
		}
		/// <summary>
		/// Continue the playing of the algorithms.
		/// </summary>
		public void Continue()
		{
			m_Paused = false;
			m_PauseAutoReset.Set();
		}
		/// <summary>
		/// Step one algorithm while paused or if it is not paused will continue it.
		/// </summary>
		public void Step()
		{
			// AutoResetEvent lets exactly one pass through the pause wait; a Step while running is
			// remembered and consumed by the next pause.
			m_PauseAutoReset.Set();
		}

		#endregion
		public void ProcessThread()
		{
			while (m_state == State.Running)
			{
				try
				{
					if (m_Paused)
					{
						m_PauseAutoReset.WaitOne();
					}
					// Blocks with no timeout; only a Pulse, Clear or Send wakes it.
					object algo = m_queue.Receive();
					if (algo is IPhysicsParameters)
					{
						IPhysicsParameters param = algo as IPhysicsParameters;

						m_activeAlgorithm = (PhysicsAlgorithm) param.Algorithm;
						m_CodeTimer.Start();
						m_CodeTimer1.Stop();
						m_CodeTimer1.Start();

						bool aborted = m_activeAlgorithm.PreExecute(param);
						if (!aborted)
						{
							m_activeAlgorithm.ExecutionStatus =ExecutionStatus.Executing;
							m_activeAlgorithm.Execute(param);
							m_activeAlgorithm.PostExecute(param);
						}

						// Idle is set even after an early abort, so a later FireAbort reports it
						// as ignored.
						m_activeAlgorithm.ExecutionStatus = ExecutionStatus.Idle;
						m_CodeTimer.Stop();
	
					}
					else
					{
						continue;
					}

					m_activeAlgorithm = null;
				}
				catch (Exception ex)
				{
					string s = "Error in physics server :" + ex.Message;
					System.Diagnostics.Trace.Assert (false, s );
					// The failed run is over, so its algorithm is idle and no longer active.
					if (m_activeAlgorithm != null)
						m_activeAlgorithm.ExecutionStatus = ExecutionStatus.Idle;
					m_activeAlgorithm = null;
				}
			}
		}
	
		public void Stop()
		{
			// Shutdown order matters: the loop flag is set first, Clear then wakes the blocked
			// Receive and Continue a thread in the pause wait, and only after that does Join wait.
			m_state = State.Shuttingdown;
			m_queue.Clear();		//release the physics thread
			Continue();
			PhysicsAlgorithm activeAlgorithm = m_activeAlgorithm;
			if ( activeAlgorithm != null )
			{
				activeAlgorithm.Abort( null );
			}
			m_thread.Join();
		}
	}
}
