/*
 * Draws an image or check-box glyph into a target rectangle and registers tooltip hit areas for a
 * grid. DrawImage and DrawCheckBox share one placement rule. The alignment gives the image's
 * offset inside the bounds, and the part of the image that falls inside the bounds becomes the
 * source rectangle. The target then shrinks and shifts to match, so a smaller image is not
 * stretched and a larger one is cropped. DrawImage keys its transparent colour through one static
 * ImageAttributes that is rewritten on every call.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Renvaren.UIElements.SmartGrid;

namespace Renvaren.Drawing
{
    public partial class Utility
    {
        internal static ImageAttributes sImageAttributes = new ImageAttributes();
        
        static public void DrawImage(Graphics gr, Image img, Rectangle bounds, Color transparent, Alignment alignment, bool bResize){
            // Color.Transparent turns keying off. Any other colour is both the low and the high
            // key, so only pixels of exactly that colour become transparent.
            if (transparent == Color.Transparent)
                sImageAttributes.ClearColorKey();
            else
                sImageAttributes.SetColorKey(transparent, transparent);

            int x_origin = 0;
            int y_origin = 0;
            int scale_width = bounds.Width;
            int width = img.Width;
            int scale_height = bounds.Height;
            int height = img.Height;

            //clipping area
            Rectangle clipRect = new Rectangle(0, 0, width, height);
            // With bResize the whole image is stretched into the unchanged bounds. Otherwise it is
            // drawn at its own pixel size, aligned and cropped.
            if (!bResize)
            {
                // TopLeft, and any value not listed, keeps the origin at 0,0. Example: bounds
                // 100x40 with a 16x16 image and MiddleCenter give x_origin 50-8=42 and y_origin
                // 20-8=12. A 64x64 image in 32x32 bounds gives -16,-16.
                switch (alignment) {
                    case Alignment.MiddleLeft:
                        y_origin = scale_height / 2 - height / 2;
                        break;
                    case Alignment.BottomLeft:
                        y_origin = scale_height - height;
                        break;
                    case Alignment.TopCenter:
                        x_origin = scale_width / 2 - width / 2;
                        break;
                    case Alignment.MiddleCenter:
                        x_origin = scale_width / 2 - width / 2;
                        y_origin = scale_height / 2 - height / 2;
                        break;
                    case Alignment.BottomCenter:
                        x_origin = scale_width / 2 - width / 2;
                        y_origin = scale_height - height;
                        break;
                    case Alignment.TopRight:
                        x_origin = scale_width - width;
                        break;
                    case Alignment.MiddleRight:
                        x_origin = scale_width - width;
                        y_origin = scale_height / 2 - height / 2;
                        break;
                    case Alignment.BottomRight:
                        x_origin = scale_width - width;
                        y_origin = scale_height - height;
                        break;
                };
                
                Rectangle clientRect = new Rectangle(0, 0, scale_width, scale_height);
                // Moving the bounds opposite to the origin expresses them in image coordinates, so
                // their intersection with the image is the visible source part. In the 64x64 case
                // the client rectangle becomes 16,16,32,32 and the centre of the image is cut out.
                // In the 16x16 case it covers the whole image.
                clientRect.Offset(-x_origin, -y_origin);

                clipRect = Rectangle.Intersect(clipRect, clientRect);
                // The target only shrinks when the image is smaller, so the image is never scaled
                // up; in the 16x16 example the bounds become 16x16.
                if (width < scale_width)
                    bounds.Width = clipRect.Width;
                if (height < scale_height)
                    bounds.Height = clipRect.Height;

                // A negative origin means the image overflows and is already cropped through the
                // source rectangle, so only positive offsets shift the target, e.g. by 42,12 in
                // the 16x16 example.
                bounds.Offset(x_origin > 0 ? x_origin : 0, y_origin > 0 ? y_origin : 0);
            }
            gr.DrawImage(img, bounds, clipRect.X, clipRect.Y, clipRect.Width, clipRect.Height, GraphicsUnit.Pixel, sImageAttributes);
        }

        /// <summary>
        /// Uses the same alignment and cropping as the non-resizing path of DrawImage, with no
        /// colour keying and no stretch option.
        /// </summary>
        internal static void DrawCheckBox(Graphics gr, Image img, Rectangle bounds, Alignment alignment)
        {
            int x_origin = 0;
            int y_origin = 0;
            int scale_width = bounds.Width;
            int width = img.Width;
            int scale_height = bounds.Height;
            int height = img.Height;

            //clipping area
            Rectangle clipRect = new Rectangle(0, 0, width, height);
            switch (alignment)
            {
                case Alignment.MiddleLeft:
                    y_origin = scale_height / 2 - height / 2;
                    break;
                case Alignment.BottomLeft:
                    y_origin = scale_height - height;
                    break;
                case Alignment.TopCenter:
                    x_origin = scale_width / 2 - width / 2;
                    break;
                case Alignment.MiddleCenter:
                    x_origin = scale_width / 2 - width / 2;
                    y_origin = scale_height / 2 - height / 2;
                    break;
                case Alignment.BottomCenter:
                    x_origin = scale_width / 2 - width / 2;
                    y_origin = scale_height - height;
                    break;
                case Alignment.TopRight:
                    x_origin = scale_width - width;
                    break;
                case Alignment.MiddleRight:
                    x_origin = scale_width - width;
                    y_origin = scale_height / 2 - height / 2;
                    break;
                case Alignment.BottomRight:
                    x_origin = scale_width - width;
                    y_origin = scale_height - height;
                    break;
            };

            Rectangle clientRect = new Rectangle(0, 0, scale_width, scale_height);
            clientRect.Offset(-x_origin, -y_origin);

            clipRect = Rectangle.Intersect(clipRect, clientRect);
            if (width < scale_width)
                bounds.Width = clipRect.Width;
            if (height < scale_height)
                bounds.Height = clipRect.Height;

            bounds.Offset(x_origin > 0 ? x_origin : 0, y_origin > 0 ? y_origin : 0);
            gr.DrawImage(img, bounds, clipRect, GraphicsUnit.Pixel);
        }

        internal static void DrawToolTip(UISmartGrid parent, Graphics gr, Brush foreBrush, 
            Rectangle layoutRectangle, Rectangle ellipsisArea, string text, float tooltipClickArea)
        {
            if (parent == null)
                return;

            bool rtl = parent != null ? parent.RightToLeft : false;

            if (parent.ToolTipType == ToolTipType.Small)
            {
                int dimmension = UISmartGrid.DefaultTooltipWidth;

                Point p = new Point(0, 0);
                Point q = new Point(0, -dimmension);
                // The triangle has its right angle at the corner, with one point dimmension pixels
                // up and one dimmension pixels to the left; right-to-left layout mirrors the
                // horizontal point to the right.
                Point r = new Point(-dimmension, 0);

                if (rtl)
                    r.X = r.X * (-1);

                // The marker goes in the bottom-right corner, or in right-to-left layout in the
                // bottom-left corner, one pixel left of the rectangle.
                int cornerX = !rtl ? layoutRectangle.Right : layoutRectangle.Left - 1;
                int cornerY = layoutRectangle.Bottom;

                p.Offset(cornerX, cornerY);
                q.Offset(cornerX, cornerY);
                r.Offset(cornerX, cornerY);

                Point[] pnts = { p, q, r };
                gr.FillPolygon(foreBrush, pnts);

                // The incoming ellipsisArea is replaced by the square covering the triangle, one
                // pixel larger than its sides.
                ellipsisArea = new Rectangle(cornerX - (!rtl ? dimmension : 0), cornerY - dimmension, dimmension + 1, dimmension + 1);
            }
            
            // A non-negative tooltipClickArea is a percentage of the cell width, and the hit area
            // then spans the full cell height. Example: width 199 at 25 gives 49.75, truncated to
            // 49.
            if (tooltipClickArea >= 0)
            {
                ellipsisArea.Y = layoutRectangle.Y;
                ellipsisArea.Height = layoutRectangle.Height;
                int suggWidth = (int)(layoutRectangle.Width * tooltipClickArea / 100);
                
                // Left-to-right keeps the area's right edge and moves X left; right-to-left keeps
                // X, so the area extends from its left edge.
                if (!rtl)
                    ellipsisArea.X = ellipsisArea.Right - suggWidth;
                ellipsisArea.Width = suggWidth;
            }
            // The last argument is true only when no percentage was given.
            parent.AddTooltipArea(ellipsisArea, text, tooltipClickArea < 0);
        }
    }
}
