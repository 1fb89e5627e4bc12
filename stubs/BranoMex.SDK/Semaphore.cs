using System;

namespace BranoMex.SDK
{
    /// <summary>
    /// The SDK's counting semaphore (the part's own Semaphore.cs creates a Windows CE semaphore
    /// through coredll): the same members over System.Threading.Semaphore. Note the argument
    /// order, maximum first.
    /// </summary>
    public class Semaphore : IDisposable
    {
        readonly System.Threading.Semaphore fSemaphore;

        public Semaphore(int maximumCount, int initialCount)
        {
            fSemaphore = new System.Threading.Semaphore(initialCount, maximumCount);
        }

        public bool WaitOne() { return WaitOne(-1); }

        public bool WaitOne(int timeout) { return fSemaphore.WaitOne(timeout); }

        public bool WaitOne(int timeout, bool exitContext) { return WaitOne(timeout); }

        public void Release()
        {
            try
            {
                fSemaphore.Release();
            }
            catch (System.Threading.SemaphoreFullException)
            {
                // ReleaseSemaphore past the maximum fails without raising.
            }
        }

        public void Dispose() { fSemaphore.Close(); }

        [Obsolete("Please use the Semaphore.WaitOne() method instead of Semaphore.Acquire()")]
        public bool Acquire() { return WaitOne(); }

        [Obsolete("Please use the Semaphore.WaitOne(Int32) method instead of Semaphore.Acquire(Int32)")]
        public bool Acquire(int timeout) { return WaitOne(timeout); }
    }
}
