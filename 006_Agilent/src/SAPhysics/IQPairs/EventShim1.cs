/*
 * Wraps an IQ-pair completion handler in a remoting shim that reassembles chunked results. When a
 * call comes from a transparent proxy and ChunkCount exceeds one, each chunk's Data is appended to
 * a buffer, and the handler runs once after the last chunk with the buffer swapped in. Otherwise
 * each call is forwarded unchanged. Chunks must arrive in index order, starting at zero.
 */
using System;
using Agilent.Physics;
using Agilent.SAPhysics.IQPairs;

namespace Agilent.SAPhysics.IQPairs
{
    public class EventShim1 : PhysicsResultShim1
    {
        CompleteEventHandler m_CompleteEvent;
        double[] m_FinalData;
        int m_DestIndex;

        EventShim1(CompleteEventHandler completeEvent) 
        {
            m_CompleteEvent += completeEvent;
        }

        public void CompleteEventShim(object sender, object outputs) 
        { 
            if(((ICompleteEventArgs)outputs).ChunkCount > 1 && System.Runtime.Remoting.RemotingServices.IsTransparentProxy(sender))
            {
                if(((ICompleteEventArgs)outputs).ChunkIndex == 0)
                {
                    // The buffer holds AcquisitionPoints times two doubles, so 500 points gives
                    // 1000, and it is reused when that size already matches.
                    if(m_FinalData == null || m_FinalData.Length != ((ICompleteEventArgs)outputs).AcquisitionPoints * 2)
                    {
                        m_FinalData = new double[((ICompleteEventArgs)outputs).AcquisitionPoints * 2];
                    }

                    m_DestIndex = 0;
                }

                Array.Copy(((ICompleteEventArgs)outputs).Data, 0, m_FinalData, m_DestIndex, ((ICompleteEventArgs)outputs).Data.Length);

                m_DestIndex += ((ICompleteEventArgs)outputs).Data.Length;

                // The last chunk has index ChunkCount minus one; with 4 chunks, index 3 triggers
                // delivery.
                if(((ICompleteEventArgs)outputs).ChunkIndex == ((ICompleteEventArgs)outputs).ChunkCount - 1)
                {
                    ((ICompleteEventArgs)outputs).setData(m_FinalData);
                    m_CompleteEvent(sender, outputs);
                }
            }
            else
            {
                m_CompleteEvent(sender, outputs);
            }
        }

        static public CompleteEventHandler Create(CompleteEventHandler target)
        {
            EventShim1 shim = new EventShim1(target);
            return new CompleteEventHandler(shim.CompleteEventShim);
        }
    }
}
