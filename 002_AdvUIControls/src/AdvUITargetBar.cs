using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Renvaren.UIElements;
using System.Windows.Forms;

namespace AdvUIControls
{
    /// <summary>
    /// Represents a UIProgressBar control with the target functionality.
    /// </summary>
    public class AdvUITargetBar : UIProgressBar, AdvUIControls.Drawing.IColorSet
    {
        private int _maxTolerance;  //Maximum variation allowed in comparison to target. Default value is zero
        private int _maximumDeltaPercentage; //Maximum variation percentage allowed in comparison to target. Default value is 20 percent
        private int _target;    //Target values that indicates what the value of the progressbar should be at all times
        private bool pAutoColors = true;
        
        /// <summary>
        /// Initilizes a new instance of the AdvUITargetBar class.
        /// </summary>
        public AdvUITargetBar()
        {
            // Defaults are applied before the colors so that initColors sets the final
            // ColorInitial and border color.
            init();
            initColors();
            // Static event subscription; Dispose removes it so the static event does not keep the
            // control alive.
            AdvUIControls.Drawing.ColorSet.CurrentColorSetChanged += new System.EventHandler(currentColorSetChanged);
        }

        /// <summary>
        /// Gets or sets a value indicating if the control defines its own color set or uses the
        /// defalut control library paletes based on the current theme. Default value is true.
        /// </summary>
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

        /// <summary>
        /// Gets the default size of the control.
        /// </summary>
        protected override System.Drawing.Size DefaultSize
        {
            get
            {
                return new System.Drawing.Size(300, 10);
            }
        }

        /// <summary>
        /// Inits this instance by setting the default values of several properties.
        /// </summary>
        private void init()
        {
            this.Font = new Font("Roboto", 11, FontStyle.Bold);
            this.RoundedCornerRadius = 0;
            this.BorderThickness = 2;
            this.ProgressFill.BorderThickness = 0;
            this.ProgressCornerRadius = 0;
            this.ShowText = true;
            this.TextAlignment = Renvaren.Drawing.Alignment.BottomRight;
            this.TextPadding = new Thickness(5);
            this.BarPadding = new Thickness(0);
            this.Step = 1;
            // Goes through the property setter, so Maximum is recomputed here with target and
            // tolerance still zero.
            MaximumDeltaPercentage = 20;
            ShowTargetColors = true;
        }

        /// <summary>
        /// Inits the colors of the control.
        /// </summary>
        private void initColors()
        {
            if (pAutoColors)
            {
                ColorInitial = AdvUIControls.Drawing.ColorSet.ThemePrimaryColor;
                this.BorderColor = AdvUIControls.Drawing.ColorSet.ThemeCardSelectedColor;
            }
            else
            {
                ColorInitial = AdvUIControls.Drawing.DefaultColorSet.ThemePrimaryColor;
                this.BorderColor = AdvUIControls.Drawing.DefaultColorSet.ThemeCardSelectedColor;
            }
            this.BackColor = Color.Transparent;
        }

        protected override void Dispose(bool disposing)
        {
            // A new delegate for the same instance method compares equal, so this removes the
            // handler added in the constructor.
            AdvUIControls.Drawing.ColorSet.CurrentColorSetChanged -= new EventHandler(currentColorSetChanged);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Occurs when the current color set of the control library has changed. If the AutoColors
        /// property is set to true the control updates its palletes with the new colors.
        /// </summary>
        /// <param name="sender">TThe source of the event.</param>
        /// <param name="e">An EventArgs that contains no event data.</param>
        private void currentColorSetChanged(object sender, System.EventArgs e)
        {
            if (!pAutoColors)
            {
                return;
            }
            // The color set can change on another thread; the handler re-enters itself on the UI
            // thread before touching properties.
            if (this.InvokeRequired)
            {
                this.Invoke(new System.EventHandler(currentColorSetChanged), new object[] { sender, e });
                return;
            }
            initColors();
        }

        /// <summary>
        /// Gets a value indicating whether the TextFormat property should be serialized
        /// for the control. This member supports the .NET infrastructure and is not
        /// intended to be used directly from your code.
        /// </summary>
        protected bool ShouldSerializeTextFormat()
        {
            return !String.IsNullOrEmpty(TextFormat);
        }
        /// <summary>
        /// Gets or sets minimum variation allowed in comparison to target. Default value is zero
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(0)]
        [Description("Minimum variation allowed in comparison to target. Default value is zero")]
        public int MinTolerance { get; set; }

