/*
 * Supplies the layout enums and a label control that paints text in one of the TextStyle effects.
 * Every appearance setter, and any change of Text, calls Invalidate so the next paint uses the new
 * value. OnPaint draws the background, border and text into a bitmap the size of the control, then
 * copies that bitmap to the screen in one step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SeltaTro.Controls
{
    public enum TextStyle { Normal, Flat, Shadow, Raised, Recessed }

    /// <summary>
    /// Left is another name for CenterLeft, so both have the same value and compare equal.
    /// </summary>
    public enum TextAlignment { Center, CenterLeft, CenterRight, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight, Left = CenterLeft }

    public enum ImageAlignmant { Center, Top, Bottom, Left, Right }

    /// <summary>The keyboard an EditBox opens for its entry.</summary>
    public enum KeypoardType { None, Alpha, Numeric }

    /// <summary>
    /// A label drawn with GraphicsExtension.Draw3DText: flat, shadowed, raised or recessed text at
    /// one of nine positions, with an optional border.
    /// </summary>
    public class Label3D : TransparentControl
    {
        /// <summary>Rotation angles in degrees (only Windows CE draws rotated text).</summary>
        public static class TextRotation
        {
            public const float Rotate0 = 0, Rotate90 = 90, Rotate180 = 180, Rotate270 = 270;
        }

        TextStyle _TextStyle = TextStyle.Flat;
        TextAlignment _TextPosition = TextAlignment.Center;
        Color _HighlightColor = Color.White;
        Color _ShadowColor = Color.DarkGray;
        Color _BorderColor = Color.Black;
        int _BorderWidth;
        int _Offset = 2;
        float _Rotation;

        public TextStyle TextStyle { get { return _TextStyle; } set { _TextStyle = value; Invalidate(); } }
        public TextAlignment TextPosition { get { return _TextPosition; } set { _TextPosition = value; Invalidate(); } }
        public Color HighlightColor { get { return _HighlightColor; } set { _HighlightColor = value; Invalidate(); } }
        public Color ShadowColor { get { return _ShadowColor; } set { _ShadowColor = value; Invalidate(); } }
        public Color BorderColor { get { return _BorderColor; } set { _BorderColor = value; Invalidate(); } }
        public int BorderWidth { get { return _BorderWidth; } set { _BorderWidth = value; Invalidate(); } }
        public int Offset { get { return _Offset; } set { _Offset = value; Invalidate(); } }
        public float Rotation { get { return _Rotation; } set { _Rotation = value; Invalidate(); } }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // A bitmap cannot be created with a zero or negative size, so a collapsed control
            // paints nothing.
            if (Width <= 0 || Height <= 0) return;
            using (Bitmap b = new Bitmap(Width, Height))
            {
                using (Graphics g = Graphics.FromImage(b))
                {
                    // A transparent label is filled with its parent's colour instead, because only
                    // the bitmap reaches the screen, not the parent's drawing.
                    g.Clear(BackColor == Color.Transparent && Parent != null ? Parent.BackColor : BackColor);
                    // The text is placed inside the rectangle Draw3DBorder returns, not the full
                    // client area.
                    Rectangle r = GraphicsExtension.Draw3DBorder(g, ClientRectangle, BorderWidth, BorderColor);
                    using (Brush brush = new SolidBrush(ForeColor))
                        g.Draw3DText(Text, Font, brush, r, TextPosition, TextStyle, Offset, HighlightColor, ShadowColor, (int)Rotation);
                }
                e.Graphics.DrawImage(b, 0, 0);
            }
        }
    }
}
