/*
 * Draws a paged strip of captioned buttons, left to right or top to bottom, with a scroll arrow at
 * each end once Items holds more entries than ButtonsPerPage. First is the index of the item in
 * the first slot. OnMouseDown records which arrow or item was pressed, OnClick raises ButtonClick
 * for the pressed item, and OnMouseUp moves First by one for a pressed arrow and clears every
 * pressed flag. Painting goes through an off-screen bitmap: DrawHorizontalBar or DrawVerticalBar
 * places the arrows and gives the middle area to DrawButtons. GetButtonIndex uses the same
 * 64-pixel arrow strips and equal slot division as the drawing code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Aurora.Properties;
using System.Runtime.CompilerServices;

namespace SeltaTro.Controls
{

    public partial class ButtonBar : TransparentControl
    {
        #region Private Fields

        private Color _ArrowColor = Color.Black;
        private Color _ArrowColorDisabled = Color.DarkGray;
        private Color _ArrowColorPressed = Color.Green;
        private Color _BorderColor = Color.Black;
        /// <summary>
        /// Starts at 0, which suppresses the dividers next to the arrows and leaves every inset at
        /// its fixed pixel amount.
        /// </summary>
        private int _BorderWidth;
        private Color _ButtonColorPressed = Color.White;
        /// <summary>
        /// Slot count per page and the divisor in GetButtonIndex and DrawButtons, so it has to stay
        /// above zero while items are shown.
        /// </summary>
        private int _ButtonsPerPage = 3;
        private Color _HighlightColor = Color.White;
        private List<ButtonBarItem> _Items = new List<ButtonBarItem>();
        /// <summary>
        /// Handed to Draw3DText as its offset, together with HighlightColor, ShadowColor and
        /// TextStyle.
        /// </summary>
        private int _Offset = 2;
        /// <summary>
        /// Has no initializer, so a new bar starts as Horizontal, the first enum member.
        /// </summary>
        private ButtonBarOrientation _Orientation;
        private Color _ShadowColor = Color.DarkGray;
        private Color _TextColorPressed = Color.Black;
        /// <summary>
        /// Index into Items of the item drawn in slot 0; the arrows move it one item at a time.
        /// </summary>
        private int First = 0;
        /// <summary>
        /// Arrow1Down is the left or top arrow, Arrow2Down the right or bottom arrow; each is set
        /// only when that arrow can actually scroll.
        /// </summary>
        private bool Arrow1Down = false;
        private bool Arrow2Down = false;
        /// <summary>
        /// True from a mouse press until the matching release, so a second press cannot overwrite
        /// the recorded arrow or item.
        /// </summary>
        private bool IsDown = false;
        /// <summary>
        /// Item under the mouse at press time; OnClick consumes it and resets it to null.
        /// </summary>
        private ButtonBarItem clicked = null;
        private TextStyle _TextStyle;
        #endregion

        #region Construction
        // Delegates
        public delegate void ButtonClickEventHandler(ButtonBarItem item);
        // Events
        public event ButtonClickEventHandler ButtonClick;

        /// <summary>
        /// InitializeComponent creates the Images list, which GetImage reads when an item has no
        /// bitmap of its own.
        /// </summary>
        public ButtonBar()
        {
            InitializeComponent();
            First = 0;
        }
        #endregion

        #region Protected Method Handlers

        /// <summary>
        /// OnPaint clears and fills the whole surface itself, so the base background pass is left
        /// out.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {

        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Everything is drawn to this bitmap first and copied to the screen in one DrawImage
            // call.
            Bitmap drawingSurface = new Bitmap(Width, Height);

            try
            {
                using (Graphics g = Graphics.FromImage(drawingSurface))
                {
                    // A transparent bar is not truly see-through: it is filled with the parent's
                    // BackColor instead.
                    if (BackColor == Color.Transparent && Parent != null)
                        g.Clear(Parent.BackColor);
                    else
                        g.Clear(BackColor);
                    // The 3D border is drawn after the bar, so it sits on top of any arrow or
                    // button near the edge.
                    if (Orientation == ButtonBarOrientation.Horizontal)
                        DrawHorizontalBar(g);
                    else
                        DrawVerticalBar(g);

                    // Draw the 3d border
                    g.Draw3DBorder(ClientRectangle, BorderWidth, BorderColor);
                }

                // Draw result
                pe.Graphics.DrawImage(drawingSurface, 0, 0);
            }
            finally
            {
                // The bitmap is disposed even if a drawing call throws, so each paint frees its
                // surface.
                drawingSurface.Dispose();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                // Ignore a further press until OnMouseUp has cleared IsDown.
                if (IsDown)
                    return;
                IsDown = true;
                // Arrow zones only exist while there are more items than slots; otherwise the
                // whole width or height holds buttons.
                if (Items.Count > ButtonsPerPage)
                {
                    if (Orientation == ButtonBarOrientation.Horizontal)
                    {
                        // With 5 items, 3 per page and First = 0, a press at X = 30 leaves
                        // Arrow1Down false because nothing lies before the first item, while a
                        // press within 65 pixels of the right edge sets Arrow2Down because 5 - 0 >
                        // 3.
                        Arrow1Down = ((e.X < 65) && First > 0);
                        Arrow2Down = ((e.X > Width - 65) && (Items.Count - First) > ButtonsPerPage);
                    }
                    else
                    {
                        Arrow1Down = ((e.Y < 65) && First > 0);
                        Arrow2Down = ((e.Y > Height - 65) && (Items.Count - First) > ButtonsPerPage);
                    }
                }
                // A press on an arrow strip makes GetButtonIndex return -1, so no item is marked
                // pressed.
                ButtonBarItem item = GetItemAtCoordinates(e.X, e.Y);
                if (item != null)
                {
                    item.IsDown = true;
                    clicked = item;
                }
                // Repaint at once so the pressed arrow or button shows its pressed colours.
                Refresh();
            }
            finally
            {
                base.OnMouseDown(e);
            }
        }

        /// <summary>
        /// base.OnClick raises the ordinary Click event first; ButtonClick follows for the item
        /// recorded at mouse-down, wherever the mouse was released.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            try
            {
                // A click that started on an arrow or empty slot leaves clicked null and raises no
                // ButtonClick.
                if (clicked != null)
                {
                    if (ButtonClick != null)
                        ButtonClick(clicked);
                    clicked.IsDown = false;
                }
            }
            finally
            {
                // Reset in finally so a handler that throws cannot leave a stale item for the next
                // click.
                clicked = null;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {
                // Windows Forms raises Click before MouseUp, so ButtonClick has already run with
                // the old First when the page shifts here.
                if (IsDown)
                {
                    if (Arrow1Down)
                    {
                        // Cannot go below 0 because OnMouseDown sets Arrow1Down only when First >
                        // 0.
                        First--;
                    }
                    if (Arrow2Down)
                    {
                        // With 5 items and 3 per page, First stops at 2, since Arrow2Down needs 5
                        // - First > 3.
                        First++;
                    }
                    Arrow1Down = false;
                    Arrow2Down = false;
                    IsDown = false;
                    // Every item is released, including one pressed but let go outside the bar,
                    // where OnClick may not run.
                    for (int i = 0; i < Items.Count; i++)
                    {
                        ButtonBarItem item = Items[i];
                        item.IsDown = false;
                    }
                }
            }
            finally
            {
                // Repaint in finally so the released state is always shown.
                Refresh();
                base.OnMouseUp(e);
            }
        }
        #endregion


        #region Private Helper Functions
        /// <summary>
        /// Returns a slot number on the current page, not an index into Items, or -1 on an arrow
        /// strip. Example: Width 428, 3 per page, 5 items: the middle part is 428 - 128 = 300 wide,
        /// each slot 100, and X = 200 gives (200 - 64) / 100 = 1.
        /// </summary>
        protected int GetButtonIndex(int x, int y)
        {
            int buttonWidth;
            int repairedWidth;
            int result;
            if (Orientation == ButtonBarOrientation.Horizontal)
            {
                int repairedX = x;
                if (Items.Count > ButtonsPerPage)
                {
                    // Points in the left or right strip of about 64 pixels belong to the arrows.
                    if (repairedX < 65 || repairedX > Width - 64)
                        return -1;
                    repairedX -= 64;
                    // repairedWidth is the length of the button area along the bar, used for both
                    // orientations.
                    repairedWidth = Width - 128;
                }
                else
                    repairedWidth = Width;
                // Integer division; past the last full slot the result can reach ButtonsPerPage,
                // which GetItemAtCoordinates rejects.
                buttonWidth = repairedWidth / ButtonsPerPage;
                result = repairedX / buttonWidth;
            }
            else
            {
                int repairedY = y;
                // Same arithmetic as the horizontal branch, using Y and Height in place of X and
                // Width.
                if (Items.Count > ButtonsPerPage)
                {
                    if (repairedY < 65 || repairedY > Height - 64)
                        return -1;
                    repairedY -= 64;
                    repairedWidth = Height - 128;
                }
                else
                    repairedWidth = Height;
                buttonWidth = repairedWidth / ButtonsPerPage;
                result = repairedY / buttonWidth;
            }
            return result;
        }

        /// <summary>
        /// Adds First to the slot number, so the same screen position names a different item after
        /// scrolling.
        /// </summary>
        protected ButtonBarItem GetItemAtCoordinates(int x, int y)
        {
            int index = GetButtonIndex(x, y);

            // Rejects arrow hits, slots past the page size, empty slots on a partly filled
            // last page, and hidden items.
            if (index < 0 || index >= ButtonsPerPage || First + index >= Items.Count || !Items[First + index].Visible)
                return null;

            return Items[First + index];
        }

        /// <summary>
        /// Fills a triangle inset by BorderWidth + 8 from rect and bevels it: DimGray along the
        /// base edge (points 1 to 2), white along the other two. The fourth point repeats the first
        /// to close the shape. Direction 1 points right, 2 up, 3 down, and any other value,
        /// including 0, points left.
        /// </summary>
        private void DrawArrow(Graphics g, Rectangle rect, int direction, Color color)
        {
            Point[] points = new Point[4];
            using (SolidBrush brush = new SolidBrush(color))
            {
                switch (direction)
                {
                    // Tip at the right middle, base along the left side.
                    case 1:
                        points[0] = new Point(rect.X + rect.Width - BorderWidth - 8, rect.Y + rect.Height / 2);
                        points[1] = new Point(rect.X + BorderWidth + 8, rect.Y + 8 + BorderWidth);
                        points[2] = new Point(rect.X + BorderWidth + 8, rect.Y + rect.Height - 8 - BorderWidth);
                        points[3] = new Point(rect.X + rect.Width - BorderWidth - 8, rect.Y + rect.Height / 2);
                        g.FillPolygon(brush, points);
                        using (Pen pen = new Pen(Color.DimGray))
                            GraphicsExtension.DrawLine(g, pen, points[1], points[2]);
                        using (Pen pen = new Pen(Color.White))
                        {
                            GraphicsExtension.DrawLine(g, pen, points[2], points[3]);
                            GraphicsExtension.DrawLine(g, pen, points[0], points[1]);
                        }
                        break;
                    // Tip at the top centre, base along the bottom.
                    case 2:
                        points[0] = new Point(rect.X + rect.Width / 2, rect.Y + BorderWidth + 8);
                        points[1] = new Point(rect.X + rect.Width - BorderWidth - 8, rect.Y + rect.Height - 8 - BorderWidth);
                        points[2] = new Point(rect.X + BorderWidth + 8, rect.Y + rect.Height - 8 - BorderWidth);
                        points[3] = new Point(rect.X + rect.Width / 2, rect.Y + BorderWidth + 8);
                        g.FillPolygon(brush, points);
                        using (Pen pen = new Pen(Color.DimGray))
                            GraphicsExtension.DrawLine(g, pen, points[1], points[2]);
                        using (Pen pen = new Pen(Color.White))
                        {
                            GraphicsExtension.DrawLine(g, pen, points[2], points[3]);
                            GraphicsExtension.DrawLine(g, pen, points[0], points[1]);
                        }
                        break;
                    // Tip at the bottom centre, base along the top.
                    case 3:
                        points[0] = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height - BorderWidth - 8);
                        points[1] = new Point(rect.X + BorderWidth + 8, rect.Y + 8 + BorderWidth);
                        points[2] = new Point(rect.X + rect.Width - BorderWidth - 8, rect.Y + 8 + BorderWidth);
                        points[3] = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height - BorderWidth - 8);
                        g.FillPolygon(brush, points);
                        using (Pen pen = new Pen(Color.DimGray))
                            GraphicsExtension.DrawLine(g, pen, points[1], points[2]);
                        using (Pen pen = new Pen(Color.White))
                        {
                            GraphicsExtension.DrawLine(g, pen, points[2], points[3]);
                            GraphicsExtension.DrawLine(g, pen, points[0], points[1]);
                        }
                        break;
                    // Tip at the left middle, base along the right side.
                    default:
                        points[0] = new Point(rect.X + BorderWidth + 8, rect.Y + rect.Height / 2);
                        points[1] = new Point(rect.X + rect.Width - BorderWidth - 8, rect.Y + 8 + BorderWidth);
                        points[2] = new Point(rect.X + rect.Width - BorderWidth - 8, rect.Y + rect.Height - 8 - BorderWidth);
                        points[3] = new Point(rect.X + BorderWidth + 8, rect.Y + rect.Height / 2);
                        g.FillPolygon(brush, points);
                        using (Pen pen = new Pen(Color.DimGray))
                            GraphicsExtension.DrawLine(g, pen, points[1], points[2]);
                        using (Pen pen = new Pen(Color.White))
                        {
                            GraphicsExtension.DrawLine(g, pen, points[2], points[3]);
                            GraphicsExtension.DrawLine(g, pen, points[0], points[1]);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Prefers the item's own Image, then the ImageList entry at ImageIndex, and returns null
        /// when neither is set, for example ImageIndex -1.
        /// </summary>
        private Image GetImage(ButtonBarItem item)
        {
            if (item.Image == null)
            {


                if (Images != null && Images.Images.Count > 0 && item.ImageIndex >= 0)
                {
                    return Images.Images[item.ImageIndex];
                }
                else
                    return null;
            }
            else
            {
                // Returns a new Bitmap rather than item.Image, because DrawButtonImage disposes
                // whatever it gets back.
                return new Bitmap(item.Image);
            }
        }

        /// <summary>
        /// Falls back in this order: item or ImageList image, then a built-in icon chosen by
        /// caption, then a PNG loaded by ImageName. The last step is skipped in design mode.
        /// </summary>
        private void DrawButtonImage(Graphics g, ButtonBarItem item, Rectangle rect)
        {
            Bitmap bmp = (Bitmap)GetImage(item);
            try
            {
                if (bmp == null)
                {
                    // Upper-casing makes the prefix match case-insensitive: "Cancel", "ok" and
                    // "Add item" all get icons. No listed prefix begins another, so at most one
                    // test matches.
                    string s = item.Caption.ToUpper();

                    if (s.StartsWith( "CANCEL"))
                        bmp = Resources.cancel;

                    if (s.StartsWith("OK"))
                        bmp = Resources.checkmark;

                    if (s.StartsWith("YES"))
                        bmp = Resources.checkmark;

                    if (s.StartsWith("RETRY"))
                        bmp = Resources.reload;

                    if (s.StartsWith("NO"))
                        bmp = Resources.close;

                    if (s.StartsWith("ABORT"))
                        bmp = Resources.cancel;

                    if (s.StartsWith("ADD"))
                        bmp = Resources.add;

                }
                // An ImageName of null or empty leaves the button without an image.
                if (bmp == null)
                {
                    if (!this.IsDesignMode() && !string.IsNullOrEmpty(item.ImageName))
                    {
                        byte[] image = LoadPngFromResource(item.ImageName);
                        g.DrawPNGImage(image, rect, ImageAlignmant.Top);
                    }
                }
                else
                {
                    g.DrawImageWithTransparency(bmp, rect);
                }
            }
            finally
            {
                // Runs for both the copy from GetImage and a resource icon picked above.
                if (bmp != null)
                    bmp.Dispose();
            }
        }

        /// <summary>
        /// Draws only the ButtonsPerPage items starting at First inside rect. A pressed item gets a
        /// rounded ButtonColorPressed background and TextColorPressed caption; an unpressed one has
        /// no background and uses ForeColor. Each caption is centred along the bottom, with the
        /// image in a square above it.
        /// </summary>
        private void DrawButtons(Graphics g, Rectangle rect)
        {
            if (Items.Count == 0)
                return;
            Rectangle rect1 = new Rectangle();
            using (Pen borderPen = new Pen(BorderColor))
            using (Brush downTextBrush = new SolidBrush(TextColorPressed))
            using (Brush textBrush = new SolidBrush(ForeColor))
            {

                {
                    // Each slot is rect.Width / ButtonsPerPage wide (rect.Height when vertical), and
                    // the button rectangle is inset by the border and a few pixels on each side.
                    int width = rect.Width / ButtonsPerPage;
                    // Example, horizontal: rect 300 wide at Left 64, 3 per page, BorderWidth 2:
                    // slots are 100 wide, each button 100 - 4 - 6 = 90 wide, and slot 1 starts at
                    // X = 100 + 64 + 2 + 2 = 168.
                    int height = rect.Height / ButtonsPerPage;
                    if (Orientation == ButtonBarOrientation.Horizontal)
                    {
                        rect1.Y = BorderWidth + 3;
                        rect1.Width = width - BorderWidth * 2 - 6;
                        rect1.Height = rect.Height - BorderWidth * 2 - 9;
                    }
                    else
                    {
                        rect1.X = BorderWidth + 3;
                        rect1.Width = rect.Width - BorderWidth * 2 - 9;
                        rect1.Height = height - BorderWidth * 2 - 6;
                    }
                    for (int i = 0; i < ButtonsPerPage; i++)
                    {
                        // On a partly filled last page the trailing slots are left empty.
                        if (First + i >= Items.Count)
                            continue;
                        if (Orientation == ButtonBarOrientation.Horizontal)
                            rect1.X = i * width + rect.Left + BorderWidth + 2;
                        else
                            rect1.Y = i * height + rect.Top + BorderWidth + 2;
                        ButtonBarItem item = Items[First + i];
                        // An invisible item still occupies its slot and index, but
                        // GetItemAtCoordinates does not return it.
                        if (!item.Visible) continue;
                        SizeF caption = g.MeasureString(item.Caption, Font);
                        Rectangle rect2 = new Rectangle();
                        // The image square is as tall as the button minus the caption height and 4
                        // pixels, centred across and 2 pixels below the button's top.
                        rect2.Height = rect1.Height - 4 - (int)caption.Height;
                        rect2.Width = rect2.Height;
                        rect2.X = rect1.X + (rect1.Width / 2) - (rect2.Width / 2);
                        rect2.Y = rect1.Y + 2;
                        // Only a pressed button gets a filled background; the image and caption
                        // are drawn on top of it.
                        if (item.IsDown)
                        {
                            g.FillRoundedRectangle(borderPen, ButtonColorPressed, rect1, new Size(8, 8));
                            DrawButtonImage(g, item, rect2);
                            g.Draw3DText(item.Caption, Font, downTextBrush, rect1, TextAlignment.BottomCenter, TextStyle, Offset, HighlightColor, ShadowColor, 0);
                        }
                        else
                        {
                            DrawButtonImage(g, item, rect2);
                            g.Draw3DText(item.Caption, Font, textBrush, rect1, TextAlignment.BottomCenter, TextStyle, Offset, HighlightColor, ShadowColor, 0);
                        }

                    }
                }

            }
        }





        /// <summary>
        /// With overflow, the arrows take the 64-pixel strips at each end and the buttons get the
        /// space between them. Each arrow is drawn pressed, normal when it can scroll, or disabled
        /// when it cannot.
        /// </summary>
        private void DrawHorizontalBar(Graphics g)
        {
            if (Items.Count > ButtonsPerPage)
            {

                if (Arrow1Down)
                    DrawArrow(g, new Rectangle(0, 0, 64, Height), 0, ArrowColorPressed);
                else
                    if (First > 0)
                    DrawArrow(g, new Rectangle(0, 0, 64, Height), 0, ArrowColor);
                else
                    DrawArrow(g, new Rectangle(0, 0, 64, Height), 0, ArrowColorDisabled);


                // The right arrow box starts at Width - 68, so it lies 4 pixels inside the right
                // edge.
                if (Arrow2Down)
                    DrawArrow(g, new Rectangle(ClientRectangle.Width - 64 - 4, 0, 64, ClientRectangle.Height), 1, ArrowColorPressed);
                else
                    if ((Items.Count - First) > ButtonsPerPage)
                    DrawArrow(g, new Rectangle(ClientRectangle.Width - 64 - 4, 0, 64, ClientRectangle.Height), 1, ArrowColor);
                else
                    DrawArrow(g, new Rectangle(ClientRectangle.Width - 64 - 4, 0, 64, ClientRectangle.Height), 1, ArrowColorDisabled);


                DrawButtons(g, new Rectangle(64, 0, ClientRectangle.Width - 128, ClientRectangle.Height));
                // Dividers are drawn only for a visible border: BorderWidth above 0 and a colour
                // other than Transparent.
                if (BorderWidth > 0 && BorderColor != Color.Transparent)
                {
                    DrawVerticalDivider(g, new Rectangle(64, 0, BorderWidth + 2, Height), BorderColor);
                    DrawVerticalDivider(g, new Rectangle(Width - 64, 0, BorderWidth + 2, Height), BorderColor);
                }
            }
            else
            {
                DrawButtons(g, ClientRectangle);
            }
        }

        /// <summary>
        /// Vertical arrows have no disabled colour.
        /// </summary>
        private void DrawVerticalBar(Graphics g)
        {
            // The up arrow uses direction 2 and the down arrow 3, each in a full-width box 64
            // pixels tall.
            if (Items.Count > ButtonsPerPage)
            {
                if (Arrow1Down)
                    DrawArrow(g, new Rectangle(0, 0, Width, 64), 2, ArrowColorPressed);
                else
                    DrawArrow(g, new Rectangle(0, 0, Width, 64), 2, ArrowColor);

                if (Arrow2Down)
                    DrawArrow(g, new Rectangle(0, Height - 64, Width, 64), 3, ArrowColorPressed);
                else
                    DrawArrow(g, new Rectangle(0, Height - 64, Width, 64), 3, ArrowColor);

                // The buttons fill the height between the two arrow strips.
                DrawButtons(g, new Rectangle(0, 64, ClientRectangle.Width, ClientRectangle.Height - 128));
                if (BorderWidth > 0 && BorderColor != Color.Transparent)
                {
                    DrawHorizontalDivider(g, new Rectangle(0, 64, Width, BorderWidth + 2), BorderColor);
                    DrawHorizontalDivider(g, new Rectangle(0, Height - 64, Width, BorderWidth + 2), BorderColor);
                }
            }
            else
            {
                DrawButtons(g, ClientRectangle);
            }
        }

        /// <summary>
        /// Draws an etched line: a BorderColor stroke BorderWidth thick, a white line just above it
        /// and a DimGray one just below. The end X is computed from rect.Width alone, which matches
        /// only because callers pass X = 0.
        /// </summary>
        private void DrawHorizontalDivider(Graphics g, Rectangle rect, Color color)
        {

            using (Pen p = new Pen(color, BorderWidth))
                g.DrawLine(p, rect.X + 1, rect.Y, rect.Width - 2, rect.Y);
            using (Pen p = new Pen(Color.White))
                g.DrawLine(p, rect.X + BorderWidth + 2, rect.Y - (BorderWidth / 2) - 1, rect.Width - (BorderWidth * 2) + 1, rect.Y - (BorderWidth / 2) - 1);
            using (Pen p = new Pen(Color.DimGray))
                g.DrawLine(p, rect.X + BorderWidth + 2, rect.Y + (BorderWidth / 2), rect.Width - (BorderWidth * 2) + 1, rect.Y + (BorderWidth / 2));
        }

        /// <summary>
        /// Vertical version of the etched line: BorderColor stroke, white to the left, DimGray to
        /// the right, running down rect's height.
        /// </summary>
        private void DrawVerticalDivider(Graphics g, Rectangle rect, Color color)
        {

            using (Pen p = new Pen(color, BorderWidth))
                g.DrawLine(p, rect.X, rect.Y + 1, rect.X, rect.Y + rect.Height - 1);
            using (Pen p = new Pen(Color.White))
                g.DrawLine(p, rect.X - (BorderWidth / 2) - 1, rect.Y + BorderWidth + 1, rect.X - (BorderWidth / 2) - 1, rect.Y + rect.Height - BorderWidth - 2);
            using (Pen p = new Pen(Color.DimGray))
                g.DrawLine(p, rect.X + (BorderWidth / 2), rect.Y + BorderWidth + 1, rect.X + (BorderWidth / 2), rect.Y + rect.Height - BorderWidth - 2);
        }
        #endregion
        #region Properties

        /// <summary>
        /// Each appearance setter below stores the value and calls Refresh, so the bar repaints at
        /// once.
        /// </summary>
        public Color ArrowColor
        {
            get
            {
                return _ArrowColor;
            }
            set
            {
                _ArrowColor = value;
                Refresh();
            }
        }

        public Color ArrowColorDisabled
        {
            get
            {
                return _ArrowColorDisabled;
            }
            set
            {
                _ArrowColorDisabled = value;
                Refresh();
            }
        }

        public Color ArrowColorPressed
        {
            get
            {
                return _ArrowColorPressed;
            }
            set
            {
                _ArrowColorPressed = value;
                Refresh();
            }
        }

        public Color BorderColor
        {
            get
            {
                return _BorderColor;
            }
            set
            {
                _BorderColor = value;
                Refresh();
            }
        }

        public int BorderWidth
        {
            get
            {
                return _BorderWidth;
            }
            set
            {
                _BorderWidth = value;
                Refresh();
            }
        }

        public Color ButtonColorPressed
        {
            get
            {
                return _ButtonColorPressed;
            }
            set
            {
                _ButtonColorPressed = value;
                Refresh();
            }
        }

        /// <summary>
        /// Changing this resizes every slot and changes when arrows appear; First is kept as it is.
        /// </summary>
        public int ButtonsPerPage
        {
            get
            {
                return _ButtonsPerPage;
            }
            set
            {
                _ButtonsPerPage = value;
                Refresh();
            }
        }

        /// <summary>
        /// Hides the inherited ForeColor so that setting it through a ButtonBar reference also
        /// repaints; ForeColor is the caption colour of unpressed buttons.
        /// </summary>
        new public Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                Refresh();
            }
        }

        public Color HighlightColor
        {
            get
            {
                return _HighlightColor;
            }
            set
            {
                _HighlightColor = value;
                Refresh();
            }
        }

        /// <summary>
        /// Returns the live list with no setter; adding or removing through it does not repaint, so
        /// call Refresh afterwards.
        /// </summary>
        public List<ButtonBarItem> Items
        {
            get
            {
                return _Items;
            }
        }

        public int Offset
        {
            get
            {
                return _Offset;
            }
            set
            {
                _Offset = value;
                Refresh();
            }
        }

        public ButtonBarOrientation Orientation
        {
            get
            {
                return _Orientation;
            }
            set
            {
                _Orientation = value;
                Refresh();
            }
        }

        public Color ShadowColor
        {
            get
            {
                return _ShadowColor;
            }
            set
            {
                _ShadowColor = value;
                Refresh();
            }
        }

        public Color TextColorPressed
        {
            get
            {
                return _TextColorPressed;
            }
            set
            {
                _TextColorPressed = value;
                Refresh();
            }
        }

        public TextStyle TextStyle
        {
            get
            {
                return _TextStyle;
            }
            set
            {
                _TextStyle = value;
                Refresh();
            }
        }
        #endregion
        /// <summary>
        /// Appends in the given order without repainting.
        /// </summary>
        public void AddItems(List<ButtonBarItem> buttons)
        {
            foreach (ButtonBarItem item in buttons)
            {
                Items.Add(item);
            }
        }

        /// <summary>
        /// string.Empty makes this call resolve to the (string, string Tag, int ImageIndex)
        /// overload, so the item gets an empty Tag and ImageIndex -1.
        /// </summary>
        public ButtonBarItem AddItem(string Caption)
        {
            return AddItem(Caption, string.Empty, -1);
        }

        public ButtonBarItem AddItem(string Caption, int ImageIndex)
        {
            return AddItem(Caption, string.Empty, ImageIndex);
        }

        /// <summary>
        /// string.Empty is more specific than object, so this resolves to the (string, Bitmap,
        /// string Tag) overload and sets Tag, not Value.
        /// </summary>
        public ButtonBarItem AddItem(string Caption, Bitmap Image)
        {
            return AddItem(Caption, Image, string.Empty);
        }

        public ButtonBarItem AddItem(string Caption, string Tag)
        {
            return AddItem(Caption, Tag, -1);
        }

        /// <summary>
        /// Stores Value on the item; a ButtonClick handler can read it from the item it receives.
        /// </summary>
        public ButtonBarItem AddItem(string Caption, Bitmap Image, object Value)
        {
            ButtonBarItem item = new ButtonBarItem();
            item.Caption = Caption;
            item.Image = Image;
            item.Value = Value;
            Items.Add(item);
            return item;
        }

        public ButtonBarItem AddItem(string Caption, int ImageIndex, object Value)
        {
            ButtonBarItem item = new ButtonBarItem();
            item.Caption = Caption;
            item.ImageIndex = ImageIndex;
            item.Value = Value;
            Items.Add(item);
            return item;
        }

        public ButtonBarItem AddItem(string Caption, Bitmap Image, string Tag)
        {
            ButtonBarItem item = new ButtonBarItem();
            item.Caption = Caption;
            item.Image = Image;
            item.Tag = Tag;
            Items.Add(item);
            return item;
        }

        public ButtonBarItem AddItem(string Caption, string Tag, int ImageIndex)
        {
            ButtonBarItem item = new ButtonBarItem();
            item.Caption = Caption;
            item.ImageIndex = ImageIndex;
            item.Tag = Tag;
            Items.Add(item);
            return item;
        }

        /// <summary>
        /// Only this overload sets ImageName, the PNG resource that DrawButtonImage loads when no
        /// other image applies.
        /// </summary>
        public ButtonBarItem AddItem(string Caption, string Tag, string ImageName)
        {
            ButtonBarItem item = new ButtonBarItem();
            item.Caption = Caption;
            item.ImageName = ImageName;
            item.Tag = Tag;
            Items.Add(item);
            return item;
        }

        /// <summary>
        /// Exact, case-sensitive caption comparison; returns the first match or -1.
        /// </summary>
        public int IndexOfItem(string Caption)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i].Caption == Caption) return i;
            }
            return -1;
        }

        /// <summary>
        /// Removes only the first item with this caption, so duplicates need repeated calls. The
        /// bar is not repainted.
        /// </summary>
        public void RemoveItem(string Caption)
        {
            if (IndexOfItem(Caption) == -1) return;
            Items.Remove(Items[IndexOfItem(Caption)]);
        }


        #region Private Methods

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// ImageList read by GetImage through each item's ImageIndex; InitializeComponent creates
        /// it with 16 by 16 images.
        /// </summary>
        public ImageList Images;
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Must run before the first paint, because GetImage reads Images.
        /// </summary>
        private void InitializeComponent()
        {
            this.Images = new System.Windows.Forms.ImageList();
            this.SuspendLayout();
            // 
            // Images
            // 
            this.Images.ImageSize = new System.Drawing.Size(16, 16);
            this.ResumeLayout(false);

        }

        #region Public Enumerations

        /// <summary>
        /// Selects the layout: Horizontal puts arrows left and right, Vertical puts them top and
        /// bottom.
        /// </summary>
        public enum ButtonBarOrientation
        {

            Horizontal,

            Vertical
        }
        #endregion
    }

}
