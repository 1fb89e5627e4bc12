/*
 * Two-state toggle drawn by hand. A click flips State. The State setter repaints and raises
 * StateChanged only when the value really changes. Painting splits the control into two halves:
 * the coloured half carries the state text, and the knob covers the other half, so the knob sits
 * on the right when on and on the left when off. The colour and text properties only store their
 * value and repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SeltaTro.Controls
{
    /// <summary>An on/off switch: a click toggles State; the lit half shows OnText or OffText.</summary>
    public class SlideSwitch : TransparentControl
    {
        public enum SwitchState { OFF, ON }

        SwitchState _State;
        Color _OnColor = Color.Green, _OffColor = Color.Red, _ButtonColor = Color.Silver;
        string _OnText = "ON", _OffText = "OFF";

        public event EventHandler StateChanged;

        public SwitchState State
        {
            get { return _State; }
            set
            {
                // Assigning the current value does nothing, so StateChanged fires only on real
                // transitions, and a handler that sets the same value again cannot recurse.
                if (_State == value) return;
                _State = value;
                Invalidate();
                if (StateChanged != null) StateChanged(this, EventArgs.Empty);
            }
        }
        public Color OnColor { get { return _OnColor; } set { _OnColor = value; Invalidate(); } }
        public Color OffColor { get { return _OffColor; } set { _OffColor = value; Invalidate(); } }
        public Color ButtonColor { get { return _ButtonColor; } set { _ButtonColor = value; Invalidate(); } }
        public string OnText { get { return _OnText; } set { _OnText = value; Invalidate(); } }
        public string OffText { get { return _OffText; } set { _OffText = value; Invalidate(); } }

        protected override void OnClick(EventArgs e)
        {
            // Toggling goes through the State setter, so the control repaints and StateChanged
            // fires before base.OnClick raises Click; Click handlers therefore see the new state.
            State = State == SwitchState.ON ? SwitchState.OFF : SwitchState.ON;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Width <= 0 || Height <= 0) return;
            Graphics g = e.Graphics;
            bool on = State == SwitchState.ON;
            // The lit half is Width - Width / 2 wide so odd widths are fully covered: with Width
            // 101 the lit half is 51 and the knob 50. When on, the knob starts at 50 and, drawn
            // after, covers the lit half's last column.
            Rectangle lit = new Rectangle(on ? 0 : Width / 2, 0, Width - Width / 2, Height);
            Rectangle knob = new Rectangle(on ? Width / 2 : 0, 0, Width / 2, Height);
            using (Brush b = new SolidBrush(on ? OnColor : OffColor)) g.FillRectangle(b, lit);
            using (Brush b = new SolidBrush(ButtonColor)) g.FillRectangle(b, knob);
            using (Brush b = new SolidBrush(ForeColor))
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                g.DrawString(on ? OnText : OffText, Font, b, lit, sf);
            // DrawRectangle draws one pixel past its width and height, so the -1 keeps the right
            // and bottom edges of the outline inside the control.
            g.DrawRectangle(Pens.Black, 0, 0, Width - 1, Height - 1);
        }
    }
}
