/*
 * Draws a grid cell whose value is shown as a check box, and decides whether a cell value counts
 * as checked. Draw fills the cell background, then reads Checked, which runs IsDataChecked on
 * Data. It takes a check box bitmap from one of two hashtables on the parent grid, one for checked
 * and one for unchecked, keyed by GetHashKey of the check box colors. On a miss it builds the
 * bitmap with GetCheckBoxImage from the grid's base checked or unchecked image and stores it, so
 * each color pair is recolored once per state and then reused by every check box cell of that
 * grid.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.Runtime;
using System.Globalization;
using Renvaren.Drawing;

namespace Renvaren.UIElements.SmartGrid
{
    public class CheckBoxCell : CustomCell
    {
        public CheckBoxCell(Cell c)
            : base(c)
        {
        }

        internal CheckBoxCell(UISmartGrid parent, int rowIndex, int columnIndex, int x, int y, bool bSelected)
            : base(parent, rowIndex, columnIndex, x, y, bSelected)
        {
        }

        /// <summary>
        /// Recomputed from Data on every read, so it always follows the current value.
        /// </summary>
        public bool Checked
        {
            get { return IsDataChecked(Data); }
        }

        protected internal override void Draw(Graphics gr)
        {
            // Parent is null-checked here and for grid lines, but GetColor and the image tables
            // below read Parent directly, so Draw needs a parent grid.
            bool rightToLeft = Parent != null ? Parent.RightToLeft : false;
            Style style = this.Style;
            int width = this.Width;
            int height = this.Height;
            int x = this.X;
            int y = this.Y;
            int cellTypeIndex = this.CellTypeIndex;
            bool gridLines = Parent != null ? Parent.GridLines : false;
            bool spanGridLine = this.Column != null ? this.Column.GridLine : false;


            #region fill background
            Color backColor = style.BackColor;
            // Transparent means unset: the back color then comes from the grid's palette entry for
            // this cell type, and an unset check box back color falls back to that result.
            if (backColor == Color.Transparent)
                backColor = Parent.GetColor(cellTypeIndex);

            Color checkBoxBackColor = style.CheckBoxBackColor;
            if (checkBoxBackColor == Color.Transparent)
                checkBoxBackColor = backColor;

            Color checkBoxForeColor = style.CheckBoxForeColor;//color of the little check in checkbox

            // The fill is one pixel narrower when the column draws its grid line and moves right
            // by that pixel in right-to-left layout. It is one pixel shorter when grid lines are
            // on, so it stays off those line pixels.
            if (Selected && Parent != null && Parent.SelectionVistaStyle)
            {
                GraphicsEx.DrawVistaGradient(gr, backColor, new Rectangle(X + (rightToLeft && spanGridLine ? 1 : 0), Y, width - (spanGridLine ? 1 : 0), height - (gridLines ? 1 : 0)), FillDirection.Vertical);
            }
            else
            {
                gr.FillRectangle(UISmartGrid.GetBrush(backColor), X + (rightToLeft && spanGridLine ? 1 : 0), Y, width - (spanGridLine ? 1 : 0), height - (gridLines ? 1 : 0));
            }
            #endregion

            #region draw checkbox image


            bool bChecked = Checked;
            // Black on white gives the key string "255000255255255255" (ARGB of fore, then back),
            // which is then hashed to an int.
            int hashkey = GetHashKey(checkBoxForeColor, checkBoxBackColor);
            Hashtable htChecked;
            // Checked and unchecked bitmaps live in separate tables because the same color key
            // maps to two different images.
            if (bChecked)
                htChecked = Parent.m_htCheckBoxesChecked;
            else
                htChecked = Parent.m_htCheckBoxesUnchecked;

            Image imgChecked;
            if (htChecked.Contains(hashkey))
                imgChecked = (Image)htChecked[hashkey];
            else
            {
                Image img = GetCheckBoxImage(bChecked ? Parent.imgChecked : Parent.imgUnchecked, checkBoxForeColor, checkBoxBackColor);
                htChecked[hashkey] = img;
                imgChecked = img;
            }

            
            
            // The image area is one pixel narrower and shorter than the cell and uses the same
            // right-to-left shift as the fill.
            Rectangle checkboxRect = new Rectangle(X + (rightToLeft && spanGridLine ? 1 : 0),
                Y, Width - 1, Height - 1);
            // The style's image alignment wins, and Default falls back to the column's alignment
            // before the cast.
            AlignmentDefault alignment = this.Style.ImageAlignment;
            if (alignment == AlignmentDefault.Default)
                alignment = this.Column.Alignment;

            Utility.DrawCheckBox(gr, imgChecked, checkboxRect, (Alignment)alignment);
            #endregion
        }

        /// <summary>
        /// Recolors a check box image whose white pixels are background and black pixels are the
        /// mark, giving backColor to the background and foreColor to the mark. Each pass fills a
        /// new bitmap with the target color, then draws the source with one color keyed to
        /// transparency, so that color's pixels take the fill. The black-on-white pair returns the
        /// original instance, and the other paths return new bitmaps.
        /// </summary>
        protected virtual Image GetCheckBoxImage(Image original, Color foreColor, Color backColor)
        {
            if (foreColor == Color.Black && backColor == Color.White)
                return original;

            Image result = null;
            ImageAttributes attr = new ImageAttributes();
            Rectangle rect = new Rectangle(0, 0, original.Width, original.Height);

            // Two keyed passes cannot swap black and white, because after one pass both roles
            // share a color, so violet holds the mark in between. temp1 first gets a violet mark
            // on white, and temp2 takes it over a black fill. temp1 is then refilled white and
            // given temp2 with violet keyed out, leaving a white mark on black.
            if (backColor == Color.Black && foreColor == Color.White)
            {
                Image temp1 = new Bitmap(original.Width, original.Height);
                Image temp2 = new Bitmap(original.Width, original.Height);

                Graphics gr1 = Graphics.FromImage(temp1);
                Graphics gr2 = Graphics.FromImage(temp2);

                gr1.FillRectangle(UISmartGrid.GetBrush(Color.Violet), rect);
                // SetColorKey replaces the previous key, so each DrawImage keys only the color set
                // just before it.
                attr.SetColorKey(Color.Black, Color.Black);
                gr1.DrawImage(original, rect, rect.X, rect.Y, rect.Width, rect.Height, GraphicsUnit.Pixel, attr);
                gr2.FillRectangle(UISmartGrid.GetBrush(Color.Black), rect);
                attr.SetColorKey(Color.White, Color.White);
                gr2.DrawImage(temp1, rect, rect.X, rect.Y, rect.Width, rect.Height, GraphicsUnit.Pixel, attr);
                gr1.FillRectangle(UISmartGrid.GetBrush(Color.White), rect);
                attr.SetColorKey(Color.Violet, Color.Violet);
                gr1.DrawImage(temp2, rect, rect.X, rect.Y, rect.Width, rect.Height, GraphicsUnit.Pixel, attr);

                return temp1;
            }

            // With a black background the mark is recolored first, while the background is still
            // white, and the second pass keys that white out over a black fill. The general order
            // would make the new black background black like the mark, and the mark pass would
            // then paint both in foreColor.
            if (backColor == Color.Black && foreColor != Color.Black)//checked has black background
            {
                result = new Bitmap(original.Width, original.Height);
                attr.SetColorKey(Color.Black, Color.Black);
                Graphics gr = Graphics.FromImage(result);
                if (foreColor != Color.White)
                    gr.FillRectangle(UISmartGrid.GetBrush(foreColor), rect);
                gr.DrawImage(original, rect, rect.X, rect.Y, rect.Width, rect.Height, GraphicsUnit.Pixel, attr);

                Image temp = new Bitmap(result.Width, result.Height);
                Graphics gr2 = Graphics.FromImage(temp);
                gr2.FillRectangle(UISmartGrid.GetBrush(Color.Black), rect);
                attr.SetColorKey(Color.White, Color.White);
                gr2.DrawImage(result, rect, rect.X, rect.Y, rect.Width, rect.Height, GraphicsUnit.Pixel, attr);
                return temp;
            }

            #region change background color to white
            // General case: background first, then the mark; the mark pass reads result when it
            // exists, else the original.
            if (backColor != Color.White)
            {
                result = new Bitmap(original.Width, original.Height);
                attr.SetColorKey(Color.White, Color.White);
                Graphics gr = Graphics.FromImage(result);
                gr.FillRectangle(UISmartGrid.GetBrush(backColor), rect);
                gr.DrawImage(original, rect, rect.X, rect.Y, rect.Width, rect.Height, GraphicsUnit.Pixel, attr);
            }
            #endregion

            #region change checkmark color to black and return result
            if (foreColor != Color.Black)
            {
                attr.SetColorKey(Color.Black, Color.Black);
                Image temp = new Bitmap(original.Width, original.Height);
                Graphics gr2 = Graphics.FromImage(temp);
                gr2.FillRectangle(UISmartGrid.GetBrush(foreColor), rect);
                gr2.DrawImage(result != null ? result : original, rect, rect.X, rect.Y, rect.Width, rect.Height, GraphicsUnit.Pixel, attr);
                return temp;
            }
            return result;
            #endregion
        }

        /// <summary>
        /// Joins the decimal ARGB components of both colors, fore first, with no separator, and
        /// returns the string's hash code.
        /// </summary>
        private int GetHashKey(Color foreColor, Color backColor)
        {
            string result = foreColor.A.ToString() + foreColor.R.ToString() + foreColor.G.ToString() + foreColor.B.ToString() + backColor.A.ToString() + backColor.R.ToString() + backColor.G.ToString() + backColor.B.ToString();
            return result.GetHashCode();
        }

        /// <summary>
        /// Maps a cell value to a check state: bools as they are; int, short and byte when nonzero;
        /// strings as a nonzero integer or else a bool literal. So "1", "-3" and "True" are
        /// checked, and "0", "false", empty and null are not. For other types the string cast in
        /// the IsNullOrEmpty test throws, so they reach Convert.ChangeType in the outer catch,
        /// where a long 5 becomes true. Anything that still cannot be converted, such as "abc",
        /// yields false.
        /// </summary>
        internal static bool IsDataChecked(object data)
        {
            try
            {
                if (data is bool)
                    return Convert.ToBoolean(data);

                if (data is int || data is short || data is byte)
                    return Convert.ToInt32(data) != 0;

                string s = data is string ? (string)data : Convert.ToString(data);

                if (string.IsNullOrEmpty((string)data))
                    return false;

                try
                {
                    return int.Parse(s) != 0;
                }
                catch
                {
                    return bool.Parse(s);
                }
            }
            catch
            {
                try
                {   //call this one on exceptions
                    return (bool)Convert.ChangeType(data, typeof(bool), CultureInfo.CurrentCulture);
                }
                catch
                {
                    return false;
                }
            }
        }
    }
}
