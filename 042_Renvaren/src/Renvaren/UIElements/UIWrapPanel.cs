/*
 * Flows children into lines and wraps to a new row (Horizontal, the default here) or column
 * (Vertical) when the next visible child's estimated size would overrun the available length.
 * CalcChildrenWidth and CalcChildrenHeight collect one line from a start index and report its
 * length and thickness. OnRearrange calls them in two passes: first to total the line thicknesses
 * for cross-axis placement, then to place each line. In rows, ChildrenVerticalAlignment places the
 * block of rows and ChildrenHorizontalAlignment aligns children within a row; columns swap these
 * roles.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using Renvaren.Drawing;

namespace Renvaren.UIElements
{
	public class UIWrapPanel: UIStackPanel
	{
		public UIWrapPanel(): base()
		{
			// The inherited field is set directly, so the panel starts horizontal without the
			// setter's rearrange and child updates.
			this.m_orientation = Orientation.Horizontal;
		}

		public UIWrapPanel(UIScrollView src): base(src)
		{
			this.m_orientation = Orientation.Horizontal;
		}

		[XmlAttribute, DefaultValue(HAlignment.Left)]
		public HAlignment ChildrenHorizontalAlignment
		{
			get
			{ return m_childrenHAlignment; }
			set
			{
				if (m_childrenHAlignment != value)
				{
					m_childrenHAlignment = value;
					Rearrange();
				}
			}
		}
		HAlignment m_childrenHAlignment;

		[XmlAttribute, DefaultValue(VAlignment.Top)]
		public VAlignment ChildrenVerticalAlignment
		{
			get
			{ return m_childrenVAlignment; }
			set
			{
				if (m_childrenVAlignment != value)
				{
					m_childrenVAlignment = value;
					Rearrange();
				}
			}
		}
		VAlignment m_childrenVAlignment;

		protected override void ScaleElement(SizeF factor, BoundsSpecified specified)
		{
			// Flags the panel for rearranging before the base scaling runs.
			SetFlags(ElementInternalFlags.RearrangePanel);
			base.ScaleElement (factor, specified);
		}

		#region ALIGNER_CODE

		/// <summary>
		/// Collects one row from index j. It adds the estimated widths of visible children, with
		/// hPadding between them, until the next child would exceed contentSize.Width. It leaves j
		/// at the first child of the next row and height at the tallest child. Example: width 100,
		/// padding 10 and widths 40, 40, 40 give 40, then 90, then 140 overflows, so the row holds
		/// two children and returns 90.
		/// </summary>
		int CalcChildrenWidth(ref int j, ref int height, Size contentSize, int hPadding)
		{
			int reqWidth = 0;
            int count = Children.Count;
			height = 0;
			while (j < count)
			{
				UIElement child = Children[j];
				if (child.ElementIsVisible)
				{
					Size sizeElement = child.EstimatedSize(contentSize);
					if ((reqWidth += sizeElement.Width) > contentSize.Width)
					{
						reqWidth -= sizeElement.Width;
						break;
					}

					reqWidth += hPadding;
					if (height < sizeElement.Height) height = sizeElement.Height;
				}

				++j;
			}

			// A positive height means something fit; the padding added after the last child is
			// removed.
			if (height > 0)
				return reqWidth - hPadding; // eliminate last child spacing
			
			// No child with height fit, for example a first child wider than the row. That child
			// gets a line to itself at its actual Width and Height, not its estimate. The loop or
			// this step always moves j past its start, so callers can divide by j - i.
			if (j < count)
			{
                UIElement frailtyElement = Children[j++];
				if (frailtyElement.ElementIsVisible)
				{
					height = frailtyElement.Height;
					return frailtyElement.Width;
				}
			}

			return 0;
		}

		/// <summary>
		/// Column counterpart of CalcChildrenWidth: it sums heights against contentSize.Height and
		/// reports the widest child through width.
		/// </summary>
		int CalcChildrenHeight(ref int j, ref int width, Size contentSize, int vPadding)
		{
			int reqHeight = 0;
            int count = Children.Count;
			width = 0;
			while (j < count)
			{
				UIElement child = Children[j];
				if (child.ElementIsVisible)
				{
					Size sizeElement = child.EstimatedSize(contentSize);
					if ((reqHeight += sizeElement.Height) > contentSize.Height)
					{
						reqHeight -= sizeElement.Height;
						break;
					}

					reqHeight += vPadding;
					if (width < sizeElement.Width) width = sizeElement.Width;
				}

				++j;
			}

			if (width > 0)
				return reqHeight - vPadding; // eliminate last child spacing

			if (j < count)
			{
                UIElement frailtyElement = Children[j++];
				if (frailtyElement.ElementIsVisible)
				{
					width = frailtyElement.Width;
					return frailtyElement.Height;
				}
			}

			return 0;
		}

		#endregion

		protected override bool ShouldSerializeOrientation()
		{
			// Horizontal is this panel's default, so only Vertical is serialized.
			return this.m_orientation != Orientation.Horizontal;
		}

		protected override Size OnRearrange(Size contentSize)
		{
            // calculate scrollable content size
			int maxElements = Children.Count;
			if (maxElements == 0)
				return Size.Empty;

            int hPadding = ChildrenSpacing.Width;
            int vPadding = ChildrenSpacing.Height;

			if (Orientation == Orientation.Vertical)
			{
				Rectangle rect = Rectangle.Empty;

				// Columns: height is the wrap length, and contentSize.Width becomes the x of the
				// next column. That x starts at 0 for Left, or at the offset computed from the
				// total width of all columns. For any value other than Left, Center or Right, the
				// leftover width is spread as whitespaceX between columns.
				int height = contentSize.Height;
				int extendedWidth = 0;
				int whitespaceX = 0; // used when alignment is Justify
				
				// calculate contentSize
				if (m_childrenHAlignment == HAlignment.Left)
					contentSize.Width = 0; // stick children to left border
				else
				{
					int reqWidth = 0; // required from all elements
					int reqNums = 0; // required number of elements
					for (int i = 0; i < maxElements; ++i)
					{
						int j = i;
						int notUsed = 0;

						// required width for all elements in apex
						CalcChildrenHeight(ref j, ref notUsed, contentSize, vPadding);
						reqWidth += notUsed + hPadding; // spacing before new apex
						++reqNums;

						i = j - 1; // -1 (continue of cycle increase i)
					}

					reqWidth -= hPadding; // eliminate last pillar spacing

					if (m_childrenHAlignment == HAlignment.Center)
						contentSize.Width = (contentSize.Width - reqWidth) / 2;
					else if (m_childrenHAlignment == HAlignment.Right)
						contentSize.Width = contentSize.Width - reqWidth;
					else
					{
						// we can prevent division by zero
						if (--reqNums > 0)
							whitespaceX = (contentSize.Width - reqWidth) / reqNums;

						contentSize.Width = 0;
					}
				}

				// align elements
				for (int i = 0; i < maxElements; ++i)
				{
					int extendedHeight = 0; // used when alignment is Stretch
					int j = i;
					int width = 0;
					
					// width from all element in apex, j - last element of apex
					
					int requiredHeight = CalcChildrenHeight(ref j, ref width, contentSize, vPadding);

					rect.Y = 0;
					// Stretch divides the leftover height over the j - i children of the column;
					// Bottom and Center offset the column's start.
					if (m_childrenVAlignment == VAlignment.Stretch)
						extendedHeight = (height - requiredHeight) / (j - (i));
					else if (m_childrenVAlignment == VAlignment.Bottom)
						rect.Y = height - requiredHeight;
					else if (m_childrenVAlignment == VAlignment.Center)
						rect.Y = (height - requiredHeight) / 2;

					rect.X = contentSize.Width;
					rect.Width = width;

					// set location&size for elements in apex
					for (int k = i; k < j; ++k)
					{
						UIElement child = Children[k];
						if (child.ElementIsVisible)
						{
                            rect.Height = child.EstimatedSize(contentSize).Height + extendedHeight;
							child.RecalculateBounds(rect, false);

							rect.Y = rect.Y + rect.Height + vPadding;
						}
					}
					
					i = j - 1;

					// extendedWidth keeps the largest y that any column reaches, including one
					// trailing vPadding, and becomes the content height.
					if (extendedWidth < rect.Y)
						extendedWidth = rect.Y;

					contentSize.Width += (rect.Width + hPadding + whitespaceX); 
				}

                contentSize.Height = extendedWidth - vPadding;
				contentSize.Width -= (hPadding + whitespaceX); // eliminate last pillar spacing
			}
			else
			{
				Rectangle rect = Rectangle.Empty;

				// Rows: width is the wrap length, and contentSize.Height becomes the y of the next
				// row, starting at 0 for Top.
				int width = contentSize.Width;
				int extendedHeight = 0;
				int whitespaceY = 0; // used when alignment is Justify
				
				// calculate contentSize
				if (m_childrenVAlignment == VAlignment.Top)
					contentSize.Height = 0; // stick children to top border
				else
				{
					int reqHeight = 0; // required from all elements
					int reqNums = 0; // required number of elements
					
					for (int i = 0; i < maxElements; ++i)
					{
						int j = i;
						int notUsed = 0;

						// required height for all elements in apex
						CalcChildrenWidth(ref j, ref notUsed, contentSize, hPadding); 
						reqHeight += notUsed + vPadding; // spacing before new apex
						++reqNums;

						i = j - 1; // -1 (for adding to i in cycle)
					}

					reqHeight -= vPadding; // eliminate last pillar spacing

					// Center and Bottom offset the whole block of rows; any other value spreads
					// the leftover between rows. Example: height 200, rows of 40 and 60 and
					// padding 10 give reqHeight 110. With two rows, whitespaceY is 90, so rows
					// start at 0 and 140 and the last ends at 200.
					if (m_childrenVAlignment == VAlignment.Center)
						contentSize.Height = (contentSize.Height - reqHeight) / 2;
					else if (m_childrenVAlignment == VAlignment.Bottom)
						contentSize.Height = contentSize.Height - reqHeight;
					else
					{
						// we can prevent division by zero
						if (--reqNums > 0)
							whitespaceY = (contentSize.Height - reqHeight) / reqNums;

						contentSize.Height = 0;
					}
				}

				// align elements
				for (int i = 0; i < maxElements; ++i)
				{
					int extendedWidth = 0; // used when alignment is Stretch
					int j = i;
					int height = 0;

					// height from all element in apex, j - last element of apex
					int requiredWidth = CalcChildrenWidth(ref j, ref height, contentSize, hPadding);

					// Stretch widens each child by the leftover divided by the row's j - i
					// children. For width 100, required 90 and two children, that is 5 each,
					// placing 45-wide children at 0 and 55. Center starts the row at 5, Right at
					// 10, and Left keeps 0.
					rect.X = 0;
					if (m_childrenHAlignment == HAlignment.Stretch)
						extendedWidth = (width - requiredWidth) / (j - (i));
					else if (m_childrenHAlignment == HAlignment.Right)
						rect.X = width - requiredWidth;
					else if (m_childrenHAlignment == HAlignment.Center)
						rect.X = (width - requiredWidth) / 2;

					rect.Y = contentSize.Height;
					rect.Height = height;

					// set location&size for elements in apex
					for (int k = i; k < j; ++k)
					{
						UIElement child = Children[k];
						if (child.ElementIsVisible)
						{
							// Each child is estimated again and placed in the row's rectangle,
							// whose height is the row's tallest child.
							rect.Width = child.EstimatedSize(contentSize).Width + extendedWidth;
							child.RecalculateBounds(rect, false);

							rect.X = rect.X + rect.Width + hPadding;
						}
					}
					
					// Jumps to the next row's first child, because the loop's ++i lands on j.
					i = j - 1;

					// extendedHeight keeps the largest x that any row reaches, including one
					// trailing hPadding.
					if (extendedHeight < rect.X)
						extendedHeight = rect.X;
					contentSize.Height += (rect.Height + vPadding + whitespaceY);
				}

				// The width is the longest row without its trailing padding; the row cursor drops
				// its last padding and whitespace.
				contentSize.Width = extendedHeight - hPadding;
                contentSize.Height -= (vPadding + whitespaceY); // eliminate last pillar spacing
			}

			return contentSize;
		}

		internal override void SetDefaultChildBehavior(UIElement element)
		{
			// Wrapped children get the same behavior in either orientation.
			element.SetLayoutBehavior(LayoutBehaviorRules.MoveableAndSizeable);
		}

		internal override void InitChildLayout(UIElement element)
		{
			element.m_layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 0, 0, 0, 0, element.Width, element.Height);
		}
	}
}
