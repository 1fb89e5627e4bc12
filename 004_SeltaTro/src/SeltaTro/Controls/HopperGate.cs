/*
 * Draws a rectangular gate whose fill color shows whether it is open or closed, and keeps it in
 * step with the scale's auxiliary setpoint state. Each instance subscribes to the static
 * ScaleManager.OnSetpointChanged event when constructed and unsubscribes when disposed. Events
 * raised on other threads are marshalled onto the UI thread, and only AUX-mode events whose
 * setpoint number matches Setpoint change IsOpen. The color and state setters repaint only when
 * the value actually changes.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;

namespace SeltaTro.Controls
{
    public partial class HopperGate : Control
    {
        public HopperGate()
        {
            InitializeComponent();
            SeltaTro.Garvevo.ScaleManager.OnSetpointChanged += new SeltaTro.Garvevo.ScaleManager.SetpointDelegate(ScaleManager_OnSetpointChanged);
            // The static event would otherwise hold a reference to this control after disposal and
            // keep calling it.
            this.Disposed += new EventHandler(HopperGate_Disposed);
        }

        private void HopperGate_Disposed(object sender, EventArgs e)
        {
            // A new delegate still removes the subscription because delegate equality compares the
            // target object and the method.
            SeltaTro.Garvevo.ScaleManager.OnSetpointChanged -= new SeltaTro.Garvevo.ScaleManager.SetpointDelegate(ScaleManager_OnSetpointChanged);
        }

        void ScaleManager_OnSetpointChanged(int Setpoint, int Mode, bool State)
        {
            if (InvokeRequired) {
                // Invoke blocks until the UI thread re-enters this method, where InvokeRequired is
                // false.
                this.Invoke(new SeltaTro.Garvevo.ScaleManager.SetpointDelegate(ScaleManager_OnSetpointChanged),Setpoint, Mode, State);
            } else {
                if (Mode == (int)SeltaTro.Garvevo.ScaleManager.SetpointMode.AUX) {
                    // Events for other setpoints are ignored, and Setpoint is 0 until it is
                    // assigned.
                    if (Setpoint == this.Setpoint) IsOpen = State;
                }
            }
        }

        private Color _BorderColor = Color.Black;

        public Color BorderColor
        {
            get { return _BorderColor; }
            set {
                if (value != _BorderColor) {
                    _BorderColor = value;
                    this.Invalidate();
                }
            }
        }

        private Color _ClosedGateColor = Color.Maroon;

        public Color ClosedGateColor
        {
            get { return _ClosedGateColor; }
            set {
                if (value != _ClosedGateColor) {
                    _ClosedGateColor = value;
                    this.Invalidate();
                }
            }
        }

        private bool _IsOpen = false;

        public bool IsOpen
        {
            get { return _IsOpen; }
            set
            {
                if (value != _IsOpen) {
                    _IsOpen = value;
                    this.Invalidate();
                }
            }
        }

        private Color _OpenGateColor = Color.White;

        public Color OpenGateColor
        {
            get { return _OpenGateColor; }
            set {
                if (value != _OpenGateColor) {
                    _OpenGateColor = value;
                    this.Invalidate();
                }
            }
        }

        private int _Setpoint;

        public int Setpoint
        {
            get { return _Setpoint; }
            // Changing Setpoint does not repaint or re-read the scale, so IsOpen keeps its value
            // until the next matching event.
            set { _Setpoint = value; }
        }
        

        protected override void OnPaint(PaintEventArgs pe)
        {
            Pen GatePen = new Pen(this.BorderColor, 4);
            Brush GateBrush;

            // Set up the gate color:
            if (this.IsOpen)
                GateBrush = new SolidBrush(this.OpenGateColor);
            else
                GateBrush = new SolidBrush(this.ClosedGateColor);

            // Draw the gate box:
            Rectangle GateRect = new Rectangle(0, 0, this.Width, this.Height);

            try {
                // Drawing into an off-screen bitmap and copying it in one call avoids flicker. A
                // zero Width or Height makes the Bitmap constructor throw, which is traced, and
                // nothing is drawn; the finally block still disposes the pen and brush.
                using (Bitmap buffer = new Bitmap(this.Width, this.Height)) {
                    using (Graphics g = Graphics.FromImage(buffer)) {
                        g.Clear(this.BackColor);
                        g.FillRectangle(GateBrush, GateRect);
                        g.DrawRectangle(GatePen, GateRect);
                    }
                    // Now draw the buffer:
                    pe.Graphics.DrawImage(buffer, 0, 0);
                }
            } catch (Exception ex) {
                Trace.WriteLine(ex.ToString());
            } finally {
                // Clean Up
                GatePen.Dispose();
                GateBrush.Dispose();
            }
        }
    }
}
