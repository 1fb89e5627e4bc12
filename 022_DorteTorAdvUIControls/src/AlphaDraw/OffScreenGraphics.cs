using System;
using System.Drawing;
using System.Runtime.InteropServices;

#if DORTETOR
namespace DorteTor.AdvUIControls.AlphaDraw {
#else
namespace AdvUIControls.AlphaDraw {
#endif
/// <summary>
/// Graphics over an OffScreenBitmap: either a managed Graphics on its Bitmap, or a memory DC with
/// the bitmap's HBITMAP selected into it.
/// </summary>
internal sealed class OffScreenGraphics: IDisposable {
	/// <summary>
	/// Raster operation that copies source pixels straight to the destination.
	/// </summary>
	private const int SRCCOPY=0x00CC0020;
	private EventHandler m_disposedHandler;
	private bool m_bDisposed;
	private Graphics m_graphics = null;
	
	private IntPtr m_hDC;
	private IntPtr m_hOldObj;

	[DllImport("coredll.dll", CharSet=CharSet.Unicode)]
	private static extern IntPtr CreateCompatibleDC(IntPtr hdc);

	[DllImport("coredll.dll", CharSet=CharSet.Unicode)]
	private static extern bool DeleteDC(IntPtr hdc);

	[DllImport("coredll.dll", CharSet=CharSet.Unicode)]
	private static extern IntPtr GetDC(IntPtr hWnd);

	[DllImport("coredll.dll", CharSet=CharSet.Unicode)]
	private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

	[DllImport("coredll.dll", CharSet=CharSet.Unicode)]
	private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

	[DllImport("coredll.dll", CharSet=CharSet.Unicode)]
	private static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, 
		int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

	[DllImport("coredll.dll", CharSet=CharSet.Unicode)]
	private static extern bool StretchBlt(IntPtr hdcDest, int nXOriginDest, int nYOriginDest,
		int nWidthDest, int nHeightDest, IntPtr hdcSrc, int nXOriginSrc, int nYOriginSrc, 
		int nWidthSrc, int nHeightSrc, int dwRop);

	private OffScreenGraphics(IntPtr hDC, IntPtr hOldObj) {
		m_bDisposed = false;
		m_hDC = hDC;
		m_hOldObj = hOldObj;
		m_graphics = Graphics.FromHdc(hDC);
	}

	private OffScreenGraphics(Graphics gr) {
		m_bDisposed = false;
		m_hDC = IntPtr.Zero;
		m_hOldObj = IntPtr.Zero;
		m_graphics = gr;
	}

	~OffScreenGraphics() {
		Dispose(false);
	}

	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	private void Dispose(bool disposing) {
		if (m_bDisposed)
			return;

		if (disposing) {
			if (m_graphics!=null)
				m_graphics.Dispose();
			m_graphics=null;
		}
		// The memory DC is a native handle, so it is released even from the finalizer. The
		// original object is selected back before DeleteDC so the bitmap is no longer held by the
		// DC.
		if (m_hDC != IntPtr.Zero) {
			SelectObject(m_hDC, m_hOldObj);
			DeleteDC(m_hDC);
		}

		m_bDisposed = true;
		// Raised only once, because m_bDisposed is set first.
		OnDisposed(EventArgs.Empty);
	}

	public bool IsDisposed {
		get { return m_bDisposed; }
	}

	private event EventHandler Disposed {
		add { m_disposedHandler+=value; }
		remove { m_disposedHandler-=value; }
	}

	private void OnDisposed(EventArgs e) {
		if (m_disposedHandler != null)
			m_disposedHandler(this, e);
	}

	public static OffScreenGraphics FromVirtualImage(OffScreenBitmap image) {
		if (image == null)
			throw new ArgumentNullException("FromVirtualImage");
		if (image.Image!=null) {
			Graphics gr=Graphics.FromImage(image.Image);
			return new OffScreenGraphics(gr);
		} else {
			// The screen DC is only needed to create a compatible memory DC, so it is released
			// right after.
			IntPtr hd = GetDC(IntPtr.Zero);
			if (hd == IntPtr.Zero)
				throw new OutOfMemoryException();

			IntPtr hOldObj=IntPtr.Zero;
			IntPtr hDC=CreateImageDC(hd, image.HBitmap, out hOldObj);
			ReleaseDC(IntPtr.Zero, hd);

			return new OffScreenGraphics(hDC, hOldObj);
		}
	}

	public static void DrawImage(Graphics gr, OffScreenBitmap image, int x, int y) {
		if (image == null)
			throw new ArgumentNullException("DrawImage");
		if (image.Image==null) {
			IntPtr hdc=gr.GetHdc();
			try {
				IntPtr hOldObj = IntPtr.Zero;
				// If this throws, the finally block still releases the target HDC.
				IntPtr hImageMemDC = CreateImageDC(hdc, image.HBitmap, out hOldObj);
				BitBlt(hdc, x, y, image.Width, image.Height, hImageMemDC, 0, 0, SRCCOPY);
				// Restore the DC's original object before deleting it, as CreateImageDC requires.
				hOldObj = SelectObject(hImageMemDC, hOldObj);
				DeleteDC(hImageMemDC);
			} finally {
				if (hdc != IntPtr.Zero)
					gr.ReleaseHdc(hdc);
			}
		} else {
			gr.DrawImage(image.Image,x,y);
		}
	}

	public static void DrawImage(Graphics gr, OffScreenBitmap image, 
		Rectangle dstRect, Rectangle srcRect) {
		if (image == null)
			throw new ArgumentNullException("DrawImage");
		if (image.Image==null) {
			IntPtr hdc=gr.GetHdc();
			try {
				IntPtr hOldObj;
				IntPtr hImageMemDC = CreateImageDC(hdc, image.HBitmap, out hOldObj);
				// Scales srcRect of the image into dstRect; equal sizes give a plain copy.
				StretchBlt(hdc, dstRect.X, dstRect.Y, dstRect.Width, dstRect.Height, hImageMemDC,
						srcRect.X, srcRect.Y, srcRect.Width, srcRect.Height, SRCCOPY);
				SelectObject(hImageMemDC, hOldObj);
				DeleteDC(hImageMemDC);
			} finally {
				if (hdc != IntPtr.Zero)
					gr.ReleaseHdc(hdc);
			}
		} else {
			gr.DrawImage(image.Image,dstRect,srcRect,GraphicsUnit.Pixel);
		}
	}

	public System.Drawing.Graphics Graphics 
	{
		get { return m_graphics;}
	}

	/// <summary>
	/// Returns a memory DC with hBitmap selected. The caller must select hOldObj back and call
	/// DeleteDC. Throws OutOfMemoryException if no DC could be created.
	/// </summary>
	private static IntPtr CreateImageDC(IntPtr hDC, IntPtr hBitmap, out IntPtr hOldObj
	) {
		IntPtr hImageMemoryDC = CreateCompatibleDC(hDC);
		if (hImageMemoryDC == IntPtr.Zero) {
			throw new OutOfMemoryException();
		}

		hOldObj = SelectObject(hImageMemoryDC, hBitmap);
		return hImageMemoryDC;
	}
}
}
