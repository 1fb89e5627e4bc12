/*
 * A round progress indicator with two modes. In determinate mode it maps Value between Min and Max
 * to a 0–100 percentage, draws a full background ring plus a progress arc starting at -90 degrees,
 * and writes the percentage with optional upper and lower captions. In indeterminate mode a timer
 * keeps invalidating the control, and each paint advances an angle that drives two offset arcs.
 * Every ring is drawn twice: first with a one-pixel-wider companion pen in a brightness-shifted
 * color, then with the main pen on top. Pens and brushes are cached in fields and recolored when
 * ForeColor or the color set changes.
 */
using System;
using Renvaren.UIElements;
using System.Windows.Forms;
using System.Drawing;
using Renvaren.Drawing;
using DorteTor.AdvUIControls.Drawing;

namespace DorteTor.AdvUIControls
{
    public class AdvUICircularProgressBar : UIControl,IColorSet
    {
        /// <summary>
        /// _angle is the indeterminate animation angle, advanced by OnPaint rather than by the
        /// timer. _innerMargin is the inner ring's inset, kept equal to the inner width plus twice
        /// the main width. _perc is the last computed percentage, from 0 to 100.
        /// </summary>
        private float _angle = 0;
        private int _innerMargin = 0;
        private float _perc = 0;

        /// <summary>
        /// Each ring has a main pen and a "2" pen one pixel wider that is drawn underneath it.
        /// </summary>
        private Pen _mainCirclePen;
        private Pen _mainCirclePen2;

        private Pen _innerCirclePen;
        private Pen _innerCirclePen2;

        private Pen _completeCirclePen;
        private Pen _completeCirclePen2;

        private SolidBrush _brush;
        private SolidBrush _titlebrush;

        /// <summary>
        /// This is a Windows Forms timer, so Tick is raised on the UI thread; its handler only
        /// invalidates.
        /// </summary>
        private Timer _updateTimer = new Timer();
        public AdvUICircularProgressBar()
        {
            // The ring pens must exist before init and initColors run, because initColors sets
            // ForeColor and OnForeColorChanged recolors these pens.
            _mainCirclePen = new Pen(this.ForeColor, _MainCircleWidth);
            _mainCirclePen2 = new Pen(this.ForeColor, _MainCircleWidth+1);

            _innerCirclePen = new Pen(this.ForeColor, _InnerCircleWidth);
            _innerCirclePen2 = new Pen(this.ForeColor, _InnerCircleWidth+1);

            // With the default widths (inner 5, main 8), the margin is 5 + 16 = 21.
            _innerMargin = _InnerCircleWidth + _MainCircleWidth*2;

            init();
            initColors();
            ColorSet.CurrentColorSetChanged += currentColorSetChanged;
        }
        protected override void Dispose(bool disposing)
        {
            ColorSet.CurrentColorSetChanged -= currentColorSetChanged;
            this._updateTimer.Tick -= this.updateTimer_Tick;
            base.Dispose(disposing);
        }
    
        

        private System.Drawing.RectangleF mainRect;
        private System.Drawing.RectangleF innerRect;

        private void init()
        {
            this.Padding = new Thickness( 2);
            
            this.Font = new Font("Roboto Medium", 20, FontStyle.Regular);
            _updateTimer.Interval = _IndeterminateRefreshInterval;
            _updateTimer.Tick += updateTimer_Tick;
        }
        private void initColors()
        {

            this.BackColor = Color.Transparent;
            // The complete-circle pens and the title brush are recreated before ForeColor is
            // assigned. OnForeColorChanged derives _completeCirclePen2's color from the new
            // _completeCirclePen, so this order matters.
            if (pAutoColors)
            {
                _completeCirclePen = new Pen(ColorSet.ThemeCardColor, _MainCircleWidth);
                _completeCirclePen2 = new Pen(ColorSet.ThemeCardColor, _MainCircleWidth+1);
                _titlebrush = new SolidBrush(ColorSet.ThemeTextColor);

                this.ForeColor = ColorSet.ThemePrimaryColor;
            }
            else
            {
                _completeCirclePen = new Pen(DefaultColorSet.ThemeCardColor, _MainCircleWidth);
                _completeCirclePen2 = new Pen(DefaultColorSet.ThemeCardColor, _MainCircleWidth + 1);
                _titlebrush = new SolidBrush(DefaultColorSet.ThemeTextColor);

                this.ForeColor = DefaultColorSet.ThemePrimaryColor;
            }
        }
        #region Public properties

