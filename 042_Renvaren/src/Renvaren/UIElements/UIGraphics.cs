/*
 * Wraps a GDI+ Graphics for drawing an element. It is built on a window device context whose
 * origin and clip are set to the element's area, with fallbacks when no DC is obtained. Dispose
 * releases the Graphics and then the DC, and the finalizer releases the DC if Dispose was never
 * called.
 */
using System;
using System.Drawing;

using Renvaren.UIElements.Internals;

namespace Renvaren.UIElements
{
	public class UIGraphics : IDisposable
	{
		public static UIGraphics FromElement(UIRectangle element)
		{
			return new UIGraphics(element);
		}

		private Graphics m_graphics;
		public Graphics Graphics
		{
			get { return m_graphics; }
		}

		private IntPtr m_hDC = IntPtr.Zero;
		private IntPtr m_hWnd = IntPtr.Zero;

		private UIGraphics(UIRectangle element)
		{
			if(element == null)
				throw new ArgumentNullException("element");

			// Without a container, the screen DC is used (GetDC with a zero window handle), else a measuring bitmap's.
			if(element.ElementContainer!=null)
			{
				m_hWnd = element.ElementContainer.Handle;
				m_hDC = NativeMethods.GetDC(m_hWnd);
				if(m_hDC!=IntPtr.Zero)
				{
					// A hidden element gets an empty rectangle, so the origin stays at 0,0 and the
					// clip is empty.
					Rectangle rect = element.Visible?element.ElementToContainer():Rectangle.Empty;
					// Moves the DC origin to the element's offset in its container, so drawing at
					// 0,0 lands on the element's corner.
					NativeMethods.SetViewportOrgEx(m_hDC, rect.X, rect.Y, IntPtr.Zero);
					m_graphics = Graphics.FromHdc(m_hDC);
					if (NativeMethods.UnderCE)
						m_graphics.Clip = new Region(rect);
					else
						m_graphics.Clip = new Region(new Rectangle(0, 0, rect.Width, rect.Height));
				}
				else
				{
					// With no DC, drawing falls back to the container's own Graphics, with no
					// offset or clip set.
					m_graphics = element.ElementContainer.CreateGraphics();
				}	
			}
			else
			{
				m_hWnd = IntPtr.Zero;
				m_hDC = NativeMethods.GetDC(m_hWnd);
				if(m_hDC!=IntPtr.Zero)
				{
					m_graphics = Graphics.FromHdc(m_hDC);
				}
				else
				{
					m_graphics = Graphics.FromImage(new Bitmap(1, 1));
				}
			}
		}

		~UIGraphics()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose(bool disposing)
		{
			// The Graphics is disposed before the DC it was built on is released; on the finalizer
			// path only the DC is released.
			if (disposing && m_graphics != null)
				m_graphics.Dispose();
			m_graphics = null;

			if(m_hDC != IntPtr.Zero)
				NativeMethods.ReleaseDC(m_hWnd, m_hDC);
			m_hWnd = IntPtr.Zero;
			m_hDC = IntPtr.Zero;
		}
	}
}
