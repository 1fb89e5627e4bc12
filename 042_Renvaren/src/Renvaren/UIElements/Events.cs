/*
 * Holds small data types used by the UI elements. Two event-argument classes report a change: one
 * carries a bar item and a property name, the other an old index, a new index and a change action.
 * The "changing" variants derive from CancelEventArgs, so a handler can set Cancel. RoundCorner
 * holds ids into RoundCornerCache for a corner bitmap and a clip region, and releases them in
 * Free. Three list-view structs record a row's position, the visible index and position range, and
 * a horizontal clip band.
 */
namespace Renvaren.UIElements
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using Renvaren.Drawing;
	using Renvaren.UIElements.Internals;
	using System.Drawing;

	#region EventArgs Class Implementations

	#region UIBarItem

	/// <summary>
	/// Provides data for the <see cref="UIBarItem.PropertyChanged"/> event.
	/// </summary>
	public class BarItemPropertyChangedEventArgs : System.ComponentModel.CancelEventArgs 
	{
		private BarItemPropertyName 		m_name;
		private UIBarItem					m_item;

		public BarItemPropertyChangedEventArgs(UIBarItem item, BarItemPropertyName name) 
		{
			m_name = name;
			m_item = item;
		}
		public BarItemPropertyName PropertyName 
		{
			get {return m_name;}
		}
		public UIBarItem Item 
		{
			get {return m_item;}
		}
	}
	#endregion
	
	#region RoundCorner
	/// <summary>
	/// For internal use only.
	/// </summary>
	internal class RoundCorner 
	{
		public short m_radius;
		public RoundedCornerStyles m_style = RoundedCornerStyles.All;

		/// <summary>
		/// Ids into RoundCornerCache; zero means no entry is held, and Free releases only positive
		/// ids.
		/// </summary>
		public short m_regionID;
		public short m_bitmapID;
		public RoundCorner() 
		{
		}
		public RoundCorner(short radius, RoundedCornerStyles style) 
		{
			m_radius = radius;
			m_style = style;
		}
		/// <summary>
		/// Call when the corner is no longer needed so that both cache references are given back.
		/// </summary>
		public void Free() 
		{
			if(m_regionID > 0) 
			{
				Renvaren.UIElements.Internals.RoundCornerCache.DelRef(ref m_regionID);
			}
			if(m_bitmapID > 0) 
			{
				Renvaren.UIElements.Internals.RoundCornerCache.DelRef(ref m_bitmapID);
			}
		}

		/// <summary>
		/// Checks if the structures are equal.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Checks for null if not null")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Checks for null if not null")]
		public static bool Equals(RoundCorner r1, RoundCorner r2) 
		{
			// Only style and radius are compared and the cache ids are ignored; two nulls are
			// equal, while one null against a non-null is not.
			if(r1 != null && r2 != null) 
			{
				if(r1.m_style == r2.m_style && r1.m_radius == r2.m_radius) 
				{
					return true;
				}
			}
			else if(r1 == r2) 
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Creates specification of corner.
		/// </summary>
		public System.Drawing.Bitmap CornerBitmap(Color backColor, Color borderColor, ref int borderThickness) 
		{
			// A transparent border is folded into the radius and cleared for the caller through
			// ref: radius 8 with thickness 2 gives a bitmap radius of 6 and thickness 0. A result
			// of 0 or below returns null without touching the cache.
			int radius = (int)m_radius;
			if(borderColor.A == 0) 
			{
				radius -= borderThickness;
				borderThickness = 0;
				if(radius <= 0) 
				{
					return null;
				}
			}

			// The first call takes a reference; later calls keep the cached bitmap only while it
			// still matches these parameters, otherwise they release it and take a new one, so at
			// most one bitmap reference is held.
			if(m_bitmapID == 0) 
			{
				m_bitmapID = RoundCornerCache.BitmapAddRef(radius, borderThickness, borderColor, backColor);
			}
			else if(!RoundCornerCache.IsValidBitmap(m_bitmapID, radius, borderThickness, borderColor, backColor)) 
			{
				RoundCornerCache.DelRef(ref m_bitmapID);
				m_bitmapID = RoundCornerCache.BitmapAddRef(radius, borderThickness, borderColor, backColor);
			}
			return ((CornerBitmapItem)RoundCornerCache.Get(m_bitmapID)).CornerBmp;
		}

		/// <summary>
		/// Creates specification of corner.
		/// </summary>
		public Region CornerRegion(Rectangle rect, Rectangle clip, int borderThickness) 
		{
			// The region id is passed by ref so the cache can record or replace the region this
			// corner holds.
			return RoundCornerCache.CreateRoundClipRegion(rect, clip, ref m_regionID, borderThickness, m_radius, m_style);
		}
	}
	#endregion RoundCorner

	#region UISlider

	/// <summary>
	/// Provides data for the TrackBar events.
	/// </summary>
	public class SelectedIndexChangingEventArgs : System.ComponentModel.CancelEventArgs 
	{
		private int m_newIndex;
		private int m_oldIndex;
		private ChangeAction m_action;

		public SelectedIndexChangingEventArgs(int newIndex, int oldIndex, ChangeAction action) 
		{
			m_newIndex = newIndex;
			m_oldIndex = oldIndex;
			m_action = action;
		}
		public int NewIndex 
		{
			get {return m_newIndex;}
		}
		public ChangeAction ChangeAction 
		{
			get {return m_action;}
		}
		public int OldIndex 
		{
			get {return m_oldIndex;}
		}
	}
	/// <summary>
	/// Provides data for the TrackBar events.
	/// </summary>
	public class SelectedIndexChangedEventArgs : EventArgs 
	{
		private int m_newIndex;
		private int m_oldIndex;
		private ChangeAction m_action;

		public SelectedIndexChangedEventArgs(int newIndex, int oldIndex, ChangeAction action) 
		{
			m_newIndex = newIndex;
			m_oldIndex = oldIndex;
			m_action = action;
		}
		public int NewIndex 
		{
			get {return m_newIndex;}
		}
		public ChangeAction ChangeAction 
		{
			get {return m_action;}
		}
		public int OldIndex 
		{
			get {return m_oldIndex;}
		}
	}
	#endregion

	#region UIListView
	/// <summary>
	/// For internal use only.
	/// </summary>
	internal struct ListRowInfo 
	{
		public int Index;
		public int Position;
		public int Height;

		/// <summary>
		/// Index -1 marks "no row"; position and height are zero.
		/// </summary>
		public static readonly ListRowInfo Empty = new ListRowInfo(-1);

		public ListRowInfo(int c) 
		{
			Index = c;
			Position = 0;
			Height = 0;
		}
	}

	/// <summary>
	/// For internal use only.
	/// </summary>
	internal struct ListViewInfo 
	{
		public static readonly ListViewInfo Empty = new ListViewInfo(0);

		public int StartIndex;
		public int EndIndex;
		public int StartLogPos;
		public int StartViewPos;
		public int EndViewPos;

		public ListViewInfo(int i) 
		{
			StartIndex = i;
			StartViewPos = StartLogPos = 0;
			EndIndex = 0;
			EndViewPos = 0;
		}

		/// <summary>
		/// Offset moves the logical start and the view range together, while OffsetView moves only
		/// the view range.
		/// </summary>
		public void Offset(int offset) 
		{
			StartLogPos += offset;
			StartViewPos += offset;
			EndViewPos += offset;
		}
		public void OffsetView(int offset) 
		{
			StartViewPos += offset;
			EndViewPos += offset;
		}
	}

	/// <summary>
	/// For internal use only.
	/// </summary>
	internal struct ListViewDrawInfo 
	{
		public int StartClipPos;
		public int EndClipPos;

		public int StartDrawIndex;
		public int StartDrawPos;

		public bool CanScrollInLoop;

		public ListViewDrawInfo(int minPos, int maxPos) 
		{
			StartClipPos = minPos;
			EndClipPos = maxPos;

			StartDrawIndex = 0;
			StartDrawPos = 0;
			CanScrollInLoop = false;
		}

		/// <summary>
		/// True when the bounds overlap the open band between the clip positions: with a clip of
		/// 100..200, bounds whose Right is 100 are outside.
		/// </summary>
		public bool InClipHArea(UIControl template) 
		{
			Rectangle b = template.Bounds;
			if(b.Right > StartClipPos) 
			{
				return template.Bounds.Left < EndClipPos;
			}
			return false;
		}
	}
	#endregion

	#endregion
}
