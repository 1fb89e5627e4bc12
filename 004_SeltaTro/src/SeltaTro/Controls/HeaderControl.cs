/*
 * Two WinForms header strips are defined here. HeaderControl keeps a list of items and a selected
 * index, and shows the selected caption as its text. It puts arrow buttons in 64-pixel end zones:
 * left and right when horizontal, top and bottom when vertical. With no items it shows an optional
 * icon and close button instead. Mouse down marks the pressed arrow, and mouse up steps the index,
 * clears the marks and raises the icon, close or index-changed events. HeaderBar is a simpler
 * control that clears its background and draws its text at one of nine anchor positions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SeltaTro.Controls
{
    /// <summary>
    /// Items and _SelectedItemIndex change independently: AddItem and RemoveItem neither move the
    /// index nor repaint, so callers set SelectedItemIndex afterwards to bring the caption and
    /// arrow states up to date. Each property setter ends in Refresh, a synchronous repaint. All
    /// painting goes through an off-screen bitmap in OnPaint.
    /// </summary>
    public class HeaderControl : TransparentControl
    {
        #region Initial State
        /// <summary>
        /// Arrow colours are chosen per arrow on each paint. The pressed colour wins, then the
        /// normal colour if that arrow can still move the selection, else the disabled colour.
        /// </summary>
        private Color _ArrowColor = Color.Black;
        private Color _ArrowColorDisabled = Color.DarkGray;
        private Color _ArrowColorPressed = Color.Green;
        /// <summary>
        /// The 3D frame always receives BorderColor and BorderWidth. The divider lines beside the
        /// arrow zones are drawn only when BorderWidth is positive and BorderColor is not
        /// Color.Transparent.
        /// </summary>
        private Color _BorderColor = Color.Black;
        /// <summary>
        /// Highlight and shadow colours, together with _Offset, are passed straight to Draw3DText
        /// for the caption.
        /// </summary>
        private Color _HighlightColor = Color.White;
        private List<HeaderItem> _Items = new List<HeaderItem>();
        private Color _ShadowColor = Color.DarkGray;

        /// <summary>
        /// Set on mouse down only when the press lands in that arrow's zone and the arrow can still
        /// move the selection. The paint code reads them for the pressed colour, and mouse up
        /// applies the step and then clears both.
        /// </summary>
        private bool Arrow1Down = false;
        private bool Arrow2Down = false;

        /// <summary>
        /// Zero by default, so the dividers are skipped and the arrow triangles are inset by
        /// exactly 8 pixels from their zone edges.
        /// </summary>
        private int _BorderWidth = 0;
        private Image _Icon;
        private int _Offset = 2;
        private ButtonBarOrientation _Orientation;
        /// <summary>
        /// Starts at 0 but is never clamped to the item range. An out-of-range value makes
        /// SelectedItem null and the caption empty.
        /// </summary>
        private int _SelectedItemIndex;
        private bool _ShowCloseButton = false;
        private TextStyle _TextStyle;

        /// <summary>
        /// Holds designer components; created in InitializeComponent and disposed in Dispose(bool).
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Internal enums
        /// <summary>
        /// Horizontal is the first member, so a new control lays out horizontally until Orientation
        /// is set.
        /// </summary>
        public enum ButtonBarOrientation
        {
            Horizontal,
            Vertical,
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised from mouse up when an icon is set and the release x is within the icon's pixel
        /// width, whatever the orientation or item count.
        /// </summary>
        public delegate void IconClickedEventHandler();
        public event IconClickedEventHandler OnIconClicked;

        /// <summary>
        /// Raised by a close-button release; when nobody subscribes, the control closes its
        /// containing form itself.
        /// </summary>
        public delegate void HeaderControlClose();
        public event HeaderControlClose OnClosePressed;

        /// <summary>
        /// Receives the value just assigned, raised on every assignment, even one that leaves the
        /// index unchanged.
        /// </summary>
        public delegate void SelectedItemIndexChangedEventHandler(int value);
        public event SelectedItemIndexChangedEventHandler OnSelectedItemIndexChanged;
        #endregion

        /// <summary>
        /// Static, so all HeaderControl instances share one bitmap loaded once from the resources;
        /// it is drawn but never disposed here.
        /// </summary>
        static Bitmap close_button = global::Aurora.Properties.Resources.close;

        public HeaderControl()
        {
            InitializeComponent();
        }

        #region Overrides
        /// <summary>
        /// OnPaint fills the whole surface itself, so a separate background erase would only add a
        /// second pass before the bitmap is copied.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //don't need to call base code, we are just going to override it
        }

        /// <summary>
        /// The frame is composed on a bitmap the size of the control and copied in one DrawImage,
        /// so the screen never shows a half-drawn bar.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            Bitmap b = new Bitmap(this.Width, this.Height);

            try
            {
                using (Graphics g = Graphics.FromImage(b))
                {
                    // A transparent BackColor is imitated by filling with the parent's colour.
                    // Without a parent, Clear receives Color.Transparent itself.
                    if (BackColor == Color.Transparent && Parent != null)
                        g.Clear(Parent.BackColor);
                    else
                        g.Clear(BackColor);

                    if (Orientation == ButtonBarOrientation.Horizontal)
                        DrawHorizontalBar(g);
                    else
                        DrawVerticalBar(g);

                    // The frame is drawn last so it sits on top of the arrows and text.
                    GraphicsExtension.Draw3DBorder(g, this.ClientRectangle, BorderWidth, BorderColor);
                }

                // The bitmap is disposed in finally so it is released even if a draw call throws.
                pe.Graphics.DrawImage(b, 0, 0);
            }
            finally
            {
                b.Dispose();
            }
        }

        /// <summary>
        /// Only records which arrow is pressed. The selection moves on mouse up, so the arrow shows
        /// its pressed colour while the button is held.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                if (Items.Count > 0)
                {
                    if (Orientation == ButtonBarOrientation.Horizontal)
                    {
                        // Hit zones are 65 pixels from each end. A press at x 30 with index 0
                        // leaves Arrow1Down false because there is nothing to step back to.
                        Arrow1Down = e.X < 65 && SelectedItemIndex > 0;
                        Arrow2Down = e.X > Width - 65 && SelectedItemIndex < Items.Count - 1;
                    }
                    else
                    {
                        Arrow1Down = e.Y < 65 && SelectedItemIndex > 0;
                        Arrow2Down = e.Y > Height - 65 && SelectedItemIndex < Items.Count - 1;
                    }

                    // Repaints at once so the pressed colour appears before the button is
                    // released.
                    Refresh();
                }
            }
            finally
            {
                // In finally so the MouseDown event still reaches subscribers even if the hit test
                // throws.
                base.OnMouseDown(e);
            }
        }

        /// <summary>
        /// Steps go through the SelectedItemIndex setter, so the caption updates and
        /// OnSelectedItemIndexChanged fires. The bounds are rechecked because items may have
        /// changed since mouse down.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {
                if (Arrow1Down && SelectedItemIndex > 0)
                {
                    SelectedItemIndex--;
                }
                if (Arrow2Down && SelectedItemIndex < Items.Count - 1)
                {
                    SelectedItemIndex++;
                }

                // Cleared unconditionally so a later release anywhere cannot repeat the step.
                Arrow1Down = false;
                Arrow2Down = false;

                // This test uses only x, not y, and runs even when items exist and an arrow was
                // just used.
                if (Icon != null && e.X <= Icon.Width)
                {
                    if (OnIconClicked != null) OnIconClicked();
                }

                // The close zone is the rightmost 64 pixels and counts only with no items,
                // matching where DrawHorizontalBar draws the button. This branch skips the
                // trailing Refresh.
                if (ShowCloseButton && Items.Count == 0 && e.X >= ClientRectangle.Width - 64)
                {
                    if (OnClosePressed == null)
                    {
                        // FindForm returns the form that contains this control.
                        Form frm = this.FindForm();
                        frm.Close();
                    }
                    else
                        OnClosePressed();
                }
                else
                    Refresh();
            }
            finally
            {
                base.OnMouseUp(e);
            }
        }
        #endregion

        #region Drawing Methods
        /// <summary>
        /// Draws a bevelled triangle in rect. Direction 1 points right, 2 up, 3 down, and any other
        /// value, such as 0, points left. The tip sits 8 + BorderWidth pixels inside one edge and
        /// the base the same distance inside the opposite edge. The base is drawn DimGray and the
        /// two slanted sides White.
        /// </summary>
        private void DrawArrow(Graphics g, Rectangle rect, int direction, Color color)
        {
            // Four points, the last repeating the tip, so the triangle closes and r[2] to r[3] is
            // the second slanted side.
            Point[] r = new Point[4];

            switch (direction)
            {
                // Points right. For rect (0,0,64,40) with BorderWidth 0: tip (56,20), base corners
                // (8,8) and (8,32).
                case 1:
                    {
                        r[0] = new Point(rect.X + rect.Width - BorderWidth - 8, rect.Y + (rect.Height / 2));
                        r[1] = new Point(rect.X + BorderWidth + 8, rect.Y + 8 + BorderWidth);
                        r[2] = new Point(rect.X + BorderWidth + 8, rect.Y + rect.Height - 8 - BorderWidth);
                        r[3] = new Point(rect.X + rect.Width - BorderWidth - 8, rect.Y + (rect.Height / 2));

                        // Fill first so the edge lines drawn after it stay visible on top.
                        SolidBrush b = new SolidBrush(color);
                        try
                        {
                            g.FillPolygon(b, r);
                        }
                        finally
                        {
                            if (b != null) b.Dispose();
                        }

                        // The base line r[1] to r[2] gets the dark shade.
                        Pen p = new Pen(Color.DimGray);
                        try
                        {
                            g.DrawLine(p, r[1], r[2]);
                        }
                        finally
                        {
                            if (p != null) p.Dispose();
                        }

                        // The same variable is reused for a new pen after the previous one is
                        // disposed.
                        p = new Pen(Color.White);
                        try
                        {
                            g.DrawLine(p, r[2], r[3]);
                            g.DrawLine(p, r[0], r[1]);
                        }
                        finally
                        {
                            if (p != null) p.Dispose();
                        }

                        break;
                    }
                // Points up: the tip is at top centre and the base runs along the bottom inset.
                case 2:
                    {
                        r[0] = new Point(rect.X + (rect.Width / 2), rect.Y + BorderWidth + 8);
                        r[1] = new Point(rect.X + rect.Width - BorderWidth - 8, rect.Y + rect.Height - 8 - BorderWidth);
                        r[2] = new Point(rect.X + BorderWidth + 8, rect.Y + rect.Height - 8 - BorderWidth);
                        r[3] = new Point(rect.X + (rect.Width / 2), rect.Y + BorderWidth + 8);

                        SolidBrush b = new SolidBrush(color);
                        try
                        {
                            g.FillPolygon(b, r);
                        }
                        finally
                        {
                            if (b != null) b.Dispose();
                        }

                        Pen p = new Pen(Color.DimGray);
                        try
                        {
                            g.DrawLine(p, r[1], r[2]);
                        }
                        finally
                        {
                            if (p != null) p.Dispose();
                        }

                        p = new Pen(Color.White);
                        try
                        {
                            g.DrawLine(p, r[2], r[3]);
                            g.DrawLine(p, r[0], r[1]);
                        }
                        finally
                        {
                            if (p != null) p.Dispose();
                        }

                        break;
                    }
                // Points down: the tip is at bottom centre and the base runs along the top inset.
                case 3:
                    {
                        r[0] = new Point(rect.X + (rect.Width / 2), rect.Y + rect.Height - BorderWidth - 8);
                        r[1] = new Point(rect.X + BorderWidth + 8, rect.Y + 8 + BorderWidth);
                        r[2] = new Point(rect.X + rect.Width - BorderWidth - 8, rect.Y + 8 + BorderWidth);
                        r[3] = new Point(rect.X + (rect.Width / 2), rect.Y + rect.Height - BorderWidth - 8);

                        SolidBrush b = new SolidBrush(color);
                        try
                        {
                            g.FillPolygon(b, r);
                        }
                        finally
                        {
                            if (b != null) b.Dispose();
                        }

                        Pen p = new Pen(Color.DimGray);
                        try
                        {
                            g.DrawLine(p, r[1], r[2]);
                        }
                        finally
                        {
                            if (p != null) p.Dispose();
                        }

                        p = new Pen(Color.White);
                        try
                        {
                            g.DrawLine(p, r[2], r[3]);
                            g.DrawLine(p, r[0], r[1]);
                        }
                        finally
                        {
                            if (p != null) p.Dispose();
                        }

                        break;
                    }
                // Points left. For rect (0,0,64,40) with BorderWidth 0: tip (8,20), base corners
                // (56,8) and (56,32).
                default:
                    {
                        r[0] = new Point(rect.X + BorderWidth + 8, rect.Y + (rect.Height / 2));
                        r[1] = new Point(rect.X + rect.Width - BorderWidth - 8, rect.Y + 8 + BorderWidth);
                        r[2] = new Point(rect.X + rect.Width - BorderWidth - 8, rect.Y + rect.Height - 8 - BorderWidth);
                        r[3] = new Point(rect.X + BorderWidth + 8, rect.Y + (rect.Height / 2));

                        SolidBrush b = new SolidBrush(color);
                        try
                        {
                            g.FillPolygon(b, r);
                        }
                        finally
                        {
                            if (b != null) b.Dispose();
                        }

                        Pen p = new Pen(Color.DimGray);
                        try
                        {
                            g.DrawLine(p, r[1], r[2]);
                        }
                        finally
                        {
                            if (p != null) p.Dispose();
                        }

                        p = new Pen(Color.White);
                        try
                        {
                            g.DrawLine(p, r[2], r[3]);
                            g.DrawLine(p, r[0], r[1]);
                        }
                        finally
                        {
                            if (p != null) p.Dispose();
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// With items, draws the left and right arrows and their dividers. Without items, draws the
        /// icon and close button. In both cases the caption is drawn last, centred, at angle 0.
        /// </summary>
        private void DrawHorizontalBar(Graphics g)
        {
            // A fresh Font built from the control's name, size and style is disposed in finally,
            // so the control's own Font object is left alone.
            Font f = new Font(Font.Name, Font.Size, Font.Style);
            Brush fg = new SolidBrush(ForeColor);

            try
            {
                if (Items.Count > 0)
                {
                    // The left arrow zone is x 0 to 64 and is drawn with direction 0.
                    if (Arrow1Down)
                        DrawArrow(g, new Rectangle(0, 0, 64, this.Height), 0, ArrowColorPressed);
                    else
                    {
                        if (SelectedItemIndex > 0)
                            DrawArrow(g, new Rectangle(0, 0, 64, this.Height), 0, ArrowColor);
                        else
                            DrawArrow(g, new Rectangle(0, 0, 64, this.Height), 0, ArrowColorDisabled);
                    }

                    // The right zone starts at Width - 68 and spans 64 pixels, ending 4 pixels
                    // short of the right edge. It is drawn with direction 1.
                    if (Arrow2Down)
                        DrawArrow(g, new Rectangle(this.Width - 64 - 4, 0, 64, this.Height), 1, ArrowColorPressed);
                    else
                    {
                        if (SelectedItemIndex < Items.Count - 1)
                            DrawArrow(g, new Rectangle(this.Width - 64 - 4, 0, 64, this.Height), 1, ArrowColor);
                        else
                            DrawArrow(g, new Rectangle(this.Width - 64 - 4, 0, 64, this.Height), 1, ArrowColorDisabled);
                    }

                    // Dividers sit at x 64 and at Width - 64, the inner edges of the arrow zones.
                    if (BorderWidth > 0 && BorderColor != Color.Transparent)
                    {
                        DrawVerticalDivider(g, new Rectangle(64, 0, BorderWidth + 2, this.Height), BorderColor);
                        DrawVerticalDivider(g, new Rectangle(this.Width - 64, 0, BorderWidth + 2, this.Height), BorderColor);
                    }
                }
                else
                {
                    if (Icon != null)
                    {
                        // A square as tall as the client area minus the border on each side and 2
                        // pixels of padding. With height 40 and BorderWidth 2 it is 32 by 32 at
                        // (4,4).
                        Rectangle rect = new Rectangle(this.ClientRectangle.X + BorderWidth + 2, this.ClientRectangle.Y + BorderWidth + 2, this.ClientRectangle.Height - (BorderWidth * 2) - 4, this.ClientRectangle.Height - (BorderWidth * 2) - 4);
                        g.DrawImageWithTransparency((Bitmap)Icon, rect);
                    }

                    if (ShowCloseButton)
                    {
                        // The close button rectangle starts at Width - BorderWidth - 66 and is 64
                        // wide. This keeps it 2 pixels inside the border and lines it up with the
                        // 64-pixel close hit zone in OnMouseUp.
                        Rectangle rect = new Rectangle(this.ClientRectangle.Width - BorderWidth - 66, this.ClientRectangle.Y + BorderWidth + 2, 64, this.ClientRectangle.Height - (BorderWidth * 2) - 4);
                        g.DrawImageWithTransparency(close_button, rect);
                    }
                }

                // Drawn after the arrows so the caption overlays them where they meet.
                if (!String.IsNullOrEmpty(Text))
                    g.Draw3DText(Text, f, fg, this.ClientRectangle, TextAlignment.Center, TextStyle, Offset, HighlightColor, ShadowColor, 0);
            }
            finally
            {
                fg.Dispose();
                f.Dispose();
            }
        }

        /// <summary>
        /// Draws the vertical layout: up and down arrows in 64-pixel bands at the top and bottom,
        /// dividers at y 64 and Height - 64, and the caption rotated 90 degrees. This layout has no
        /// icon or close button.
        /// </summary>
        private void DrawVerticalBar(Graphics g)
        {
            Font f = new Font(Font.Name, Font.Size, Font.Style);
            Brush fg = new SolidBrush(ForeColor);

            try
            {
                if (Items.Count > 0)
                {
                    if (Arrow1Down)
                        DrawArrow(g, new Rectangle(0, 0, this.Width, 64), 2, ArrowColorPressed);
                    else
                    {
                        if (SelectedItemIndex > 0)
                            DrawArrow(g, new Rectangle(0, 0, this.Width, 64), 2, ArrowColor);
                        else
                            DrawArrow(g, new Rectangle(0, 0, this.Width, 64), 2, ArrowColorDisabled);
                    }

                    if (Arrow2Down)
                        DrawArrow(g, new Rectangle(0, this.Height - 64, this.Width, 64), 3, ArrowColorPressed);
                    else
                    {
                        if (SelectedItemIndex < Items.Count - 1)
                            DrawArrow(g, new Rectangle(0, this.Height - 64, this.Width, 64), 3, ArrowColor);
                        else
                            DrawArrow(g, new Rectangle(0, this.Height - 64, this.Width, 64), 3, ArrowColorDisabled);
                    }

                    if (BorderWidth > 0 && BorderColor != Color.Transparent)
                    {
                        DrawHorizontalDivider(g, new Rectangle(0, 64, this.Width, BorderWidth + 2), BorderColor);
                        DrawHorizontalDivider(g, new Rectangle(0, this.Height - 64, this.Width, BorderWidth + 2), BorderColor);
                    }
                }

                // The 90 passed last rotates the caption to run along the bar.
                if (!String.IsNullOrEmpty(Text))
                    g.Draw3DText(Text, f, fg, this.ClientRectangle, TextAlignment.Center, TextStyle, Offset, HighlightColor, ShadowColor, 90);
            }
            finally
            {
                fg.Dispose();
                f.Dispose();
            }
        }

        /// <summary>
        /// Draws a groove across rect. A line BorderWidth thick at rect.Y is flanked by a white
        /// highlight above and a DimGray shadow below. Ends are computed from rect.Width, which
        /// matches x coordinates because callers pass rect.X as 0.
        /// </summary>
        private void DrawHorizontalDivider(Graphics g, Rectangle rect, Color color)
        {
            Pen p = new Pen(color, BorderWidth);
            Pen p1 = new Pen(Color.White);
            Pen p2 = new Pen(Color.DimGray);

            try
            {
                // The main line ends at rect.Width - 2, leaving a pixel gap at each end.
                g.DrawLine(p, rect.X + 1, rect.Y, rect.Width - 2, rect.Y);
                // The highlight sits one pixel above half the border width. With BorderWidth 4 and
                // rect.Y 64 it lands on y 61, and the shadow on y 66.
                g.DrawLine(p1, rect.X + BorderWidth + 2, rect.Y - (BorderWidth / 2) - 1, rect.Width - (BorderWidth * 2) + 1, rect.Y - (BorderWidth / 2) - 1);
                g.DrawLine(p2, rect.X + BorderWidth + 2, rect.Y + (BorderWidth / 2), rect.Width - (BorderWidth * 2) + 1, rect.Y + (BorderWidth / 2));
            }
            finally
            {
                p.Dispose();
                p1.Dispose();
                p2.Dispose();
            }
        }

        /// <summary>
        /// The vertical counterpart of DrawHorizontalDivider: a BorderWidth-thick line at rect.X
        /// with a white highlight to its left and a DimGray shadow to its right.
        /// </summary>
        private void DrawVerticalDivider(Graphics g, Rectangle rect, Color color)
        {
            Pen p = new Pen(color, BorderWidth);
            Pen p1 = new Pen(Color.White);
            Pen p2 = new Pen(Color.DimGray);

            try
            {
                // The main line runs from rect.Y + 1 to the bottom minus one.
                g.DrawLine(p, rect.X, rect.Y + 1, rect.X, rect.Y + rect.Height - 1);
                g.DrawLine(p1, rect.X - (BorderWidth / 2) - 1, rect.Y + BorderWidth + 1, rect.X - (BorderWidth / 2) - 1, rect.Y + rect.Height - BorderWidth - 2);
                g.DrawLine(p2, rect.X + (BorderWidth / 2), rect.Y + BorderWidth + 1, rect.X + (BorderWidth / 2), rect.Y + rect.Height - BorderWidth - 2);
            }
            finally
            {
                p.Dispose();
                p1.Dispose();
                p2.Dispose();
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Appends a new item and returns it so the caller can set more of it. Duplicate captions
        /// are accepted.
        /// </summary>
        public HeaderItem AddItem(string Caption)
        {
            HeaderItem h = new Controls.HeaderItem();
            h.Caption = Caption;

            Items.Add(h);

            return h;
        }

        /// <summary>
        /// Linear search by exact caption comparison; with duplicates it returns the first match,
        /// and -1 when none matches.
        /// </summary>
        public int IndexOfItem(string Caption)
        {
            for (int i=0; i<Items.Count; i++)
            {
                if (Items[i].Caption == Caption)
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Unknown captions are ignored. The first item with a matching caption is removed; the
        /// index and display are left as they were.
        /// </summary>
        public void RemoveItem(string Caption)
        {
            if (IndexOfItem(Caption) == -1)
                return;

            // The index is looked up again here, which finds the same first match as the check
            // above.
            Items.Remove(Items[IndexOfItem(Caption)]);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Each appearance setter below stores the value and calls Refresh, so setting several
        /// properties repaints once per property.
        /// </summary>
        public Color ArrowColor
        {
            get { return _ArrowColor; }
            set
            {
                _ArrowColor = value;
                this.Refresh();
            }
        }

        public Color ArrowColorDisabled
        {
            get { return _ArrowColorDisabled; }
            set
            {
                _ArrowColorDisabled = value;
                this.Refresh();
            }
        }

        public Color ArrowColorPressed
        {
            get { return _ArrowColorPressed; }
            set
            {
                _ArrowColorPressed = value;
                this.Refresh();
            }
        }

        public Color BorderColor
        {
            get { return _BorderColor; }
            set
            {
                _BorderColor = value;
                this.Refresh();
            }
        }

        public int BorderWidth
        {
            get { return _BorderWidth; }
            set
            {
                _BorderWidth = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Hides the base ForeColor so that a change repaints through Refresh.
        /// </summary>
        public new Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
                base.ForeColor = value;
                this.Refresh();
            }
        }

        public Color HighlightColor
        {
            get { return _HighlightColor; }
            set
            {
                _HighlightColor = value;
                this.Refresh();
            }
        }

        public Image Icon
        {
            get { return _Icon; }
            set
            {
                _Icon = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Read-only reference to the live list: callers may add or remove entries directly, with
        /// the same lack of repaint or index adjustment as AddItem.
        /// </summary>
        public List<HeaderItem> Items
        {
            get { return _Items; }
        }

        public int Offset
        {
            get { return _Offset; }
            set
            {
                _Offset = value;
                this.Refresh();
            }
        }

        public ButtonBarOrientation Orientation
        {
            get { return _Orientation; }
            set
            {
                _Orientation = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Null when the index is outside 0 to Count - 1, which includes an empty list and any
        /// negative index.
        /// </summary>
        public HeaderItem SelectedItem
        {
            get
            {
                if (SelectedItemIndex >= 0 && SelectedItemIndex < Items.Count)
                    return Items[SelectedItemIndex];
                return null;
            }
        }

        /// <summary>
        /// Assignment updates the caption through Text, whose setter repaints, then notifies
        /// subscribers. Example: with 3 items, setting 5 stores 5, SelectedItem is null and the
        /// caption becomes empty.
        /// </summary>
        public int SelectedItemIndex
        {
            get { return _SelectedItemIndex; }
            set
            {
                // Stored before the caption lookup, because SelectedItem reads the new index.
                _SelectedItemIndex = value;

                if (SelectedItem == null)
                    Text = string.Empty;
                else
                    Text = SelectedItem.Caption;

                // Fires after the caption is set, so handlers see the updated Text.
                if (OnSelectedItemIndexChanged != null)
                    OnSelectedItemIndexChanged(value);
            }
        }

        public Color ShadowColor
        {
            get { return _ShadowColor; }
            set
            {
                _ShadowColor = value;
                this.Refresh();
            }
        }

        public bool ShowCloseButton
        {
            get { return _ShowCloseButton; }
            set
            {
                _ShowCloseButton = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Hides the base Text so that every caption change, including those from
        /// SelectedItemIndex, triggers a repaint.
        /// </summary>
        public new string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                this.Refresh();
            }
        }

        public TextStyle TextStyle
        {
            get { return _TextStyle; }
            set
            {
                _TextStyle = value;
                this.Refresh();
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer container when disposing, then lets the base class release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }

    /// <summary>
    /// A plain header that clears to its background colour, or the parent's when transparent, and
    /// draws its text at the chosen alignment with a 4-pixel margin from the edges.
    /// </summary>
    public class HeaderBar : System.Windows.Forms.Control
    {
        private HeaderBar.TextAlignment _Alignment;

        private System.Drawing.Color _EndColor = System.Drawing.Color.DarkBlue;
        private System.Drawing.Color _StartColor = System.Drawing.Color.RoyalBlue;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nine anchor positions. OnPaint's default branch centres the text, covering Center and
        /// any undefined value.
        /// </summary>
        public enum TextAlignment : int
        {
            TopLeft,
            TopCenter,
            TopRight,
            LeftCenter,
            Center,
            RightCenter,
            BottomLeft,
            BottomCenter,
            BottomRight
        }

        public HeaderBar()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Text is placed from its measured size, then base.OnPaint runs so Paint handlers draw
        /// over the text.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            // Transparency is imitated by filling with the parent's BackColor when there is a
            // parent.
            if ((BackColor == Color.Transparent) && (!(Parent == null)))
            {
                pe.Graphics.Clear(Parent.BackColor);
            }
            else
            {
                pe.Graphics.Clear(BackColor);
            }
            // Measured with the control's font so the edge and centre anchors account for the full
            // text extent.
            SizeF string_size = pe.Graphics.MeasureString(Text, Font);
            float x;
            float y;
            switch (Alignment)
            {
                case TextAlignment.BottomCenter:
                    // The control width is halved with integer division before the text half-width
                    // is subtracted. With width 201 and text width 80, x = 100 - 40 = 60.
                    x = (this.ClientRectangle.Width / 2) - (string_size.Width / 2);
                    y = (this.ClientRectangle.Height - string_size.Height) - 4;
                    break;
                case TextAlignment.BottomLeft:
                    x = 4;
                    y = (this.ClientRectangle.Height - string_size.Height) - 4;
                    break;
                case TextAlignment.BottomRight:
                    x = (this.ClientRectangle.Width - string_size.Width) - 4;
                    y = (this.ClientRectangle.Height - string_size.Height) - 4;
                    break;
                case TextAlignment.LeftCenter:
                    x = 4;
                    y = (this.ClientRectangle.Height / 2) - (string_size.Height / 2);
                    break;
                case TextAlignment.RightCenter:
                    x = (this.ClientRectangle.Width - string_size.Width) - 4;
                    y = (this.ClientRectangle.Height / 2) - (string_size.Height / 2);
                    break;
                case TextAlignment.TopCenter:
                    x = (this.ClientRectangle.Width / 2) - (string_size.Width / 2);
                    y = 4;
                    break;
                case TextAlignment.TopLeft:
                    x = 4;
                    y = 4;
                    break;
                case TextAlignment.TopRight:
                    x = (this.ClientRectangle.Width - string_size.Width) - 4;
                    y = 4;
                    break;
                // Reached for Center and any other value.
                default:
                    x = (this.ClientRectangle.Width / 2) - (string_size.Width / 2);
                    y = (this.ClientRectangle.Height / 2) - (string_size.Height / 2);
                    break;

            }
            // Drawn with a new brush in the ForeColor at the computed top-left corner.
            pe.Graphics.DrawString(this.Text, this.Font, new System.Drawing.SolidBrush(this.ForeColor), x, y);

            // Raises the Paint event after the text is drawn.
            base.OnPaint(pe);
        }

        /// <summary>
        /// Setting it invalidates, requesting a repaint that happens on a later paint cycle rather
        /// than at once.
        /// </summary>
        public System.Drawing.Color EndColor
        {
            get { return _EndColor; }
            set
            {
                _EndColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Stores the value without requesting a repaint, so the new position appears at the next
        /// paint.
        /// </summary>
        public HeaderBar.TextAlignment Alignment
        {
            get { return _Alignment; }
            set
            {
                _Alignment = value;
            }
        }

        /// <summary>
        /// Setting it invalidates, like EndColor, queueing a later repaint.
        /// </summary>
        public System.Drawing.Color StartColor
        {
            get { return _StartColor; }
            set
            {
                _StartColor = value;
                Invalidate();
            }
        }

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
