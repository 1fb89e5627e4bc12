using System;
using System.Collections;
using System.Collections.Generic;
using Renvaren.InteropServices;

namespace Renvaren.Drawing
{
	/// <summary>
	/// Contains support for BackBuffers.
	/// </summary>
	public static class BackBufferManager
	{
		/// <summary>
		/// Adds a backbuffer to the collection of current backbuffers.
		/// </summary>
		/// <param name="key">An key used to identify the backbuffer.</param>
		/// <param name="backBuffer">The backbuffer.</param>
		public static void AddBackBuffer(object key, BackBuffer backBuffer)
		{
			// An existing buffer under the same key is replaced without being disposed.
			BackBuffers[key] = backBuffer;
		}

		/// <summary>
		/// Removes a backbuffer from the collection of current backbuffers.
		/// </summary>
		/// <param name="key">An key that identifies the backbuffer.</param>
		public static void RemoveBackBuffer(object key)
		{
			// A missing key yields null from the Hashtable, so removing an absent key does
			// nothing.
			BackBuffer bb = BackBuffers[key] as BackBuffer;
			if (bb != null)
				bb.Dispose();
			BackBuffers.Remove(key);
		}

		/// <summary>
		/// Returns the current backbuffer.
		/// </summary>
		/// <param name="key">An key that identifies the backbuffer.</param>
		/// <returns>Reference to the current backbuffer.</returns>
		public static BackBuffer GetBackBuffer(object key)
		{
			BackBuffer bb = BackBuffers[key] as BackBuffer;
			// A missing or disposed buffer is replaced by a fresh one, so callers always receive a
			// live buffer.
			if (bb == null || bb.IsDisposed)
			{
				bb = new BackBuffer();
				AddBackBuffer(key, bb);
			}
			return bb;
		}


		/// <summary>
		/// Clears the inner objects.
		/// </summary>
		/// <param name="forceCollection">Invokes the <see cref="System.GC.Collect"/> method when true.</param>
		public static void Collect(bool forceCollection)
		{
			// Only Collect and the BackBuffers getter lock; adding and removing through the
			// indexer do not.
			lock (m_lockObject)
			{
				if (m_backBuffers != null)
				{
					foreach (BackBuffer val in m_backBuffers.Values)
					{
						if (val != null)
							val.Dispose();
					}
					m_backBuffers.Clear();

				}
				// The table is dropped, so the next access through BackBuffers makes a new empty
				// one.
				m_backBuffers = null;
			}
			if (forceCollection)
				GC.Collect();
		}

		/// <summary>
		/// The indexed access property to the collection of backbuffers.
		/// </summary>
		public static Hashtable BackBuffers
		{
			get 
			{
				lock (m_lockObject)
				{
					if (m_backBuffers == null)
						m_backBuffers = new Hashtable();
					return m_backBuffers; 
				}
			}
		}


		private static Hashtable m_backBuffers = null;

		/// <summary>
		/// The key of the back buffer.
		/// </summary>
		public const string BackBufferKey = "BackBuffer";

		/// <summary>
		/// The key of the temporary buffer.
		/// </summary>
		public const string TempBufferKey = "TempBuffer";


		/// <summary>
		/// Set to false to disable auto release mechanism.
		/// </summary>
		public static bool CollectOnLastRelease = true;

		/// <summary>
		/// Call each time when backbuffer could be used. This happens useally when some dlg is created.
		/// </summary>
		public static void AddRef()
		{
			// The count is not synchronised, so AddRef and Release are meant for a single thread.
			++m_refCount;
		}

		/// <summary>
		/// Call each time when backbuffer could be used. This happens useally when some dlg is released.
		/// </summary>
		public static void Release()
		{
			// Extra Release calls stop at zero instead of going negative.
			if( m_refCount <= 0 )
				return;
			m_refCount--;
			// When the last reference goes, every buffer is disposed unless CollectOnLastRelease
			// is false.
			if( m_refCount == 0 && CollectOnLastRelease )
				Collect(false);
		}		
		private static int m_refCount = 0;
		private static object m_lockObject = new object();
	}
}