        /// <summary>
        /// Gets or sets maximum variation allowed in comparison to target. Default value is zero
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(0)]
        [Description("Maximum variation allowed in comparison to target. Default value is zero")]
        public int MaxTolerance
        {
            get
            {
                return _maxTolerance;
            }
            set
            {
                _maxTolerance = value;
                UpdateMaximun();
            }
        }

        /// <summary>
        /// Hides the base Maximum from outside the assembly because it is derived from Target,
        /// MaxTolerance and MaximumDeltaPercentage.
        /// </summary>
        internal new int Maximum
        {
            get
            {
                return base.Maximum;
            }
            set
            {
                base.Maximum = value;
            }
        }

        /// <summary>
        /// Gets or sets the maximum variation percentage allowed in comparison to target. Default value is 20 percent
        /// </summary>
        [DefaultValue(30)]
        [Category("Behavior")]
        [Description("Maximum variation percentage allowed in comparison to target. Default value is 30 percent")]
        public int MaximumDeltaPercentage
        {
            get
            {
                return _maximumDeltaPercentage;
            }
            set
            {
                _maximumDeltaPercentage = value;
                UpdateMaximun();
            }
        }

        /// <summary>
        /// Color used when it has not been reached the target
        /// </summary> 
        [DefaultValue(typeof(System.Drawing.Color), "CadetBlue")]
        [Category("Appearance")]
        [Description("What's color when it has not been reached the target")]
        public Color ColorInitial { get; set; }

