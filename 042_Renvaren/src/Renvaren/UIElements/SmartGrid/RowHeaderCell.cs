/*
 * Draws a row header cell: a background fill, a row number or the cell's text, and a triangular
 * pointer when its row is the grid's active row. Selected is derived from the grid's active row
 * index, and Draw hands the pointer to the static DrawPointer. Margins and pointer size are given
 * in 96-DPI pixels and scaled by the Graphics resolution.
 */
using System;
using System.Drawing;
using Renvaren.Drawing;

namespace Renvaren.UIElements.SmartGrid
{
    public class RowHeaderCell : CustomCell
    {
        public RowHeaderCell(Cell cell)
            : base(cell)
        {
        }

        internal RowHeaderCell(UISmartGrid parent, int rowIndex, int columnIndex, int x, int y, bool bSelected)
            : base(parent, rowIndex, columnIndex, x, y, bSelected)
        {
        }

        /// <summary>
        /// Selected only while this row is the grid's active row; the -1 check keeps a cell with
        /// RowIndex -1 from matching when no row is active.
        /// </summary>
        public override bool Selected
        {
            get
            {
                int activeRowIndex = Parent.ActiveRowIndex;
                return activeRowIndex == RowIndex && activeRowIndex != -1;
            }
        }

        protected internal override void Draw(Graphics gr)
        {
            bool rightToLeft = Parent != null ? Parent.RightToLeft : false;
            Style style = this.Style;
            int width = this.Width;
            int height = this.Height;

            #region fill background
            Color backColor = style.BackColor;
            if (backColor == Color.Transparent)
                backColor = Parent.GetColor(CellTypeIndex);

            // An unset fore color comes from the palette entry four past this cell type's back
            // color entry.
            Color foreColor = this.Style.ForeColor;
            if (foreColor == Color.Transparent)
                foreColor = Parent.GetColor(4 + CellTypeIndex);

            bool gridLines = Parent != null ? Parent.GridLines : false;
            // The fill is one pixel narrower than the cell, shifted right one pixel in
            // right-to-left layout, and one pixel shorter when grid lines are on.
            gr.FillRectangle(UISmartGrid.GetBrush(backColor), X + (rightToLeft ? 1 : 0), Y, width - 1, height - (gridLines ? 1 : 0));
            #endregion

            // Sizes are scaled by the device resolution and truncated: at 144 DPI the 3-pixel
            // margin becomes 4 and the 5-pixel pointer becomes 7.
            float scaleX = gr.DpiX / 96f;
            float scaleY = gr.DpiY / 96f;
            int pointerMargin = (int)(3f * scaleX);
            int pointerWidth = (int)(5f * scaleX);
            int pointerHeight = (int)(5f * scaleY);

            #region draw text
            string text;
            // Auto-numbering shows the one-based row number, so row 0 reads "1"; a negative row
            // index keeps its Text.
            if (Parent.RowHeaderAutoNumber && RowIndex >= 0)
                text = Convert.ToString(RowIndex + 1);
            else
                text = Text;

            if (!string.IsNullOrEmpty(text))
            {
                int marginX = (int)(2f * scaleX);
                int marginY = (int)(1f * scaleY);
                // Data rows reserve room for the pointer plus a margin on each side, 2*3+5 = 11
                // pixels at 96 DPI, while a negative row index gets only the text margin. In
                // right-to-left layout the text starts at the margin and the reserved space is on
                // the right.
                int offset = RowIndex < 0 ? marginX : 2 * pointerMargin + pointerWidth;
                Rectangle textRect = new Rectangle(X + (rightToLeft ? marginX : offset), Y + marginY, width - offset - marginX, height - marginY * 2);

                AlignmentDefault alignment = style.TextAlignment;
                if (alignment == AlignmentDefault.Default)
                    alignment = this.Column.Alignment;
                // Alignment falls from the style to the column and finally to middle left, or
                // middle right in right-to-left layout.
                if (alignment == AlignmentDefault.Default)
                    alignment = rightToLeft ? AlignmentDefault.MiddleRight : AlignmentDefault.MiddleLeft;

                GraphicsEx.DrawAlignedString(gr, text, style.Font, UISmartGrid.GetBrush(foreColor), textRect, (Alignment)alignment, DrawStringOptions.NoWrap);
            }
            #endregion

            #region draw pointer
            if (Selected)
            {
                int pointerX = X + (rightToLeft ? width - pointerWidth - pointerMargin : pointerMargin);
                // The pointer is 2*pointerHeight tall: with height 20 and pointer height 5 it
                // spans Y+4 to Y+14, with its tip at Y+9.
                int pointerY = Y + height / 2 - pointerHeight - 1;
                DrawPointer(gr, foreColor, pointerX, pointerY, pointerWidth, pointerHeight, rightToLeft);
            }
            #endregion
        }

        /// <summary>
        /// Fills a triangle w wide and 2*h tall whose flat side is at x and tip at (x + w, y + h),
        /// pointing right. In right-to-left layout the flat side is at x + w and the tip at x,
        /// pointing left.
        /// </summary>
        public static void DrawPointer(Graphics gr, Color color, int x, int y, int w, int h, bool rightToLeft)
        {
            Point[] points = new Point[3];
            if (rightToLeft)
            {
                points[0].X = x + w;
                points[1].X = x + w;
                points[2].X = x;
                points[1].Y = y;
                points[2].Y = y + h;
                points[0].Y = y + 2 * h;
            }
            else
            {
                points[0].X = x;
                points[1].X = x;
                points[2].X = x + w;
                points[0].Y = y;
                points[2].Y = y + h;
                points[1].Y = y + 2 * h;
            }
            gr.FillPolygon(UISmartGrid.GetBrush(color), points);
        }
    }
}
