using System;
using System.Drawing;

namespace Renvaren.UIElements
{
	/// <summary>
	/// Provides data for scroll events.
	/// </summary>
	public class UIScrollEventArgs : EventArgs
	{
		private ScrollType m_type;
		private Point m_oldPos;
		private Point m_newPos;

		/// <summary>
		/// Initialize new instance from specified values.
		/// </summary>
		/// <param name="type">Type of scrolling performed by user.</param>
		/// <param name="oldPos">Previous scroll position.</param>
		/// <param name="newPos">New scroll position.</param>
		public UIScrollEventArgs(ScrollType type, Point oldPos, Point newPos)
		{
			m_type = type;
			m_oldPos = oldPos;
			m_newPos = newPos;
		}
		/// <summary>
		/// Reuses this instance for a new event so a fresh argument object need not be allocated
		/// per scroll step; callers must not keep a reference across events.
		/// </summary>
		internal void Set(ScrollType type, Point oldPos, Point newPos)
		{
			m_type = type;
			m_oldPos = oldPos;
			m_newPos = newPos;
		}
		
		/// <summary>
		/// Gets type of user performed scrolling.
		/// </summary>
		public ScrollType Type
		{
			get { return m_type; }
		}

		/// <summary>
		/// Gets previous scroll position.
		/// </summary>
		public Point OldScrollPosition
		{
			get { return m_oldPos; }
		}

		/// <summary>
		/// Gets new scroll position.
		/// </summary>
		public Point NewScrollPosition
		{
			get { return m_newPos; }
		}
	}
}