        private bool pAutoColors;
        public bool AutoColors
        {
            get
            {
                return pAutoColors;
            }
            set
            {
                pAutoColors = value;
                initColors();
            }
        }

        protected override void OnForeColorChanged()
        {
            base.OnForeColorChanged();
            _mainCirclePen.Color = this.ForeColor;
            // The inner ring gets a 0.03 brightness change, so it differs slightly from the outer
            // ring.
            _innerCirclePen.Color = Utility.ChangeColorBrightness(this.ForeColor, 0.03f);
            _brush = new SolidBrush(this.ForeColor);
            if (AutoColors)
            {
                // Companion pens are shifted by +0.5 brightness on a light theme and by -0.5
                // otherwise. The theme is read from the current set here and from the default set
                // in the other branch.
                _mainCirclePen2.Color = _innerCirclePen2.Color = Utility.ChangeColorBrightness(this.ForeColor, ((ColorSet.Theme == ColorSet.ThemeShade.Light)?0.5f:-0.5f));
                _completeCirclePen2.Color = Utility.ChangeColorBrightness(_completeCirclePen.Color, ((ColorSet.Theme == ColorSet.ThemeShade.Light) ? 0.5f : -0.5f));
            }
            else
            {
                _mainCirclePen2.Color = _innerCirclePen2.Color = Utility.ChangeColorBrightness(this.ForeColor, ((DefaultColorSet.Theme == ColorSet.ThemeShade.Light) ? 0.5f : -0.5f));
                _completeCirclePen2.Color = Utility.ChangeColorBrightness(_completeCirclePen.Color, ((DefaultColorSet.Theme  == ColorSet.ThemeShade.Light) ? 0.5f : -0.5f));
            }
        }


        protected override System.Drawing.Size DefaultSize
        {
            get
            {
                return new Size(120, 120);
            }
        }

