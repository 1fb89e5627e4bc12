/*
 * Runs queued callbacks on a bounded set of threads that grows on demand. QueueItem checks the
 * load, may start another PooledThread (which receives this pool), then enqueues the callback and
 * releases the semaphore once per item.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.ComponentModel;

namespace BranoMex.SDK {
	public class ThreadPool : Component, IDisposable {
		private int fMaxThreads;
		private int fMaxQueue;
		private int fPoolThreads= 0;
		private int fThreadCount= 0;
		private int fWorkingCount= 0;


        internal Semaphore fSemaphore;
        internal List<PooledThread> fThreads;
        internal Queue<ThreadPoolCallback> fQueue;


		internal void AdjustWorkingCount(bool aIncrement) {
			if (aIncrement) Interlocked.Increment(ref fWorkingCount);
			else Interlocked.Decrement(ref fWorkingCount);
		}


		[Category("Thread Pool"), DefaultValue(15)]
		public int MaxQueue {
			get { return fMaxQueue; }
			set { fMaxQueue= value; }
		}


		[Category("Max Threads"), DefaultValue(10)]
		public int MaxThread {
			get { return fMaxThreads; }
			set { fMaxThreads= value; }
		}


		[Category("Thread Pool"), DefaultValue(5)]
		public int PoolThreads {
			get { return fPoolThreads; }
			set { fPoolThreads= value; }
		}


		public int GetCurrentQueueSize() {
			lock (fQueue) return fQueue.Count;
		}


		public void QueueItem(ThreadPoolCallback Callback) {
			int CurLoad;

			lock (fQueue) {
				// The load counts queued items, working items and the new one. For example, 10
				// queued and 3 working give 14, which is rejected at or above MaxQueue*MaxThreads
				// (150 with the defaults).
				CurLoad= fQueue.Count + fWorkingCount + 1;
				if (CurLoad >= fMaxQueue* fMaxThreads) throw new Exception("Not enough threads available for request");
				// Above PoolThreads, growth slows. With 6 threads, a load of 14 halves to 7, which
				// is still at least 6, so a seventh thread starts.
				if (fThreadCount > fPoolThreads) CurLoad /= 2;

				if ((CurLoad >= fThreadCount) && (fThreadCount < fMaxThreads)) {
					fThreadCount++;
					new PooledThread(this);
				}

				fQueue.Enqueue(Callback);
				fSemaphore.Release();
			}

		}


		public ThreadPool() {
			fSemaphore= new Semaphore(Int32.MaxValue, 0);
			fQueue= new Queue<ThreadPoolCallback>();
			fThreads= new List<PooledThread>();
			fMaxQueue= 15;
			fMaxThreads= 10;
			fPoolThreads= 5;
		}


		private void ReleaseThreads() {
			bool Closing= true;
			// Each pass stops every listed thread and releases the semaphore once per thread, then
			// retries every 10 ms until the list is empty.
			while (Closing) {
				lock (fThreads) {
					for (int i= fThreads.Count- 1; i >= 0; i--) {
						fThreads[i].Stop();
						fSemaphore.Release();
					}
					Closing= (fThreads.Count != 0);
				}
				if (Closing) Thread.Sleep(10);
			}
		}


		protected override void Dispose(bool disposing) {
			// Threads are stopped only on explicit disposal, but the semaphore is disposed in both
			// cases.
			if (disposing) ReleaseThreads();
			fSemaphore.Dispose();
			base.Dispose(disposing);
		}

		public new void Dispose() {
			Dispose(true);
		}
	}
}
