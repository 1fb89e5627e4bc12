/*
 * Draws a round push button with a bezel ring and shows a pressed state driven by the mouse.
 * OnPaint renders the whole client area into an off-screen bitmap sized to the control, then
 * copies that bitmap to the screen. OnPaintBackground does nothing, so the background is painted
 * only into that bitmap. Mouse down and mouse up toggle Pressed. Every public property setter,
 * Pressed included, calls Refresh, so any change is redrawn at once.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;


namespace SeltaTro.Controls
{
    public class PushButton : TransparentControl
    {
        private Color _BezelColor = Color.Silver;
        private int _BezelWidth = 20;
        private Color _ButtonColor = Color.DarkRed;
        /// <summary>
        /// Pressed state; in OnPaint it changes only the thickness of the outline drawn around the
        /// button face.
        /// </summary>
        private bool _Pressed = false;
        private System.ComponentModel.IContainer components = null;

        public PushButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Left empty so the base class paints no background to the screen; OnPaint fills the whole
        /// bitmap itself, either through DrawBackground or by clearing it to BackColor.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs pe)
        {

            using (Bitmap bmOffScreen = new Bitmap(this.Width, this.Height))
            {

                // The button diameter is the smaller side of the control, so the circle fits and
                // is centred. Example: a 100x60 control gives diameter 60, Left 20 and Top 0, so
                // cr is (20,0,59,59), and with the default BezelWidth of 20, tr is (40,20,20,20).
                int Width = 0;
                if (this.Height > this.Width)
                    Width = this.Width;
                else
                    Width = this.Height;
                int Left = this.Width / 2 - Width / 2;
                int Top = this.Height / 2 - Width / 2;
                Rectangle cr = new Rectangle(Left, Top, Width - 1, Width - 1);
                // tr is the button face, inset by BezelWidth on every side; a BezelWidth of half
                // the diameter or more leaves it with zero or negative size.
                Rectangle tr = new Rectangle(this.BezelWidth + Left, this.BezelWidth + Top, Width - this.BezelWidth * 2, Width - this.BezelWidth * 2);
                
                using (Graphics g = Graphics.FromImage(bmOffScreen))
                {
                    if (BackColor == Color.Transparent)
						DrawBackground(g);
					else
						g.Clear(BackColor);

                    using (SolidBrush sbrBezel = new SolidBrush(this.BezelColor))
                    {
                        using (SolidBrush sbrButton = new SolidBrush(this.ButtonColor))
                        {


                            g.FillEllipse(sbrBezel, cr);
                            g.FillEllipse(sbrButton, tr);

                            using (Pen pen = new Pen(Color.DimGray))
                            {
                                g.DrawEllipse(pen, cr);
                            }
                            // Two inner rings 8 and 10 pixels inside the face use ButtonColor
                            // passed through Lighten with -0.2 and 0.2; with the example sizes
                            // above they are 4 and 0 pixels wide.
                            using (Pen pen = new Pen(this.ButtonColor.Lighten(-0.2)))
                            {
                                g.DrawEllipse(pen, new Rectangle(tr.X + 8, tr.Y + 8, tr.Width - 16, tr.Height - 16));
                            }
                            using (Pen pen = new Pen(this.ButtonColor.Lighten(0.2)))
                            {

                                g.DrawEllipse(pen, new Rectangle(tr.X + 10, tr.Y + 10, tr.Width - 20, tr.Height - 20));
                            }
                            // Pressed is shown only by a 4-pixel black outline around the face in
                            // place of a 1-pixel one.
                            if (Pressed)
                            {
                                using (Pen pen = new Pen(Color.Black, 4f))
                                {
                                    g.DrawEllipse(pen, tr);
                                }
                            }
                            else
                            {
                                using (Pen pen = new Pen(Color.Black))
                                {
                                    g.DrawEllipse(pen, tr);
                                }
                            }
                            
                        }
                    }
                    
                    
                    
                }


                using (ImageAttributes attr = new ImageAttributes())
                {
                    // Pixels matching Color.Transparent are skipped when the bitmap is copied to
                    // the control's surface.
                    attr.SetColorKey(Color.Transparent, Color.Transparent);
                    pe.Graphics.DrawImage(bmOffScreen, this.ClientRectangle, 0, 0, bmOffScreen.Width, bmOffScreen.Height, GraphicsUnit.Pixel, attr);
                }
            }


        }
        /// <summary>
        /// Event handler for mouse being pushed down on the control. Sets the Pressed flag and forces the control to be redrawn.
        /// </summary>
        /// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The base handler runs first, so MouseDown subscribers still see the old Pressed
            // value.
            base.OnMouseDown(e);
            Pressed = true;
            this.Refresh();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Pressed = false;
            this.Refresh();
        }

        public Color BezelColor
        {
            get
            {
                return this._BezelColor;
            }
            set
            {
                _BezelColor = value;
                // Each setter stores the value and then repaints at once through Refresh.
                this.Refresh();
            }
        }

        public int BezelWidth
        {
            get
            {
                return this._BezelWidth;
            }
            set
            {
                _BezelWidth = value;
                this.Refresh();
            }
        }

        public Color ButtonColor
        {
            get
            {
                return this._ButtonColor;
            }
            set
            {
                _ButtonColor = value;
                this.Refresh();
            }
        }

        public bool Pressed
        {
            get
            {
                return _Pressed;
            }
            set
            {
                this._Pressed = value;
                this.Refresh();
            }
        }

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
    }
}
