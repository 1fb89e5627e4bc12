/*
 * Plays a visual transition over an element's rectangle in its container control. A source
 * snapshot and a destination snapshot are taken from the control's back buffer. DoAnimation then
 * lets an IAnimationEffect draw frames between them and copies each frame to the screen. Both Save
 * methods must succeed before DoAnimation, which otherwise returns false. m_bSrcInBuffer records
 * which scene the back buffer still holds.
 */
using Renvaren.Drawing;
using System;
using System.Drawing;
using System.Windows.Forms;
using Renvaren.UIElements.Controls;

namespace Renvaren.UIElements.Effects
{
	internal class ElementAnimationHelper:IDisposable
	{
		VirtualBackBuffer m_backBuffer;
		UIElementControl m_ctrl;
		VirtualBitmap m_src, m_dst;
		Graphics m_bbGrp;
		UIElement m_element;
		Rectangle m_animationArea;
		bool m_bSrcInBuffer;
		public ElementAnimationHelper(UIElement element)
		{
			Init(element,Rectangle.Empty);
		}

		public ElementAnimationHelper(UIElement element,Rectangle rect)
		{
			Init(element,rect);
		}

		private void Init(UIElement element, Rectangle area)
		{
			m_element = element;
			if (element != null)
			{
				m_ctrl = element.ElementContainer;
				if (m_ctrl != null)
				{
					if (area == Rectangle.Empty)
						m_animationArea = element.ElementToContainer();
					else
						m_animationArea = element.ContentToContainer(area);

					// Clips the area to the control's client rectangle, then to the primary
					// screen, so snapshots never cover pixels that cannot be shown.
					m_animationArea.Intersect(new Rectangle(0, 0, m_ctrl.Width, m_ctrl.Height));

					Rectangle rScreen = m_ctrl.RectangleToScreen(m_animationArea);
					Rectangle sr = Screen.PrimaryScreen.Bounds;
					rScreen.Intersect(sr);

					m_animationArea = m_ctrl.RectangleToClient(rScreen);
				}
			}
		}
	  
		#region IDisposable Members

		public virtual void Dispose()
		{
		   // Dispose managed resources.
			if (m_src != null)
			{
				m_src.Dispose();
				m_src = null;
			}

			if (m_dst != null)
			{
				m_dst.Dispose();
				m_dst = null;
			}
		}

		#endregion//IDisposable Members

		/// <summary>
		/// Lazily fetches the shared "BackBuffer" and its graphics. The result stays null when no
		/// buffer exists.
		/// </summary>
		Graphics Graphics
		{
			get
			{
				if (m_bbGrp == null)
				{
					m_backBuffer = VirtualBackBufferManager.GetBackBuffer("BackBuffer");
					if (m_backBuffer != null)
						m_bbGrp = m_ctrl.GetBackBufferGraphics(m_backBuffer, Rectangle.Empty);
				}

				return m_bbGrp;
			}
		}

		
		public void SwapBuffers()
		{
			VirtualBitmap swapper = m_src;
			m_src = m_dst;
			m_dst = swapper;
		}

		public bool SaveBufferAsDestinationScene()
		{
			Size s = m_animationArea.Size;
			// An empty area, e.g. an element fully outside the control, gives false and leaves the
			// other snapshot untouched.
			if (s.Width <= 0 || s.Height <= 0)
				return false;
			if (m_dst != null)
			{
				m_dst.Dispose();
				m_dst = null;
			}

			try
			{
				m_dst = new VirtualBitmap(s.Width, s.Height);
				if (m_dst != null)
				{
					Graphics grp = null;
					if (m_ctrl != null)
						grp = m_ctrl.UpdateBackBuffer(m_animationArea);

					m_dst.BlitFrom(grp != null ? grp : Graphics, m_animationArea, 0, 0);
				}
				m_bSrcInBuffer = false;
			}
			catch (Exception err)
			{
				// Exceptions are swallowed, and the result only tells whether a bitmap was
				// allocated.
				err.GetHashCode();
			}

			return (m_dst != null);
		}

		public bool SaveBufferAsSourceScene()
		{
			Size s = m_animationArea.Size;
			if (s.Width <= 0 || s.Height <= 0)
				return false;

			if (m_src != null)
			{
				m_src.Dispose();
				m_src = null;
			}

			try
			{
				m_src = new VirtualBitmap(s.Width, s.Height);
				if (m_src != null)
				{
					Graphics grp = null;
					if (m_ctrl != null)
						grp = m_ctrl.UpdateInvalidBackBuffer(m_animationArea);

					m_src.BlitFrom(grp != null ? grp : Graphics, m_animationArea, 0, 0);
				}
				// The back buffer now holds the source scene, so DoAnimation does not need to
				// redraw it.
				m_bSrcInBuffer = true;
			}
			catch (Exception err)
			{
				err.GetHashCode();
			}

			return (m_src != null);
		}

		public bool DoAnimation(IAnimationEffect effect, int duration, IEffectMath math)
		{
			Graphics grp=Graphics;
			if (grp != null && m_src != null && m_dst != null && !m_ctrl.IsDisposed)
			{
				if (!effect.OnInit(Graphics, m_animationArea, m_src, m_dst))
					return false;
				
				if (math == null)
					math = new LinearFunc();

				VirtualBitmap vbFinal=m_backBuffer.GetImage(m_ctrl);
				Rectangle rDest=new Rectangle(0,0,m_animationArea.Width,m_animationArea.Height);
				// Progress in percent is f(elapsed)*100/f(duration). With f(d)=d, duration 300 and
				// 150 ms elapsed, this gives 50.
				float steps=math.Function(duration);
				m_element.SetFlags(ElementInternalFlags.IsAnimating);
				int nStart = Environment.TickCount;
				using (Graphics devGrp = m_ctrl.CreateGraphics())
				{
					// The last snapshot taken was the destination, so the source is drawn back
					// into the back buffer before the first frame.
					if (!m_bSrcInBuffer)
						GraphicsEx.DrawImageEx(grp, m_src, m_animationArea, rDest);
					int rv = 1;
					while (rv < 98 && !m_ctrl.IsDisposed)
					{
						// Negative progress is clamped to 0 before it is given to the effect.
						if (rv < 0)
							rv = 0;
						if (effect.PrepareScene(rv))
							GraphicsEx.DrawImageEx(devGrp, vbFinal, m_animationArea.X, m_animationArea.Y, m_animationArea);

						int d = Environment.TickCount - nStart;
						// While the tick count has not advanced, progress keeps its last value and
						// the loop only redraws.
						if (d > 0)
						{
							float sv = math.Function(d);
							rv = (int)((sv * 100) / steps);
						}
					}
					
					// The loop stops at 98 percent or more, so the destination is drawn in full to
					// give an exact final frame.
					GraphicsEx.DrawImageEx(grp, m_dst, m_animationArea.X, m_animationArea.Y);
					GraphicsEx.DrawImageEx(devGrp, vbFinal, m_animationArea.X, m_animationArea.Y, m_animationArea);
				}
				m_element.ResetFlags(ElementInternalFlags.IsAnimating);
				return true;
			}
			return false;
		}



	}
}
