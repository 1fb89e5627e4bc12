/*
 * Draws a bin outline with a tapered bottom, fills it from the bottom according to a percentage,
 * and shows two small level indicator dots. The colour and state properties call Invalidate only
 * when their value changes. OnPaint rebuilds the whole picture in an off-screen bitmap on every
 * paint. The high and low indicator states come from a static setpoint event in ScaleManager: the
 * constructor subscribes, each event's setpoint number is matched against LowSetpoint and
 * HighSetpoint, and the control must be disposed so that the subscription is removed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SeltaTro.Controls
{
    public class Hopper : UserControl
    {
        /// <summary>
        /// Container for designer components; it is created in InitializeComponent and disposed
        /// along with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A new delegate that wraps the same instance method compares equal to the one
                // added in the constructor, so this removal detaches that subscription.
                SeltaTro.Garvevo.ScaleManager.OnSetpointChanged -= new SeltaTro.Garvevo.ScaleManager.SetpointDelegate(ScaleManager_OnSetpointChanged);
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        }

        /// <summary>
        /// Each appearance and state property below stores its value and repaints only when the
        /// value actually changes, so assigning the same value again costs no repaint.
        /// </summary>
        Color _BorderColor = Color.Black;
        public Color BorderColor
        {
            get { return _BorderColor; }
            set
            {
                if (value != _BorderColor)
                {
                    _BorderColor = value;
                    this.Invalidate();
                }
            }
        }
        Color _FillColor = Color.LightGreen;
        public Color FillColor
        {
            get { return _FillColor; }
            set
            {
                if (value != FillColor)
                {
                    _FillColor = value;
                    this.Invalidate();
                }
            }
        }
        Color _HopperColor = Color.White;
        public Color HopperColor
        {
            get { return _HopperColor; }
            set
            {
                if (value != _HopperColor)
                {
                    _HopperColor = value;
                    this.Invalidate();
                }
            }
        }
        Color _IndicatorOff = Color.DarkRed;
        public Color IndicatorOff
        {
            get { return _IndicatorOff; }
            set
            {
                if (value != _IndicatorOff)
                {
                    _IndicatorOff = value;
                    this.Invalidate();
                }
            }
        }
        Color _IndicatorOn = Color.Red;
        public Color IndicatorOn
        {
            get { return _IndicatorOn; }
            set
            {
                if (value != _IndicatorOn)
                {
                    _IndicatorOn = value;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// Setpoint number whose events drive HighLevel. Changing it neither repaints nor re-reads
        /// any state; it only affects events received afterwards. Both setpoints default to 0, so
        /// until they are assigned, an event for setpoint 0 sets both indicators.
        /// </summary>
        int _HighSetpoint;
        public int HighSetpoint
        {
            get { return _HighSetpoint; }
            set { _HighSetpoint = value; }
        }
        bool _HighLevel;
        public bool HighLevel
        {
            get { return _HighLevel; }
            set
            {
                if (value != _HighLevel)
                {
                    _HighLevel = value;
                    this.Invalidate();
                }
            }
        }
        int _LowSetpoint;
        public int LowSetpoint
        {
            get { return _LowSetpoint; }
            set { _LowSetpoint = value; }
        }
        bool _LowLevel;
        public bool LowLevel
        {
            get { return _LowLevel; }
            set
            {
                if (value != _LowLevel)
                {
                    _LowLevel = value;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// Fill level as a percentage, where 100 means full. OnPaint divides it by 100 and draws no
        /// fill at 0 or below.
        /// </summary>
        double _Progress;
        public double Progress
        {
            get { return _Progress; }
            set
            {
                if (value != _Progress)
                {
                    _Progress = value;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// When false, neither indicator dot is drawn, whatever HighLevel and LowLevel hold.
        /// </summary>
        bool _ShowBindicators = true;
        public bool ShowBindicators
        {
            get { return _ShowBindicators; }
            set
            {
                if (value != _ShowBindicators)
                {
                    _ShowBindicators = value;
                    this.Invalidate();
                }
            }
        }

        public Hopper()
            : base()
        {
            InitializeComponent();
            // Subscribes to a static event; Dispose unsubscribes so the static event does not keep
            // the control referenced.
            SeltaTro.Garvevo.ScaleManager.OnSetpointChanged += new SeltaTro.Garvevo.ScaleManager.SetpointDelegate(ScaleManager_OnSetpointChanged);
        }

        /// <summary>
        /// Events may arrive on another thread. Invoke re-enters this method on the UI thread and
        /// blocks the caller until it has run. Only mode 0 events are handled. If one setpoint
        /// number equals both LowSetpoint and HighSetpoint, both states are set from the same
        /// event.
        /// </summary>
        void ScaleManager_OnSetpointChanged(int Setpoint, int Mode, bool State)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SeltaTro.Garvevo.ScaleManager.SetpointDelegate(ScaleManager_OnSetpointChanged), new object[] { Setpoint, Mode, State });
            }
            else
            {
                if (Mode == 0)
                {
                    if (Setpoint == LowSetpoint)
                    {
                        LowLevel = State;
                    }
                    if (Setpoint == HighSetpoint)
                    {
                        HighLevel = State;
                    }
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Invalidate();
        }

        /// <summary>
        /// Returns the point reached by moving distance pixels from p1 towards p2, found by scaling
        /// the p1-to-p2 vector to that length. Example: p1 (0,0), p2 (3,4) and distance 10 give
        /// scale 10/5 = 2 and the point (6,8). A negative distance moves away from p2. The
        /// coordinates are truncated to int.
        /// </summary>
        private Point CalculatePoint(Point p1, Point p2, double distance)
        {
            double x = p2.X - p1.X;
            double y = p2.Y - p1.Y;
            double length = distance / Math.Sqrt(x * x + y * y);
            x *= length;
            y *= length;
            return new Point((int)(p1.X + x), (int)(p1.Y + y));
        }

        /// <summary>
        /// Straight-line length between two points; paired with CalculatePoint to find positions
        /// along a sloped side.
        /// </summary>
        private double CalculateDistance(Point p1, Point p2)
        {
            return Math.Sqrt(Math.Pow(p2.X - p1.X, 2) + Math.Pow(p2.Y - p1.Y, 2));
        }

        /// <summary>
        /// Left empty because OnPaint clears its bitmap with BackColor and copies it over the whole
        /// control, so the background needs no separate paint.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            // h1 is the y where the straight walls meet the taper, w1 the taper width at that
            // line, w2 the width of the bottom opening, and h1 + h2 the bottom edge. Example:
            // Width 100 and Height 200 give h1 148, w1 71, w2 46 and h2 50, so the bottom lies at
            // y 198.
            int border = 2;
            double h1 = this.Height * 0.75 - border;
            double w1 = this.Width * 0.75 - border * 2;
            double w2 = this.Width * 0.5 - border * 2;
            double h2 = this.Height - h1 - border;
            // p is the fill fraction and pr the y of the fill surface measured from the top.
            // Progress 50 with Height 200 gives p 0.5 and pr 100; Progress 100 gives pr 0.
            double p = Progress / 100;
            double pr = this.Height - this.Height * p;

            // These GDI objects are created before the try so the finally block can dispose them
            // whether or not painting fails.
            Pen brdr = new Pen(BorderColor, 2);
            Brush fill = new SolidBrush(FillColor);
            Brush hop = new SolidBrush(HopperColor);
            try
            {
                // All drawing goes to a bitmap the size of the control, which is copied to the
                // screen in a single call at the end.
                using (Bitmap bmp = new Bitmap(this.Width, this.Height))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(this.BackColor);
                        // The nine points run down the left wall, in along the taper shoulder,
                        // across the bottom opening, then out and up the right wall; the last
                        // point repeats the first to close the outline. With Width 100 and Height
                        // 200 the taper corners are (14,148), (27,198), (73,198) and (85,148).
                        Point[] hopper = new Point[9];
                        hopper[0] = new Point(border, border);
                        hopper[1] = new Point(border, (int)h1);

                        hopper[2] = new Point((int)(this.Width / 2 - w1 / 2), (int)h1);
                        hopper[3] = new Point((int)(this.Width / 2 - w2 / 2), (int)(h1 + h2));
                        hopper[4] = new Point((int)(this.Width / 2 + w2 / 2), (int)(h1 + h2));
                        hopper[5] = new Point((int)(this.Width / 2 + w1 / 2), (int)h1);

                        hopper[6] = new Point(this.Width - border, (int)h1);
                        hopper[7] = new Point(this.Width - border, border);
                        hopper[8] = new Point(border, border);

                        g.FillPolygon(hop, hopper);

                        #region progress
                        if (Progress > 0)
                        {
                            // Below about a quarter full, only the taper is filled. distance is
                            // how far down each sloped side the surface sits, measured from the
                            // shoulder. p 0 gives the full side length, which puts the surface at
                            // the bottom. p 0.1 gives 60 percent of the side, so the surface sits
                            // 40 percent of the taper's height above the bottom. p 0.25 gives 0,
                            // the shoulder itself.
                            if (p < 0.26)
                            {
                                double distance = CalculateDistance(hopper[2], hopper[3]) * (1 - (p / 0.25));
                                Point[] prog = new Point[5];
                                prog[0] = CalculatePoint(hopper[2], hopper[3], distance);
                                prog[1] = new Point((int)(this.Width / 2 - w2 / 2), (int)(h1 + h2));
                                prog[2] = new Point((int)(this.Width / 2 + w2 / 2), (int)(h1 + h2));
                                // The right side is walked from its upper corner hopper[5] down to
                                // hopper[4], mirroring the left side, so both ends of the surface
                                // sit at the same height.
                                prog[3] = CalculatePoint(hopper[5], hopper[4], distance);
                                prog[4] = CalculatePoint(hopper[2], hopper[3], distance);
                                g.FillPolygon(fill, prog);
                            }
                            else
                            {
                                // Above the taper, the fill is the full outline with its top edge
                                // lowered to pr, so the surface is a horizontal line across the
                                // whole width.
                                Point[] prog = new Point[9];
                                prog[0] = new Point(border, (int)pr);
                                prog[1] = new Point(border, (int)h1);

                                prog[2] = new Point((int)(this.Width / 2 - w1 / 2), (int)h1);
                                prog[3] = new Point((int)(this.Width / 2 - w2 / 2), (int)(h1 + h2));
                                prog[4] = new Point((int)(this.Width / 2 + w2 / 2), (int)(h1 + h2));
                                prog[5] = new Point((int)(this.Width / 2 + w1 / 2), (int)h1);

                                prog[6] = new Point(this.Width - border, (int)h1);
                                prog[7] = new Point(this.Width - border, (int)pr);
                                prog[8] = new Point(border, (int)pr);
                                g.FillPolygon(fill, prog);

                            }

                        }
                        #endregion

                        // The outline is drawn after the fill so the border stays visible on top
                        // of it.
                        g.DrawPolygon(brdr, hopper);

                        if (ShowBindicators)
                        {
                            // High indicator: a fixed 8-pixel dot near the top-left corner, drawn
                            // in the IndicatorOn or IndicatorOff colour.
                            if (HighLevel)
                            {
                                using (Brush b = new SolidBrush(IndicatorOn))
                                {
                                    g.FillEllipse(b, 10, 10, 8, 8);
                                }
                            }
                            else
                            {
                                using (Brush b = new SolidBrush(IndicatorOff))
                                {
                                    g.FillEllipse(b, 10, 10, 8, 8);
                                }
                            }

                            // The low indicator sits 15 percent of the way down the left sloped
                            // side, shifted 10 pixels to the right, towards the inside of the bin.
                            Point pl = CalculatePoint(hopper[2], hopper[3], CalculateDistance(hopper[2], hopper[3]) * 0.15);
                            if (LowLevel)
                            {
                                using (Brush b = new SolidBrush(IndicatorOn))
                                {
                                    g.FillEllipse(b, pl.X + 10, pl.Y, 8, 8);
                                }
                            }
                            else
                            {
                                using (Brush b = new SolidBrush(IndicatorOff))
                                {
                                    g.FillEllipse(b, pl.X + 10, pl.Y, 8, 8);
                                }
                            }
                        }
                    }
                    // Copies the finished bitmap onto the control in one draw, after the bitmap's
                    // own Graphics has been disposed.
                    pe.Graphics.DrawImage(bmp, 0, 0);

                }
            }
            catch (Exception error)
            {
                // Painting errors are shown in a message box rather than propagated, so each
                // failing paint shows its own box.
                MessageBox.Show(error.ToString());
            }
            finally
            {
                brdr.Dispose();
                fill.Dispose();
                hop.Dispose();
            }
        }
    }
}
