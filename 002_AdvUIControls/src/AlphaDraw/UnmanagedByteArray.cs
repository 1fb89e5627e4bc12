/*
 * Holds a block of unmanaged global-heap memory and its length, either copied from a managed
 * array, freshly allocated uninitialized, or adopted from a pointer, and frees it once through
 * Dispose or, failing that, the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace AdvUIControls.AlphaDraw
{
  internal class UnmanagedByteArray : IDisposable
  {
    public UnmanagedByteArray(Byte[] managedByteArray) 
    {
      m_nLength = managedByteArray.Length;
      m_ByteArray = Marshal.AllocHGlobal(m_nLength);

      Marshal.Copy(managedByteArray, 0, m_ByteArray, m_nLength);

      m_bDisposed = false;
    }

    /// <summary>
    /// Dispose frees this pointer with FreeHGlobal, so the object takes ownership of it.
    /// </summary>
    public UnmanagedByteArray(IntPtr ptrToUnmanagedByteArray, int lengthOfUnmanagedByteArray) 
    {
      m_ByteArray = ptrToUnmanagedByteArray;
      m_nLength = lengthOfUnmanagedByteArray;
      m_bDisposed = false;
    }

    public UnmanagedByteArray(Int32 length) 
    {
      m_ByteArray = Marshal.AllocHGlobal(length);
      m_nLength = length;
      m_bDisposed = false;
    }

    ~UnmanagedByteArray() 
    {
      Dispose(false);
    }

    public void Dispose() 
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    public virtual void Dispose(bool bDisposing) 
    {
      // The flag prevents a second FreeHGlobal; afterwards ByteArray returns IntPtr.Zero while
      // Length keeps its old value.
      if (!m_bDisposed) 
      {
        Marshal.FreeHGlobal(m_ByteArray);
        m_ByteArray = IntPtr.Zero;
        m_bDisposed = true;
      }
    }
    public IntPtr ByteArray
    {
      get
      {
        return m_ByteArray;
      }
    }
    public Int32 Length
    {
      get
      {
        return m_nLength;
      }
    }
    private IntPtr m_ByteArray;
    private Int32 m_nLength;
    private bool m_bDisposed;
  }
}
