using System;
using System.Collections;

namespace Agilent.Physics
{

	/// <summary>
	/// This is the base class for all physics algorithms.
	/// </summary>
	public abstract class PhysicsAlgorithm : System.MarshalByRefObject, IPhysicsAlgorithm
	{
		/// <summary>
		/// Keys are handler delegates and values are the Guid each handler was registered for;
		/// adding the same handler twice throws from Hashtable.Add.
		/// </summary>
		private System.Collections.Hashtable m_BaseCompleteHT;
		private bool m_SyncWithHWRequired;

        protected object m_AbortSyncLock;
		protected bool ForceSyncWithHW = true;

		//shared by all physics algorithm
		private static IPhysicsAlgorithm m_PreviousAlgorithm;
		private static IPhysicsParameters m_PreviousParameters;

		protected HadsErrorBuilder m_errorBuilder;

		protected PhysicsServer m_server;

		protected IPhysicsRequest m_request;
		protected bool m_abortRequested;
		/// <summary> Guid of the parameter set that PreExecute last let run. </summary>
		private Guid m_executingGuid;
		protected ExecutionStatus m_ExecutionStatus;
        public EventFilterLevel EventFilterLevel = EventFilterLevel.RequestOnly;

		private readonly object m_lockobject = new object();
		private Version m_ServerVersion;

		/// <summary>
		/// Constructor accepting only the physics server.
		/// </summary>
        public PhysicsAlgorithm(PhysicsServer server) 
		{
            m_server = server;
            m_errorBuilder = new HadsErrorBuilder();
            m_abortRequested = false;
            m_ExecutionStatus = ExecutionStatus.Idle;
            m_AbortSyncLock = new object();

			// Version is built from this type's assembly-qualified name, so it reflects the
			// concrete subclass's assembly.
			m_ServerVersion = new Version(GetType().AssemblyQualifiedName);
		}

		/// <summary>
		/// Adds an event handler to be alerted upon completion of the algorithm. BaseComplete 
		/// provides only for fundamental information to be shared. The registrated guid is used to 
		/// identify the appropriate handler.
		/// </summary>
		public void AddBaseCompleteHandler (BaseCompleteEventHandler handler, System.Guid guid)
		{
			// The table is created lazily, so it stays null until the first handler is added, and
			// every reader checks for null.
			if (m_BaseCompleteHT == null)
			{
				m_BaseCompleteHT = new Hashtable();
			}
			m_BaseCompleteHT.Add (handler, guid);

		}
		/// <summary>
		/// This method removes/de-registers an event handler
		/// </summary>
		/// <param name="handler">This is the event handler that is being removed</param>
		/// <param name="guid">This is the guid used to identify the event handler that is being 
		/// removed</param>
		public void RemoveBaseCompleteHandler (BaseCompleteEventHandler handler, System.Guid guid)
		{
			// Only the handler is matched; the guid argument plays no part in removal.
			if (m_BaseCompleteHT != null && m_BaseCompleteHT.ContainsKey (handler))
			{
				m_BaseCompleteHT.Remove(handler);
			}
		}

		/// <summary>
		/// This method is invoked prior to an algorithms execution. By default the event arguments 
		/// returned are null. Inherited algorithms may override this method to indicate events in 
		/// the parameter list that need to be generated.
		/// </summary>
		/// <param name="parameters">These are the parameters being previewed</param>
		public virtual EventArgs PreviewSettings (IPhysicsParameters parameters)
		{
			return null;
		}

		/// <summary>
		/// This method is invoked after a successful execution. Override this method to 
		/// notify the clients of the algorithm's completion.
		/// </summary>
        public virtual void FireComplete()
        { }

        public void Disconnect()
        { }

		/// <summary>
		/// This method overrides the MarshalByRefObjects implementation. This overriden method 
		/// introduces a derminism to the server because Leases (a property itroduced in the base 
		/// class) which would otherwise caused deterministic durations before an object becomes 
		/// disconnected from the server, are overridden.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			// Returning null gives an infinite lease, so remoting never disconnects this object on
			// a timeout.
			return null;
		}

