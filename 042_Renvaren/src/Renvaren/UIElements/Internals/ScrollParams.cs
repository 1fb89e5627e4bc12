/*
 * Keeps the scroll limits and snapping rules for one axis of a UIScrollView and computes where a
 * scroll animation should stop. The constructor reads the view's snap mode, scroll direction and
 * grid size to set the flags and snapSize, then calls RecalculateDocumentSize to get MaxScrollPos
 * and the drag bounds from the document size, origin and bounce mode. While dragging, ValidatePos
 * clamps positions to those bounds. On release, SetSlowRollerFinishPos or IsAtFinishPos picks a
 * snapped FinishPos, which RecalculateOrigin then approaches step by step.
 */
using System;
using System.Drawing;

namespace Renvaren.UIElements.Internals
{
    //works with DPX
    internal struct ScrollParams
    {
        /// <summary>
        /// If the next animation step would move less than this, RecalculateOrigin jumps straight
        /// to FinishPos.
        /// </summary>
        private const int MIN_TOUCH_DIFF = 2;
		/// <summary>
		/// A DPI-scaled distance that IsAtFinishPos measures the remaining distance against.
		/// </summary>
		private static int FinishConst = Constants.DPIScaleX(20);

		/// <summary>
		/// The CanScroll bit can be cleared later by RecalculateDocumentSize, but nothing here sets
		/// it again.
		/// </summary>
		private AutoScrollFlags m_flags;
		/// <summary>
		/// Limits for ValidatePos; with bouncing they reach past the content edges.
		/// </summary>
		private int maxDragPos;
		private int minDragPos;


		/// <summary>
		/// Upper bound for FinishPos unless loop scrolling is enabled.
		/// </summary>
		public int MaxScrollPos; 
		public int FinishPos;		
		/// <summary>
		/// Viewport extent along this axis, taken from contentSize.
		/// </summary>
		private int rDisplaySize;
		/// <summary>
		/// Zero means no snapping; the snap methods then leave positions unrounded.
		/// </summary>
		private int snapSize;

		public ScrollParams(UIScrollView view, Size contentSize, bool bHorizontal)
		{
			ScrollSnapMode snap = view.SnapMode;
			ScrollDirection direction = view.TouchScrollDirection;
			Size gridSize = view.GridSize;
			// With Both or BothSingle, scrolling is enabled on whichever axis this instance
			// handles.
			bool singlePageScroll = (direction == ScrollDirection.Both || direction == ScrollDirection.BothSingle);

			m_flags = 0;
			maxDragPos = minDragPos = snapSize= FinishPos= MaxScrollPos= 0;
			if (view.CanScrollInLoop())
				m_flags |= AutoScrollFlags.EnableLoopScroll;

			if (bHorizontal)
			{
				rDisplaySize = contentSize.Width;
				if (singlePageScroll || direction == ScrollDirection.Horizontal)
					m_flags |= AutoScrollFlags.CanScroll;

				// If we need to snap to page
				if (snap == ScrollSnapMode.SnapToPage)
				{
					// Rounds the display size down to whole grid cells, e.g. 250 / 100 = 2, then 2
					// * 100 = 200.
					snapSize = rDisplaySize / gridSize.Width;
					snapSize *= gridSize.Width;
					m_flags |= AutoScrollFlags.CanSnapToPage;
				}
				else if (snap == ScrollSnapMode.SnapToGrid && gridSize.Width > 1)
				{
					snapSize = gridSize.Width;
					m_flags |= AutoScrollFlags.CanSnap;
				}
			}
			else // vertical
			{
				rDisplaySize = contentSize.Height;
				if (singlePageScroll || direction == ScrollDirection.Vertical)
					m_flags |= AutoScrollFlags.CanScroll;
				
				// If we need to snap to page
				if (snap == ScrollSnapMode.SnapToPage)
				{
					snapSize = rDisplaySize / gridSize.Height;
					snapSize *= gridSize.Height;
					m_flags |= AutoScrollFlags.CanSnapToPage;
				}
				else if (snap == ScrollSnapMode.SnapToGrid && gridSize.Height > 1)
				{
					snapSize = gridSize.Height;
					m_flags |= AutoScrollFlags.CanSnap;
				}
			}
			// Needs rDisplaySize and the CanScroll flag, which are set above.
			RecalculateDocumentSize(view, bHorizontal);
		}

		

