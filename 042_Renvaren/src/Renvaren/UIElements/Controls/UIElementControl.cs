/*
 * Hosts a tree of UIElement objects, rooted in one UIControl, inside a Windows Forms control, and
 * routes painting, mouse, keyboard and focus into that tree. Painting goes through a shared named
 * back buffer when one exists: OnPaint renders the root into it through UpdateBackBuffer and then
 * copies the clipped area to the screen. A static weak reference records which control last filled
 * that buffer and over which rectangle, so an area already drawn can be recognised. Mouse handling
 * builds one UIMouseEventArgs on mouse down and carries it through move and up, where gesture
 * detection may pass it to an enclosing touch-enabled element. Keyboard input goes to the focused
 * element, and a native window procedure intercepts Tab, focus arrival and key messages for
 * windows that have no Windows Forms parent. A layout suspension counter, a paint lock counter and
 * a private flag set together decide when invalidation and scrolling are allowed, and most
 * appearance properties forward to the root UIControl.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Drawing.Design;
using Renvaren.UIElements.Internals;
using Renvaren.UIElements.Themes;
using Renvaren.InteropServices;
using Renvaren.Drawing;

namespace Renvaren.UIElements.Controls
{
	/// <summary>
	/// IUISerializable is met by WriteXml and ReadXml, which store the host's bounds, dock and name
	/// and nest the root element's own XML inside them.
	/// </summary>
	public class UIElementControl : Control, IUISerializable
	{
		/// <summary>
		/// Root of the hosted element tree. It is null until set through UIControl or ReadXml and
		/// is cleared on disposal, so most forwarding properties return defaults or ignore writes
		/// while it is null.
		/// </summary>
		internal UIControl m_elementCtrl;

		/// <summary>
		/// Shared by all instances: the control that last rendered into the shared back buffer. It
		/// is held weakly so this static field does not keep a disposed control alive.
		/// </summary>
		private static WeakReference m_lastBackBufferControl = null;
		/// <summary>
		/// Area, in that control's client coordinates, that was last rendered into the back buffer;
		/// HasValidBackBuffer tests requested areas against it.
		/// </summary>
		private static Rectangle m_lastBackBufferUpdate = Rectangle.Empty;

		/// <summary>
		/// Set while OnResize adjusts an auto-sized host, so the nested OnResize raised by that
		/// Size change skips the auto-size branch.
		/// </summary>
		internal bool bSizeLocked = false;
		/// <summary>
		/// Nesting counter for layout suspension. Any positive value makes IsLayoutSuspended true,
		/// which stops OnPaint and makes CanInvalidate and CanScroll false.
		/// </summary>
		internal int m_bSuspendLayout = 0;
		/// <summary>
		/// Mouse arguments kept from mouse down until mouse up or focus loss; null when no press is
		/// tracked or the press hit no element.
		/// </summary>
		internal UIMouseEventArgs m_mouseEvent;
		private UIElement m_mouseDownElement;
		/// <summary>
		/// Exists only between a mouse down made while touch scrollers are active and the next
		/// move, release or tick.
		/// </summary>
		private Timer m_mouseTimer;
		/// <summary>
		/// One gesture tracker shared by every instance; it is fed coordinates on mouse down, move
		/// and up.
		/// </summary>
		internal static TouchScrollGesture MouseGesture = new TouchScrollGesture(20);

		/// <summary>
		/// Raised for mouse drag, click and key actions with the element involved as sender.
		/// </summary>
		internal event UITemplateActionEventHandler ElementActionEvent;
		/// <summary>
		/// Element that asked for mouse capture, held weakly; MouseTarget prefers it over the root
		/// while it is alive.
		/// </summary>
		private WeakReference m_captureElement;
		/// <summary>
		/// Element that has or will get focus inside this host. It is kept when the host loses
		/// focus so OnGotFocus can hand focus back to it.
		/// </summary>
		private UIElement m_focusedElement;
		private bool m_focused = false;

		/// <summary>
		/// Keeps the managed window procedure delegate alive while the native window holds a
		/// function pointer to it.
		/// </summary>
		private System.Runtime.InteropServices.GCHandle _NativeWndProcHandle;
		/// <summary>
		/// Window procedure that was replaced; every message not consumed is passed to it, and it
		/// is put back on unhook.
		/// </summary>
		private IntPtr _OldWndProc;

		internal UIElementControl(UIReader reader)
		{
			// Everything, including the root element, comes from the XML; ReadXml suspends and
			// resumes layout around the reading.
			ReadXml(reader);
		}

		public UIElementControl(UIControl ctrl) 
		{
			// The counter is raised directly so that attaching the root and applying the default
			// size neither invalidates nor paints before construction ends.
			m_bSuspendLayout++;
			UIControl = ctrl;
			// Keeps base.Text in step whenever the element changes its own text.
			UIControl.TextChanged += new EventHandler(OnUIControlTextChanged);
			Size = ctrl.DefaultSize;
			m_bSuspendLayout--;
		}

		internal void DisposeInternal()
		{
			// The root is dropped without being disposed: base.Dispose reaches Dispose(true),
			// which then finds m_elementCtrl null and skips disposing it.
			m_elementCtrl = null;
			base.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			// Forces the suspension counter high so that no painting, invalidation or scrolling
			// happens while the control is torn down.
			m_bSuspendLayout = 1000;

			if (disposing)
			{
				UnhookNativeWndProc();
				if (m_mouseTimer != null)
				{
					m_mouseTimer.Dispose();
					m_mouseTimer = null;
				}
			
				if (m_elementCtrl != null)
				{
					m_elementCtrl.Dispose();
					m_elementCtrl = null;
				}
				if (m_foreBrush != null)
				{
					m_foreBrush.Dispose();
					m_foreBrush = null;
				}

				// Releases the shared back buffer record only when this instance owns it, so
				// another control's record is left in place.
				if (m_lastBackBufferControl != null && m_lastBackBufferControl.IsAlive && m_lastBackBufferControl.Target == this)
				{
					m_lastBackBufferControl.Target = null;
				}
			}
			base.Dispose (disposing);
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// Subclassing needs the native handle, so it waits until the handle exists; a
			// recreated handle is hooked again here.
			HookNativeWndProc();
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			// The old procedure is restored before the handle goes away. Because the GCHandle is
			// no longer allocated after the first unhook, the later call from Dispose does
			// nothing.
			UnhookNativeWndProc();
			base.OnHandleDestroyed(e);
		}

		#region Public properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual UIControl UIControl
		{
			get
			{
				return m_elementCtrl;
			}
			// Attaching a root sets this host as its container, copies the host's Enabled state to
			// it and, if the host already has focus, makes the root the focused element.
			set 
			{
				m_elementCtrl = value;
				if (m_elementCtrl != null)
				{
					m_elementCtrl.SetFlags(ElementInternalFlags.ClipRoundedBounds);
					m_elementCtrl.SetContainer(this, null);
					if (m_elementCtrl.Enabled != Enabled)
						m_elementCtrl.Enabled = Enabled;
					if (Focused)
						SetFocusedElement(m_elementCtrl);
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool AutoSize
		{
			get 
			{
				return m_elementCtrl.AutoSize;
			}
			// Turning AutoSize on resizes the host to the element's current size at once; turning
			// it off leaves the host size unchanged.
			set
			{
				m_elementCtrl.AutoSize = value;
				if (value && Size != m_elementCtrl.Size)
				{
					Size = m_elementCtrl.Size;
				}
			}
		}

		public Thickness Padding
		{
			get 
			{
				// Without a root the padding reads as Thickness.Empty, which also makes
				// ShouldSerializePadding return false.
				if (m_elementCtrl == null)
					return Thickness.Empty;
				return m_elementCtrl.Padding;
			}
			set
			{
				m_elementCtrl.Padding = value;
			}
		}

		/// <summary>
		/// ShouldSerializeX and ResetX methods follow the Windows Forms designer convention: the
		/// designer writes X only when ShouldSerializeX returns true and calls ResetX to restore
		/// the default.
		/// </summary>
		protected virtual bool ShouldSerializePadding() 
		{
			return this.Padding != Thickness.Empty;
		}

		public void ResetPadding() 
		{
			this.Padding = Thickness.Empty;
		}

		#endregion

		/// <summary>
		/// Nothing is painted here; all drawing is left to OnPaint and OnBackBufferPaint.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		/// <summary>
		/// Walks up the parents and returns the first fully opaque back color. With a parent at
		/// alpha 128 and an opaque blue grandparent it returns blue; with no opaque ancestor it
		/// returns white.
		/// </summary>
		internal Color ParentBackColor
		{
			get
			{
				for (Control parent = Parent; parent != null; parent = parent.Parent)
				{
					if (parent.BackColor.A == 255)
						return parent.BackColor;
				}
				return Color.White;
			}
		}
		/// <summary>
		/// Overridable hook that draws the whole root tree at the origin into the given arguments;
		/// both the back buffer path and the direct path in OnPaint call it.
		/// </summary>
		protected internal virtual void OnBackBufferPaint(UIPaintEventArgs e)
		{
			m_elementCtrl.DrawElement(e, Point.Empty);
		}

		/// <summary>
		/// True only if this instance filled the shared buffer last and the recorded area contains
		/// rect. With a recorded area of (0,0,100,100), rect (10,10,20,20) gives true and rect
		/// (90,90,20,20) gives false.
		/// </summary>
		internal bool HasValidBackBuffer(Rectangle rect)
		{
			return m_lastBackBufferControl != null && m_lastBackBufferControl.IsAlive && m_lastBackBufferControl.Target == this && m_lastBackBufferUpdate.Contains(rect);
		}

		/// <summary>
		/// Records this instance as the buffer owner before returning graphics for it. When already
		/// owner, the recorded area is replaced by rect only if it does not already contain rect,
		/// not joined with it; otherwise the weak reference is retargeted or, when it is null or
		/// dead, created anew.
		/// </summary>
		internal Graphics GetBackBufferGraphics(VirtualBackBuffer backBuffer, Rectangle rect)
		{
			if (m_lastBackBufferControl != null && m_lastBackBufferControl.IsAlive && m_lastBackBufferControl.Target == this)
			{
				if (!m_lastBackBufferUpdate.Contains(rect))
					m_lastBackBufferUpdate = rect;
			}
			else
			{
				if (m_lastBackBufferControl == null || !m_lastBackBufferControl.IsAlive)
					m_lastBackBufferControl = new WeakReference(this, false); // this is the reason for Control.BackBuffer to be weak
				else
					m_lastBackBufferControl.Target = this;
				m_lastBackBufferUpdate = rect;
			}
			return backBuffer.GetGraphics(this);
		}

        /// <summary>
        /// Updates only invalidated parts of the backBuffer
        /// </summary>
        internal Graphics UpdateInvalidBackBuffer(Rectangle r)
        {
            // Returns null either when there is no shared buffer or when the requested area is
            // already drawn; otherwise it redraws and returns the buffer graphics.
            VirtualBackBuffer backBuffer = VirtualBackBufferManager.GetBackBuffer("BackBuffer");

            if (backBuffer != null && !HasValidBackBuffer(r))
                return UpdateBackBuffer(backBuffer, ref r, null);
            return null;
        }

        /// <summary>
        /// Updates entire backbuffer
        /// </summary>
        internal Graphics UpdateBackBuffer(Rectangle r)
        {
            // Redraws the area even if the buffer already holds it for this control.
            VirtualBackBuffer backBuffer = VirtualBackBufferManager.GetBackBuffer("BackBuffer");

            if (backBuffer != null)
                return UpdateBackBuffer(backBuffer, ref r, null);

            return null;
        }


		internal void UpdateBackBuffer(UIElement element)
		{
			VirtualBackBuffer backBuffer = VirtualBackBufferManager.GetBackBuffer("BackBuffer");
			if (backBuffer != null)
			{
				// Converts the element's bounds to host coordinates so only its area is redrawn.
				Rectangle r = element.ElementToContainer();

				UpdateBackBuffer(backBuffer, ref r, null);
			}
		}

		internal void ApplyAlpha(Graphics gx, Rectangle r, int alpha)
		{
			// Darkens r by blending black over it at the given alpha.
			GraphicsEx.BlendRectangle(gx, r, ColorEx.FromColor(alpha, Color.Black));		
		}

		internal Graphics UpdateBackBuffer(VirtualBackBuffer backBuffer, ref Rectangle clipRect, Graphics flushOutput)
		{
			Size size = this.Size;
			// Clamps the clip area to the client area: clip (-10,5,50,50) on a 40x40 control
			// becomes (0,5,40,35). The caller sees the change through ref.
			clipRect.Intersect(new Rectangle(0, 0, size.Width, size.Height));

			// Both flags stay set for the whole paint, so CanInvalidate and CanScroll return false
			// while the tree draws.
			SetFlags(ControlInternalFlags.IsDrawing | ControlInternalFlags.ScrollDCDisabled);
			Graphics backGx = GetBackBufferGraphics(backBuffer, clipRect);

			UIPaintEventArgs e = UIPaintEventArgs.Create(backGx, flushOutput);
			e.IntersectClip(clipRect);
			OnBackBufferPaint(e);
			// If painting changed the host size, for example through an auto-sized element, the
			// whole new client area is drawn a second time and clipRect is widened to it.
			if (size != this.Size)
			{
				clipRect = new Rectangle(0, 0, Size.Width, Size.Height);
				e.Dispose();
				// changed during the paint
				backGx = GetBackBufferGraphics(backBuffer, clipRect);
				e = UIPaintEventArgs.Create(backGx, flushOutput);
				e.IntersectClip(clipRect);
				OnBackBufferPaint(e);
			}
			e.Dispose();
			ResetFlags(ControlInternalFlags.IsDrawing | ControlInternalFlags.ScrollDCDisabled);

			return backGx;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
            // While painting is locked or layout suspended the request is dropped; the area is
            // drawn again only after a later invalidation.
            if (this.PaintLocked || IsLayoutSuspended)
				return;

			Rectangle rect = e.ClipRectangle;

			VirtualBackBuffer backBuffer = VirtualBackBufferManager.GetBackBuffer("BackBuffer");

			// Without a shared buffer the tree draws straight onto the screen graphics with no
			// clipping beyond what that graphics already has.
			if (backBuffer == null)
			{
				UIPaintEventArgs evn = UIPaintEventArgs.Create(e.Graphics, null);
				SetFlags(ControlInternalFlags.IsDrawing | ControlInternalFlags.ScrollDCDisabled);
				OnBackBufferPaint(evn);
				ResetFlags(ControlInternalFlags.IsDrawing | ControlInternalFlags.ScrollDCDisabled);
				evn.Dispose();
				return;
			}

			// rect may have been clamped or widened by UpdateBackBuffer; that same region of the
			// buffer image is copied to the same place on screen.
			UpdateBackBuffer(backBuffer, ref rect, e.Graphics);
			GraphicsEx.DrawImageEx(e.Graphics, backBuffer.GetImage(this), rect.X, rect.Y, rect);
		}

		#region public functions

		public void SetTheme(UITheme theme)
		{
			if (theme == null)
				return;

			if (m_elementCtrl != null)
			{
				// element layout depends on font, some controls calculate the size from themestyle, suspend element layout
				m_bSuspendLayout++;
				m_elementCtrl.OnSetTheme(theme);
				m_bSuspendLayout--;
				// Invalidation waits until the counter has dropped back, because CanInvalidate is
				// false while layout is suspended.
				Invalidate();
			}
		}

		internal bool IsScaled
		{
			get { return (m_privateFlags & ControlInternalFlags.IsScaled) != 0; }
			set
			{
				if (value)
					m_privateFlags |= ControlInternalFlags.IsScaled;
				else
					m_privateFlags &= ~ControlInternalFlags.IsScaled;
			}
		}

		internal bool ScaleIfNotScaled(object obj)
		{
			// Applies the host's scale to an object only when the host is already scaled and the
			// screen is not QVGA. It returns true in that case even when obj is neither an element
			// nor a brush.
			if ((m_privateFlags & ControlInternalFlags.IsScaled) != 0 && !Constants.IsQVGA)
			{
				if (obj is UIElement)
					((UIElement)obj).Scale(Constants.ScaleFactor);
				else if (obj is UIBrush)
					((UIBrush)obj).Scale(Constants.X_DPIScale, Constants.Y_DPIScale, Site != null && Site.DesignMode);
				return true;
			}
			return false;
		}

		internal void ScaleControl()
		{
			// Scales at most once per host; the IsScaled flag blocks repeated scaling.
			if ((m_privateFlags & ControlInternalFlags.IsScaled) == 0 && !Constants.IsQVGA)
			{
				ScaleControl(Constants.ScaleFactor, BoundsSpecified.All);
				m_privateFlags |= ControlInternalFlags.IsScaled;
			}
		}

		internal void ScaleControl(SizeF factor)
		{
			ScaleControl(factor, BoundsSpecified.All);
		}

		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			base.ScaleControl(factor, specified);
			if (m_elementCtrl != null)
			{
				// The tree is scaled only for a non-unit factor, with painting locked so that
				// intermediate states are not drawn; IsScaled is set even for factor 1 or when
				// there is no root.
				if (factor.Width != 1d || factor.Height != 1d)
				{
					PaintLocked = true;
					m_elementCtrl.Scale(factor);
					PaintLocked = false;
					m_elementCtrl.Invalidate();
				}
			}

			m_privateFlags |= ControlInternalFlags.IsScaled;
		}

		public Rectangle ElementBounds(UIElement element) 
		{
			// The root has no parent, so its own bounds are already in host coordinates; other
			// elements are converted.
			if (element.Parent == null)
				return element.Bounds;
			return element.ElementToContainer();
		}

		public Rectangle ElementContent(UIElement element) 
		{
			if (element.Parent == null)
				return element.ContentRectangle;
			return element.ContentToContainer();
		}

		/// <summary>
		/// called by the parent control
		/// </summary>
		/// <param name="e"></param>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			if (m_elementCtrl != null)
			{
				Size oldSize = Size;
				// With AutoSize on, the element validates its bounds. If its size differs from the
				// host's, the host is resized and this call returns, because the nested OnResize
				// raised by that assignment, with bSizeLocked set, is the one that notifies the
				// element.
				if (!bSizeLocked && m_elementCtrl.AutoSize)
				{
					bSizeLocked = true;
					m_elementCtrl.ValidateBounds();
					Size elemSize = m_elementCtrl.Size;
					if (oldSize != elemSize)
					{
						Size = elemSize;
						bSizeLocked = false;
						return;
					}
					bSizeLocked = false;
				}
				// Passes the host's current size to the root so it can lay itself out.
				m_elementCtrl.OnContainerResized(oldSize);
			}
		}

		internal bool CanInvalidate
		{
			get
			{
				// False while drawing, when the NoInvalidation flag is set, while layout is
				// suspended or while painting is locked.
				return (m_privateFlags & (ControlInternalFlags.IsDrawing | ControlInternalFlags.NoInvalidation)) == 0 && m_bSuspendLayout <= 0 && m_paintLockCounter == 0;
			}
		}

		#endregion

		#region public properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsLayoutSuspended
		{
			get { return m_bSuspendLayout > 0; }
		}

		public void SuspendElementLayout() 
		{
			// Only the outermost suspend reaches the base Windows Forms suspension; nested calls
			// only raise the counter.
			if (m_bSuspendLayout == 0)
				base.SuspendLayout();
			m_bSuspendLayout++;
		}

		public void ResumeElementLayout(bool performLayout)
		{
			// The counter never goes below zero. A resume while it is already zero still runs the
			// final branch, which resumes base layout and invalidates again.
			if (m_bSuspendLayout > 0)
				m_bSuspendLayout--;
			if (m_bSuspendLayout == 0)
			{
				base.ResumeLayout(performLayout);

				if (Parent != null) // else this is native control receiving messages which does not have a parent yet
				{
					m_elementCtrl.OnLayoutResumed(); // resume layout for the element tree
					if (m_elementCtrl.AutoSize && Size != m_elementCtrl.Size)
					{
						Size = m_elementCtrl.Size;
					}
				}
				// Runs whether or not the host has a parent.
				Invalidate();
			}
		}

		/// <summary>
		/// These methods hide the non-virtual Control methods, so they take effect only when called
		/// through this type; calls through a Control reference reach the base layout methods
		/// directly.
		/// </summary>
		public void SuspendLayout() 
		{
			SuspendElementLayout();
		}

		public void ResumeLayout()
		{
			ResumeElementLayout(false);
		}

		public void ResumeLayout(bool performLayout)
		{
			ResumeElementLayout(performLayout);
		}
		#endregion

		#region Mouse Support

		/// <summary>
		/// convert the mouse event args to UIMouseEventArgs
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Any state left from an earlier press is dropped before the new press is read.
			m_mouseEvent = null;
			m_mouseDownElement = null;

			MouseGesture.MouseDown(e.X, e.Y);
			SetFlags(ControlInternalFlags.MouseIsDown);
			// TouchMoveTested is set so that OnMouseMove tests for a gesture only when the
			// element's ProcessMouseDown returns true and the flag is cleared below.
			SetFlags(ControlInternalFlags.TouchMoveTested);

            // With TouchScrollPostpone set, or while disabled, no press is tracked and move and up
            // are not forwarded to elements.
            if (!m_touchScrollPostpone && Enabled)
			{
				// The arguments find their element from MouseTarget, that is the captured element
				// or the root, and the point. If no element is hit, the press is not tracked.
				m_mouseEvent = new UIMouseEventArgs(MouseTarget, e);
				m_mouseDownElement = m_mouseEvent.m_element;
				if (m_mouseDownElement == null)
					m_mouseEvent = null;
				else 
					if (m_mouseEvent != null && m_mouseEvent.m_element.ProcessMouseDown(m_mouseEvent))
				{
					// ProcessMouseDown may change the active element in the arguments, so it is
					// read again.
					if (m_mouseEvent != null)
						m_mouseDownElement = m_mouseEvent.m_element;
					ResetFlags(ControlInternalFlags.TouchMoveTested);
				}
			}
			base.OnMouseDown(e);
			// While touch scrollers are active, a press held 50 ms with no move stops the current
			// auto-scroll through OnMouseDownTimer; a move or release first disposes the timer.
			if (!TouchScrollHelper.NoActiveScrollers) 
			{
				if (m_mouseTimer == null)
					m_mouseTimer = new Timer();
				m_mouseTimer.Tick += new EventHandler(OnMouseDownTimer);
				m_mouseTimer.Interval = 50;
				m_mouseTimer.Enabled = true;
			}
			else if (m_mouseTimer != null) 
			{
				m_mouseTimer.Dispose();
				m_mouseTimer = null;
			}
		}

		/// <summary>
		/// Walks up from the given element, the element included, and returns the first
		/// ITouchGestures element that accepts the gesture. It returns null at a UIBaseForm or when
		/// it passes the top of the tree.
		/// </summary>
		internal static UIElement FindTouchEnabledElement(UIElement parent, UIMouseEventArgs e, GestureDirection gesture, int step)
		{
			while (parent != null)
			{
				ITouchGestures touchParent = parent as ITouchGestures;
				if (touchParent != null)
				{
					if (parent is UIBaseForm)
						return null;
					else if (touchParent.IsTouchGestureEnabled(e, gesture))
						return parent;
				}
				parent = parent.Parent;
			}
			return parent;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (m_mouseTimer != null)
			{
				m_mouseTimer.Dispose();
				m_mouseTimer = null;
			}
			if (m_mouseEvent != null)
			{
				MouseGesture.Add(e.X, e.Y, true);
				m_mouseEvent.Set(e);
				// Gesture detection runs at most once per press and only while the element has not
				// taken touch capture; TouchMoveTested is set again before it runs.
				if (!m_mouseEvent.TouchCapture && !HasFlags(ControlInternalFlags.TouchMoveTested))
				{
					GestureDirection gesture = MouseGesture.HasTouchMove;
					if (gesture != GestureDirection.None)
					{
						UIElement element = null;
						SetFlags(ControlInternalFlags.TouchMoveTested);
						if (ElementActionEvent != null)
						{
							ElementActionEvent(m_mouseDownElement, new UITemplateActionEventArgs(ElementAction.MouseDrag, m_mouseEvent));
							if (m_mouseEvent == null)
								return; // the event handler has deleted the element
						}
						// When an enclosing element takes the gesture it becomes the active
						// element, is told the gesture started, and the click is cancelled so the
						// release will not click.
						if ((element = FindTouchEnabledElement(m_mouseDownElement, m_mouseEvent, gesture, 0)) != null)
						{
							if (element != m_mouseDownElement)
								m_mouseEvent.SetNewActiveElement(element, gesture);
							ITouchGestures touchEnabled = m_mouseEvent.m_element as ITouchGestures;
							if (touchEnabled != null)
								touchEnabled.OnMouseGestureStarted(m_mouseEvent, gesture);
							m_mouseEvent.ClickCanceled = true;
						}
					}
				}
				// The move goes to the active element, which may have just changed.
				m_mouseEvent.m_element.OnMouseMove(m_mouseEvent);
			}
			base.OnMouseMove(e);
		}

		private void OnMouseDownTimer(object sender, EventArgs e)
		{
			if (m_mouseTimer != null)
			{
				m_mouseTimer.Dispose();
				m_mouseTimer = null;
			}
			if (m_mouseEvent != null && m_mouseEvent.m_element != null)
			{
				// Only a UIScrollView found up the chain stops its running auto-scroll.
				UIScrollView scrollView = FindTouchEnabledElement(m_mouseEvent.m_element, m_mouseEvent, GestureDirection.TouchMove, 0) as UIScrollView;
				if (scrollView != null && scrollView.m_autoScrolling != null)
				{
					scrollView.m_autoScrolling.StopCurrentScroll();
				}
			}
		}

		/// <summary>
		/// Closes the auto-scroll helper of every UIScrollView from element up to the top. It
		/// returns false if any was running, so a tap that only stops a fling does not click.
		/// </summary>
		internal bool StopScroll(UIElement element)
		{
			bool canClick = true;
			while (element != null)
			{
				if (element is UIScrollView)
				{
					TouchScrollHelper helper;
					if ((helper = ((UIScrollView)element).m_autoScrolling) != null)
					{
						helper.Close(false);
						canClick = false;
					}
				}
				element = element.Parent;
			}
			return canClick;
		}

		/// <summary>
		/// Notify the element under mouse of MouseUp event.
		/// Set focus on the element if eleemnt is focusable. Raise the click event.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			UIElement element = null;
			// Marks the shared gesture tracker released before any element handler runs.
			MouseGesture.IsMouseDown = false;

			if (m_mouseTimer != null)
			{
				m_mouseTimer.Dispose();
				m_mouseTimer = null;
			}
			if (m_mouseEvent != null)
			{
				UIMouseEventArgs iuseArgs = m_mouseEvent;
				MouseGesture.Add(e.X, e.Y, false);
				// The tracked event is cleared before handlers run, so re-entrant calls see no
				// press in progress.
				m_mouseEvent = null;
				iuseArgs.Set(e);
				if (!iuseArgs.UpEventCanceled)
				{
					element = iuseArgs.m_element;
					if (element != null)
					{
						if (element.IsFocusable)
							SetFocusedElement(element);

						// A click needs the press not cancelled and the release inside the
						// element.
						if (!iuseArgs.ClickCanceled && iuseArgs.MouseInElement(element))
						{
							// With no gesture detected, the click depends on whether stopping
							// auto-scroll on the ancestors allowed it; a detected gesture lets it
							// through here.
							bool raiseClick = MouseGesture.HasTouchMove == GestureDirection.None ? StopScroll(element) : true;
							if (raiseClick)
							{
								raiseClick = false;
								// A focusable element clicks only if focus really landed on it; a
								// non-focusable one clicks only if the currently focused
								// UIControl, if any, passes DoValidation.
								if (element.IsFocusable)
								{
									if (m_focusedElement == element)
										raiseClick = true;
								}
								else if (!(m_focusedElement is UIControl) || ((UIControl)m_focusedElement).DoValidation())
								{
									raiseClick = true;
								}

							}
							if (raiseClick)
							{
								element.OnClick(iuseArgs);
								if (ElementActionEvent != null)
								{
	
									ElementActionEvent(element, new UITemplateActionEventArgs(ElementAction.Click, iuseArgs));
								}
							}
						}

						// Click handlers may dispose the element, so mouse up is sent only if it
						// still exists.
						if (!element.IsDisposed)
							element.OnMouseUp(iuseArgs);

					}
				}
			}
			
			base.OnMouseUp(e);
			ResetFlags(ControlInternalFlags.MouseIsDown);
		}
	
		internal void SetCapture(UIElement element)
		{
			UIElement oldElement = MouseCapture;
			if (element != oldElement)
			{
				// The element is held weakly. HasCapture records whether the window already had
				// capture, so ReleaseCapture gives up window capture only when it was taken here.
				m_captureElement = new WeakReference(element);
				if (Capture)
					SetFlags(ControlInternalFlags.HasCapture);
				else
					ResetFlags(ControlInternalFlags.HasCapture);
				if (m_mouseEvent != null)
					m_mouseEvent.Set(MouseTarget, false);
				if (!HasFlags(ControlInternalFlags.HasCapture))
					Capture = true;
			}
		}

		internal void ReleaseCapture(UIElement element)
		{
			UIElement oldElement = MouseCapture;
			// Only the current capturing element can release capture; a call from another element
			// is ignored.
			if (element == oldElement)
			{
				m_captureElement = null;
				if (!HasFlags(ControlInternalFlags.HasCapture))
					Capture = false;
			}
		}

		private bool ContainerIsVisible
		{
			get
			{
				// The host is visible only if it and all of its parents are visible.
				for (Control ctrl = this; ctrl != null; ctrl = ctrl.Parent)
				{
					if (!ctrl.Visible)
						return false;
				}
				return true;
			}
		}

		internal bool CanScroll
		{
			get
			{
				// m_privateFlags starts with ScrollDCDisabled set, so scrolling stays unavailable
				// until a paint clears that flag.
				if ((m_privateFlags & (ControlInternalFlags.IsDrawing | ControlInternalFlags.ScrollDCDisabled)) != 0)
					return false;
				if (m_paintLockCounter != 0 || m_bSuspendLayout != 0 || !ContainerIsVisible)
					return false;
				return true;
			}
		}

		internal UIElement MouseTarget
		{
			get
			{
				// The captured element wins while its reference is alive, even if the window no
				// longer holds capture.
				if (m_captureElement == null || !m_captureElement.IsAlive)
					return m_elementCtrl;
				return m_captureElement.Target as UIElement;
			}
		}

		internal UIElement MouseCapture
		{
			get
			{
				if (m_captureElement != null)
				{
					// Reports the element only while the window still has capture; otherwise the
					// stale reference is dropped as a side effect of reading.
					if (m_captureElement.IsAlive && Capture)
						return m_captureElement.Target as UIElement;
					else 
						m_captureElement = null;
				}
				return null;
			}
		}

		#endregion

		#region Keyboard Support

		/// <summary>
		/// Nesting counter behind PaintLocked; painting and invalidation are blocked while it is
		/// non-zero.
		/// </summary>
		private int m_paintLockCounter = 0;
		/// <summary>
		/// notify the focused element of the keydown event
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// The KeyDown flag stays set until OnKeyUp.
			SetFlags(ControlInternalFlags.KeyDown);
			// Base handlers run first, so KeyDown subscribers that set Handled keep the key away
			// from the focused element.
			base.OnKeyDown (e);
			if (!e.Handled && m_focusedElement != null)
			{
				m_focusedElement.ProcessKeyDown(e);
				if (ElementActionEvent != null)
				{
					ElementActionEvent(m_focusedElement, new UITemplateActionEventArgs(ElementAction.KeyDown, e));
				}
			}
		}

		/// <summary>
		/// notify the focused element of the keypress event
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// As for key down: base handlers may consume the key before the focused element sees
			// it.
			base.OnKeyPress (e);
			if (!e.Handled && m_focusedElement != null)
			{
				m_focusedElement.ProcessKeyPress(e);
				if (ElementActionEvent != null)
				{
					ElementActionEvent(m_focusedElement, new UITemplateActionEventArgs(ElementAction.KeyPress, e));
				}
			}
		}

		/// <summary>
		/// notify the focused element of the keyup event
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp (e);
			if (!e.Handled && m_focusedElement != null)
			{
				m_focusedElement.ProcessKeyUp(e);
				if (ElementActionEvent != null)
				{
					ElementActionEvent(m_focusedElement, new UITemplateActionEventArgs(ElementAction.KeyUp, e));
				}
			}
			// Cleared even when the key was handled or no element has focus.
			ResetFlags(ControlInternalFlags.KeyDown);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged (e);
			// Keeps the root's Enabled state equal to the host's.
			if (m_elementCtrl != null)
				m_elementCtrl.Enabled = Enabled;
		}
		/// <summary>
		/// notify the element or root element of the arrived focus.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnGotFocus(EventArgs e)
		{
			// Set first so that focus calls made below deliver got-focus notifications at once.
			m_focused = true;
			if (m_focusedElement != null)
			{
				System.ComponentModel.CancelEventArgs args = new System.ComponentModel.CancelEventArgs();
				// The remembered element gets focus back unless it cancels or is no longer enabled
				// and visible; then it is forgotten and the root picks focus.
				m_focusedElement.OnGettingFocus(args);
				if (!args.Cancel && m_focusedElement.IsEnabledVisible)
				{
					m_focusedElement.OnGotFocus();
					if (GotElementFocus != null)
						GotElementFocus(m_focusedElement, EventArgs.Empty);
					base.OnGotFocus (e);
					return;
				}
				m_focusedElement = null;
			}
			if (m_elementCtrl != null)
			{
				// A panel root moves focus to its next child in tab order; a focusable non-panel
				// root takes focus itself.
				if (m_elementCtrl is UIPanel)
					m_elementCtrl.SelectNextControl(null, true, true, true, false, false);
				else if (m_elementCtrl.IsFocusable)
					m_elementCtrl.Focus();
			}
			base.OnGotFocus (e);
		}

		/// <summary>
		/// notify the element or root element of the lost focus.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLostFocus(EventArgs e)
		{
			// A press in progress is finished with a mouse up so the element is not left in its
			// pressed state.
			if (m_mouseEvent != null)
			{
				m_mouseEvent.m_element.OnMouseUp(m_mouseEvent);
				ResetFlags(ControlInternalFlags.MouseIsDown);
				m_mouseEvent = null;
				MouseGesture.IsMouseDown = false;
			}
			// Clearing focus notifies the element that it lost focus; the element is then put back
			// in the field so OnGotFocus can restore it.
			UIElement oldFocused = m_focusedElement;
			SetFocusedElement(null);
			m_focusedElement = oldFocused;
			m_focused = false;
			base.OnLostFocus (e);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UIElement FocusedElement
		{
			get
			{
				// Reads null while the host itself lacks focus, even though the element is
				// remembered.
				if (!m_focused)
					return null;
				return m_focusedElement;
			}
		}

		/// <summary>
		/// may cause scrolling of the focused element to visible area.
		/// </summary>
		/// <param name="element">ignored if null</param>
		public virtual void EnsureVisible(UIElement element)
		{
			// Acts only when the root is a UIPanel and the element is not the root itself.
			if (element != null && m_elementCtrl != null && m_elementCtrl != element)
			{
				UIPanel panel = m_elementCtrl as UIPanel;
				if (panel != null)
					panel.EnsureVisible(element);
			}
		}

		/// <summary>
		/// may cause scrolling of the control and the focused element to visible area.
		/// </summary>
		public virtual void EnsureVisibleFocusedElement()
		{
			EnsureVisible(m_focusedElement);
		}
		#endregion

		internal void ElementAdded(UIElement e)
		{

		}

		internal void ElementRemoved(UIPanel parent, UIElement e)
		{
			// Acts only when the removed subtree holds the focused element.
			if (parent != null && IsChildFocused(e))
			{
				// A disposed parent cannot pick a successor, so the field is cleared without focus
				// notifications.
				if (parent.IsDisposed)
				{
					m_focusedElement  = null;
					return;
				}
				// Focus moves to the next control in the parent, or is cleared when there is none.
				if (!parent.SelectNextControl(null, true, true, true, false, true))
					SetFocusedElement(null);
			}
		}

		/// <summary>
		/// Walks the subtree recursively through UIPanel children to find the focused element.
		/// </summary>
		private bool IsChildFocused(UIElement e)
		{
			if (m_focusedElement == e)
				return true;
			UIPanel panel = e as UIPanel;
			if (panel != null)
			{
				foreach (UIElement el in panel.Children)
					if (IsChildFocused(el))
						return true;
			}
			return false;
		}
		internal void ResetFocus(UIElement element)
		{
			// Clears focus only if that exact element holds it.
			if (m_focusedElement == element)
				SetFocusedElement(null);
		}

		public event EventHandler GotElementFocus;
		public event EventHandler LostElementFocus;

		/// <summary>
		/// Returns whether focus ended on element. In design mode it always returns false. For the
		/// element that is already focused it returns true, or requests window focus if the host
		/// lacks it.
		/// </summary>
		internal bool SetFocusedElement(UIElement element)
		{
			if (Site != null && Site.DesignMode)
				return false;
			if (m_focusedElement == element)
			{
				if (m_focused)
					return true;
				else return Focus();
			}

			if (element != null)
			{
				// The new element must be enabled and visible, focusable, and not cancel
				// OnGettingFocus; otherwise focus stays where it is.
				if (!element.IsEnabledVisible || !element.IsFocusable)
					return false;
			}

			if (element != null)
			{
				CancelEventArgs arg = new CancelEventArgs();
				element.OnGettingFocus(arg);
				if (arg.Cancel)
					return false;
			}
			UIElement lostFocusElement = m_focusedElement;
			m_focusedElement = element;

			// The old element is told it lost focus before the new one is told it got it.
			if (lostFocusElement != null)
			{
				lostFocusElement.OnLostFocus();
				if (LostElementFocus != null)
					LostElementFocus(lostFocusElement, EventArgs.Empty);
			}
			if (m_focused)
			{
				if (m_focusedElement != null)
				{
					m_focusedElement.OnGotFocus();
					if (GotElementFocus != null)
						GotElementFocus(m_focusedElement, EventArgs.Empty);
					return true;
				}
				// Clearing focus while the host is focused returns false.
				return false;
			}
			else return Focus();

		}

#region Native API

		private void HookNativeWndProc()
		{
			NativeMethods.WndProcDelegate newWndProc = new NativeMethods.WndProcDelegate(this.NativeWndProc);
			IntPtr pNewWndProc = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(newWndProc);

			// A pinned handle is used under CE and a normal handle elsewhere; both keep the
			// delegate alive until UnhookNativeWndProc frees it.
			_NativeWndProcHandle = System.Runtime.InteropServices.GCHandle.Alloc(newWndProc, NativeMethods.UnderCE ? System.Runtime.InteropServices.GCHandleType.Pinned : System.Runtime.InteropServices.GCHandleType.Normal);

			// SetWindowLong returns the previous procedure, which is kept for chaining and
			// restoring.
			_OldWndProc = WindowsApi.SetWindowLong(this.Handle, WindowsApi.GWL.WNDPROC, pNewWndProc);
		}

		private void UnhookNativeWndProc()
		{
			if (_NativeWndProcHandle.IsAllocated)
			{
				// The previous procedure is put back only while a handle exists; the GCHandle is
				// freed either way.
				if (this.Handle != System.IntPtr.Zero)
					WindowsApi.SetWindowLong(this.Handle, WindowsApi.GWL.WNDPROC, _OldWndProc);
				_NativeWndProcHandle.Free();
			}
		}

		/// <summary>
		/// For WM_KEYDOWN, wParam holds the virtual key code, compared against Tab.
		/// </summary>
		private static System.IntPtr KeyTab = new System.IntPtr((int)Keys.Tab);
		private System.IntPtr NativeWndProc(System.IntPtr hWnd, NativeMethods.WM msg, System.IntPtr wParam, System.IntPtr lParam)
		{
			try
			{
				switch (msg)
				{
					case NativeMethods.WM.WM_KEYDOWN:
						// Tab moves through the focused element's siblings, backwards with Shift,
						// and the message is consumed only if a next control was found. Otherwise
						// a focused host lets the root choose an element and the message goes on.
						if (wParam == KeyTab)
						{
							if (m_focusedElement != null && m_focusedElement.Parent != null)
							{
								if (m_focusedElement.Parent.SelectNextControl(m_focusedElement, !NativeMethods.ShiftState, true, true, true, false))
									return System.IntPtr.Zero;
							}
							else if (Focused && m_elementCtrl != null)
							{
								m_elementCtrl.SelectNextControl(null, !NativeMethods.ShiftState, true, true, false, true);
							}
						}
						// A host with no Windows Forms parent but a native parent window gets key
						// messages delivered straight to its managed key handlers, and the message
						// is not passed on.
						if (this.Parent == null && NativeMethods.GetParent(hWnd) != System.IntPtr.Zero)
						{
							KeyEventArgs e = new KeyEventArgs((Keys)(int)wParam);
							this.OnKeyDown(e);
							return System.IntPtr.Zero;
						}
						break;
					case NativeMethods.WM.WM_KEYUP:
						if (this.Parent == null && NativeMethods.GetParent(hWnd) != System.IntPtr.Zero)
						{
							KeyEventArgs e = new KeyEventArgs((System.Windows.Forms.Keys)(int)wParam);
							this.OnKeyUp(e);
							return System.IntPtr.Zero;
						}
						break;
					case NativeMethods.WM.WM_CHAR:
						if (this.Parent == null && NativeMethods.GetParent(hWnd) != System.IntPtr.Zero)
						{
							KeyPressEventArgs e = new KeyPressEventArgs((char)(int)wParam);
							this.OnKeyPress(e);
							return System.IntPtr.Zero;
						}
						break;
					case NativeMethods.WM.WM_SETFOCUS:
						// Only a UIPanel root chooses where focus lands. The next pending key
						// picks the direction: Down or Right forward, Left or Up backward, Tab by
						// Shift. Other keys keep the remembered element.
						if (m_elementCtrl is UIPanel)
						{
							System.Nullable<bool> searchUp = null;
							Keys msgWaiting = NativeMethods.PeekKeyMsg(Handle);
							if (msgWaiting >= Keys.Left && msgWaiting <= Keys.F12)
							{
								// we have missed some keydown events, check the current state
								msgWaiting = NativeMethods.CheckKeyState(Keys.Up, Keys.Down, Keys.Left, Keys.Right, Keys.Tab);
							}
							switch (msgWaiting)
							{
								case Keys.Down:
								case Keys.Right:
									searchUp = true; break;
								case Keys.Left:
								case Keys.Up:
									searchUp = false; break;
								case Keys.Tab:
									searchUp = !NativeMethods.ShiftState; break;
							}
							if (searchUp.HasValue)
								m_focusedElement = ((UIPanel)m_elementCtrl).Children.GetNextByTabIndex(null, searchUp.Value, true, true);
						}
						break;

				}

				// Messages not consumed above go to the previous window procedure.
				return NativeMethods.CallWindowProc(_OldWndProc, hWnd, msg, wParam, lParam);
			}
			catch (Exception e)
			{
				if (NativeMethods.UnderCE)
				{
					// to prevent throwing the exception in constructor
					this.BeginInvoke(new Action<Exception>(ThrowUnhandledException), e);
				}
				else
				{
					throw e; // we cant handle exceptions, we can only abort the debugging session
				}
				// Reached only under CE, after the exception has been scheduled to be thrown later
				// on the message loop.
				return System.IntPtr.Zero;
			}
		}

		private void ThrowUnhandledException(Exception ex)
		{
			throw ex;
		}

#endregion

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool PaintLocked
		{
			get { return m_paintLockCounter != 0; }
			set
			{
				// Each true must be matched by one false. After true, true, false painting is
				// still locked.
				if (value)
					m_paintLockCounter++;
				else
					m_paintLockCounter--;
			}
		}

		/// <summary>
		/// These brush and text properties only read from the root; without a root they return null
		/// and their Reset methods do nothing.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UIBrush NormalBackground
		{
			get
			{
				if (m_elementCtrl == null)
					return null;
				return m_elementCtrl.NormalBackground;
			}
		}

		protected virtual bool ShouldSerializeNormalBackground() 
		{
			return NormalBackground != null && !NormalBackground.IsEmpty;
		}

		public virtual void ResetNormalBackground() 
		{
			if (m_elementCtrl != null)
				m_elementCtrl.ResetNormalBackground();
		}

		/// <summary>
		/// Content visibility makes the designer write the brush's own properties instead of
		/// assigning a new object.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UIBrush DisabledBackground
		{
			get
			{
				if (m_elementCtrl == null)
					return null;
				return m_elementCtrl.DisabledBackground;
			}
		}

		protected virtual bool ShouldSerializeDisabledBackground() 
		{
			return DisabledBackground != null && !DisabledBackground.IsEmpty;
		}

		public virtual void ResetDisabledBackground() 
		{
			if (m_elementCtrl != null)
				m_elementCtrl.ResetDisabledBackground();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UIBrush FocusedBackground
		{
			get
			{
				if (m_elementCtrl == null)
					return null;
				return m_elementCtrl.FocusedBackground;
			}
		}

		protected virtual bool ShouldSerializeFocusedBackground() 
		{
			return FocusedBackground != null && !FocusedBackground.IsEmpty;
		}

		public virtual void ResetFocusedBackground() 
		{
			if (m_elementCtrl != null)
				m_elementCtrl.ResetFocusedBackground();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UIText DisabledText
		{
			get
			{
				if (m_elementCtrl == null)
					return null;
				return m_elementCtrl.DisabledText;
			}
		}

		protected virtual bool ShouldSerializeDisabledText() 
		{
			return DisabledText != null && !DisabledText.IsEmpty;
		}

		public virtual void ResetDisabledText() 
		{
			if (m_elementCtrl != null)
				m_elementCtrl.ResetDisabledText();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UIText FocusedText
		{
			get
			{
				if (m_elementCtrl == null)
					return null;
				return m_elementCtrl.FocusedText;
			}
		}

		protected virtual bool ShouldSerializeFocusedText() 
		{
			return FocusedText != null && !FocusedText.IsEmpty;
		}

		public virtual void ResetFocusedText() 
		{
			if (m_elementCtrl != null)
				m_elementCtrl.ResetFocusedText();
		}

		public override Color BackColor
		{
			get
			{
				// Without a root the theme window color is reported and writes are ignored;
				// base.BackColor is never set, so ParentBackColor in nested hosts reads this
				// override.
				return m_elementCtrl == null ? UIThemeManager.ThemeStyle.Window : m_elementCtrl.BackColor;
			}
			set
			{
				if (m_elementCtrl != null)
					m_elementCtrl.BackColor = value;
			}
		}
        
		public GradientColor BackgroundGradient
		{
			get
			{
				if (m_elementCtrl == null)
					return null;
				return m_elementCtrl.BackgroundGradient;
			}
			set
			{
				if (m_elementCtrl != null)
					m_elementCtrl.BackgroundGradient = value;
			}
		}

		protected virtual bool ShouldSerializeBackgroundGradient() 
		{
			return BackgroundGradient != null && BackgroundGradient.CanDraw;
		}

		public virtual void ResetBackgroundGradient() 
		{
			BackgroundGradient = null;
		}


		public Image BackgroundImage
		{
			get
			{
				if (m_elementCtrl == null)
					return null;
				return m_elementCtrl.BackgroundImage;
			}
			set
			{
				if (m_elementCtrl != null)
					m_elementCtrl.BackgroundImage = value;
			}
		}

		protected virtual bool ShouldSerializeBackgroundImage()
		{
			return BackgroundImage != null;
		}

		public virtual void ResetBackgroundImage()
		{
			BackgroundImage = null;
		}

		public ImageLayout BackgroundImageLayout
		{
			get
			{
				// Tile is the value reported without a root, and ShouldSerialize and Reset treat
				// it as the default.
				if (m_elementCtrl == null)
					return ImageLayout.Tile;
				return m_elementCtrl.BackgroundImageLayout;
			}
			set
			{
				if (m_elementCtrl != null)
					m_elementCtrl.BackgroundImageLayout = value;
			}
		}

		protected virtual bool ShouldSerializeBackgroundImageLayout()
		{
			return BackgroundImageLayout != ImageLayout.Tile;
		}

		public virtual void ResetBackgroundImageLayout() 
		{
			BackgroundImageLayout = ImageLayout.Tile;
		}

		
		public ImageBrushProperties BackgroundImageProperties
		{
			get
			{
				if (m_elementCtrl == null)
					return ImageBrushProperties.Empty;
				return m_elementCtrl.BackgroundImageProperties;
			}
			set
			{
				if (m_elementCtrl != null)
					m_elementCtrl.BackgroundImageProperties = value;
			}
		}

		protected virtual bool ShouldSerializeBackgroundImageProperties()
		{
			return !BackgroundImageProperties.IsEmpty;
		}

		public virtual void ResetBackgroundImageProperties()
		{
			BackgroundImageProperties = ImageBrushProperties.Empty;
		}

        public int BorderThickness
        {
            get
            {
                // Without a root a border thickness of 1 is reported and writes are ignored.
                if (m_elementCtrl == null)
                    return 1;
                return m_elementCtrl.BorderThickness;
            }
            set
            {
                if (m_elementCtrl != null)
                    m_elementCtrl.BorderThickness = value;
            }
        }

		public Color BorderColor
		{
			get
			{
				if (m_elementCtrl == null)
					return Color.Transparent;
				return m_elementCtrl.BorderColor;
			}
			set
			{
				if (m_elementCtrl != null)
					m_elementCtrl.BorderColor = value;
			}
		}

        public int RoundedCornerRadius
        {
            get
            {
                if (m_elementCtrl == null)
                    return 0;
                return m_elementCtrl.RoundedCornerRadius;
            }
            set
            {
                if (m_elementCtrl != null)
                    m_elementCtrl.RoundedCornerRadius = value;
            }
        }

        public RoundedCornerStyles RoundedCornerStyles
        {
            get
            {
                if (m_elementCtrl == null)
                    return RoundedCornerStyles.All;
                return m_elementCtrl.RoundedCornerStyles;
            }
            set
            {
                if (m_elementCtrl != null)
                    m_elementCtrl.RoundedCornerStyles = value;
            }
        }

		protected virtual bool ShouldSerializeRoundedCornerStyles()
		{
			return RoundedCornerStyles != RoundedCornerStyles.All;
		}

		public virtual void ResetRoundedCornerStyles() 
		{
			RoundedCornerStyles = RoundedCornerStyles.All;
		}

#region Private Properties
		public override Color ForeColor
		{
			get
			{
				// The root's color is used only when it has its own; otherwise the inherited base
				// color is used.
				return m_elementCtrl == null || !m_elementCtrl.HasOwnForeColor ? base.ForeColor : m_elementCtrl.ForeColor;
			}
			set
			{
				if (this.ForeColor != value)
				{
					base.ForeColor = value;
					// The cached brush is dropped so ForeBrush builds a new one in the new color.
					if (m_foreBrush != null)
					{
						m_foreBrush.Dispose();
						m_foreBrush = null;
					}
					if (m_elementCtrl != null)
						m_elementCtrl.ForeColor = value;
					else base.ForeColor = value;
				}
			}
		}

		public Alignment TextAlignment
		{
			get
			{
				if (m_elementCtrl == null)
					return Alignment.TopLeft;
				return m_elementCtrl.TextAlignment;
			}
			set
			{
				// Without a root the getter reports TopLeft and the setter has no effect.
				if (TextAlignment != value)
				{
					if (m_elementCtrl != null)
						m_elementCtrl.TextAlignment = value;
				}
			}
		}

		public override Font Font
		{
			get
			{
				if (m_elementCtrl == null || !m_elementCtrl.HasOwnFont)
				{
					// Without a root or an own font, the theme's control font is read once and
					// kept in m_defaultFont for later reads.
					if (m_defaultFont == null)
						m_defaultFont = UIThemeManager.CurrentTheme.DefaultFonts.Control;
					return m_defaultFont;
				}

				return m_elementCtrl.Font;
			}
			set
			{
				// An equal font is ignored. Painting is locked during the change so the tree is
				// redrawn only by the Invalidate that follows.
				if (!UIControl.EqualFonts(Font, value))
				{
					PaintLocked = true;
					if (m_elementCtrl != null)
						m_elementCtrl.Font = value;
					else m_defaultFont = value;
					PaintLocked = false;
					Invalidate();
				}
			}
		}

		private Font m_defaultFont = null;

		internal Brush ForeBrush
		{
			get
			{
				// Built on first use from ForeColor. A transparent or empty color yields null, and
				// the brush is disposed when ForeColor changes or the host is disposed.
				if (m_foreBrush == null)
				{
					Color c = this.ForeColor;
					if (c != Color.Transparent && !c.IsEmpty)
						m_foreBrush = new SolidBrush(c);
				}
				return m_foreBrush;
			}
		}


		private Brush m_foreBrush = null;

#endregion

		/// <summary>
		/// While set, the next Text read returns base.Text instead of the root's text, and each
		/// read clears it.
		/// </summary>
		private bool m_onSetText = false;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("")]
		public override string Text
		{
			get 
			{
				// Reads made while base.Text is being assigned, for example from TextChanged
				// handlers, see the base value.
				string text = !m_onSetText  && m_elementCtrl != null ? m_elementCtrl.Text : base.Text;
				m_onSetText = false;
				return text;
			}
			set
			{
				m_onSetText = true;
				if (m_elementCtrl != null)
					m_elementCtrl.Text = value;
				base.Text = value;
				m_onSetText = false;
			}
		}

		private void OnUIControlTextChanged(object sender, EventArgs e)
		{
			// Copies the root's text into base.Text with the flag set, so reads raised by that
			// assignment do not go back to the root.
			m_onSetText = true;
			if (m_elementCtrl != null)
				base.Text = m_elementCtrl.Text;
			m_onSetText = false;
		}

		/// <summary>
		/// When true, OnMouseDown tracks no element press, so elements get no mouse move or up from
		/// this host.
		/// </summary>
		public bool TouchScrollPostpone
		{
			get { return m_touchScrollPostpone; }
			set { m_touchScrollPostpone = value; }
		}

		private bool m_touchScrollPostpone = false;


		#region Xml Serialization support
		public void WriteXml(UIWriter writer, string name) 
		{
			if (m_elementCtrl == null)
				return;
			string typeName = this.GetType().ToString();
			// The name argument is replaced by the host's own Name.
			name = base.Name; // ignore name property
			writer.WriteStartElement("ElementControl");
			// Type names under this namespace lose their first 17 characters before being written.
			if (typeName.StartsWith("Renvaren.UIElements."))
				typeName = typeName.Substring(17);
			writer.WriteAttributeString("Type", typeName);
			if (!string.IsNullOrEmpty(name))
				writer.WriteAttributeString("Name", name);

			writer.WriteAttributeString("X", this.Location.X.ToString());
			writer.WriteAttributeString("Y", this.Location.Y.ToString());
			writer.WriteAttributeString("Width", this.Size.Width.ToString());
			writer.WriteAttributeString("Height", this.Size.Height.ToString());
			writer.WriteAttributeString("Dock", this.Dock.ToString());

			// The root writes itself as a nested Element node inside the ElementControl node.
			m_elementCtrl.WriteXml(writer, "Element");
			writer.WriteEndElement();
		}

		public void ReadXml(UIReader reader) 
		{
			SuspendElementLayout(); // The layout is suspended in designer loop and we canot resume it.
			try
			{
				Rectangle bounds = Rectangle.Empty;
				DockStyle dock = (DockStyle)reader.AttributeToEnum(typeof(DockStyle), "Dock", DockStyle.None);
				bounds.X = reader.AttributeToInt("X");
				bounds.Y = reader.AttributeToInt("Y");
				bounds.Width = reader.AttributeToInt("Width");
				bounds.Height = reader.AttributeToInt("Height");
				base.Name = reader["Name"];
				if (!reader.IsEmptyElement)
				{
					// Only child nodes named Element are used. Each creates a UIControl from its
					// Type attribute, which becomes the root and reads its own content; types that
					// are not UIControl are skipped.
					while (reader.Read() && reader.NodeType != System.Xml.XmlNodeType.EndElement)
					{
						if (reader.NodeType == System.Xml.XmlNodeType.Element && reader.Name == "Element")
						{
							UIControl ctrl = reader.CreateObject(reader["Type"]) as UIControl;
							if (ctrl != null)
							{
								this.UIControl = ctrl;
								this.UIControl.ReadXml(reader);
							}
						}
					}
				}
				// Dock is applied before Location and Size, while layout is still suspended.
				this.Dock = dock;
				this.Location = bounds.Location;
				this.Size = bounds.Size;
				ResumeElementLayout(false);
			}
			catch (Exception ex)
			{
				// Layout is resumed before the exception is rethrown so the suspension counter
				// stays balanced.
				ResumeElementLayout(false);
				throw ex;
			}
		}

		#endregion

		/// <summary>
		/// True only if every bit of flag is set.
		/// </summary>
		internal bool HasFlags(ControlInternalFlags flag) { return (m_privateFlags & flag) == flag; }
		private ControlInternalFlags m_privateFlags = ControlInternalFlags.ScrollDCDisabled;

		/// <summary>
		/// Returns true if any bit was missing: with only IsDrawing set, SetFlags(IsDrawing |
		/// ScrollDCDisabled) adds ScrollDCDisabled and returns true.
		/// </summary>
		internal bool SetFlags(ControlInternalFlags flag)
		{
			if ((m_privateFlags & flag) != flag)
			{
				m_privateFlags |= (flag);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns true if any of the bits was set before clearing.
		/// </summary>
		internal bool ResetFlags(ControlInternalFlags flag)
		{
			if ((m_privateFlags & flag) != 0)
			{
				m_privateFlags &= (~flag);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Blocks re-entry while the root and base handlers react to a binding context change.
		/// </summary>
		private bool m_bBindingContextChanging = false;

		protected override void OnBindingContextChanged(EventArgs e)
		{
			if (!m_bBindingContextChanging)
			{
				m_bBindingContextChanging = true;
				BindingContext bc = this.BindingContext;
				if (m_elementCtrl != null)
				{
					// The root is told before the base handlers raise BindingContextChanged.
					m_elementCtrl.OnParentBindingContextChanged(EventArgs.Empty);
				}
				base.OnBindingContextChanged(e);
				m_bBindingContextChanging = false;
			}

		}
	}
}