        private void currentColorSetChanged(object sender, EventArgs e)
        {
            if (!pAutoColors)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(currentColorSetChanged), sender, e);
                return;
            }
            initColors();
        }

        private float _Value = 0;

        public float Value
        {
            get
            {
                return _Value;
            }
            set
            {
                // Value is not clamped here; calcPerc clamps only the displayed percentage, so
                // Value may lie outside Min..Max.
                _Value = value;
                calcPerc();
                this.InvalidateContent();

            }
        }



        private float _Min=0;

        public float Min
        {
            get { return _Min; }
            set
            {
                _Min = value;
                calcPerc();
                this.InvalidateContent();
                
            }
        }

        private float _Max = 100;
        public float Max
        {
            get { return _Max; }
            set
            {
                _Max = value;
                calcPerc();
                this.InvalidateContent();
            }
        }

        private Font _SecondaryFont = new Font("Roboto Medium", 13, FontStyle.Regular);

        public System.Drawing.Font SecondaryFont
        {
            get { return _SecondaryFont; }
            set
            {
                _SecondaryFont = value;
                this.InvalidateContent();
            }
        }

        private string _UpperSecondaryText = string.Empty;

        public string UpperSecondaryText
        {
            get { return _UpperSecondaryText; }
            set
            {
                _UpperSecondaryText = value;
                this.InvalidateContent();
            }
        }

        private string _LowerSecondaryText = string.Empty;

        public string LowerSecondaryText
        {
            get { return _LowerSecondaryText; }
            set
            {
                _LowerSecondaryText = value;
                this.InvalidateContent();
            }
        }

        private bool _HidePercentage = false;

        public bool HidePercentage
        {
            get { return _HidePercentage; }
            set
            {
                _HidePercentage = value;
                this.InvalidateContent();
            }
        }

        private bool _Indeterminate = false;

        public bool Indeterminate
        {
            get { return _Indeterminate; }
            set
            {
                this._Indeterminate = value;
                tryIndefiniteTimer();
            }
        }

        private int _IndeterminateRefreshInterval = 15;

        public int IndeterminateRefreshInterval
        {
            get { return _IndeterminateRefreshInterval; }
            set {
                this._IndeterminateRefreshInterval = value;
                // The Windows Forms timer rejects intervals below 1 with an exception, so such
                // values fail here.
                this._updateTimer.Interval = this._IndeterminateRefreshInterval;
            }
        }

        private int _MainCircleWidth=8;

        public int MainCircleWidth
        {
            get { return _MainCircleWidth; }
            set {
                
                // Width is clamped to 1..15, so 0 becomes 1 and 20 becomes 15. The margin and pen
                // widths are then recomputed to match.
                if (value < 1)
                {
                    _MainCircleWidth= 1;
                }
                else if (value > 15)
                {
                    _MainCircleWidth = 15;
                }
                else
                {
                    _MainCircleWidth = value;
                }
                _innerMargin = _InnerCircleWidth + _MainCircleWidth * 2;
                _mainCirclePen.Width = _MainCircleWidth;
                _mainCirclePen2.Width = _MainCircleWidth + 1;
                _completeCirclePen.Width = _MainCircleWidth;
                this.InvalidateContent();
            }
        }








        private int _InnerCircleWidth=5;

        public int InnerCircleWidth
        {
            get { return _InnerCircleWidth; }
            set {
                
                // Same 1..15 clamp as MainCircleWidth. The inner margin depends on both widths, so
                // it is recomputed here too.
                if (value < 1)
                {
                    _InnerCircleWidth = 1;
                }
                else if (value > 15)
                {
                    _InnerCircleWidth = 15;
                }
                else
                {
                    _InnerCircleWidth = value;

                }
                _innerMargin = _InnerCircleWidth + _MainCircleWidth*2;
                _innerCirclePen.Width = _InnerCircleWidth;
                _innerCirclePen2.Width = _InnerCircleWidth+1;
                this.InvalidateContent();
            }
        }
        #endregion

        #region Private methods

        private void tryIndefiniteTimer()
        {
            // The timer runs only while the control is indeterminate, has a parent and is visible,
            // so a hidden or detached spinner stops invalidating itself.
            _updateTimer.Enabled = (_Indeterminate && base.Parent != null && base.Visible);
            this.InvalidateContent();
        }
        protected override void OnParentChanged(System.EventArgs e)
        {
            this.tryIndefiniteTimer();
            base.OnParentChanged(e);
        }
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            this.tryIndefiniteTimer();
            base.OnVisibleChanged(e);
        }
        private void updateTimer_Tick(object sender, System.EventArgs e)
        {
            // Only requests a repaint; the angle advances in OnPaint, so animation speed follows
            // the number of paints.
            this.InvalidateContent();
        }

        private void calcPerc()
        {
            // The result stays within 0..100, and the division runs only when Min < Value < Max,
            // so Min equal to Max cannot divide by zero. Example: Min 0, Max 200, Value 50 gives
            // 50 * 100 / 200 = 25.
            if (_Value <= _Min)
            {
                _perc = 0;
            }
            else if (_Value >= _Max)
            {
                _perc = 100;
            }
            else
            {
                _perc = ((_Value - _Min) * 100) / (_Max-_Min);
            }

        }
        #endregion
        protected override void OnPaint(UIPaintEventArgs e, System.Drawing.Rectangle rect)
        {
            // The ring is inset by width + 1 on each side so the wider companion pen stays inside
            // the area. For a 120 x 120 area and width 8, that is an offset of 9 and a 102 x 102
            // square.
            mainRect = new System.Drawing.RectangleF(
                rect.X+_MainCircleWidth+1, rect.Y + _MainCircleWidth + 1,
                rect.Width - ((_MainCircleWidth+1) * 2), rect.Height - ((_MainCircleWidth + 1) * 2));

            if (_Indeterminate)
            {
                
                // The inner ring's inset is _innerMargin + 1; with the defaults that is 22, giving
                // a 76 x 76 square.
                innerRect = new System.Drawing.RectangleF(
                    rect.X + _innerMargin+1, rect.Y + _innerMargin+1,
                    rect.Width - ((_innerMargin + 1) * 2), rect.Height - ((_innerMargin + 1) * 2));
                // The outer arc starts at _angle - 90 and the inner arc at _angle + 90, half a
                // turn apart. Both sweep _angle degrees, so the arcs lengthen as the angle rises.
                GraphicsEx.DrawArc(e.Graphics, _mainCirclePen2, mainRect, _angle - 90, _angle);
                GraphicsEx.DrawArc(e.Graphics, _mainCirclePen, mainRect, _angle - 90, _angle);

                GraphicsEx.DrawArc(e.Graphics, _innerCirclePen2, innerRect, _angle + 90, _angle);
                GraphicsEx.DrawArc(e.Graphics, _innerCirclePen, innerRect, _angle + 90, _angle);

                // The step is _angle / 60 + 1.5, so motion speeds up over the turn: 0 goes to 1.5,
                // 60 to 62.5 and 360 to 367.5. The next paint after passing 360 resets the angle
                // to 0.
                if (_angle <= 360)
                {
                    _angle += (_angle/60f) + 1.5f;
                }
                else
                {
                    _angle = 0;
                }
            }
            else
            {
                // Each caption band is a fifth of the height. For a height of 120, the upper band
                // spans 24..48 and the lower band 72..96 below rect.Y.
                System.Drawing.Rectangle secondaryUpperRect = new System.Drawing.Rectangle(
                    rect.X, rect.Y + rect.Height / 5,
                    rect.Width, rect.Height / 5);
                System.Drawing.Rectangle secondaryLowerRect = new System.Drawing.Rectangle(
                    rect.X, rect.Y + rect.Height / 5 * 3,
                    rect.Width, rect.Height / 5);

                // Shifts only the centered main text 3 pixels right; the bands were already
                // computed from the unshifted rectangle.
                rect.Offset(3, 0);

                // With the percentage hidden, the lower text takes its place in the middle in the
                // main font, and no bottom caption is drawn.
                if (_HidePercentage)
                {
                    GraphicsEx.DrawAlignedString(e.Graphics, _UpperSecondaryText, this.SecondaryFont, _titlebrush, secondaryUpperRect, Renvaren.Drawing.Alignment.TopCenter, DrawStringOptions.NoWrap);
                    GraphicsEx.DrawAlignedString(e.Graphics, _LowerSecondaryText, this.Font, _brush, rect, Renvaren.Drawing.Alignment.MiddleCenter, DrawStringOptions.NoWrap);
                }
                else
                {
                    // "n0" rounds to a whole number, so 25.4 shows as 25%.
                    GraphicsEx.DrawAlignedString(e.Graphics, _perc.ToString("n0") + "%", this.Font, _brush, rect, Renvaren.Drawing.Alignment.MiddleCenter, DrawStringOptions.NoWrap);
                    GraphicsEx.DrawAlignedString(e.Graphics, _UpperSecondaryText, this.SecondaryFont, _titlebrush, secondaryUpperRect, Renvaren.Drawing.Alignment.TopCenter, DrawStringOptions.NoWrap);
                    GraphicsEx.DrawAlignedString(e.Graphics, _LowerSecondaryText, this.SecondaryFont, _brush, secondaryLowerRect, Renvaren.Drawing.Alignment.BottomCenter, DrawStringOptions.NoWrap);
                    
                }

                // The full background ring is drawn first. The progress arc then starts at -90 and
                // sweeps 3.6 degrees per percent, so 25% sweeps 90 degrees.
                GraphicsEx.DrawArc(e.Graphics, _completeCirclePen2,mainRect, 0, 360);
                GraphicsEx.DrawArc(e.Graphics, _completeCirclePen, mainRect, 0, 360);
                GraphicsEx.DrawArc(e.Graphics, _mainCirclePen2,mainRect, -90, _perc * 3.6f);
                GraphicsEx.DrawArc(e.Graphics, _mainCirclePen,mainRect, -90, _perc * 3.6f);
            }
            
            // The base paint runs after the custom drawing and receives the offset rectangle in
            // determinate mode.
            base.OnPaint(e, rect);
        }
    }
}
