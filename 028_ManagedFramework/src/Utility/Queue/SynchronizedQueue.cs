using System.Collections;
using System.Threading;

namespace ManagedFramework.Utility.Queue
{
	/// <summary>
	/// Blocking FIFO of IMessage items: producers never wait, and a consumer waits on the event
	/// when the queue is empty.
	/// </summary>
	public class SynchronizedQueue
	{
		private readonly System.Collections.Queue MessageQueue;
		private readonly ManualResetEvent theEvent;
		private readonly object syncObject = new object();

		public SynchronizedQueue()
		{
			MessageQueue = new System.Collections.Queue();
			theEvent = new ManualResetEvent(false);
		}

		public void SetMessage(IMessage m)
		{
			lock (MessageQueue.SyncRoot)
			{
				MessageQueue.Enqueue(m);
				theEvent.Set();
			}
		}

		/// <summary>
		/// Only one consumer can be in here at a time; others wait on syncObject. After waking it
		/// can still return null if another path drained the queue.
		/// </summary>
		public IMessage GetMessage()
		{
			lock (syncObject)
			{
				var message = GetMessageFromQueue();
				if (message != null)
					return message;
				
				// Reset happens under the queue lock and only while the queue is still empty, so a
				// message enqueued after the empty check leaves the event set.
				lock (MessageQueue.SyncRoot)
				{
					if (MessageQueue.Count == 0)
						theEvent.Reset();
				}
				theEvent.WaitOne();
				return GetMessageFromQueue();
			}
		}

		private IMessage GetMessageFromQueue()
		{
			lock (MessageQueue.SyncRoot)
			{
				return MessageQueue.Count > 0 ? (IMessage) MessageQueue.Dequeue() : null;
			}
		}
	}
}