		//
		//Clients use this method to provide physics algorithms with parameter set(s), in which case they 
		//'Schedule' to be executed. They can specify the priority in which the server is to schedule the 
		//algorithms' execution.
		public void Schedule(IPhysicsParameters parameters, bool ASAP)
        {
            m_server.ProcessAlgorithm(parameters, ASAP);
		}

		/// <summary>
		/// Links an algorithm with a (parameter) list on which it 
		/// to operate. For an algorithm such as batch, this parameter list could be a list of 
		/// request objects. This method places the request on the server queue.
		/// </summary>
		public void Schedule(ArrayList parameters, bool ASAP)
		{
			m_server.ProcessAlgorithm (parameters, ASAP);
		}

		/// <summary>
		/// This method, once invoked by clients abort the execution of the operation pertaining to 
		/// the specified parameter set. The queued parameter sets with the same guid are removed 
		/// from the server queue and the registered clients are notified.
		/// </summary>
		public virtual void Abort(IPhysicsParameters parameters)
		{
			// The flag is set before the queue is purged, so an Execute or PostExecute already
			// running sees the abort. Only an abort of the running set (or of whatever runs, with
			// null) sets it; a queued set is only taken off the queue.
			if (parameters == null || parameters.Guid == m_executingGuid)
				m_abortRequested = true;
			// remove parameter set from server queue, so there is no tendency to execute it
			m_server.RemoveParameter(parameters);
			// Fire the complete event.
			FireAbort (parameters != null ? parameters.Guid : Guid.Empty);
		}

		/// <summary>
		/// This method performs all activities required if anything from 'Abort' is to be performed. It also 
		/// generates the notification (alerts registered clients).
		/// </summary>
		public void FireAbort(Guid guid)
		{
			// Holding the same lock as the FireComplete call in PostExecute keeps abort and
			// completion notifications from interleaving.
			lock (m_lockobject)
			{
				PhysicsResultEventArgs e = new PhysicsResultEventArgs();
				try
				{
					PhysicsInformation ev;
					switch (m_ExecutionStatus)
					{
						case Agilent.Physics.ExecutionStatus.Executing:
						{
							// this case should never happen  as Completion and FireAbort are mutually exclusive.
							// In fact here the thread is being aborted and therefore "Complete" would never be invoked.
							ev = new PhysicsInformation (100, "Information", "Execution cancelled due to an abort.", "BaseEvent", InformationType.Note);
							break;
						}
						// An abort with no running job still notifies listeners, but only with an
						// "ignored" note.
						case ExecutionStatus.Idle:
						{
							ev = new PhysicsInformation (100, "Information", "Abort Ignored, algorithm idle.", "BaseEvent", InformationType.Note);
							break;
						}
						case ExecutionStatus.Aborting:
						{
							ev = new PhysicsInformation (100, "Information", "Execution cancelled due to an abort.", "BaseEvent", InformationType.Note);
							break;
						}
						// An unknown status returns before the previous algorithm and parameters
						// are cleared, yet the finally block still notifies listeners with empty
						// arguments.
						default:
						{
							System.Diagnostics.Trace.Assert (false, "invalid Status");
							return;
						}
					}

					// Clearing the shared previous state forces the next algorithm to re-sync with
					// the hardware, because the aborted run may have left it in an unknown state.
					m_PreviousAlgorithm = null;
					m_PreviousParameters = null;

					PhysicsInformation[] outputInfo = new PhysicsInformation[1]{ev};
					e.setInformation(outputInfo);
				}
				catch{}
				finally
				{
					// Notification runs in finally, so listeners get a result even if building the
					// message throws.
					FireBaseComplete(guid, e);
				}
			}
		}

