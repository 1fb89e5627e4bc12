/*
 * Wraps a native semaphore handle created through CFHelpers with an initial and a maximum count.
 * WaitOne blocks until a count is taken or the timeout passes, Release returns one count, and
 * Dispose closes the handle.
 */
using System;

namespace BranoMex.SDK
{
  public class Semaphore : IDisposable
  {
    private IntPtr fHandle;

    public Semaphore(int maximumCount, int initialCount)
    {
      fHandle = CFHelpers.CreateSemaphore(IntPtr.Zero, initialCount, maximumCount, null);
    }

    public bool WaitOne()
    {
      return WaitOne(-1);
    }

    public bool WaitOne(int timeout)
    {
      // True only when the wait call returns zero; the parameterless overload passes a timeout of
      // -1.
      return CFHelpers.WaitForSingleObject(fHandle, timeout) == 0;
    }

    public bool WaitOne(int timeout, bool exitContext)
    {
      return WaitOne(timeout);
    }

    public void Release()
    {
      int lCount;
      CFHelpers.ReleaseSemaphore(fHandle, 1, out lCount);
    }

    public void Dispose()
    {
      CFHelpers.CloseHandle(fHandle);
    }

    [Obsolete("Please use the Semaphore.WaitOne() method instead of Semaphore.Acquire()")]
    public bool Acquire()
    {
      return WaitOne();
    }

    [Obsolete("Please use the Semaphore.WaitOne(Int32) method instead of Semaphore.Acquire(Int32)")]
    public bool Acquire(int timeout)
    {
      return WaitOne(timeout);
    }

  }
}
