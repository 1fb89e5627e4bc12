/*
 * Lays out visible children one after another in a single line, top to bottom for Vertical and
 * left to right for Horizontal, with ChildrenSpacing between neighbours. Changing spacing or
 * orientation calls Rearrange, which measures through MeasureContentSize. That method both
 * positions each visible child and returns the size the stack needs.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using Renvaren.Drawing;

namespace Renvaren.UIElements
{
	public class UIStackPanel: UIPanel
	{
		public UIStackPanel(): base()
		{}

		public UIStackPanel(UIScrollView src): base(src)
		{}

		[XmlAttribute, DefaultValue("0,0")]
		public Size ChildrenSpacing
		{
			get
			{ return m_childrenSpacing; }
			set
			{
				if (this.m_childrenSpacing != value)
				{
					this.m_childrenSpacing = value;
					Rearrange();
				}
			}
		}
		private Size m_childrenSpacing = Size.Empty;

		[XmlAttribute]
		public Orientation Orientation
		{
			get
			{ return this.m_orientation; }
			set
			{
				if (this.m_orientation != value)
				{
					// Flags the panel for rearranging and reapplies each child's default behavior
					// for the new direction. It then silently returns the scroll position to the
					// origin before laying out again.
					SetFlags(ElementInternalFlags.RearrangePanel);
					this.m_orientation = value;

					if (this.Children.Count > 0)
						foreach (UIElement child in this.Children)
							this.SetDefaultChildBehavior(child);

					SilentScrollPositionChange(Point.Empty);
					Rearrange();
				}
			}
		}
		/// <summary>
		/// Internal so UIWrapPanel can start as Horizontal without going through the setter.
		/// </summary>
		internal Orientation m_orientation = Orientation.Vertical;
		protected virtual bool ShouldSerializeOrientation()
		{
			return m_orientation != Orientation.Vertical;
		}

		protected override Size OnRearrange(Size availableSize)
		{
			using (UIGraphics ui = CreateGraphicsEx())
				return MeasureContentSize(ui.Graphics, availableSize);
		}

		internal override bool ChildPositionChanged(UIElement ctrl)
		{
			Rearrange();
			return true;
		}

		protected internal override Size MeasureContentSize(Graphics gx, Size availableSize)
		{
			bool bAutoSize = AutoSize;

			// With no children, an auto-sized panel reports nothing. Otherwise it keeps its
			// current size on each axis that is not stretched and reports 0 on stretched axes.
			if (this.Children.Count == 0)
			{
				if (bAutoSize)
					return Size.Empty;

				Size estimatedSize = Size.Empty;
				if (HorizontalAlignment != HAlignment.Stretch) estimatedSize.Width = this.Size.Width;
				if (VerticalAlignment != VAlignment.Stretch) estimatedSize.Height = this.Size.Height;

				return estimatedSize;
			}

			Size[] sizes = new Size[this.Children.Count];
			Size sizeMax = Size.Empty;

			int i = 0;
			// First pass: estimate each visible child and track the largest width and height.
			// Invisible children keep a zero entry in sizes.
			foreach (UIElement child in this.Children)
			{
				if (child.ElementIsVisible)
				{
					Size estimated = child.EstimatedSize(availableSize);

					sizes[i] = estimated;
					if (sizeMax.Width < estimated.Width) sizeMax.Width = estimated.Width;
					if (sizeMax.Height < estimated.Height) sizeMax.Height = estimated.Height;
				}
				++i;
			}

			if (bAutoSize && sizeMax == Size.Empty)
				return Size.Empty;

			i = 0;

			// align elements (Attention, there is no padding support, when comparing to UIBoxPanel)
			if (Orientation == Orientation.Vertical)
			{
				int nextTop = 0;
                int nextSpace = m_childrenSpacing.Height;
                int elementWidth = AutoSize ? sizeMax.Width : availableSize.Width;
				
				foreach (UIElement child in this.Children)
				{
					// A zero-height entry, from an invisible child or a zero estimate, takes no
					// slot and no spacing.
					if (sizes[i].Height > 0) // ignore invisible elements
					{
						child.SetStackPanelPosition(new Rectangle(0, nextTop, elementWidth, sizes[i].Height), true);
						// The next top follows the child's actual bounds after placement. With
						// heights 20 and 30 and spacing 5, children sit at 0 and 25 and nextTop
						// ends at 60, if bounds match the rectangles.
						nextTop = child.Bounds.Bottom + nextSpace;
					}

					++i;
				}

                // Drops the trailing spacing, so 60 - 5 gives a stack height of 55. The reported
                // width is the widest child, even when children spanned availableSize.
                availableSize.Height = sizeMax.Height > 0 ? nextTop - nextSpace : 0;
				availableSize.Width = sizeMax.Width;
			}
			else
			{
				int nextLeft = 0;
                int nextSpace = m_childrenSpacing.Width;
                int elementHeight = AutoSize ? sizeMax.Height : availableSize.Height;
	
				foreach (UIElement child in this.Children)
				{
					if (sizes[i].Width > 0) // ignore invisible elements
					{
						child.SetStackPanelPosition(new Rectangle(nextLeft, 0, sizes[i].Width, elementHeight), false);
                        nextLeft = child.Bounds.Right + nextSpace;
					}

					++i;
				}

                availableSize.Width = sizeMax.Width > 0 ? nextLeft - nextSpace : 0;
				availableSize.Height = sizeMax.Height;
			}

			return availableSize;
		}

		internal override void InitChildLayout(UIElement element)
		{
			// Children start centered on both axes at their current width and height; the other
			// four values are zero.
			element.m_layout = new ElementLayout(HAlignment.Center, VAlignment.Center, 0, 0, 0, 0, element.Width, element.Height);
		}

		internal override void SetDefaultChildBehavior(UIElement element)
		{
			if (m_orientation == Orientation.Vertical)
				element.SetLayoutBehavior(LayoutBehaviorRules.MoveableAndResizeable);
			else
				element.SetLayoutBehavior(LayoutBehaviorRules.MoveableAndSizeable);
		}
	}
}