		/// <summary>
		/// Causes the outputs to be routed to registered entities.
		/// </summary>
		public virtual void FireBaseComplete(Guid guid, PhysicsResultEventArgs e)
		{
			if (m_BaseCompleteHT!=null)
			{
				// Only handlers registered with exactly this guid are invoked; an abort with a
				// null parameter set uses Guid.Empty and only reaches handlers registered with
				// that guid. A copy is walked, so a handler may add or remove handlers meanwhile.
				Hashtable handlers = (Hashtable) m_BaseCompleteHT.Clone();
				IEnumerator myEnumerator = handlers.Keys.GetEnumerator();
				BaseCompleteEventHandler handler;
				Guid eGuid;
				while (myEnumerator.MoveNext())
				{
					handler = myEnumerator.Current as BaseCompleteEventHandler ;
					eGuid = (Guid) handlers[handler];
					try
					{
						if (eGuid == guid)
						{
							handler.Invoke(this, e);
						}
					}
					catch (Exception ) { }
				}
			}
		}

		/// <summary>
		/// Routes an event to the handlers of a table (handler to Guid) registered with guid, or to
		/// all of them when EventFilterLevel is Broadcast. As in FireBaseComplete, a handler that
		/// throws (a client gone away) does not stop the others.
		/// </summary>
		protected void FireEvent(Hashtable handlers, Guid guid, object sender, object e)
		{
			if (handlers == null)
				return;
			ArrayList targets = new ArrayList();
			lock (this)
			{
				foreach (DictionaryEntry entry in handlers)
				{
					if (EventFilterLevel == EventFilterLevel.Broadcast || (Guid) entry.Value == guid)
						targets.Add(entry.Key);
				}
			}
			foreach (Delegate handler in targets)
			{
				try
				{
					handler.DynamicInvoke(new object[] { sender, e });
				}
				catch (Exception ) { }
			}
		}

		private void BaseCompleteCallback(System.IAsyncResult ar)
		{
			BaseCompleteEventHandler handler = null;
			try
			{
				// Callback for an asynchronous BeginInvoke of a handler; the delegate is recovered
				// from the remoting AsyncResult to call EndInvoke.
				System.Runtime.Remoting.Messaging.AsyncResult res = ar as System.Runtime.Remoting.Messaging.AsyncResult;
				handler = res.AsyncDelegate as BaseCompleteEventHandler;
				handler.EndInvoke(ar);
			}
			catch(Exception e)
			{
				// Only this exact refused-connection message unregisters the handler; any other
				// failure leaves it registered.
				if (string.Compare("No connection could be made because the target machine actively refused it", e.Message) == 0)
					m_BaseCompleteHT.Remove( handler );
			}
		}

		/// <summary>
		/// Wrapper around an ErrorBuilder method. Insert an error into the error list which is sent to the client via the response
		/// upon completion of the algorithm.
		/// </summary>
		/// <param name="eId">The id of the error.</param>
		/// <param name="type">The error type.</param>
		/// <param name="text">The error message.</param>
		/// <param name="optionalText">An optional, detailed message.</param>
		public void insertError(Int32 eId, String type, String text, String optionalText)
		{
			m_errorBuilder.insertError (eId, type, text, optionalText);
		}

		/// <summary>
		/// Wrapper around an ErrorBuilder method. Insert an warning into the warning list which is generated by the hardware
		/// server (includes detection of the optimal response) which is then sent to the client.
		/// </summary>
		/// <param name="eId">The id of the warning.</param>
		/// <param name="type">The warning type.</param>
		/// <param name="text">The warning message.</param>
		/// <param name="optionalText">An optional, detailed message.</param>
		public void insertWarning(Int32 eId, String type, String text, String optionalText)
		{
			m_errorBuilder.insertWarning (eId, type, text, optionalText);
		}

		/// <summary>
		/// Wrapper around an ErrorBuilder method. Generates and inserts a custom report (errors and warnings). Pass in as much optional
		/// text as you want.
		/// </summary>
		/// <param name="whichReport">The report to generate.</param>
		/// <param name="optionalText">An optional detailed message.</param>
		public void insertError(ReportEnumType whichReport, String optionalText)
		{
			m_errorBuilder.insertReport (whichReport, optionalText);
		}

		/// <summary>
		/// This method returns information regarding the success or failure of the operation (based on errors).
		/// </summary>
		private bool reportErrorsAndWarnings()
		{
			bool success = false;
			return success;
		}

