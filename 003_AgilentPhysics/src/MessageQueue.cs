using System;
using System.Collections;
using System.Threading;

/// <summary>
/// Fixed capacity; Put on a full buffer overwrites the oldest entry, which Get then no longer
/// returns.
/// </summary>
public class CircularBuffer
{
	private string[] m_Buffer;
	public int m_ReadPos = 0;
	public int m_WritePos = 0;
	public int m_Used = 0;
	public int m_Size;
	public CircularBuffer(int size)
	{
		m_Size = size;
		m_Buffer = new string[size];
		m_ReadPos = 0;
		m_WritePos = 0;
		m_Used = 0;
	}

	public void Put (string s)
	{
		lock (this)
		{
			m_Buffer[m_WritePos] = s;
			// Wraps around, for example with size 4 the position after 3 is 0.
			m_WritePos = (m_WritePos + 1) % m_Size;
			if (m_Used == m_Size)
				m_ReadPos = m_WritePos;
			else
				m_Used++;
		}
	}

	public override string ToString( )
	{
		System.Text.StringBuilder result = new System.Text.StringBuilder();

		// Dumps storage order, not read order, including empty slots.
		foreach ( string actual in m_Buffer )
		{
			result.Append( actual );
			result.Append( Environment.NewLine );
		}

		return result.ToString();
	}

	public string Get ()
	{
		lock(this)
		{
			if (IsEmpty())
				throw new Exception ("Buffer is Empty.");
			string s = m_Buffer[m_ReadPos];
			m_ReadPos = (m_ReadPos +1) % m_Size;
			m_Used--;
			return s;
		}
	}

	public bool IsFull()
	{
		bool result;
		lock (this)
		{
			result = m_Used == m_Size;
		}
		return result;
	}

	public bool IsEmpty()
	{
		bool result;
		lock(this)
		{
			result = m_Used == 0;
		}
		return result;
	}
}

namespace Agilent.Physics
{
	/// <summary>
	/// A single thread-safe message queue.  Can block or timeout.
	/// </summary>
	/// <remarks>
	/// <para>Wraps a System.Collections.Queue, and provides synchronized access.</para>
	/// </remarks>

	public class MessageQueue : System.Collections.Queue
	{
		/// <summary>
		/// The event is manual-reset, so it stays signalled until Receive drains the queue, which
		/// lets every waiter through.
		/// </summary>
		protected        ManualResetEvent m_objectAvailable;
		protected        readonly object m_lock = new object();

		public MessageQueue ()
		{
			m_objectAvailable = new ManualResetEvent(false);
		}

		/// <summary>
		/// The queue is rebuilt with obj first and the old entries after it in their original
		/// order.
		/// </summary>
		public void SendToFront(IPhysicsParameters obj)
		{
			lock(m_lock)
			{
				Queue tmpQueue = new Queue();
				IEnumerator myEnumerator = this.GetEnumerator();
				while (myEnumerator.MoveNext())
				{
					tmpQueue.Enqueue(myEnumerator.Current);
				}
				base.Clear();
				this.Enqueue(obj);
				myEnumerator = tmpQueue.GetEnumerator();
				while (myEnumerator.MoveNext())
				{
					this.Enqueue(myEnumerator.Current);
				}
				// Setting the event wakes a blocked Receive.
				m_objectAvailable.Set();
			}
		}
	
		/// <summary>
		/// Send an object to the message queue.
		/// </summary>
		/// <remarks>
		/// The item is placed at the end of the queue (FIFO).
		/// </remarks>
		/// <param name="o">The object to place on the queue.</param>

		public void Send(IPhysicsParameters o)
		{
			lock (m_lock)
			{
				this.Enqueue (o);
				m_objectAvailable.Set();
			}
		}
		public override void Clear()
		{
			// The event is signalled before clearing, so a blocked receiver wakes, finds nothing
			// and gets null back; Stop relies on this.
			m_objectAvailable.Set();
			lock(m_lock)
			{
				base.Clear();
			}
		}
		public void Pulse()
		{
			// Wakes the receiver without adding an item, so Receive returns null and the server
			// loop goes round again.
			m_objectAvailable.Set();
		}

		/// <summary>
		/// Receive next object from message queue.
		/// </summary>
		/// <remarks>
		/// Retrieves an object from the queue.  This may be the first (oldest) object waiting in the queue or, if no object is 
		/// currently available, the method waits until an object arrives.  There is no timeout for this method and thus no bound
		/// on the length of the wait.
		/// </remarks>
		/// <returns>The next object on the message queue.</returns>

		public object Receive()
		{	
			return Receive(-1);
		}

		/// <summary>
		/// Receive next object from message queue, or timeout if nothing arrives quickly enough.
		/// </summary>
		/// <remarks>
		/// Retrieves an object from the queue.  This may be the first (oldest) object waiting in the queue or, if no object is 
		/// currently available, the method waits until an object arrives.  If no object arrives within the allotted time, a null
		/// is returned.  A negative timeout value implies no timeout.
		/// </remarks>
		/// <param name="msTimeout">Maximum wait time, in milliseconds.</param>
		/// <returns>The next object on the message queue, or null if the timeout expired.</returns>

		public object Receive(int msTimeout)
		{
			object obj = null;
			// A spurious wake or a cleared queue returns null even when the wait succeeded.
			if ( m_objectAvailable.WaitOne(msTimeout, false) )
			{
				lock (m_lock)
				{
					if (this.Count>0)
						obj = base.Dequeue();
					// The event is reset only once the queue is empty, so later calls do not block
					// while items remain.
					if (this.Count == 0)
						m_objectAvailable.Reset();
				}
			}

			return obj;
		}

		/// <summary>
		/// Remove all object from queue with the same guid as the argument.
		/// </summary>

		public void Remove(IPhysicsParameters obj)
		{
			lock (m_lock)
			{
				Queue tmpQueue = new Queue();
				IEnumerator myEnumerator = this.GetEnumerator();
				IPhysicsParameters ipp;
				while (myEnumerator.MoveNext())
				{
					ipp = myEnumerator.Current as IPhysicsParameters;
					// Matching is by Guid, so every queued set with that Guid is dropped; obj must
					// not be null.
					if (ipp.Guid!=obj.Guid)	tmpQueue.Enqueue(myEnumerator.Current);
				}
				base.Clear();
				// The event is not reset here, so removing every item leaves it set until a
				// Receive returns null.
				this.TrimToSize();
				myEnumerator = tmpQueue.GetEnumerator();
				while (myEnumerator.MoveNext())
				{
					this.Enqueue(myEnumerator.Current);
				}
			}
		}
	}
}