		/// <summary>
		/// Does nothing unless CanScroll is set, and may clear it, so once scrolling is turned off
		/// a later call leaves it off.
		/// </summary>
		public void RecalculateDocumentSize(UIScrollView view, bool bHorizontal)
        {

            Size gridSize = view.GridSize;

            if (bHorizontal)
            {
                if ((m_flags & AutoScrollFlags.CanScroll) != 0)
                {
                    //Get some properties from UIScrollView
                    BounceMode bounceMode = view.BounceMode;
                    int contentStartX = view.ViewOrigin.X;
                    int docSize = view.DocumentSize.Width;
                    int minDistance = contentStartX;


                    // Get real page count
                    int pageCount = (docSize + gridSize.Width - 1) / gridSize.Width;

                    if (contentStartX > 0) //if content starts after viewport
                    {
                        // The limit is the start of the last page, e.g. (5 - 1) * 100 = 400.
                        MaxScrollPos = (pageCount - 1) * gridSize.Width;
                    }
                    else
                    {
                        // Counts how many whole cells fit in the display past the origin, e.g. 250
                        // - (-50) = 300, which gives 3 cells and a MaxScrollPos of 450 - 300 =
                        // 150.
                        int remainingDisplaySize = rDisplaySize - minDistance;
                        int maxPageCount = remainingDisplaySize / gridSize.Width;
                        if (maxPageCount > pageCount)
                            maxPageCount = pageCount;
                        MaxScrollPos = docSize - maxPageCount * gridSize.Width;

                    }

                    // Bouncing applies if AlwaysHorizontal is set, or if Horizontal is set and the
                    // document is wider than the display.
                    bool alwaysBounceHorizontal = (bounceMode & BounceMode.AlwaysHorizontal) == BounceMode.AlwaysHorizontal;
                    if ((bounceMode & BounceMode.Horizontal) == BounceMode.Horizontal && docSize > rDisplaySize)
                        alwaysBounceHorizontal = true;

                    if (alwaysBounceHorizontal)
                    {
                        // Lets a drag overshoot until only half a cell stays visible: with doc
                        // 450, grid 100, display 250 and origin 0, the drag range becomes -200 to
                        // 400.
                        int bounceOffset = gridSize.Width / 2;
                        maxDragPos = docSize - (bounceOffset - contentStartX);
                        minDragPos = -(rDisplaySize - bounceOffset) + (contentStartX);

                    }
                    else
                    {
                        // Without bouncing, drags stay within the content, and scrolling is turned
                        // off when there is nothing to scroll.
                        minDragPos = 0;
                        maxDragPos = docSize - rDisplaySize;
                        if (maxDragPos < 0)
                            maxDragPos = 0;
                        if (MaxScrollPos <= 0)
                            m_flags &= ~AutoScrollFlags.CanScroll;
                    }
                }
            }
            else
            {
                //Vertical resizing
                if ((m_flags & AutoScrollFlags.CanScroll) != 0)
                {
					//Get some properties from UIScrollView
					BounceMode bounceMode = view.BounceMode;
					int contentStartY = view.ViewOrigin.Y;
					int docSize = view.DocumentSize.Height;
					int minDistance = contentStartY;
					
					//The rest are as in the horizontal version
					


					// Get real page count
					int pageCount = (docSize + gridSize.Height - 1) / gridSize.Height;

					if (contentStartY > 0)
					{
						MaxScrollPos = (pageCount - 1) * gridSize.Height;
					}
					else
					{
						int remainingDisplaySize = rDisplaySize - minDistance;
						int maxPageCount = remainingDisplaySize / gridSize.Height;
						if (maxPageCount > pageCount)
							maxPageCount = pageCount;
						MaxScrollPos = docSize - maxPageCount * gridSize.Height;

					}

					bool alwaysBounceVertical = (bounceMode & BounceMode.AlwaysVertical) == BounceMode.AlwaysVertical;
					if ((bounceMode & BounceMode.Vertical) == BounceMode.Vertical && docSize > rDisplaySize)
						alwaysBounceVertical = true;

					if (alwaysBounceVertical)
					{
                        int bounceOffset = gridSize.Height / 2;
                        maxDragPos = docSize - (bounceOffset - contentStartY);
                        minDragPos = -(rDisplaySize - bounceOffset) + (contentStartY);

					}
					else
					{
						minDragPos = 0;
						maxDragPos = docSize - rDisplaySize;
						if (maxDragPos < 0)
							maxDragPos = 0;
						if (MaxScrollPos <= 0)
							m_flags &= ~AutoScrollFlags.CanScroll;
					}
				}
			}
		}
		public bool CanScroll
		{
			get { return (m_flags & AutoScrollFlags.CanScroll) != 0; }
		}
		public bool EnableLoopScroll
		{
			get { return (m_flags & AutoScrollFlags.EnableLoopScroll) != 0; }
		}

