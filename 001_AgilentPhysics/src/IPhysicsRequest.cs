using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Common interface for all physics requests.
	/// Defines common operations that are available to users.
	/// </summary>
	public interface IPhysicsRequest
	{
		/// <summary>
		/// This operation starts the calculation algorithms and control
		/// of hardware.  These two tasks can lead to System Changing events
		/// and/or Hardware Changing Events. At the end of the process,
		/// a the <c>BaseComplete</c> event is fired with the result.
        /// It will allow physics to schedule in the next request after the current one
        /// finishes. If the current request requires exclusive hardware access, the
        /// hardware will be released to other requests at that point.
		/// </summary>
		/// 
		/// <exception
		///		cref="ArgumentException">
		///	The properties of the class contained an invalid value. When
		///	this happens the user must change the invalid value to a valid
		///	value and retry the operation.
		///	</exception>
		/// 
		/// <exception
		///		cref="InvalidRequestException">
		///	The requested request has both conflicting and inconsistent values
		///	in its properties. This happens when the trying to set a default value
		///	should be normal.
		///	</exception>
		/// 
		/// <exception
		///		cref="InvalidStateException">
		///	This exception is thrown when the user tries to issue a command
		///	when the object is not in a state to handle the request.
		///	</exception>
		/// 
		/// <exception
		///		cref="HardwareConflictException">
		///	This exception is thrown when another request has occupied
		///	the hardware required for this request.
		///	</exception>
		///
		void Process();
        /// <summary>
        /// Same as <c>Process()</c>, except that a flag can be passed
        /// to tell the sa software that this request is not executed
        /// on a users thread.  It must stop executing promptly and
        /// finish.
        /// </summary>
        /// <param name="ASAP"></param>
        void Process(bool ASAP);
        /// <summary>
        /// This operation aborts an in-process physics request.  
        /// Output data may or may not be valid for an aborted Physics 
        /// Request. This object, and its configuration, remains valid for
        /// reprocessing.
        /// If the request is still in queue to be processed, it will still
        /// get removed.
        /// <list type="bullet">
        /// <item>
        /// <description>
        /// If the request is in queue to be processed, calling abort will
        /// remove it from the queue.  No notification messages are sent
        /// or flags are set. Callers of <c>Process()</c> for that queued
        /// request will get a <c>CancelException</c> when they call process, if
        /// they are still holding the thread open.
        /// </description>
        /// </item>
        /// <item>
        /// <description>
        /// If the request is currently processing, requests that support it
        /// a FireStop call will be made. There is no guarantee on how long
        /// that can take, since that depends on implementation and
        /// hardware timeouts.  Once the FireStop has completed, the entire
        /// Physics Request will exit.  Applications hold open their requesting
        /// thread, by calling the <c>Process()</c> command.  This 
        /// Physics Application block, the application will receive a
        /// PhysicsOperationAbortedException at that point.  If 
        /// <c>BaseComplete</c> events are being used, then the
        /// event will have <c>Cancel</c> flagged to <c>true</c>.  In that case,
        /// the event can be ignored or logged. 
        /// </description>
        /// </item>
        /// </list>
		/// </summary>
		void Abort();

		/// <summary>
		/// This operation is the standard object removal method.  Calling this
		/// method has different action depending on the state of the PhysicsRequest.
        /// In all cases, the object should no longer be used after this is called.
		/// Behaviors are as follows:
		/// <list type="bullet">
		/// <item>
		/// <description>
		/// Current Processing request, timed out processing: Removes the
		/// Physics Request object from memory.
		/// </description>
		/// </item>
        /// <item>
        /// <description>
        /// Previewing: Decrements a reference count that gets incremented
        /// along with the call to <c>Process()</c> or <c>PreviewSettings()</c>. If successful, the object is removed
        /// from memory.
        /// </description>
        /// </item>
		/// <item>
		/// <description>
		/// Current processing request, non timed out processing: no effect,
		/// <c>Dispose()</c> is a no-op.  You must allow the PR or IPR to 
		/// finish.
		/// </description>
		/// </item>
		/// <item>
		/// <description>
		/// Completed Request (queued): Removes this object from memory.
		/// </description>
		/// </item>
		/// <item>
		/// <description>
		/// UnCompleted Request (queued): Removes this object from both memory
		/// and physics queue.
		/// </description>
		/// </item>
		/// </list>
		/// </summary>
		void Dispose();


		/// <summary>
		/// This event is fired when the base operation completes its processing.
		/// The argument to the event is the physics object that started the
		/// operation if that operation is complete.
		/// </summary>
		event BaseCompleteEventHandler BaseComplete;


		/// <summary>
		/// This operation allows a caller to determine what value Physics would use
		/// given the current request and conditions.  Several of the methods in
		/// physics assume specific firmware or conditions in the hardware, this
		/// method allows the user to determine specifically what the current default
		/// settings would result in.
		/// </summary>
		/// <returns>
		/// An <c>EventArgs</c> that contains the IPhysicsParameters that would be
		/// used  if a process command were to be called at this moment.
		/// </returns>
		/// <seealso cref="PhysicsParameters"/>
		EventArgs PreviewSettings();


	
		/// <summary>
		/// This property holds all the initial input parameters for a physics request.
		/// Because most values can be set to defaults, and then get calculated based
		/// on current hardware conditions, this property can be used by applications
		/// to obtain the values that were actually used at callback time.
		/// </summary>
		IPhysicsParameters PhysicsParameters
			{get;}


		/// <summary>
		/// Shows the Server version number of the physics server involved in processing
		/// this request.
		/// </summary>
		Version ServerVersion
			{get;}



		/// <summary>
		/// Shows an identifier to be used by applications to determine if this
		/// Physics Request is a valid input for some other operation.
		/// </summary>
		Version ClientVersion
			{get;}


		
		/// <summary>
		/// Once the Physics Request is disposed, the client should use this interface
		/// to check if the request is out of scope, and hence cannot be used anymore. If
		/// the applicaton keeps referencing an out of scope request, an exception will
		/// be thrown.
		/// </summary>
		/// <param name="interfaceType"></param>
		/// <returns></returns>
		object GetRequestInterface(Type interfaceType);
	}
}
