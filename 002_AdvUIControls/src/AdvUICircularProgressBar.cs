/*
 * Draws a ring-shaped progress indicator with two modes. In determinate mode, calcPerc turns Value
 * into a clamped percentage, which is drawn as an arc over a full background ring with text
 * inside. In indeterminate mode, a timer keeps invalidating the control and each paint advances
 * two spinning arcs. Every stroke is drawn twice: first with a pen one pixel wider in a
 * brightness-shifted color, then with the main pen on top, which gives an outline. initColors
 * takes colors from ColorSet when AutoColors is on and from DefaultColorSet otherwise, and assigns
 * ForeColor; OnForeColorChanged then derives the dependent pen colors from it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Renvaren.UIElements;
using AdvUIControls.Drawing;
using Renvaren.Drawing;

namespace AdvUIControls
{
    public class AdvUICircularProgressBar : UIControl, IColorSet
    {
        /// <summary>
        /// Start and sweep, in degrees, of the indeterminate arcs; each indeterminate paint
        /// advances it, and it resets to 0 once it has passed 360.
        /// </summary>
        private float _angle = 0.0f;
        /// <summary>
        /// Runs only while Indeterminate is set and the control has a parent and is visible. Each
        /// tick only invalidates; the animation step itself happens in OnPaint.
        /// </summary>
        private Timer _updateTimer = new Timer();
        private bool pAutoColors = true;

        private float _Max = 100.0f;
        private float _Value;
        private float _Min;
        private Font _SecondaryFont = new System.Drawing.Font("Roboto Medium", 13, FontStyle.Regular);
        private string _UpperSecondaryText = string.Empty;
        private string _LowerSecondaryText = string.Empty;
        private bool _HidePercentage = false;
        private bool _Indeterminate = false;
        private int _IndeterminateRefreshInterval = 15;

        private int _MainCircleWidth = 8;
        private int _InnerCircleWidth = 5;
        /// <summary>
        /// Inset of the inner indeterminate ring from the control edge. The constructor and both
        /// width setters keep it equal to the inner width plus twice the main width; with the
        /// defaults that is 5 + 8 * 2 = 21.
        /// </summary>
        private int _innerMargin;

        /// <summary>
        /// Progress from 0 to 100, recomputed by calcPerc whenever Value, Min or Max changes, and
        /// read only by OnPaint.
        /// </summary>
        private float _perc;

        /// <summary>
        /// Each pen has a "2" twin one pixel wider, drawn underneath in a brightness-shifted color
        /// so the stroke appears outlined.
        /// </summary>
        private Pen _mainCirclePen;
        private Pen _mainCirclePen2;
        private Pen _innerCirclePen;
        private Pen _innerCirclePen2;
        private Pen _completeCirclePen;
        private Pen _completeCirclePen2;
        private SolidBrush _brush;
        private SolidBrush _titlebrush;

        private RectangleF mainRect;
        private RectangleF innerRect;

        public AdvUICircularProgressBar()
        {
            //Computations
            _mainCirclePen = new System.Drawing.Pen(this.ForeColor, _MainCircleWidth);
            _mainCirclePen2 = new System.Drawing.Pen(this.ForeColor, (_MainCircleWidth + 1));
            _innerCirclePen = new System.Drawing.Pen(this.ForeColor, _InnerCircleWidth);
            _innerCirclePen2 = new System.Drawing.Pen(this.ForeColor, (_InnerCircleWidth + 1));
            _innerMargin = _InnerCircleWidth + _MainCircleWidth * 2;

            init();
            initColors();

            // Theme changes arrive through a static event, so this subscription keeps the control
            // reachable until Dispose removes it.
            Drawing.ColorSet.CurrentColorSetChanged += new EventHandler(currentColorSetChanged);
        }

        protected override void Dispose(bool disposing)
        {
            // A new delegate for the same instance method compares equal to the one that was
            // added, so this removes the constructor's subscription.
            Drawing.ColorSet.CurrentColorSetChanged -= new EventHandler(currentColorSetChanged);
            _updateTimer.Tick -= new EventHandler(updateTimer_Tick);
            base.Dispose(disposing);
        }

        private void init()
        {
            this.Padding = new Renvaren.UIElements.Thickness(2);
            this.Font = new System.Drawing.Font("Roboto Medium", 20, FontStyle.Regular);
            _updateTimer.Interval = _IndeterminateRefreshInterval;
            _updateTimer.Tick += new EventHandler(updateTimer_Tick);
        }

        private void initColors(){
            this.BackColor = Color.Transparent;
            if(pAutoColors){
                // OnForeColorChanged reads _completeCirclePen.Color, so the complete-ring pens are
                // built here before ForeColor is assigned below.
                _completeCirclePen = new System.Drawing.Pen(ColorSet.ThemeCardColor, _MainCircleWidth);
                _completeCirclePen2 = new System.Drawing.Pen(ColorSet.ThemeCardColor, (_MainCircleWidth + 1));
                _titlebrush = new SolidBrush(ColorSet.ThemeTextColor);
                this.ForeColor = ColorSet.ThemePrimaryColor;
                
            }else{
                _completeCirclePen = new System.Drawing.Pen(DefaultColorSet.ThemeCardColor, _MainCircleWidth);
                _completeCirclePen2 = new System.Drawing.Pen(DefaultColorSet.ThemeCardColor, (_MainCircleWidth + 1));
                _titlebrush = new SolidBrush(DefaultColorSet.ThemeTextColor);
                this.ForeColor = DefaultColorSet.ThemePrimaryColor;
            }           
        }

        public bool AutoColors
        {
            get { return pAutoColors; }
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
            // The inner ring uses the fore color shifted by a small 0.03 brightness factor.
            _innerCirclePen.Color = Utility.ChangeColorBrightness(this.ForeColor, 0.03F);
            _brush = new SolidBrush(this.ForeColor);

            // The outline pens are shifted by +0.5 on a dark theme and by -0.5 otherwise. The
            // theme is read from the same color set that initColors used.
            if(pAutoColors){
                _mainCirclePen2.Color = _innerCirclePen2.Color = Utility.ChangeColorBrightness(this.ForeColor, (Drawing.ColorSet.Theme == Drawing.ColorSet.ThemeShade.Dark ? 0.5F : -0.5F));
                _completeCirclePen2.Color = Utility.ChangeColorBrightness(_completeCirclePen.Color, (Drawing.ColorSet.Theme == Drawing.ColorSet.ThemeShade.Dark ? 0.5F : -0.5F));
            }else{
                _mainCirclePen2.Color = _innerCirclePen2.Color = Utility.ChangeColorBrightness(this.ForeColor, (Drawing.DefaultColorSet.Theme == Drawing.ColorSet.ThemeShade.Dark ? 0.5F : -0.5F));
                _completeCirclePen2.Color = Utility.ChangeColorBrightness(_completeCirclePen.Color, (Drawing.DefaultColorSet.Theme == Drawing.ColorSet.ThemeShade.Dark ? 0.5F : -0.5F));
            }
        }

        protected override Size DefaultSize
        {
            get
            {
                return new Size(120, 120);
            }
        }

        private void currentColorSetChanged(object sender, EventArgs e)
        {
            // With AutoColors off, the control keeps its DefaultColorSet colors and ignores theme
            // changes.
            if(!pAutoColors)
                return;

            // The event may be raised off the UI thread, so Invoke re-enters this handler on the
            // control's thread before any colors are touched.
            if (this.InvokeRequired) { this.Invoke(new EventHandler(currentColorSetChanged), sender, e); }
            else
            {
                initColors();
            }
        }

        #region properties
        public float Value
        {
            get { return this._Value; }
            set
            {
                // Value is stored unclamped; only the derived percentage is limited to 0..100.
                this._Value = value;
                this.calcPerc();
                this.InvalidateContent();
            }
        }

        public float Min
        {
            get { return this._Min; }
            set
            {
                this._Min = value;
                this.calcPerc();
                this.InvalidateContent();
            }
        }

        public float Max
        {
            get { return this._Max; }
            set
            {
                this._Max = value;
                this.calcPerc();
                this.InvalidateContent();
            }
        }

        public Font SecondaryFont
        {
            get { return _SecondaryFont; }
            set
            {
                _SecondaryFont = value;
                this.InvalidateContent();
            }
        }

        public string UpperSecondaryText
        {
            get { return _UpperSecondaryText; }
            set
            {
                _UpperSecondaryText = value;
                this.InvalidateContent();
            }
        }

        public string LowerSecondaryText
        {
            get { return _LowerSecondaryText; }
            set
            {
                _LowerSecondaryText = value;
                this.InvalidateContent();
            }
        }

        public bool HidePercentage
        {
            get { return _HidePercentage; }
            set
            {
                _HidePercentage = value;
                this.InvalidateContent();
            }
        }

        public bool Indeterminate
        {
            get { return _Indeterminate; }
            set
            {
                _Indeterminate = value;
                // The timer also depends on Parent and Visible, so setting this on a hidden or
                // unparented control leaves the timer off until OnParentChanged or
                // OnVisibleChanged checks again.
                tryIndefiniteTimer();
            }
        }

        public int IndeterminateRefreshInterval
        {
            get { return _IndeterminateRefreshInterval; }
            set
            {
                _IndeterminateRefreshInterval = value;
                // Applied to the timer at once, whether or not it is running.
                _updateTimer.Interval = _IndeterminateRefreshInterval;
            }
        }

        public int MainCircleWidth
        {
            get { return _MainCircleWidth; }
            set
            {
                // The width is clamped to 1..15. For example, 20 becomes 15, which makes
                // _innerMargin equal to InnerCircleWidth + 30.
                if (value < 1)
                {
                    _MainCircleWidth = 1;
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
                // The existing pens are resized in place rather than rebuilt; the inner-ring pens
                // keep their width, which InnerCircleWidth controls.
                _mainCirclePen.Width = _MainCircleWidth;
                _mainCirclePen2.Width = (_MainCircleWidth + 1);
                _completeCirclePen.Width = _MainCircleWidth;
                this.InvalidateContent();
            }
        }

        public int InnerCircleWidth
        {
            get { return _InnerCircleWidth; }
            set
            {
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
                _innerMargin = _InnerCircleWidth + _MainCircleWidth * 2;
                _innerCirclePen.Width = _InnerCircleWidth;
                _innerCirclePen2.Width = (_InnerCircleWidth + 1);
                this.InvalidateContent();
            }
        }
        #endregion

        private void tryIndefiniteTimer()
        {
            // All three conditions must hold for the timer to run. The invalidation that follows
            // makes a mode switch redraw at once.
            _updateTimer.Enabled = _Indeterminate && this.Parent != null && this.Visible;
            this.InvalidateContent();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            tryIndefiniteTimer();
            base.OnParentChanged(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            tryIndefiniteTimer();
            base.OnVisibleChanged(e);
        }
        
        /// <summary>
        /// Only invalidates; the next OnPaint draws the arcs and advances _angle, so the animation
        /// speed follows how often paints actually happen.
        /// </summary>
        private void updateTimer_Tick(object sender, EventArgs e)
        {
            this.InvalidateContent();
        }

        private void calcPerc()
        {
            // Clamping before the division also keeps Max == Min from dividing by zero, because
            // any Value is then either <= Min or >= Max. The division runs only when Min < Value <
            // Max, which implies Max > Min.
            if (_Value <= _Min)
            {
                _perc = 0;
                return;
            }

            if (_Value >= _Max) 
            {
                _perc = 100;
                return;
            }
            // Example: Min 20, Max 70 and Value 45 give (25 * 100) / 50 = 50.
            _perc = ((this._Value - _Min) * 100) / (_Max - _Min);
        }

        protected override void OnPaint(Renvaren.UIElements.UIPaintEventArgs e, Rectangle rect)
        {
            // The main ring is inset by its pen width plus one on every side so the wider outline
            // pen stays inside the area. A 120x120 area with width 8 gives a 102x102 ring starting
            // at (9, 9).
            mainRect = new System.Drawing.RectangleF((rect.X + _MainCircleWidth + 1), (rect.Y + _MainCircleWidth + 1), (rect.Width - ((_MainCircleWidth + 1) * 2)), (rect.Height - ((_MainCircleWidth + 1) * 2)));

            if (_Indeterminate)
            {
                // The inner ring is inset by _innerMargin + 1, which is 22 per side with the
                // defaults, giving a 76x76 ring inside a 120x120 area.
                innerRect = new RectangleF(((rect.X + _innerMargin) + 1), ((rect.Y + _innerMargin) + 1), (rect.Width - ((_innerMargin + 1) * 2)), (rect.Height - ((_innerMargin + 1) * 2)));

                // Both arcs sweep _angle degrees. The outer arc starts at _angle - 90 and the
                // inner at _angle + 90, so they stay half a turn apart while growing together.
                GraphicsEx.DrawArc(e.Graphics, _mainCirclePen2, mainRect, _angle - 90, _angle);
                GraphicsEx.DrawArc(e.Graphics, _mainCirclePen, mainRect, _angle - 90, _angle);

                GraphicsEx.DrawArc(e.Graphics, _innerCirclePen2, innerRect, _angle + 90, _angle);
                GraphicsEx.DrawArc(e.Graphics, _innerCirclePen, innerRect, _angle + 90, _angle);

                if (_angle <= 360)
                {
                    // The step grows with the angle: from 0 it goes to 1.5, then 3.025, then about
                    // 4.58, so the arcs speed up through each cycle. Once the value has passed
                    // 360, the following paint resets it to 0 instead of stepping.
                    _angle += (_angle / 60) + 1.5F;
                }
                else
                {
                    _angle = 0;
                }
            }
            else
            {
                // The title and subtitle bands are each a fifth of the height. The title starts
                // one fifth down and the subtitle three fifths down, so for a height of 120 they
                // span y 24–48 and 72–96.
                Rectangle rectTitle = new Rectangle(rect.X, rect.Y + rect.Height / 5, rect.Width, rect.Height / 5);
                Rectangle rectSubtitle = new Rectangle(rect.X, rect.Y + (rect.Height / 5) * 3, rect.Width, rect.Height / 5);
                // rect is a value copy, so this 3-pixel shift to the right affects only the text
                // drawn into rect below and the base.OnPaint call at the end.
                rect.Offset(3, 0);

                if (_HidePercentage)
                {
                    e.Graphics.DrawAlignedString(_UpperSecondaryText, SecondaryFont, _titlebrush, rectTitle, Alignment.MiddleCenter, DrawStringOptions.NoClip);
                    // With the percentage hidden, the lower text takes its place, drawn top-left
                    // in the primary Font.
                    e.Graphics.DrawAlignedString(_LowerSecondaryText, Font, _brush, rect, Alignment.TopLeft, DrawStringOptions.NoClip);
                }
                else
                {                   
                    // The "n0" format rounds to a whole number with group separators; for example,
                    // 49.6 shows as "50%".
                    e.Graphics.DrawAlignedString(_perc.ToString("n0") + "%", Font, _brush, rect, Alignment.TopLeft, DrawStringOptions.NoClip);
                    e.Graphics.DrawAlignedString(_UpperSecondaryText, SecondaryFont, _titlebrush, rectTitle, Alignment.MiddleCenter, DrawStringOptions.NoClip);
                    e.Graphics.DrawAlignedString(_LowerSecondaryText, SecondaryFont, _brush, rectSubtitle, Alignment.BottomRight, DrawStringOptions.NoClip);
                }

                // The full background ring is drawn first so the progress arc painted next covers
                // it.
                GraphicsEx.DrawArc(e.Graphics, _completeCirclePen2, mainRect, 0, 360);
                GraphicsEx.DrawArc(e.Graphics, _completeCirclePen, mainRect, 0, 360);

                // The sweep is 3.6 degrees per percent, so 50% draws 180 degrees starting at -90.
                GraphicsEx.DrawArc(e.Graphics, _mainCirclePen2, mainRect, -90, (_perc * 3.6F));
                GraphicsEx.DrawArc(e.Graphics, _mainCirclePen, mainRect, -90, (_perc * 3.6F));
            }
            base.OnPaint(e, rect);
        }
    }
}
