/*
 * Carries the point passed to the constructor, exposed as Location, together with the Cancel flag
 * inherited from CancelEventArgs, which starts false.
 */
using Renvaren.Drawing;
using System.Drawing;
using System.Drawing.Drawing2D;
using Renvaren.Controls;
using System.ComponentModel;
using Renvaren.UIElements.Controls;

namespace Renvaren.UIElements
{
	/// <summary>
	/// Provides data for the UIContextMenu.Popup event.
	/// </summary>
	public class UIContextMenuPopupEventArgs : System.ComponentModel.CancelEventArgs
	{
		private Point m_location = Point.Empty;
		public UIContextMenuPopupEventArgs(Point p):base() { m_location = p; }
		public Point Location { get { return m_location; } }
	}
}
