/*
 * Groups several requests and hands them to the algorithm as one scheduled list. Process numbers
 * each member by position and total, clears its abort flag, queues a copy of its parameters, and
 * appends the batch's own parameters last. Abort cancels every member and then the batch. Both run
 * under the process lock, which all requests share. Complete subscriptions go straight to the
 * algorithm through IBatchEvents.
 */
using System;
using System.Collections;

namespace Agilent.Physics.Batch
{

	// BatchRequest
	// Schedules a list of requests together as one batch
	public class BatchRequest : PhysicsRequest, IBatchParams, IBatchEvents
	{
        public bool notifyFlag;

        // requests belonging to this batch
        private ArrayList m_Requests;

        /// <summary>
        /// This is a per-instance lock for event add and remove, so subscribing does not contend
        /// with the process lock that all requests share.
        /// </summary>
        private object m_eventLock = new object();

        #region Construction
        // constructor for a PhysicsRequest
        // which can be handled locally
        public BatchRequest(IPhysicsAlgorithm algorithm)
        {
            m_algorithm = algorithm;

            // Parameters
            m_Parameters = new PhysicsParameters();
            m_Parameters.Algorithm = algorithm;

            m_Requests = new ArrayList();
        }
        #endregion Construction

        #region Accessors
        public ArrayList Requests
        {
            get {return m_Requests;}
            set {m_Requests = value;}
        }

        #region Handles
        public event CompleteEventHandler Complete
        {
            add
            {
                lock(m_eventLock) 
                {
                    ((IBatchEvents)this.m_algorithm).Complete += value;
                }
            }
            remove
            {
                lock(m_eventLock) 
                {
                    ((IBatchEvents)this.m_algorithm).Complete -= value;
                }
            }
        }
        #endregion Handles

        #endregion Accessors

        #region Processing
        public override void Process()
        {
            Process(false);
        }

        public override void Process(bool ASAP)
        {
            // m_ProcessLock is static in PhysicsRequest, so only one Process or Abort runs at a
            // time across every request.
            lock(m_ProcessLock)
            {
                int index = 0;
                int count = Requests.Count;
                ArrayList batch = new ArrayList();

                // Fill in index parameters and queue a copy of each request's parameters
                foreach (PhysicsRequest request in Requests)
                {
                    // With three members, they get CurrentIndex 0, 1 and 2 and TotalCount 3, and
                    // the scheduled list holds four entries.
                    request.PhysicsParameters.CurrentIndex = index;
                    request.PhysicsParameters.TotalCount = count;
                    request.PhysicsParameters.AbortRequested = false;
                    // Clone is MemberwiseClone, a shallow copy: later edits to a member's index or
                    // abort flag do not reach the queued entry, but the algorithm reference is
                    // shared.
                    batch.Add(((ICloneable)request.PhysicsParameters).Clone() as PhysicsParameters);
                    index++;
                }

                // The batch parameters close the list
                this.PhysicsParameters.AbortRequested = false;
                // The batch's own parameters go in uncloned and always last, with their index and
                // count left as they were.
                batch.Add(this.PhysicsParameters);

                // Without an algorithm nothing is scheduled, though the members' index and abort
                // values have already been reset.
                if (m_algorithm != null)
                {
                    m_algorithm.Schedule(batch, ASAP);
                }
            }
        }

        public override void Abort()
        {
            lock(m_ProcessLock)
            {
                foreach (IPhysicsRequest request in Requests)
                {
                    // Monitor locks are reentrant, so a member that is itself a BatchRequest can
                    // take m_ProcessLock again on this thread.
                    request.Abort();
                }
                base.Abort();
            }
        }
        #endregion Processing
	}
}
