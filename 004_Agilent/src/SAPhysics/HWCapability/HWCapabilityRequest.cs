    /*
     * Builds a hardware capability request around a physics algorithm. The constructor creates
     * fresh parameters and gives them the request's algorithm. The Complete event registers
     * handlers with that algorithm under the parameters' Guid, and PreviewSettings asks the
     * algorithm for a result computed from a copy of the parameters.
     */
    using System;

    namespace Agilent.SAPhysics.HWCapability
    {
        public class HWCapabilityRequest : Agilent.Physics.PhysicsRequest, IHWCapabilityParams, IHWCapabilityEvents
        {
            public bool notifyFlag;
            private object m_eventLock = new object();

            public HWCapabilityParameters PhysicsParameters
            {
                get
                {
                    return m_Parameters as HWCapabilityParameters;
                }
            }

            /// <summary>
            /// Add and remove cast the algorithm to IHWCapabilityEventsAlgorithm, which throws if
            /// the algorithm lacks that interface. Both take a per-request lock, so concurrent
            /// subscriptions on one request do not interleave.
            /// </summary>
            public new event CompleteEventHandler Complete
            {
                add
                {
                    lock(m_eventLock)
                    {
                        ((IHWCapabilityEventsAlgorithm)m_algorithm).AddCompleteEventHandler(value, this.PhysicsParameters.Guid);
                    }
                }
                remove
                {
                    lock(m_eventLock)
                    {
                        ((IHWCapabilityEventsAlgorithm)m_algorithm).RemoveCompleteEventHandler(value, this.PhysicsParameters.Guid);
                    }
                }
            }

            public HWCapabilityRequest(Agilent.Physics.IPhysicsAlgorithm algorithm):base(algorithm)
            {
                m_Parameters = new HWCapabilityParameters();
                m_Parameters.Algorithm = m_algorithm;
            }

            #region Object Overrides

            public override string ToString()
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                return sb.ToString();
            }

            public override void ParsePropertyFromString(string name, string val)
            {
            }
            #endregion

            public CompleteEventArgs PreviewSettings()
            {
                lock(Agilent.Physics.PhysicsRequest.m_ProcessLock) 
                {
                    // Runs under the process lock shared by all requests and hands the algorithm a
                    // clone, so the algorithm works on a snapshot. A result that is not
                    // CompleteEventArgs comes back as null.
                    return m_algorithm.PreviewSettings((Agilent.Physics.IPhysicsParameters)(((ICloneable)m_Parameters).Clone() as Agilent.Physics.PhysicsParameters)) as CompleteEventArgs;
                }
            }
        }
    }
