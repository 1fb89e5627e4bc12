/*
 * Runs one background worker for a ThreadPool owner. The thread first registers itself in the
 * owner's thread list. It then loops: it waits on the owner's semaphore, takes one callback from
 * the owner's queue under the queue lock, and runs it with the owner's working count raised around
 * the call. Stop and Dispose only set a flag, which the loop checks after each wake-up.
 */
using System;
using System.Collections.Generic;

namespace BranoMex.SDK
{
  public class PooledThread : IDisposable
  {
    private System.Threading.Thread fThread;
    private ThreadPool fOwner;
    private bool fStop;

    public PooledThread(ThreadPool aOwner)
    {
      fOwner = aOwner;
      fThread = new System.Threading.Thread(ThreadMain);
      fThread.IsBackground = true;
      fThread.Start();
    }

    public void Stop()
    {
      fStop = true;
    }

    private void ThreadMain()
    {
      lock (fOwner.fThreads)
      {
        fOwner.fThreads.Add(this);
      }
      try
      {
        ThreadPoolCallback lPCall;
        while (!fStop)
        {
          fOwner.fSemaphore.WaitOne();
          lock(fOwner.fQueue)
          {
            if (fOwner.fQueue.Count>0)
              lPCall = fOwner.fQueue.Dequeue();
            else
              lPCall = null;
          }
          if (lPCall != null)
          {
            fOwner.AdjustWorkingCount(true);
            // Callback exceptions are swallowed so the worker keeps taking queued items.
            try
            {
              lPCall(fOwner);
            }
            catch {}
            fOwner.AdjustWorkingCount(false);
          }
        }
      }
      finally
      {
        lock (fOwner.fThreads)
        {
          fOwner.fThreads.Remove(this);
        }
      }
    }

    #region IDisposable Members

    public void Dispose()
    {
      Stop();
    }

    #endregion
  }
}
