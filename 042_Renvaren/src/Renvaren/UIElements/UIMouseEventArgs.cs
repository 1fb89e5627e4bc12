/*
 * Carries one pointer event through the element tree. It keeps the pointer position in container
 * coordinates and converts it to the target element's coordinates on demand. The container offset
 * of the current element is looked up once and cached, with int.MaxValue marking it as unknown, so
 * Location, MouseDownLocation and Convert share the lookup. The internal Set overloads retarget
 * the same arguments to another element as the pointer moves. SetNewActiveElement hands an ongoing
 * press to a new element after sending the old one a canceled MouseUp, and cancel and capture
 * states travel as bits in m_flags.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Renvaren.UIElements.Controls;

namespace Renvaren.UIElements
{
	/// <summary>
	/// Represents arguments of the UIElement touch event.
	/// </summary>
	public class UIMouseEventArgs : EventArgs
    {
        MouseButtons m_button;
        internal UIElement m_element;
		Point m_currentLocation;
        Point m_mouseDownLocation;
        /// <summary>
        /// int.MaxValue in X means the offset of m_element has not been computed yet.
        /// </summary>
        Point m_containerOffset = new Point(int.MaxValue, int.MaxValue);
        /// <summary>
        /// Environment.TickCount at construction, reported as the press time.
        /// </summary>
        int m_mouseDownTime;

		internal MouseFlags m_flags;

        /// <summary>
		/// Constructor
		/// </summary>
        public UIMouseEventArgs(UIElement element)
        {
            m_element = element;
            m_mouseDownTime = Environment.TickCount;
        }

		/// <summary>
		/// Constructor
		/// </summary>
		public UIMouseEventArgs(UIElement element, MouseEventArgs e)
		{
			m_element = element;
            m_mouseDownTime = Environment.TickCount;
            Set(e);
			// The press location starts out equal to the current location.
			m_mouseDownLocation = m_currentLocation;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		internal UIMouseEventArgs(UIElement element, UIMouseEventArgs child)
		{
            // Copies the child's state but not its container offset, which keeps the sentinel so
            // that it is recomputed for the new element.
            m_flags = child.m_flags;
			m_button = child.m_button;
			m_element = element;

			m_currentLocation = child.m_currentLocation;
			m_mouseDownLocation = child.m_mouseDownLocation;
			m_mouseDownTime = child.m_mouseDownTime;
		}

        #region External interface

        /// <summary>
        /// Converts point between coordinate system of element.
        /// </summary>
        /// <param name="elementPosition">Position of a point in the element.</param>
        /// <param name="type">Type of coordinate system used to determine point coordinates.</param>
        /// <returns>Returns a point in particular coordinate system type.</returns>
        public Point Convert(Point elementPosition, CoordinateSystem type)
        {
            Point converted = elementPosition;
            
            // Looks up and caches the offset on first use.
            if(m_containerOffset.X == int.MaxValue)
                m_containerOffset = m_element.ElementToContainer().Location;

            switch (type)
            {
                // Screen: element point plus container offset, then through the container
                // control's PointToScreen.
                case CoordinateSystem.Screen:
                    converted.Offset(m_containerOffset.X, m_containerOffset.Y); 
                    return m_element.ElementContainer.PointToScreen(converted);

                case CoordinateSystem.Container:
                    converted.Offset(m_containerOffset.X, m_containerOffset.Y);
                    return converted;

                // Content: subtracts the element's content origin and, for a scroll view, maps the
                // result into document coordinates; no container offset is applied on this path.
                case CoordinateSystem.Content:
                    Point contLoc = m_element.ContentLocation;
                    converted.Offset(-contLoc.X, -contLoc.Y);
                    if(m_element is UIScrollView)
                        converted = ((UIScrollView)m_element).ContentPointToDocumentPoint(converted);
                    return converted;

                // Any other type returns the point unchanged.
                default:
                    return converted;
            }

        }

        /// <summary>
        /// Returns which mouse button was clicked.
        /// </summary>
        public MouseButtons Button
        {
            get { return m_button; }
        }

        /// <summary>
        /// Returns the tick count at the time the mouse button was pressed.
        /// </summary>
        public int MouseDownTickCount
        {
            get { return m_mouseDownTime; }
        }

        /// <summary>
        /// Returns element coordinates where the mouse button was clicked.
        /// </summary>
        public Point MouseDownLocation
        {
            get 
            {
                // Stored in container coordinates and converted with the current element's offset;
                // a press at (120, 45) over an element placed at (100, 40) gives (20, 5).
                if (m_containerOffset.X == int.MaxValue)
                    m_containerOffset = m_element.ElementToContainer().Location;
                return new Point(m_mouseDownLocation.X - m_containerOffset.X, m_mouseDownLocation.Y - m_containerOffset.Y);
            }
        }


		public Point FormLocation
		{
			// Raw position from the last MouseEventArgs, without any element offset.
			get { return m_currentLocation;}
		}

        /// <summary>
        /// Returns current element coordinates.
        /// </summary>
        public Point Location
        {
            get 
            {
                if (m_containerOffset.X == int.MaxValue)
                    m_containerOffset = m_element.ElementToContainer().Location;
                return new Point(m_currentLocation.X - m_containerOffset.X, m_currentLocation.Y - m_containerOffset.Y);
            }
        }

        public Point ContentLocation
        {
            // The current element location, converted into the element's content coordinates.
            get { return Convert(Location, CoordinateSystem.Content); }
        }

        public bool UpEventCanceled
        {
            get { return (m_flags & MouseFlags.UpEventCanceled) != 0; }
            internal set
            {
                // Clears the bit before optionally setting it, so assigning false turns it off.
                m_flags &= ~MouseFlags.UpEventCanceled;
                if (value == true)
                    m_flags |= MouseFlags.UpEventCanceled;
            }
        }

        internal bool ClickCanceled
		{
            get { return (m_flags & MouseFlags.ClickCanceled) != 0; }
			set
			{
                m_flags &= ~MouseFlags.ClickCanceled;
                if (value == true)
                    m_flags |= MouseFlags.ClickCanceled;
			}
        }

        #endregion

        #region ---

        internal bool MouseInElement(UIElement element)
        {
            Point loc = this.Location;
            // Requires m_flags to be zero, so a canceled or captured event never counts as inside;
            // the element must also match and the location must fall within its width and height.
            return m_flags == 0 && element == m_element &&
                loc.X >= 0 && loc.Y >= 0 && loc.X < m_element.Width && loc.Y < m_element.Height;
        }

        internal void Set(MouseEventArgs e)
        {
            m_currentLocation.X = e.X;
            m_currentLocation.Y = e.Y;
            m_button = e.Button;
        }

        internal void Set(UIElement element)
        {
            // Only the offset changes while m_element stays, so Location is then measured from the
            // other element's origin.
            if (element != m_element)
                m_containerOffset = element.ElementToContainer().Location;
        }

        internal void Set(UIElement element, MouseEventArgs e)
        {
            m_currentLocation.X = e.X;
            m_currentLocation.Y = e.Y;
            m_button = e.Button;

            // A null element keeps the current target and offset.
            if (element != m_element && element != null)
            {
                m_element = element;
                m_containerOffset = element.ElementToContainer().Location;
            }
        }

        internal void Set(UIElement element, bool bDownEvent)
        {
            if (element != m_element)
            {
                // When the target changes outside a press, the old element receives a MouseUp with
                // up and click both marked canceled.
                if (m_element != null && (bDownEvent == false))
                {
                    m_flags |= MouseFlags.UpEventCanceled | MouseFlags.ClickCanceled;
                    m_element.OnMouseUp(this);
                }
                m_element = element;
                // Cancel bits are cleared for the new target while TouchCapture is kept, and the
                // offset goes back to the sentinel.
                m_flags &= ~(MouseFlags.ClickCanceled | MouseFlags.UpEventCanceled);
                m_containerOffset.X = int.MaxValue;

                // Entering a scroll view sets the shared gesture move threshold to that view's
                // touch sensitivity.
                if (element is UIScrollView)
                    UIElementControl.MouseGesture.MoveTreshold = ((UIScrollView)element).TouchScrollSensitivity;

            }
        }

        internal void SetNewActiveElement(UIElement newEvent, GestureDirection gesture)
        {
            // newEvent must be non-null. Set cancels the old element's up event and retargets
            // before the gesture is recorded and the new element receives ProcessMouseDown.
            UIElement oldEvent = m_element;
            if (newEvent != oldEvent)
            {
                this.Set(newEvent, false); //cancels up event                
                UIElementControl.MouseGesture.HasTouchMove = gesture;
                newEvent.ProcessMouseDown(this);
                newEvent.ElementContainer.Update();
            }
        }

        /// <summary>
        /// Gets the gesture direction.
        /// </summary>
        /// <value>
        /// The gesture direction.
        /// </value>
        public GestureDirection HasTouchMove
        {
            // Read from the shared gesture state, not stored in this event.
            get { return UIElementControl.MouseGesture.HasTouchMove; }
        }

        public bool TouchCapture
        {
            get { return (m_flags & MouseFlags.TouchCapture) != 0; }
            set
            {
                // Same clear-then-set pattern as the cancel flags.
                m_flags &= ~MouseFlags.TouchCapture;
                if (value == true)
                    m_flags |= MouseFlags.TouchCapture;
            }
        }

        #endregion
    }
}