		public bool SyncWithHWRequired
		{
			get {  return m_SyncWithHWRequired; }
			set { m_SyncWithHWRequired = value;}
		}

		/// <summary>
		/// Returns true when the parameter set was flagged for abort before it ran, and the server
		/// then skips Execute and PostExecute.
		/// </summary>
		public bool PreExecute (IPhysicsParameters parameters)
		{
			bool abortRequested;
			// Reading the abort flag and resetting the instance flag happen under the parameters'
			// lock, the same lock PostExecute takes.
			lock (parameters)
			{
				abortRequested = parameters.AbortRequested;
				m_abortRequested = false;
				m_executingGuid = parameters.Guid;
			}
			if (abortRequested)
				return true;

			//LOGIC here is if we were this PhysicsAlgorithm last time, and the parameters were the same as last time
			//then there is no reason to ForceSyncWithHW. Because the hardware is already in the correct state.
			//Otherwise we would likely want to re-sync with hardware.
			SyncWithHWRequired |= ! (m_PreviousAlgorithm== this);
			// When either side is null only the identity check applies; the very first run sees a
			// null previous algorithm and so always requires sync.
			if (parameters != null && m_PreviousParameters != null)
			{
				//It might be okay NOT to syncWithHW even if m_PreviousParameters do not have the same identity as the new parameters.
				//Check implemented physics algorithms for which AlgorithmSettings might be shared. Mayne The comparison should be based on only the AlgorithmSettings.
				SyncWithHWRequired |= ! m_PreviousParameters.Equals(parameters);
			}
			// Errors from the previous run are discarded so the response carries only this run's
			// errors.
			ClearErrors ();

			return false;
		}

		public void PostExecute(IPhysicsParameters parameters)
		{
			IPhysicsParameters algorithmParameters= parameters;
			lock (algorithmParameters)
			{
				// An abort that arrived during Execute suppresses the completion event, since
				// FireAbort has already notified the listeners.
				if (!m_abortRequested)
				{
					lock( m_lockobject )
					{
						FireComplete ();	
					}
					//Update the previous algorithm and previous parameters to reflect the last algorithm and paramters used.
					//These should not be changed for aborted algorithms.
					if (ForceSyncWithHW)
					{
						m_PreviousAlgorithm = this;
						m_PreviousParameters = parameters;
					}
				}
				else
				{
					m_PreviousAlgorithm = null;
					m_PreviousParameters = null;
					//If an algorithm was aborted, there is no gaurrantee that the hardware will reflect the intended new state. 
					//Set m_previousAlgorithm to null so there will be no reentrancy error when SyncHW 
				}
			}
		}

		public void ClearErrors()
		{
			m_errorBuilder.Clear();
		}
		
		public virtual void  Execute(Agilent.Physics.IPhysicsParameters parameters)
		{}

		public ExecutionStatus ExecutionStatus
		{
			get {  return m_ExecutionStatus; }
			set { m_ExecutionStatus = value;}
		}

        public virtual double[] GetNextChunk(int index, int pointsToRead)
        {
            return null;
        }

        public int ChunkSize
        {
            // Fixed at 1,000,000 points per chunk for every algorithm.
            get { return 1000000; }
        }

		public IVersion ServerVersion
		{
			get { return m_ServerVersion;; }
		}

		#region Methods related to ShadowCal

        /// <summary>
        /// Returns false when the type name cannot be resolved, when it lacks the interface, or
        /// when the lookup throws.
        /// </summary>
        public bool TypeInterfaceSupported(string strType, string strInterfaceType)
        {
            //check and get the type info
            try
            {
                // Type.GetType needs an assembly-qualified name for types outside the calling
                // assembly or mscorlib.
                Type systemType = System.Type.GetType(strType);
                if (systemType == null)
                    return false;


                //get the interface and do a null check.
                if (systemType.GetInterface(strInterfaceType) != null)
                {
                    return true;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }

        }
		#endregion

    }

}
