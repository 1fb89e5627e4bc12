/*
 * Shows a list of GalleryItem entries as a paged grid of Rows by Columns cells, repainted into an
 * off-screen bitmap on every paint. OnPaint recomputes the label, arrow and grid rectangles each
 * time, and OnMouseDown and GetItemAtCoordinates hit-test against whatever those rectangles held
 * at the last paint. Pressing an arrow strip steps the page at once and starts timer1, which keeps
 * stepping while the button is held until OnMouseUp stops it. In single-select mode a press marks
 * an item down and the following mouse-up raises SelectedIndexChanged and ItemClicked. In
 * multi-select mode each press toggles the item in SelectedItems instead. Items come from AddItem,
 * or from AddItems overloads that read named properties of source objects through GetProperty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace SeltaTro.Controls
{
    /// <summary>
    /// Derives from TransparentControl and leaves OnPaintBackground empty, so every visible pixel
    /// comes from the bitmap that OnPaint builds.
    /// </summary>
    public class GalleryControl : TransparentControl
    {
        #region Delegates

        /// <summary>
        /// Receives the GalleryItem that was pressed and released while MultiSelect is false.
        /// </summary>
        public delegate void ItemClickedHandler(object sender, GalleryItem item);
        /// <summary>
        /// The index passed is the item's position in Items across all pages, not its position on
        /// the current page.
        /// </summary>
        public delegate void IndexChangedHandler(object sender, int index);
        /// <summary>
        /// Carries only the sender; handlers read SelectedPage to learn the new page.
        /// </summary>
        public delegate void PageChangeHandler(object sender);

        #endregion

        #region Enumerations

        #endregion

        #region Constants

        /// <summary>
        /// Width in pixels of each arrow strip. When there is more than one page, the grid starts
        /// this far in from each side border.
        /// </summary>
        private const int ArrowSize = 64;

        #endregion

        #region Events

        /// <summary>
        /// Raised from OnMouseUp right after SelectedIndexChanged, for each item still marked down,
        /// and only when MultiSelect is false.
        /// </summary>
        public event ItemClickedHandler ItemClicked;

        public event IndexChangedHandler SelectedIndexChanged;

        /// <summary>
        /// Raised on every assignment to SelectedPage, including those made by PreviousPage,
        /// NextPage, the hold timer and ClearAll, even when the value does not change.
        /// </summary>
        public event PageChangeHandler PageChanged;

        #endregion

        #region Components

        /// <summary>
        /// Stays null unless assigned elsewhere; Dispose only disposes it when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Drives the press-and-hold page repeat. Its Interval keeps the WinForms default;
        /// OnMouseDown enables it and OnMouseUp disables it.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        #endregion

        #region Properties

        /// <summary>
        /// Returns the live list, so callers may add or remove entries directly. Nothing here
        /// repaints on such changes, but paging and layout read Items.Count on each paint.
        /// </summary>
        public System.Collections.Generic.List<GalleryItem> Items
        {
            get { return _Items; }
        }
        /// <summary>
        /// Filled by multi-select presses in OnMouseDown and by the SelectItem overloads;
        /// single-select clicks never add to it.
        /// </summary>
        public System.Collections.Generic.List<GalleryItem> SelectedItems
        {
            get { return _SelectedItems; }
        }

        /// <summary>
        /// Like the other appearance setters in this region, assigning it calls Refresh, so the
        /// change is painted immediately.
        /// </summary>
        public System.Drawing.Color ArrowColor
        {
            get { return _ArrowColor; }
            set { _ArrowColor = value; Refresh(); }
        }

        public System.Drawing.Color ArrowColorDisabled
        {
            get { return _ArrowColorDisabled; }
            set { _ArrowColorDisabled = value; Refresh(); }
        }

        public System.Drawing.Color ArrowColorPressed
        {
            get { return _ArrowColorPressed; }
            set { _ArrowColorPressed = value; Refresh(); }
        }

        /// <summary>
        /// Used for the outer 3D border, and also as the pen for item backgrounds whenever
        /// ButtonBorderColor is not Transparent.
        /// </summary>
        public System.Drawing.Color BorderColor
        {
            get { return _BorderColor; }
            set { _BorderColor = value; Refresh(); }
        }

        /// <summary>
        /// Insets every layout rectangle on each side. For example, with a width of 2 the grid
        /// starts at x = 2 + ArrowSize = 66 when paging.
        /// </summary>
        public int BorderWidth
        {
            get { return _BorderWidth; }
            set { _BorderWidth = value; Refresh(); }
        }

        /// <summary>
        /// Only compared against Transparent in DrawItem to choose which pen outlines an item
        /// background; its own value is never drawn.
        /// </summary>
        public System.Drawing.Color ButtonBorderColor
        {
            get { return _ButtonBorderColor; }
            set { _ButtonBorderColor = value; Refresh(); }
        }

        /// <summary>
        /// Only used in DrawCaption, where it moves bottom-aligned captions up by this many pixels.
        /// </summary>
        public int ButtonBorderWidth
        {
            get { return _ButtonBorderWidth; }
            set { _ButtonBorderWidth = value; Refresh(); }
        }

        /// <summary>
        /// Leaving this Transparent means items that are not pressed get no background fill at all.
        /// </summary>
        public System.Drawing.Color ButtonColor
        {
            get { return _ButtonColor; }
            set { _ButtonColor = value; Refresh(); }
        }

        /// <summary>
        /// Gets or sets the button color pressed.
        /// </summary>
        /// <value>The button color pressed.</value>
        public System.Drawing.Color ButtonColorPressed
        {
            get { return _ButtonColorPressed; }
            set { _ButtonColorPressed = value; Refresh(); }
        }

        /// <summary>
        /// Gets the count of items on each row.
        /// </summary>
        /// <value>The columns.</value>
        public int Columns
        {
            get { return _Columns; }
            // Values of zero or less are ignored, which keeps the divisions by Columns in
            // columnWidth and DrawItems away from zero.
            set { if (value > 0) { _Columns = value; Refresh(); } }
        }

        /// <summary>
        /// Hides the base property so that assignment also repaints. The page label brush is made
        /// from it.
        /// </summary>
        public new System.Drawing.Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; Refresh(); }
        }

        /// <summary>
        /// Passed to Draw3DText as the highlight color for the page label and for captions.
        /// </summary>
        public System.Drawing.Color HighlightColor
        {
            get { return _HighlightColor; }
            set { _HighlightColor = value; Refresh(); }
        }

        /// <summary>
        /// Setting this does not repaint. DrawItem consults it only for items whose Image is null
        /// and whose ImageIndex is within range.
        /// </summary>
        public ImageList Images
        {
            get { return _Images; }
            set { _Images = value; }
        }

        /// <summary>
        /// When true, presses toggle membership in SelectedItems and OnMouseUp raises no events;
        /// when false, presses are completed as clicks on mouse-up.
        /// </summary>
        public bool MultiSelect
        {
            get { return _MultiSelect; }
            set { _MultiSelect = value; Refresh(); }
        }

        /// <summary>
        /// Gets the count of rows on each page.
        /// </summary>
        /// <value>The rows.</value>
        public int Rows
        {
            get { return _Rows; }
            // Values of zero or less are ignored, for the same reason as Columns: rowHeight and
            // DrawItems divide by Rows.
            set { if (value > 0) { _Rows = value; Refresh(); } }
        }

        /// <summary>
        /// Gets the index of the selected page.
        /// </summary>
        /// <value>The index of the selected page.</value>
        public int SelectedPage
        {
            get { return _SelectedPage; }
            // Accepts any int with no range check and does not repaint. A page at or beyond
            // pageCount simply draws no items, because its first index is past Items.Count.
            set { _SelectedPage = value; if (PageChanged != null) PageChanged(this); }
        }

        /// <summary>
        /// Gets or sets the color of the shadow.
        /// </summary>
        /// <value>The color of the shadow.</value>
        public System.Drawing.Color ShadowColor
        {
            get { return _ShadowColor; }
            set { _ShadowColor = value; Refresh(); }
        }

        /// <summary>
        /// Gets or sets the depth of the shadow.
        /// </summary>
        /// <value>The depth of the shadow.</value>
        public int ShadowDepth
        {
            get { return _ShadowDepth; }
            set { _ShadowDepth = value; Refresh(); }
        }

        /// <summary>
        /// Gap kept between a cell's edge and the item's rounded background. It also insets the
        /// arrow backgrounds and narrows the caption wrap width by twice its value.
        /// </summary>
        public int Spacing
        {
            get { return _Spacing; }
            set { _Spacing = value; Refresh(); }
        }

        public System.Drawing.Color TextColor
        {
            get { return _TextColor; }
            set { _TextColor = value; Refresh(); }
        }

        public System.Drawing.Color TextColorPressed
        {
            get { return _TextColorPressed; }
            set { _TextColorPressed = value; Refresh(); }
        }

        /// <summary>
        /// Gets or sets the text style.
        /// </summary>
        /// <value>The text style.</value>
        public TextStyle TextStyle
        {
            get { return _TextStyle; }
            set { _TextStyle = value; Refresh(); }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Guards OnMouseUp against re-entry. It is cleared while events are raised and restored in
        /// a finally block, so a nested mouse-up during a handler does nothing.
        /// </summary>
        private bool canclick = true;
        /// <summary>
        /// Holds the page label strip along the bottom. Like the left, right and center rectangles,
        /// it is recomputed in OnPaint; before the first paint all of them are empty and presses
        /// fall outside them.
        /// </summary>
        private System.Drawing.Rectangle bottom_rectangle = new System.Drawing.Rectangle();
        private System.Drawing.Rectangle center_rectangle = new System.Drawing.Rectangle();
        /// <summary>
        /// Measured size of the "Page x of y" text. Its height sets the height of the bottom strip.
        /// </summary>
        private System.Drawing.SizeF lblSize;
        private System.Drawing.Rectangle left_rectangle = new System.Drawing.Rectangle();
        private int button_height = 0;
        /// <summary>
        /// True while the left arrow is held. It selects the pressed arrow color and lets
        /// timer1_Tick keep stepping backward.
        /// </summary>
        private bool leftDown = false;
        private System.Collections.Generic.List<GalleryItem> _Items = new System.Collections.Generic.List<GalleryItem>();
        private System.Collections.Generic.List<GalleryItem> _SelectedItems = new System.Collections.Generic.List<GalleryItem>();
        private System.Drawing.Color _ArrowColor = System.Drawing.Color.Black;
        private System.Drawing.Color _ArrowColorDisabled = System.Drawing.Color.DarkGray;
        private System.Drawing.Color _ArrowColorPressed = System.Drawing.Color.Green;
        private System.Drawing.Color _BorderColor = System.Drawing.Color.Black;
        private int _BorderWidth;
        private System.Drawing.Color _ButtonBorderColor = System.Drawing.Color.Transparent;
        private int _ButtonBorderWidth = 1;
        private System.Drawing.Color _ButtonColor = System.Drawing.Color.Transparent;
        private System.Drawing.Color _ButtonColorPressed = System.Drawing.Color.White;
        private int _Columns = 3;
        private System.Windows.Forms.ImageList _Images;
        private System.Drawing.Color _HighlightColor = System.Drawing.Color.White;
        private bool _MultiSelect = false;
        private int _Rows = 2;
        private int _SelectedPage;
        private System.Drawing.Color _ShadowColor;
        private int _ShadowDepth;
        private int _Spacing = 4;
        private System.Drawing.Color _TextColor = System.Drawing.Color.Black;
        private System.Drawing.Color _TextColorPressed = System.Drawing.Color.Black;
        private TextStyle _TextStyle;
        private System.Drawing.Rectangle right_rectangle = new System.Drawing.Rectangle();
        private bool rightDown = false;
        /// <summary>
        /// Earliest time the next repeat step may happen: 1.5 s after the initial press, then 250
        /// ms after each repeat.
        /// </summary>
        private System.DateTime StepTime;

        #endregion

        #region Utility Methods

        /// <summary>
        /// Releases the components container if one was assigned, then lets the base control
        /// dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only creates timer1 and wires its Tick handler; the timer stays disabled until an arrow
        /// press.
        /// </summary>
        private void InitializeComponent()
        {
            this.timer1 = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.ResumeLayout(false);
        }
        #endregion


        public GalleryControl()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Wraps around from the first page to the last. With 3 pages, page 0 becomes 2; otherwise
        /// the page just decreases by one.
        /// </summary>
        protected void PreviousPage()
        {
            if (this.SelectedPage > 0)
                this.SelectedPage -= 1;
            else
                this.SelectedPage = this.pageCount - 1;
        }

        /// <summary>
        /// Wraps around from the last page to the first. With 3 pages, page 2 becomes 0. With no
        /// items, pageCount is 0, so the test fails and the page is set to 0.
        /// </summary>
        protected void NextPage()
        {
            if (this.SelectedPage < this.pageCount - 1)
                this.SelectedPage += 1;
            else
                this.SelectedPage = 0;
        }

        /// <summary>
        /// Handles arrow presses first, then item presses, and finishes with a synchronous repaint
        /// so the pressed state or new page shows at once.
        /// </summary>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Presses above or below the center band, such as on the page label strip, are ignored
            // entirely.
            if (e.Y < this.center_rectangle.Y || e.Y > (this.center_rectangle.Y + this.center_rectangle.Height))
                return;

            // The left zone is everything from the control's left edge up to the strip's right
            // edge, border included. The page steps once immediately, and the timer takes over
            // only after the 1.5 s delay.
            if (this.pageCount > 1 && e.X <= (this.left_rectangle.X + this.left_rectangle.Width))
            {
                this.leftDown = true;
                this.StepTime = DateTime.Now.AddSeconds(1.5);
                this.timer1.Enabled = true;

                PreviousPage();
            }

            // Mirrors the left case for the right strip: one immediate NextPage, with repeats
            // handled by the timer while rightDown stays true.
            if (this.pageCount > 0 && e.X >= this.right_rectangle.X)
            {
                this.rightDown = true;
                this.StepTime = DateTime.Now.AddSeconds(1.5);
                this.timer1.Enabled = true;

                NextPage();
            }

            // Runs after any page change, so it uses the new SelectedPage. When paging, the arrow
            // strips lie outside center_rectangle, so arrow presses find no item here.
            GalleryItem item = GetItemAtCoordinates(e.X, e.Y);

            if (item != null)
            {
                // Multi-select toggles both the list membership and IsDown on the press itself.
                // Single-select only marks the item down and leaves the click to OnMouseUp.
                if (this.MultiSelect)
                {
                    if (this.SelectedItems.IndexOf(item) == -1)
                    {
                        this.SelectedItems.Add(item);
                        item.IsDown = true;
                    }
                    else
                    {
                        this.SelectedItems.Remove(item);
                        item.IsDown = false;
                    }
                }
                else
                    item.IsDown = true;
            }

            this.Refresh();
        }

        /// <summary>
        /// Maps a point to a grid cell, then to an index in Items. Example: center at (68,4) sized
        /// 300×200 with 3 columns and 2 rows gives cells of 100×100. The point (250,150) lands in
        /// column 1, row 1, and on page 1 with 6 items per page the index is 6 + 3 + 1 = 10.
        /// </summary>
        private GalleryItem GetItemAtCoordinates(int x, int y)
        {
            if (x < this.center_rectangle.X || x > (this.center_rectangle.X + this.center_rectangle.Width) || y < this.center_rectangle.Y || y > (this.center_rectangle.Y + this.center_rectangle.Height))
                return null;

            int column_index = (x - this.center_rectangle.X) / this.columnWidth;
            int row_index = (y - this.center_rectangle.Y) / this.rowHeight;

            int index = (this.itemsPerPage * this.SelectedPage) + (this.Columns * row_index) + column_index;

            // Empty cells on a partly filled last page give an index past Items.Count and return
            // null.
            if (index >= 0 && index < this.Items.Count)
                return this.Items[index];

            return null;
        }

        /// <summary>
        /// Stops the hold timer if an arrow was down, then completes single-select clicks. In
        /// multi-select mode IsDown mirrors selection and is left untouched.
        /// </summary>
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (this.canclick)
            {
                this.canclick = false;

                try
                {
                    System.Drawing.Rectangle left_rect = new System.Drawing.Rectangle(this.ClientRectangle.X + this.BorderWidth + 4, this.ClientRectangle.Height / 2 - 16, 32, 32);

                    if (this.leftDown)
                    {
                        this.timer1.Enabled = false;
                        this.leftDown = false;
                    }

                    left_rect.X = this.ClientRectangle.Width - this.BorderWidth - 36;

                    if (this.rightDown)
                    {
                        this.timer1.Enabled = false;
                        this.rightDown = false;
                    }

                    // Scans every item rather than just the current page, because IsDown alone
                    // records which item was pressed. Each one found raises the two events and is
                    // then released.
                    for (int i = 0; i < this.Items.Count; i++)
                    {
                        GalleryItem item = this.Items[i];
                        if (item.IsDown && !this.MultiSelect)
                        {
                            if (this.SelectedIndexChanged != null)
                                this.SelectedIndexChanged(this, i);

                            if (this.ItemClicked != null)
                                this.ItemClicked(this, item);

                            item.IsDown = false;
                        }
                    }

                    this.Refresh();
                }
                finally
                {
                    this.canclick = true;
                }
            }
        }

        /// <summary>
        /// Deliberately empty: OnPaint clears the whole bitmap itself and copies it in one call, so
        /// no separate background erase is needed.
        /// </summary>
        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
        {
        }

        /// <summary>
        /// Gets the number of items displayed on each page
        /// </summary>
        /// <value>The number of items on each page.</value>
        protected int itemsPerPage
        {
            get
            {
                return this.Rows * this.Columns;
            }
        }
        /// <summary>
        /// Gets the number of content pages to display items
        /// </summary>
        /// <value>The item page count.</value>
        protected int pageCount
        {
            get
            {
                return (int)Math.Ceiling((double)Items.Count / (double)itemsPerPage);
            }
        }
        /// <summary>
        /// Gets the height of each row on the current page
        /// </summary>
        /// <value>The height of each row on the current page.</value>
        protected int rowHeight
        {
            get
            {
                return this.center_rectangle.Height / this.Rows;
            }
        }
        /// <summary>
        /// Gets the width of each column on the current page
        /// </summary>
        /// <value>The width of each column on the current page.</value>
        protected int columnWidth
        {
            get
            {
                return this.center_rectangle.Width / this.Columns;
            }
        }

        /// <summary>
        /// Walks the current page's cells in row-major order, starting at the page's first index.
        /// It stops drawing once items run out. Spacer items take up a cell but draw nothing.
        /// </summary>
        private void DrawItems(System.Drawing.Graphics g)
        {
            int intitem = this.itemsPerPage * this.SelectedPage;

            // determine the bounding rectangle
            int column_width = this.center_rectangle.Width / this.Columns;
            int row_height = this.center_rectangle.Height / this.Rows;

            System.Drawing.Rectangle item_rectangle = new System.Drawing.Rectangle(0, 0, column_width, row_height);
            System.Drawing.Font text_font = this.Font;

            // now, we need to draw each of our items
            for (int r = 0; r < this.Rows; r++)
            {
                for (int c = 0; c < this.Columns; c++)
                {
                    if (intitem < this.Items.Count)
                    {
                        GalleryItem item = this.Items[intitem++];
                        if (!item.IsSpacer)
                        {
                            item_rectangle.X = (c * column_width) + this.center_rectangle.X;
                            item_rectangle.Y = (r * row_height) + this.center_rectangle.Y;

                            this.DrawItem(g, item, item_rectangle, text_font);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the whole frame in a client-sized bitmap and then copies it to the screen. Along
        /// the way it sets the rectangles that the mouse code reads later.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            System.Drawing.Bitmap bm = new System.Drawing.Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height);
            // This font copy is only used for the page label and is disposed in the finally block;
            // item captions use this.Font instead.
            System.Drawing.Font text_font = new System.Drawing.Font(this.Font.Name, this.Font.Size, this.Font.Style);

            try
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bm))
                {
                    // A Transparent BackColor is filled with the parent's BackColor, since the
                    // bitmap is copied over the control as it is.
                    if (this.BackColor == System.Drawing.Color.Transparent && this.Parent != null)
                        g.Clear(this.Parent.BackColor);
                    else
                        g.Clear(this.BackColor);

                    // Shows a 1-based page number: SelectedPage 0 with 2 pages reads "Page 1 of
                    // 2". It is measured every paint, even when it is not drawn.
                    string msg = string.Format("Page {0} of {1}", this.SelectedPage + 1, this.pageCount);
                    this.lblSize = g.MeasureString(msg, this.Font);

                    // The strip is the label height plus 8 pixels, placed one pixel above the
                    // bottom edge. For a 15 px label in a 200 px control, Height = 23 and Y = 176.
                    this.bottom_rectangle.X = this.BorderWidth;
                    this.bottom_rectangle.Y = this.ClientRectangle.Height - (int)this.lblSize.Height - 9;
                    this.bottom_rectangle.Height = (int)this.lblSize.Height + 8;
                    this.bottom_rectangle.Width = ClientRectangle.Width - this.BorderWidth * 2;

                    // The left strip runs from the top border down to the top of the label strip:
                    // height = client height - 2 × BorderWidth - label strip height.
                    this.left_rectangle.X = this.BorderWidth;
                    this.left_rectangle.Y = this.BorderWidth;
                    this.left_rectangle.Width = ArrowSize;
                    this.left_rectangle.Height = this.ClientRectangle.Height - this.BorderWidth * 2 - this.bottom_rectangle.Height;

                    // The right strip mirrors the left one against the right border.
                    this.right_rectangle.X = this.ClientRectangle.Width - ArrowSize - this.BorderWidth;
                    this.right_rectangle.Y = left_rectangle.Y;
                    this.right_rectangle.Width = left_rectangle.Width;
                    this.right_rectangle.Height = left_rectangle.Height;

                    // Only when there is more than one page does the grid make room for the arrows
                    // and the label; otherwise it fills the whole area inside the border, and
                    // neither the arrows nor the label are drawn.
                    if (this.pageCount > 1)
                    {
                        // Example: a client width of 400 with a border of 2 gives
                        // right_rectangle.X = 334 and a grid from x = 66 with width 268.
                        this.center_rectangle.X = this.BorderWidth + ArrowSize;
                        this.center_rectangle.Y = this.BorderWidth;
                        this.center_rectangle.Width = this.right_rectangle.X - this.center_rectangle.X;
                        this.center_rectangle.Height = this.right_rectangle.Height;

                        if (this.leftDown)
                            this.DrawArrow(g, left_rectangle, 0, this.ArrowColorPressed);
                        else
                            this.DrawArrow(g, left_rectangle, 0, this.ArrowColor);

                        if (this.rightDown)
                            this.DrawArrow(g, right_rectangle, 1, this.ArrowColorPressed);
                        else
                            this.DrawArrow(g, right_rectangle, 1, this.ArrowColor);

                        using (Brush txt_brush = new SolidBrush(this.ForeColor))
                            GraphicsExtension.Draw3DText(g, msg, text_font, txt_brush, this.bottom_rectangle, TextAlignment.BottomCenter, this.TextStyle, this.ShadowDepth, this.HighlightColor, this.ShadowColor, 0);
                    }
                    else
                    {
                        this.center_rectangle.X = this.BorderWidth;
                        this.center_rectangle.Y = this.BorderWidth;
                        this.center_rectangle.Width = this.ClientRectangle.Width - this.BorderWidth * 2;
                        this.center_rectangle.Height = this.ClientRectangle.Height - this.BorderWidth * 2;
                    }

                    // Items are drawn after the arrows and the label, and the border is drawn last
                    // so it sits on top of everything.
                    if (this.Items.Count > 0)
                        DrawItems(g);

                    // draw the border
                    g.Draw3DBorder(this.ClientRectangle, this.BorderWidth, this.BorderColor);
                }

                pe.Graphics.DrawImage(bm, 0, 0);
            }
            finally
            {
                bm.Dispose();
                text_font.Dispose();
            }
        }

        /// <summary>
        /// Splits the caption on '\n' and keeps lines that fit as they are. Wider lines are wrapped
        /// greedily word by word against maxWidth. Example: a 100 px rectangle with Spacing 4 gives
        /// maxWidth = 88.
        /// </summary>
        List<string> FormatCaption(Graphics g, string Caption, Rectangle rect, Font text_font)
        {
            List<string> items = new List<string>();

            int maxWidth = rect.Width - (Spacing * 2) - 4;

            string[] lines = Caption.Split(new char[] { '\n' });
            foreach (string line in lines)
            {
                int width = (int)g.MeasureString(line, text_font).Width;
                if (width > maxWidth)
                {
                    // Carriage returns become spaces so CRLF line endings leave no stray character
                    // in the last word.
                    string[] words = line.Replace('\r', ' ').Split(new char[] { ' ' });
                    string word = string.Empty;

                    foreach (string w in words)
                    {
                        // The first word of a line is always taken whatever its width, so a single
                        // word wider than maxWidth stays on its own line unbroken.
                        if (string.IsNullOrEmpty(word))
                        {
                            word = w;
                        }
                        else
                        {
                            width = (int)g.MeasureString(word + w, text_font).Width;
                            if (width > maxWidth)
                            {
                                // When adding the word would overflow, the line so far is emitted
                                // and the new word starts the next line.
                                items.Add(word.Trim());
                                word = w;
                            }
                            else
                            {
                                word = word + " " + w;
                            }
                        }
                    }

                    if (!string.IsNullOrEmpty(word))
                        items.Add(word);
                }
                else
                {
                    items.Add(line.Trim());
                }
            }

            return items;
        }

        /// <summary>
        /// Returns the height of the whole caption as measured before wrapping, or 0 for null or
        /// empty text. It draws each wrapped line top-centered and moves down by that line's
        /// measured height.
        /// </summary>
        private int DrawCaption(Graphics g, string Caption, Rectangle rect, Font text_font, Color text_color, TextAlignment position)
        {
            if (string.IsNullOrEmpty(Caption))
                return 0;

            using (SolidBrush text_brush = new SolidBrush(text_color))
            {
                int height = (int)g.MeasureString(Caption, text_font).Height;

                string[] items = FormatCaption(g, Caption, rect, text_font).ToArray();

                // Every caption starts 2 × Spacing above the rectangle's top before it is aligned.
                rect.Y = rect.Y - (Spacing * 2);

                if (position == TextAlignment.Center)
                {
                    // Centers the caption on its unwrapped height. Example: Y = 10, Height = 80,
                    // Spacing = 4, text height 15 gives 10 - 8 + 40 - 7 = 35.
                    rect.Y = rect.Y + (rect.Height / 2) - (height / 2);
                }
                else
                {
                    // Any alignment other than Center anchors the caption's bottom just above the
                    // button border, 2 pixels higher still.
                    rect.Y = rect.Y + rect.Height - height - this.ButtonBorderWidth - 2;
                }

                for (int i = 0; i < items.Length; i++)
                {
                    string value = items[i];
                    GraphicsExtension.Draw3DText(g, value, text_font, text_brush, rect, TextAlignment.TopCenter, this.TextStyle, this.ShadowDepth, this.HighlightColor, this.ShadowColor, 0);
                    rect.Y = rect.Y + (int)g.MeasureString(value, text_font).Height;
                }

                return height;
            }
        }

        /// <summary>
        /// Virtual, so derived controls can replace how a single cell is drawn. The item is inset
        /// by Spacing, given a rounded background when pressed or when ButtonColor is set, then
        /// drawn with its image (if one can be found) and its caption.
        /// </summary>
        protected virtual void DrawItem(Graphics g, GalleryItem item, Rectangle rect, Font text_font)
        {
            Pen border_pen = null;
            Color text_color;
            Bitmap image = null;
            Rectangle bounding_rectangle = new Rectangle(rect.X + this.Spacing, rect.Y + this.Spacing, rect.Width - this.Spacing * 2, rect.Height - this.Spacing * 2);

            try
            {
                if (item.IsDown)
                {
                    text_color = this.TextColorPressed;

                    // With no button border color, the outline uses the fill color, so it blends
                    // into the background.
                    if (this.ButtonBorderColor == Color.Transparent)
                        border_pen = new Pen(this.ButtonColorPressed);
                    else
                        border_pen = new Pen(this.BorderColor);

                    g.FillRoundedRectangle(border_pen, this.ButtonColorPressed, bounding_rectangle, new Size(16, 16));
                }
                else
                {
                    text_color = this.TextColor;

                    if (this.ButtonColor != Color.Transparent)
                    {
                        if (this.ButtonBorderColor == Color.Transparent)
                            border_pen = new Pen(this.ButtonColor);
                        else
                            border_pen = new Pen(this.BorderColor);

                        g.FillRoundedRectangle(border_pen, this.ButtonColor, bounding_rectangle, new Size(16, 16));
                    }
                }

                // An item's own Image takes priority over ImageIndex. The index is used only when
                // Images is set and the index falls within its collection.
                if (item.Image == null)
                {
                    if (this.Images != null && item.ImageIndex >= 0 && item.ImageIndex < this.Images.Images.Count)
                        image = (Bitmap)this.Images.Images[item.ImageIndex];
                }
                else
                {
                    image = new Bitmap(item.Image);
                }

                if (image == null)
                {
                    // draw just the text since we cannot find the image to draw
                    DrawCaption(g, item.Caption, bounding_rectangle, text_font, text_color, TextAlignment.Center);
                }
                else
                {
                    // The caption height returned here reserves space at the bottom, and the image
                    // is centered in the area above it.
                    int text_height = this.DrawCaption(g, item.Caption, bounding_rectangle, text_font, text_color, TextAlignment.BottomCenter);

                    Rectangle image_rectangle = new Rectangle();
                    image_rectangle.X = bounding_rectangle.X + (bounding_rectangle.Width / 2 - image.Width / 2);
                    // Example: bounding Y = 10 and height 90, caption 15 and image 48 gives 10 +
                    // 37 - 16 = 31. The image is drawn at its natural size and is not scaled to
                    // the cell.
                    image_rectangle.Y = bounding_rectangle.Y + ((bounding_rectangle.Height - text_height) / 2) - ((image.Height - text_height) / 2);
                    image_rectangle.Width = image.Width;
                    image_rectangle.Height = image.Height;

                    g.DrawImageWithTransparency(image, image_rectangle);

                    DrawCaption(g, item.Caption, bounding_rectangle, text_font, text_color, TextAlignment.BottomCenter);

                    image.Dispose();
                }
            }
            finally
            {
                if (border_pen != null)
                    border_pen.Dispose();
            }
        }

        /// <summary>
        /// A direction of 0 draws a left-pointing arrow; any other value points right. The strip
        /// first gets a rounded background in the effective back color, then a triangle 48 px tall
        /// centered vertically, with a DimGray base edge and white slanted edges.
        /// </summary>
        private void DrawArrow(Graphics g, Rectangle rect, int direction, Color color)
        {
            Color buttonColor = this.BackColor;

            if (buttonColor == Color.Transparent && this.Parent != null)
                buttonColor = this.Parent.BackColor;

            using (Pen pen = new Pen(buttonColor))
            {
                if (this.BackColor == Color.Transparent && this.Parent != null)
                    g.FillRoundedRectangle(pen, this.Parent.BackColor, new Rectangle(rect.X + this.Spacing, rect.Y + this.Spacing, rect.Width - this.Spacing * 2, rect.Height - this.Spacing * 2), new Size(16, 16));
                else
                    g.FillRoundedRectangle(pen, this.BackColor, new Rectangle(rect.X + this.Spacing, rect.Y + this.Spacing, rect.Width - this.Spacing * 2, rect.Height - this.Spacing * 2), new Size(16, 16));

                Point[] points = new Point[4];

                if (direction == 0)
                {
                    // Points 0 and 3 are the same tip, 4 px inside the Spacing inset on the left
                    // edge; points 1 and 2 form the base on the right edge, 24 px above and below
                    // the middle.
                    points[0] = new Point(rect.X + this.Spacing + 4, rect.Y + rect.Height / 2);
                    points[1] = new Point(rect.X + rect.Width - this.Spacing - 4, rect.Y + rect.Height / 2 - 24);
                    points[2] = new Point(rect.X + rect.Width - this.Spacing - 4, rect.Y + rect.Height / 2 + 24);
                    points[3] = new Point(rect.X + this.Spacing + 4, rect.Y + rect.Height / 2);

                    g.FillPolygon(new SolidBrush(color), points);
                    g.DrawLine(new Pen(System.Drawing.Color.DimGray), points[1], points[2]);
                    g.DrawLine(new Pen(System.Drawing.Color.White), points[2], points[3]);
                    g.DrawLine(new Pen(System.Drawing.Color.White), points[0], points[1]);
                }
                else
                {
                    // Mirrors the left arrow: the tip is on the right edge and the base on the
                    // left.
                    points[0] = new Point(rect.X + rect.Width - this.Spacing - 4, rect.Y + rect.Height / 2);
                    points[1] = new Point(rect.X + this.Spacing + 4, rect.Y + rect.Height / 2 - 24);
                    points[2] = new Point(rect.X + this.Spacing + 4, rect.Y + rect.Height / 2 + 24);
                    points[3] = new Point(rect.X + rect.Width - this.Spacing - 4, rect.Y + rect.Height / 2);

                    g.FillPolygon(new SolidBrush(color), points);
                    g.DrawLine(new Pen(System.Drawing.Color.DimGray), points[1], points[2]);
                    g.DrawLine(new Pen(System.Drawing.Color.White), points[2], points[3]);
                    g.DrawLine(new Pen(System.Drawing.Color.White), points[0], points[1]);
                }
            }
        }

        /// <summary>
        /// Steps at most once per tick, and only after StepTime has passed. The first repeat comes
        /// about 1.5 s after the press and later ones at least 250 ms apart, rounded up to the
        /// timer's tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                if (this.leftDown && DateTime.Now > this.StepTime)
                {
                    this.StepTime = DateTime.Now.AddMilliseconds(250);
                    PreviousPage();
                    this.Refresh();
                }

                if (this.rightDown && DateTime.Now > this.StepTime)
                {
                    this.StepTime = DateTime.Now.AddMilliseconds(250);
                    NextPage();
                    this.Refresh();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Adds the supplied item to the list of items to display.
        /// </summary>
        /// <param name="caption">The caption.</param>
        /// <param name="imageIndex">Index of the image.</param>
        /// <param name="Value">The value.</param>
        /// <returns>GalleryItem.</returns>
        public GalleryItem AddItem(string caption, int imageIndex, object Value)
        {
            // Appends to the end of Items, so a new item shows on the last page. There is no
            // repaint; the caller must refresh.
            GalleryItem item = new GalleryItem();
            item.Caption = caption;
            item.ImageIndex = imageIndex;
            item.Value = Value;

            Items.Add(item);
            return item;
        }
        /// <summary>
        /// Adds the supplied item to the list of items to display.
        /// </summary>
        /// <param name="caption">The caption.</param>
        /// <param name="image">The image.</param>
        /// <param name="Value">The value.</param>
        /// <returns>GalleryItem.</returns>
        public GalleryItem AddItem(string caption, System.Drawing.Image image, object Value)
        {
            // Same as the index overload, but the item carries its own Image, which DrawItem
            // prefers over any ImageIndex.
            GalleryItem item = new GalleryItem();
            item.Caption = caption;
            item.Image = image;
            item.Value = Value;

            Items.Add(item);
            return item;
        }

        /// <summary>
        /// Adds a list of available items to the displayed list.
        /// </summary>
        /// <param name="items">The items.</param>
        public void AddItems(List<string> items)
        {
            this.AddItems(items.ToArray());
        }

        /// <summary>
        /// Adds a list of available items to the displayed list.
        /// </summary>
        /// <param name="items">The items.</param>
        public void AddItems(string[] items)
        {
            foreach (string caption in items)
            {
                // A null literal cannot bind to the int parameter, so the Image overload is used.
                // The caption also becomes Value, which lets SelectItem(object) find the item by
                // its text.
                AddItem(caption, null, caption);
            }
        }

        /// <summary>
        /// Adds a list of available items to the displayed list.
        /// </summary>
        /// <param name="items">A collection of items from a data source.</param>
        /// <param name="CaptionMember">The field which contains the caption to display.</param>
        public void AddItems<T>(List<T> items, string CaptionMember)
        {
            // With no ValueMember, the generic overload stores each source object itself as the
            // item's Value.
            this.AddItems<T>(items, CaptionMember, string.Empty);
        }

        /// <summary>
        /// Adds a list of available items to the displayed list.
        /// </summary>
        /// <param name="items">A collection of items from a data source.</param>
        /// <param name="CaptionMember">The field which contains the caption to display.</param>
        /// <param name="ImageMember">The field which contains the image to display.</param>
        public void AddItems<T>(List<T> items, string CaptionMember, string ImageMember)
        {
            // The empty string fills the ValueMember slot; ImageMember moves to the fourth
            // argument.
            this.AddItems<T>(items, CaptionMember, string.Empty, ImageMember);
        }

        /// <summary>
        /// Adds a list of available items to the displayed list.
        /// </summary>
        /// <param name="items">A collection of items from a data source.</param>
        /// <param name="CaptionMember">The field which contains the caption to display.</param>
        /// <param name="ImageMember">The field which contains the image to display.</param>
        public void AddItems<T>(List<T> items, string CaptionMember, string ValueMember, string ImageMember)
        {
            // Reads the named properties of each element through GetProperty. A missing property
            // throws, and a null caption value throws when ToString is called on it.
            foreach (T item in items)
            {
                GalleryItem button = new GalleryItem();

                if (!string.IsNullOrEmpty(CaptionMember))
                    button.Caption = GetProperty(item, CaptionMember).ToString();

                if (!string.IsNullOrEmpty(ImageMember))
                {
                    object image = GetProperty(item, ImageMember);

                    // An int becomes ImageIndex; any other value is cast to Image, so a value of
                    // another type throws InvalidCastException, while null leaves Image null.
                    if (image is int || image is int)
                        button.ImageIndex = (int)image;
                    else
                        button.Image = (System.Drawing.Image)image;
                }

                if (!string.IsNullOrEmpty(ValueMember))
                    button.Value = GetProperty(item, ValueMember);
                else
                    button.Value = item;
                
                Items.Add(button);
            }
        }
        /// <summary>
        /// Adds a list of available items to the displayed list.
        /// </summary>
        /// <param name="items">A collection of items from a data source.</param>
        /// <param name="CaptionMember">The field which contains the caption to display.</param>
        /// <param name="ImageMember">The field which contains the image to display.</param>
        public void AddItems(object[] items, string CaptionMember, string ImageMember)
        {
            this.AddItems(items, CaptionMember, string.Empty, ImageMember);
        }

        /// <summary>
        /// Adds a list of available items to the displayed list.
        /// </summary>
        /// <param name="items">A collection of items from a data source.</param>
        /// <param name="CaptionMember">The field which contains the caption to display.</param>
        /// <param name="ImageMember">The field which contains the image to display.</param>
        public void AddItems(object[] items, string CaptionMember, string ValueMember, string ImageMember)
        {
            // Unlike the generic overload, the caption is cast to string rather than converted, so
            // a non-string property throws. Without a ValueMember, Value is left unset rather than
            // set to the source object.
            for (int i = 0; i < items.Length; i++)
            {
                object item = items[i];

                GalleryItem button = new GalleryItem();

                if (!string.IsNullOrEmpty(CaptionMember))
                    button.Caption = (string)GetProperty(item, CaptionMember);

                if (!string.IsNullOrEmpty(ImageMember))
                {
                    object image = GetProperty(item, ImageMember);

                    if (image is int || image is int)
                        button.ImageIndex = (int)image;
                    else
                        button.Image = (System.Drawing.Image)image;
                }

                if (!string.IsNullOrEmpty(ValueMember))
                    button.Value = GetProperty(item, ValueMember);

                Items.Add(button);
            }
        }
        /// <summary>
        /// Gets the value of the specified property.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="Name">The name of the property.</param>
        /// <returns>System.Object.</returns>
        /// <exception cref="System.Exception">Property " + Name + " not found</exception>
        protected virtual object GetProperty(object item, string Name)
        {
            if (item == null)
                throw new Exception("Null item");

            if (string.IsNullOrEmpty(Name))
                throw new Exception("Missing property name");

            System.Reflection.PropertyInfo oProp = item.GetType().GetProperty(Name);
            if (oProp == null)
                throw new Exception(string.Format("Property {0} not found", Name));

            return oProp.GetValue(item, null);
        }
        /// <summary>
        /// Clears all items from the display control.
        /// </summary>
        public void ClearAll()
        {
            // Resetting the page raises PageChanged; nothing here repaints.
            this.Items.Clear();
            this.SelectedItems.Clear();
            this.SelectedPage = 0;
        }

        /// <summary>
        /// Marks the specified item as selected.
        /// </summary>
        /// <param name="Value">The value.</param>
        public void SelectItem(GalleryItem Value)
        {
            // Compares by reference, so an item already in SelectedItems is not added twice. It
            // does not check that the item is in Items, and it does not repaint.
            GalleryItem item = SelectedItems.Where(x => x == Value).FirstOrDefault();

            if (item == null)
            {
                this.SelectedItems.Add(Value);
                Value.IsDown = true;
            }
        }

        /// <summary>
        /// Marks the specified item as selected.
        /// </summary>
        /// <param name="Value">The value.</param>
        public void SelectItem(object Value)
        {
            // Matches with object.Equals, so strings compare by content, and every item sharing
            // the value is selected, not just the first.
            List<GalleryItem> items = Items.Where(x => object.Equals(x.Value, Value)).ToList();

            foreach (GalleryItem item in items)
            {
                GalleryItem itm = this.SelectedItems.Where(x => x == item).FirstOrDefault();

                if (itm == null)
                {
                    this.SelectedItems.Add(item);
                    item.IsDown = true;
                }
            }
        }
    }
}
