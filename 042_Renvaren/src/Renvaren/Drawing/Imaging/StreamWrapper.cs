/*
 * Exposes a .NET Stream through the IStream interface so code that expects an IStream can read,
 * write and seek it. Read, Write and Seek forward to the wrapped stream and copy bytes between it
 * and unmanaged memory with Marshal. Stat reports the stream length, and the other members return
 * E_INVALIDFUNCTION. Whether Dispose also disposes the stream depends on the constructor: a stream
 * built from a byte array belongs to the wrapper, while a passed-in stream stays with the caller.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;

namespace Renvaren.Drawing.Imaging
{
    internal class StreamWrapper : IStream, IDisposable
    {
        private const Int32 S_OK = 0;
        private const Int32 E_INVALIDFUNCTION = unchecked((Int32)0x80030001);

        private Stream m_baseStream;
        private Boolean m_baseStreamDispose;

        public StreamWrapper(Byte[] buffer)
        {
            m_baseStream = (System.IO.Stream)new MemoryStream(buffer);
            m_baseStreamDispose = true;
        }

        public StreamWrapper(Stream baseStream)
        {
            m_baseStream = baseStream;
            m_baseStreamDispose = false;
        }

        ~StreamWrapper()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The stream is flushed, and disposed if the wrapper owns it, only on an explicit Dispose.
        /// When called from the finalizer, only the reference is dropped.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing && m_baseStream != null)
            {
                m_baseStream.Flush();
                if (m_baseStreamDispose)
                {
                    m_baseStream.Dispose();
                }
            }

            m_baseStream = null;
        }

        /// <summary>
        /// Only the n bytes actually read are copied into pv, so a short read near the end leaves
        /// the rest of the caller's buffer untouched. n is reported through pcbRead when that
        /// pointer is given.
        /// </summary>
        Int32 IStream.Read(IntPtr pv, Int32 cb, IntPtr pcbRead)
        {
            Byte[] buffer = new Byte[cb];
            Int32 n = m_baseStream.Read(buffer, 0, cb); 
            Marshal.Copy(buffer, 0, pv, n);
            if (pcbRead != IntPtr.Zero)
            {
                Marshal.WriteInt32(pcbRead, n);
            }

            return S_OK;
        }

        Int32 IStream.Write(IntPtr pv, Int32 cb, IntPtr pcbWritten)
        {
            Byte[] buffer = new Byte[cb];
            Marshal.Copy(pv, buffer, 0, cb);
            m_baseStream.Write(buffer, 0, cb);
            if (pcbWritten != IntPtr.Zero)
            {
                Marshal.WriteInt32(pcbWritten, cb);
            }

            return S_OK;
        }

        /// <summary>
        /// dwOrigin is cast straight to SeekOrigin; this works because the IStream origins 0, 1 and
        /// 2 match Begin, Current and End.
        /// </summary>
        Int32 IStream.Seek(Int64 dlibMove, Int32 dwOrigin, IntPtr plibNewPosition)
        {
            Int64 p = m_baseStream.Seek(dlibMove, (SeekOrigin)dwOrigin);
            if (plibNewPosition != IntPtr.Zero)
            {
                Marshal.WriteInt64(plibNewPosition, p);
            }

            return S_OK;
        }

        Int32 IStream.SetSize(Int64 libNewSize)
        {
            return E_INVALIDFUNCTION;
        }

        Int32 IStream.CopyTo(IStream pstm, Int64 cb, IntPtr pcbRead, IntPtr pcbWritten)
        {
            return E_INVALIDFUNCTION;
        }

        Int32 IStream.Commit(Int32 grfCommitFlags)
        {
            return E_INVALIDFUNCTION;
        }

        Int32 IStream.Revert()
        {
            return E_INVALIDFUNCTION;
        }

        Int32 IStream.LockRegion(Int64 libOffset, Int64 cb, Int32 dwLockType)
        {
            return E_INVALIDFUNCTION;
        }

        Int32 IStream.UnlockRegion(Int64 libOffset, Int64 cb, Int32 dwLockType)
        {
            return E_INVALIDFUNCTION;
        }

        /// <summary>
        /// Only the no-name flag is supported; any other flag gets E_INVALIDFUNCTION. The length is
        /// cast to uint, and all three times are set to the current time.
        /// </summary>
        Int32 IStream.Stat(ref STATSTG pstatstg, STATFLAG grfStatFlag)
        {
            if (grfStatFlag != STATFLAG.STATFLAG_NONAME)
            {
                return E_INVALIDFUNCTION;
            }

            pstatstg.type = STGTY.STGTY_STREAM;
            pstatstg.cbSize = (uint)m_baseStream.Length;
            pstatstg.ctime = DateTime.Now.ToFileTime();
            pstatstg.mtime = pstatstg.ctime;
            pstatstg.atime = pstatstg.ctime;
            pstatstg.grfMode = 0xC0000000;

            return S_OK;
        }

        Int32 IStream.Clone(out IStream ppstm)
        {
            ppstm = null;
            return E_INVALIDFUNCTION;
        }
    }
}