		/// <summary>
		/// Called once per animation tick and moves half the remaining distance each time, e.g.
		/// toward 100 from 0: 50, 75, 87, 93, 96, 98, then 100. Returns true while still moving.
		/// </summary>
		public bool RecalculateOrigin(ref int iPos, int delay)
        {
            int step = delay / 25;
            // A delay under 25 gives a step of 0, so the position jumps to the target and the
            // animation ends.
            if (delay <= 0 || step == 0)
            {
                iPos = FinishPos;
                return false;
            }

            int distance = 0;
            if (iPos < FinishPos)
            {
                distance = (FinishPos - iPos) / 2;
            }
            else if (iPos > FinishPos)
            {
                distance = -(iPos - FinishPos) / 2;
            }

            if (Math.Abs(distance) < MIN_TOUCH_DIFF)
            {
                iPos = FinishPos;
            }
            else
            {
                iPos += distance;
            }

            return iPos != FinishPos;
        }

		/// <summary>
		/// Uses the bounds from the last RecalculateDocumentSize call.
		/// </summary>
		public int ValidatePos(int pos)
		{
			if (pos < minDragPos)
				pos = minDragPos;
			else if (pos > maxDragPos)
				pos = maxDragPos;
			return pos;
		}

		/// <summary>
		/// Rounds p to the nearest multiple of snapSize. If that lands back on startPoint, it moves
		/// one cell further in the direction of p, so a short drag still advances: with snap 100, p
		/// 130 and start 100, the result is 200.
		/// </summary>
		public int GetNearestSnapPoint(int p, int startPoint)
		{
			if (snapSize > 0)
			{
				int rest = p % snapSize;
				if (rest != 0)
				{
					int snap = (rest < snapSize / 2) ? p - rest : p + snapSize - rest;
					if (snap == startPoint)
						snap = (p > startPoint) ? snap + snapSize : snap - snapSize;
					p = snap;
				}

			}
			return p;
		}

		/// <summary>
		/// Used when fast roller move is triggered.
		/// This function align items to grid, or to middle item. Inclination of roller is started fast, but it ends slow.
		/// </summary>
		public bool SetSlowRollerFinishPos(int y, double speedY)
		{
			int backup = y;

			if (snapSize > 0)
			{
				int rest = y % snapSize;
				if (rest != 0)
				{
					// Share of the current cell already passed, e.g. rest 50 of 100 gives 50,
					// which falls in the middle band where speedY decides the direction.
					int prozent = (rest * 100) / snapSize;
					
					// Between 45 - 55% snap to current item
					if (prozent < 45)
						y -= rest;
					else if (prozent > 55)
						y += snapSize - rest;

					// Else base on movement direction
					else if (speedY <= 0 || prozent < 30)
                        y -= rest;
					else
                        y += snapSize - rest;
				}
			}
			// Without loop scrolling, the target is clamped to 0..MaxScrollPos.
			FinishPos = y;
			if (!EnableLoopScroll)
			{
				if (y < 0)
					FinishPos = 0;
				else if (y > MaxScrollPos)
					FinishPos = MaxScrollPos;
			}

			// Returns true only when the original position already equals the final target, so no
			// animation is needed.
			y = backup - FinishPos;
			if (y == 0)
				return true;
			return false;
		}
		
		/// <summary>
		/// Unlike SetSlowRollerFinishPos, this rounds by direction alone. In grid mode speedY of 0
		/// rounds down, while in page mode it rounds up and any negative position goes to 0. Sets
		/// FinishPos and returns true if y is already there.
		/// </summary>
		public bool IsAtFinishPos(int y, double speedY)
		{
			int backup = y;
			int rest;
			if (snapSize > 0)
			{
				rest = y % snapSize;
				
				if (rest != 0)
				{
					if ((m_flags & AutoScrollFlags.CanSnapToPage) != AutoScrollFlags.CanSnapToPage)
					{
						if(speedY <= 0) y -= rest;
						else y += snapSize - rest;
					}
					else
					{
						if(y < 0) y = 0;
						else if (speedY < 0) y -= rest;
						else y += snapSize - rest;
					}
				}
			}
			FinishPos = y;

			if (!EnableLoopScroll)
			{
				if (y < 0)
					FinishPos = 0;
				else if (y > MaxScrollPos)
					FinishPos = MaxScrollPos;
			}

			y = backup - FinishPos;
            if (y == 0)
                return true;

            
            int absfinish = Math.Abs(y);
            speedY = (absfinish > 2* FinishConst) ? absfinish / FinishConst : 3;
            return false;
		}

    }
}
