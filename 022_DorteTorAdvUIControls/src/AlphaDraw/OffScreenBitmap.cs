#if DORTETOR
namespace DorteTor.AdvUIControls.AlphaDraw {
#else
namespace AdvUIControls.AlphaDraw {
#endif
using System;
using System.Drawing;
using System.Drawing.Imaging;
/// <summary>
/// Off-screen bitmap that can be locked for direct pixel writes. After Lock, Scan0 and Stride
/// describe RGB565 pixel memory until Unlock or Dispose.
/// </summary>
internal sealed class OffScreenBitmap: IDisposable {
	private System.Drawing.Size m_size = System.Drawing.Size.Empty;
	private bool m_bDisposed;

	private Bitmap m_image;
	private System.Drawing.Imaging.BitmapData m_bitmapData;

	public OffScreenBitmap(Rectangle rect) : this (rect.Width, rect.Height) { }

	private OffScreenBitmap(int width, int height) {
		m_bDisposed = false;
		try {
			m_image=new Bitmap(width,height);
		} catch (OutOfMemoryException) {
			m_image=new Bitmap(width,height,PixelFormat.Format16bppRgb565);
		}
	}

	~OffScreenBitmap() { 
		Dispose(false);
	}

	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	private void Dispose(bool disposing) {
		if (m_bDisposed)
			return;

		if (disposing&&m_image!=null) {
			// A bitmap still locked at dispose time is unlocked before it is released.
			if (m_bitmapData!=null) {
				m_image.UnlockBits(m_bitmapData);
			}
			m_image.Dispose();
		}

		m_bDisposed = true;
	}

	public bool IsDisposed {
		get { return m_bDisposed; }
	}

	public IntPtr HBitmap {
		get { if (m_image==null) return IntPtr.Zero; return m_image.GetHbitmap(); }
	}

	public Bitmap Image {
		get {
			return m_image;
		}
	}

	public int Width {
		get { if (m_image==null) return m_size.Width; return m_image.Width; }
	}

	public int Height {
		get { if (m_image==null) return m_size.Height; return m_image.Height; }
	}

	
	/// <summary>
	/// Zero while the bitmap is not locked.
	/// </summary>
	public int Stride { get { if (m_bitmapData==null) return 0;return m_bitmapData.Stride; } }

	public IntPtr Scan0 {
		// Only valid between Lock and Unlock; otherwise m_bitmapData is null and this throws.
		get { return m_bitmapData.Scan0;}
	}

	public void Lock() {
		if (m_image!=null)
		m_bitmapData=m_image.LockBits(new Rectangle(0,0,m_image.Width,m_image.Height),ImageLockMode.ReadWrite,PixelFormat.Format16bppRgb565);
	}

	public void Unlock() {
		if (m_image!=null && m_bitmapData!=null)
			m_image.UnlockBits(m_bitmapData);
		// Cleared so a later Unlock or Dispose does not unlock the same data twice.
		m_bitmapData=null;
	}

}
}