        /// <summary>
        /// Gets or sets the target value for the bar progress.
        /// </summary>
        [DefaultValue(0)]
        [Category("Behavior")]
        [Description("Target value for the bar progress")]
        public int Target 
        {
            get
            {
                return _target;
            }
            set
            {
                _target = value;
                UpdateMaximun();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the different colors corresponding to target
        /// zone are shown. Default value is true.
        /// </summary>
        [DefaultValue(true)]
        [Category("Appearance")]
        [Description("Indicates if the differente colors corresponding to target zone are shown")]
        public bool ShowTargetColors { get; set; }

        /// <summary>
        /// Gets or sets the current position of the progress bar. Redefined set method to handle invalidate.
        /// </summary>
        [Category("Behavior")]
        [Description("Current position of the progress bar")]
        [DefaultValue(0)]
        public new int Value 
        {
            get
            {
                return base.Value;
            }
            set
            {
                base.Value = value;
                base.Invalidate();   
            }
        }
        
        /// <summary>
        /// Updates the maximum value of the progress bar
        /// </summary>
        private void UpdateMaximun()
        {
            // Maximum is the target plus its upper tolerance, plus a MaximumDeltaPercentage share
            // of that sum, so the bar leaves room to show overshoot. Example: target 100, max
            // tolerance 10, percentage 20 gives 110 + 110*20/100 = 132. Integer division truncates
            // the share.
            base.Maximum = _target + _maxTolerance + (_target + _maxTolerance) * _maximumDeltaPercentage / 100;
        }
        
        /// <summary>
        /// Gets or sets the string to be displayed as progress text.
        /// </summary>
        [Category("Behavior")]
        [Description("The string to be displayed as progress text")]
        public override string DisplayText
        {
            get
            {
                // Guards the division below; when target equals Minimum the ratio has no meaning
                // and a placeholder is shown.
                if (Minimum == _target)
                {
                    return "---";
                }
                // Fraction of the target reached, not of Maximum, so it can exceed 1. Example:
                // Minimum 0, target 100, value 120 gives 1.2, shown as 120 %.
                float rounded = ((float)(Value - Minimum) / (float)(_target - Minimum));
                if (TextFormat != null)
                {
                    // Format arguments are {0} ratio, {1} value, {2} minimum, {3} target.
                    return String.Format(TextFormat, rounded, Value, Minimum, _target);
                }
                else
                {
                    return string.Format("{0:P0}", rounded);
                }
            }
        }
        
        /// <summary>
        /// Raises the UIElement.Paint event.
        /// </summary>
        /// <param name="e">An UIPaintEventArgs that contains the event data.</param>
        /// <param name="rect">The bounds of this UIElement in absolute coordinates.</param>
        protected override void OnPaint(Renvaren.UIElements.UIPaintEventArgs e, Rectangle rect)
        {
            base.OnPaint(e, rect);
            Rectangle progressRect = rect;
            // A span of zero or less makes every position below fall back to zero instead of
            // dividing.
            int max = Maximum - Minimum;

            int width;  //The width of the progress fill

            if (Orientation == System.Windows.Forms.Orientation.Horizontal)
            {
                decimal exactWidth;  //The exact width of the progress fill
                GraphicsState mirrorState = null;  //Saved graphics state while drawing mirrored
                // At or past Maximum the fill is clamped to the full width.
                if (Value < Maximum)
                {
                    // Decimal keeps the fractional width for the zone comparison below; only the
                    // drawn width is rounded.
                    exactWidth = max > 0 ? ((decimal)(rect.Width * (Value - Minimum)) / System.Convert.ToDecimal(max)) : 0;
                }
                else
                {
                    //Fill all the bar width
                    exactWidth = System.Convert.ToDecimal(rect.Width);
                }
                width = System.Convert.ToInt32(exactWidth);
                if (RightToLeft)
                {
                    // The markers below are laid out from the left and mirrored onto the bar.
                    mirrorState = e.Graphics.Save();
                    e.Graphics.TranslateTransform(rect.Left + rect.Right, 0);
                    e.Graphics.ScaleTransform(-1, 1);
                    progressRect = new Rectangle(progressRect.Left, progressRect.Top, width, progressRect.Height);
                }
                else
                {
                    progressRect = new Rectangle(progressRect.Left, progressRect.Top, width, progressRect.Height);
                }

                // Integer pixel position of the target line, truncated, while the tolerance bounds
                // are rounded from decimals.
                int target = max > 0 ? rect.Width * (_target - Minimum) / System.Convert.ToInt32(max) : 0;
                decimal exactMinTarget = max > 0 ? ((decimal)(rect.Width * (_target - MinTolerance - Minimum)) / System.Convert.ToDecimal(max)) : 0;
                decimal exactMaxTarget = max > 0 ? ((decimal)(rect.Width * (_target + MaxTolerance - Minimum)) / System.Convert.ToDecimal(max)) : 0;
                int minTarget = System.Convert.ToInt32(exactMinTarget);
                int maxTarget = System.Convert.ToInt32(exactMaxTarget);
                
                // The fill color follows the zone the fill edge falls in: below target minus
                // MinTolerance, inside the band, or above target plus MaxTolerance.
                if (exactWidth < exactMinTarget)  //Below minimum target
                    this.ProgressFill.BackColor = ColorInitial;
                else if (exactWidth <= exactMaxTarget)    //Between minimun and maximun target
                    this.ProgressFill.BackColor = Color.DarkGreen;
                else                               //Above maximum target
                    this.ProgressFill.BackColor = Color.DarkRed;

                //Use the right color for the text depending in the background
                this.ForeColor = AdvUIControls.Drawing.ColorSet.IdealTextColor(this.ProgressFill.BackColor);

                //Draw target pattern
                if (ShowTargetColors)
                {
                    // Zone strip is drawn along the bottom edge, inside the border.
                    int progressBottomLine = progressRect.Y + progressRect.Height - this.BorderThickness;

                    using (Pen pen = new Pen(ColorInitial, 3))
                    e.Graphics.DrawLine(pen,
                        progressRect.X, progressBottomLine, progressRect.X + minTarget, progressBottomLine);
                    using (Pen pen = new Pen(Color.Green, 3))
                    e.Graphics.DrawLine(pen,
                        progressRect.X + minTarget, progressBottomLine, progressRect.X + maxTarget, progressBottomLine);
                    using (Pen pen = new Pen(Color.Red, 3))
                    e.Graphics.DrawLine(pen,
                        progressRect.X + maxTarget, progressBottomLine, progressRect.X + rect.Width, progressBottomLine);
                    using (Pen pen = new Pen(this.BorderColor, this.BorderThickness))
                    e.Graphics.DrawLine(pen,
                        progressRect.X, progressBottomLine - this.BorderThickness, progressRect.X + rect.Width, progressBottomLine - this.BorderThickness);
                }
                //Draw limit tolerance lines
                if (MinTolerance > 0)
                {
                    // Each marker is two 1-pixel lines side by side so it stays visible on a small
                    // screen.
                    using (Pen pen = new Pen(this.BorderColor, 1))
                    {
                        e.Graphics.DrawLine(pen, progressRect.X + minTarget, progressRect.Y, progressRect.X + minTarget, progressRect.Y + progressRect.Height);
                        e.Graphics.DrawLine(pen, progressRect.X + minTarget + 1, progressRect.Y, progressRect.X + minTarget + 1, progressRect.Y + progressRect.Height);
                    }
                }
                if (MaxTolerance > 0)
                {
                    using (Pen pen = new Pen(this.BorderColor, 1))
                    {
                        e.Graphics.DrawLine(pen, progressRect.X + maxTarget, progressRect.Y, progressRect.X + maxTarget, progressRect.Y + progressRect.Height);
                        e.Graphics.DrawLine(pen, progressRect.X + maxTarget - 1, progressRect.Y, progressRect.X + maxTarget - 1, progressRect.Y + progressRect.Height);
                    }
                }
                //Draw target line
                if (Target > Minimum)
                {
                    using (Pen pen = new Pen(AdvUIControls.Drawing.ColorSet.ThemeCardSelectedColor, 1))
                    {
                        e.Graphics.DrawLine(pen, progressRect.X + target, progressRect.Y, progressRect.X + target, progressRect.Y + progressRect.Height);
                        e.Graphics.DrawLine(pen, progressRect.X + target + 1, progressRect.Y, progressRect.X + target + 1, progressRect.Y + progressRect.Height);
                    }
                }
                //Draw position line
                using (Pen pen = new Pen(AdvUIControls.Drawing.ColorSet.Theme == AdvUIControls.Drawing.ColorSet.ThemeShade.Dark ? Color.White : Color.Black, 2))
                e.Graphics.DrawLine(pen, progressRect.X + width, progressRect.Y - this.BorderThickness, progressRect.X + width, progressRect.Y + progressRect.Height);
                // Triangle pointer over the current position, 12 pixels wide and 9 high, color
                // chosen to contrast with the theme.
                using (SolidBrush brush = new SolidBrush(AdvUIControls.Drawing.ColorSet.Theme == AdvUIControls.Drawing.ColorSet.ThemeShade.Dark ? Color.White : Color.Black))
                e.Graphics.FillPolygon(brush,
                    new System.Drawing.Point[]{
                        new System.Drawing.Point(progressRect.X + width - 6, progressRect.Y - this.BorderThickness),
                        new System.Drawing.Point(progressRect.X + width + 6, progressRect.Y - this.BorderThickness), 
                        new System.Drawing.Point(progressRect.X + width, progressRect.Y - this.BorderThickness + 9)});
                if (mirrorState != null)
                {
                    e.Graphics.Restore(mirrorState);
                }
            }
            else
            {
                // The vertical branch only computes the fill rectangle; zones, markers and pointer
                // are drawn only in horizontal orientation.
                if (Value < Maximum)
                {
                    width = max > 0 ? ((rect.Height * (Value - Minimum)) / max) : 0;
                }
                else
                {
                    //Fill all the bar width
                    width = rect.Height;
                }
                if (RightToLeft)
                {
                    progressRect = new Rectangle(progressRect.Left, progressRect.Top, progressRect.Width, width);
                }
                else
                {
                    progressRect = new Rectangle(progressRect.Left, progressRect.Bottom - width, progressRect.Width, width);
                }
            }
        }
    }
}
