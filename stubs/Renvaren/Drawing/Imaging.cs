// Replacement for the missing part of the Renvaren UI toolkit: namespace Renvaren.Drawing.Imaging helpers that
// 042's DrawTextHelper and StreamWrapper use (line drawers, the COM IStream declaration).
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Renvaren.Drawing.Imaging
{
	internal interface IDrawText
	{
		void DrawText(Brush brush, string text, int x, int y, int width, int height, int textIndex);
	}

	/// <summary>GDI+ line drawing, the shadow first (offset by DrawTextHelper.ShadowOffset).</summary>
	internal struct SimpleDrawText : IDrawText
	{
		Graphics m_graphics;
		Font m_font;
		Brush m_shadowBrush;

		public SimpleDrawText(Graphics gr, Font font, Brush shadowBrush)
		{
			m_graphics = gr;
			m_font = font;
			m_shadowBrush = shadowBrush;
		}

		public void DrawText(Brush brush, string text, int x, int y, int width, int height, int textIndex)
		{
			if (m_shadowBrush != null)
				DrawTextHelper.DrawString(m_graphics, text, m_font, m_shadowBrush, x + DrawTextHelper.ShadowOffset, y + DrawTextHelper.ShadowOffset);
			DrawTextHelper.DrawString(m_graphics, text, m_font, brush, x, y);
		}
	}

	/// <summary>Hands each line to the caller's GraphicsEx.DrawTextLine.</summary>
	internal struct DrawTextWithDelegateFunc : IDrawText
	{
		Graphics m_graphics;
		GraphicsEx.DrawTextLine m_draw;
		Font m_font;
		Brush m_shadowBrush;

		public DrawTextWithDelegateFunc(Graphics gr, GraphicsEx.DrawTextLine draw, Font font, Brush shadowBrush)
		{
			m_graphics = gr;
			m_draw = draw;
			m_font = font;
			m_shadowBrush = shadowBrush;
		}

		public void DrawText(Brush brush, string text, int x, int y, int width, int height, int textIndex)
		{
			if (m_shadowBrush != null)
				m_draw(m_graphics, text, m_font, m_shadowBrush, new Rectangle(x + DrawTextHelper.ShadowOffset, y + DrawTextHelper.ShadowOffset, width, height), textIndex);
			m_draw(m_graphics, text, m_font, brush, new Rectangle(x, y, width, height), textIndex);
		}
	}

	/// <summary>Wrap results of DrawTextHelper.WrapText, by text.</summary>
	internal static class WrapTextCache
	{
		public const int CacheCapacity = 32;
		public static readonly Hashtable Cache = new Hashtable();

		public static object GetHashKey(string text)
		{
			return text ?? string.Empty;
		}
	}

	public static class DrawHelper
	{
		/// <summary>Frees cached alpha bitmaps; GDI+ keeps none here.</summary>
		public static void CollectAlphaBitmaps()
		{
		}
	}

	internal enum STATFLAG { STATFLAG_DEFAULT = 0, STATFLAG_NONAME = 1, STATFLAG_NOOPEN = 2 }

	internal enum STGTY { STGTY_STORAGE = 1, STGTY_STREAM = 2, STGTY_LOCKBYTES = 3, STGTY_PROPERTY = 4 }

	[StructLayout(LayoutKind.Sequential)]
	internal struct STATSTG
	{
		public IntPtr pwcsName;
		public STGTY type;
		/// <summary>
		/// cbSize is a 32-bit uint in this stub, whereas the Windows STATSTG declares it as a
		/// 64-bit ULARGE_INTEGER.
		/// </summary>
		public uint cbSize;
		public long mtime;
		public long ctime;
		public long atime;
		public uint grfMode;
		public uint grfLocksSupported;
		public Guid clsid;
		public uint grfStateBits;
		public uint reserved;
	}

	[ComImport, Guid("0000000c-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	internal interface IStream
	{
		[PreserveSig] int Read(IntPtr pv, int cb, IntPtr pcbRead);
		[PreserveSig] int Write(IntPtr pv, int cb, IntPtr pcbWritten);
		[PreserveSig] int Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition);
		[PreserveSig] int SetSize(long libNewSize);
		[PreserveSig] int CopyTo(IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten);
		[PreserveSig] int Commit(int grfCommitFlags);
		[PreserveSig] int Revert();
		[PreserveSig] int LockRegion(long libOffset, long cb, int dwLockType);
		[PreserveSig] int UnlockRegion(long libOffset, long cb, int dwLockType);
		[PreserveSig] int Stat(ref STATSTG pstatstg, STATFLAG grfStatFlag);
		[PreserveSig] int Clone(out IStream ppstm);
	}
}
