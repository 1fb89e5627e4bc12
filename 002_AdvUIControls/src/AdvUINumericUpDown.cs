/*
 * Numeric up-down with its plus and minus buttons on the left, a two-pixel underline whose colour
 * follows the control's state, optional on-screen keyboard handling, and key shortcuts that flip
 * the sign, reset the value or raise Enter and Escape events. Colours follow the current colour
 * set or the fixed default set through AutoColors, with a static event subscription that Dispose
 * removes. A keyboard attached with SetVirtualKeyboard opens on a mouse down, when the text box
 * gains focus after a click, or once through ShowKeyboardOnFocus via a one-shot timer. While that
 * keyboard is visible, OnLostFocus holds back the base focus-loss handling unless the last
 * released key was Tab.
 */
using System;
using System.Drawing;
using Renvaren.UIElements;
using System.Windows.Forms;
using System.Globalization;

namespace AdvUIControls
{
    /// <summary>
    /// Control with numeric buttons used in the application
    /// </summary>
    public class AdvUINumericUpDown : UINumericUpDown, Drawing.IColorSet
    {
        #region ......Constants......
        /// <summary>
        /// These are key values compared against KeyEventArgs.KeyValue in OnKeyUp: the first resets
        /// the value and the second flips its sign.
        /// </summary>
        private const int Key_Delete = 113;
        private const int Key_Minus = 114;
        #endregion

        #region ......Construction & Destruction......
        public AdvUINumericUpDown()
        {
            init();
            initColors();
            Drawing.ColorSet.CurrentColorSetChanged += currentColorSetChanged;
            TextBox.GotFocus += keyboardGotFocus;   
        }
        protected override void Dispose(bool disposing)
        {
            Drawing.ColorSet.CurrentColorSetChanged -= currentColorSetChanged;
            TextBox.GotFocus -= keyboardGotFocus;
            if (pVirtualKeyboard != null)
            {
                pVirtualKeyboard.TargetChanged -= pVirtualKeyboard_TargetChanged;
            }
            // Set before base disposal so that a pending timer tick or a later focus event does
            // not open the keyboard for a control that is being torn down.
            _isDisposing = true;
            base.Dispose(disposing);
        }
        #endregion........................

        #region ......Properties......
        private bool pAutoColors = true;
        /// <summary>
        /// Color.Empty means no fixed underline colour, so OnPaint picks one from the control's
        /// state.
        /// </summary>
        private System.Drawing.Color pLineColor = Color.Empty;    
        private bool _isDisposing;
        private System.Windows.Forms.Timer pTimer;
        /// <summary>
        /// Set by a mouse down and cleared by HideKeyboard, OnLostFocus and SetVirtualKeyboard.
        /// While it is set, the text box gaining focus opens the keyboard at once.
        /// </summary>
        private bool pClicked;
        private AdvKeyboard pVirtualKeyboard;
        /// <summary>
        /// Key value of the last key released, kept so OnLostFocus can let a Tab move focus away
        /// while the keyboard is showing.
        /// </summary>
        private int pPressedKey;

        /// <summary>
        /// By default the control follows the current colorset
        /// </summary>
        public bool AutoColors
        {
            get { return pAutoColors; }
            set
            {
                pAutoColors = value;
                initColors();
            }
        }
        public System.Drawing.Color LineColor
        {
            get { return pLineColor; }
            set { pLineColor = value; }
        }
        /// <summary>
        /// Redefine default size
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                return new Size(200, 50);
            }
        }
        #endregion


        #region ......Methods......
        /// <summary>
        /// Initializes default properties
        /// </summary>
        private void init()
        {
            this.Font = new Font("Roboto Medium", 14f, FontStyle.Regular);
            this.RoundedCornerRadius = 3;
            this.RoundedCornerStyles = ((Renvaren.Drawing.RoundedCornerStyles)((((Renvaren.Drawing.RoundedCornerStyles.BottomLeft | Renvaren.Drawing.RoundedCornerStyles.BottomRight)
                        | Renvaren.Drawing.RoundedCornerStyles.Left)
                        | Renvaren.Drawing.RoundedCornerStyles.Right)));
            this.BorderThickness = 0;
            this.FocusedBackground.BorderThickness = 0;
            this.DisabledBackground.BorderThickness = 0;
            this.Padding = new Thickness(0);
            this.AutoSelectOnPlusMinus = false;
            this.AutoCorrectValue = true;
            this.AutoUpdateValue = false;
            this.ThousandsSeparator = false;
            this.UpDownWidth = 50;
            this.UpDownBorderThickness = 0;
            this.UpDownAlign = UpDownAlignment.Left;
            this.UpDownStyle = UpDownStyle.Plain;

            this.MinusButton.RoundedCornerRadius = 3;
            this.MinusButton.RoundedCornerStyles = ((Renvaren.Drawing.RoundedCornerStyles)(Renvaren.Drawing.RoundedCornerStyles.BottomLeft | Renvaren.Drawing.RoundedCornerStyles.BottomRight | Renvaren.Drawing.RoundedCornerStyles.Left));
            this.MinusButton.IsFocusable = false;
            this.MinusButton.AdornmentSize = 20;
            this.MinusButton.PressedContentOffset = 2;

            this.PlusButton.RoundedCornerRadius = 3;
            this.PlusButton.RoundedCornerStyles = ((Renvaren.Drawing.RoundedCornerStyles)(Renvaren.Drawing.RoundedCornerStyles.BottomLeft | Renvaren.Drawing.RoundedCornerStyles.BottomRight | Renvaren.Drawing.RoundedCornerStyles.Left));
            this.PlusButton.IsFocusable = false;
            this.PlusButton.AdornmentSize = 20;
            this.PlusButton.PressedContentOffset = 2;
        }
        /// <summary>
        /// initialize colors
        /// </summary>
        private void initColors()
        {
            if (pAutoColors)
            {
                ForeColor = Drawing.ColorSet.ThemeTextColor;
                DisabledForeColor = Drawing.ColorSet.ThemeDisabledColor;

                MinusButton.ForeColor = PlusButton.ForeColor = Drawing.ColorSet.ThemeDetailsColor;
                MinusButton.PressedText.ForeColor = PlusButton.PressedText.ForeColor = Drawing.ColorSet.ThemePrimaryColor;
                MinusButton.PressedBackground.BackColor = PlusButton.PressedBackground.BackColor = Drawing.ColorSet.ThemeCardColor;
            }
            else
            {
                ForeColor = Drawing.DefaultColorSet.ThemeTextColor;
                DisabledForeColor = Drawing.DefaultColorSet.ThemeDisabledColor;

                MinusButton.ForeColor = PlusButton.ForeColor = Drawing.DefaultColorSet.ThemeDetailsColor;
                MinusButton.PressedText.ForeColor = PlusButton.PressedText.ForeColor = Drawing.DefaultColorSet.ThemePrimaryColor;
                MinusButton.PressedBackground.BackColor = PlusButton.PressedBackground.BackColor = Drawing.DefaultColorSet.ThemeCardColor;
            }
            if (pAutoColors)
            {
                TextBox.CaretColor = Drawing.ColorSet.ThemePrimaryColor;
            }
            else
            {
                TextBox.CaretColor = Drawing.DefaultColorSet.ThemePrimaryColor;
            }
            BackColor = MinusButton.BackColor = PlusButton.BackColor = Color.Transparent;
        }

        /// <summary>
        /// reset colors according to the current colorset
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void currentColorSetChanged(object sender, EventArgs e)
        {
            if (!pAutoColors)
                return;
            if (InvokeRequired)
            {
                Invoke(new EventHandler(currentColorSetChanged), new object[] { sender, e });
                return;
            }
            initColors();
        }


        protected override void OnPaint(UIPaintEventArgs e, Rectangle r)
        {
            base.OnPaint(e, r);

            Color lineColor;
            // Precedence for the underline: an explicit LineColor wins, then the disabled,
            // read-only, focused and finally the normal primary colour. Each is taken from the
            // current or the default colour set according to AutoColors.
            if (pLineColor != Color.Empty)
                lineColor = pLineColor;
            else if (pAutoColors)
            {
                if (!Enabled)
                    lineColor = Drawing.ColorSet.ThemeDisabledColor;
                else if (ReadOnly)
                    lineColor = Drawing.ColorSet.ThemeBorderColor;
                else if (this.Focused)
                    lineColor = Drawing.ColorSet.ThemeAccentColor;
                else
                    lineColor = Drawing.ColorSet.ThemePrimaryColor;
            }
            else
            {
                if (!Enabled)
                    lineColor = Drawing.DefaultColorSet.ThemeDisabledColor;
                else if (ReadOnly)
                    lineColor = Drawing.DefaultColorSet.ThemeBorderColor;
                else if (this.Focused)
                    lineColor = Drawing.DefaultColorSet.ThemeAccentColor;
                else
                    lineColor = Drawing.DefaultColorSet.ThemePrimaryColor;
            }

            // The line is drawn at the control's Location offset rather than at r, one pixel above
            // the bottom edge. With Location (10, 20), Width 200 and Height 50, it runs from (10,
            // 69) to (210, 69) with a 2-pixel pen.
            e.Graphics.DrawLine(new Pen(lineColor, 2), Location.X, Location.Y + Height - 1, Location.X + Width, Location.Y + Height - 1);
        }


        #endregion

        #region ......Keyboard right situation properties......
        /// <summary>
        /// When true, the first focus gained without a click opens the keyboard once;
        /// keyboardGotFocus then resets this to false.
        /// </summary>
        public bool ShowKeyboardOnFocus { get; set; }

        private KeyboardPositionEnum pKeyboardPosition = KeyboardPositionEnum.AUTO;
        public AdvUINumericUpDown.KeyboardPositionEnum KeyboardPosition
        {
            get { return pKeyboardPosition; }
            set { pKeyboardPosition = value; }
        }

        public enum KeyboardPositionEnum
        {
            TOP,
            BOTTOM,
            AUTO
        };

        public void SetVirtualKeyboard(AdvKeyboard keyboard)
        {
            // For cultures whose name begins with zh, the keyboard is not attached, so a control
            // that never had one keeps none and ShowKeyboard does nothing.
            if (CultureInfo.CurrentCulture.Name.StartsWith("zh", StringComparison.InvariantCultureIgnoreCase))
                return;
            pVirtualKeyboard = keyboard;
            pClicked = false;
            // TargetChanged is routed to the base focus-loss handling. Dispose removes this
            // handler only from the keyboard held at that time.
            pVirtualKeyboard.TargetChanged += pVirtualKeyboard_TargetChanged;
        }

        private void ShowKeyboard()
        {
            if (pVirtualKeyboard == null) return;
            if (ReadOnly) return;

            switch (pKeyboardPosition)
            {
                case KeyboardPositionEnum.TOP:
                    pVirtualKeyboard.PanelPlacement = AdvKeyboard.PanelPlacementType.FormTop;
                    break;
                case KeyboardPositionEnum.BOTTOM:
                    pVirtualKeyboard.PanelPlacement = AdvKeyboard.PanelPlacementType.FormBottom;
                    break;
                case KeyboardPositionEnum.AUTO:
                    Size screenSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                    // AUTO compares the control's vertical centre with half the primary screen's
                    // working-area height, using integer division. With a 768-pixel working area
                    // and a control at Y 100 with Height 50, 100 + 25 = 125 is below 384, so the
                    // keyboard goes to Bottom; a centre at or past 384 puts it at Top.
                    if (ContentToContainer().Y + Height / 2 < screenSize.Height / 2)
                        pVirtualKeyboard.PanelPlacement = AdvKeyboard.PanelPlacementType.Bottom;
                    else
                        pVirtualKeyboard.PanelPlacement = AdvKeyboard.PanelPlacementType.Top;
                    break;
            }
            pVirtualKeyboard.Style = Map.NUMERIC_INT_MINUS;
            pVirtualKeyboard.Show(true);
        }

        private void HideKeyboard()
        {
            pClicked = false;
            if (pVirtualKeyboard == null || !pVirtualKeyboard.Visible)
                return;
            pVirtualKeyboard.Show(false);
            // The base handler is called directly because the overridden OnLostFocus withholds it
            // while the keyboard is visible. The check above means this runs only when the
            // keyboard was actually hidden here.
            base.OnLostFocus();
        }
        #endregion

        #region ......Events......

        void pVirtualKeyboard_TargetChanged(object sender, EventArgs e)
        {
            // Calls the base handler, not the override, so focus-loss handling runs even though
            // the keyboard is still visible.
            base.OnLostFocus();
        }

        private void keyboardGotFocus(object sender, EventArgs e)
        {
            if (ReadOnly) return;

            // A click-driven focus opens the keyboard at once. Otherwise, ShowKeyboardOnFocus
            // opens it one time only, and only when the control is not being disposed and the
            // keyboard is absent or hidden.
            if (pClicked)
            {
                ShowKeyboard();
            }
            else
            {
                if (ShowKeyboardOnFocus)
                {
                    if ((_isDisposing == false) && ((pVirtualKeyboard == null) || (pVirtualKeyboard.Visible == false)))
                    {
                        ShowKeyboardOnFocus = false;
                        pTimer = new System.Windows.Forms.Timer();
                        // A 1 ms timer delays opening until the focus change has
                        // finished.
                        pTimer.Interval = 1; // desktop timers refuse 0
                        pTimer.Tick += pTimer_Tick;
                        pTimer.Enabled = true;
                    }
                }
            }
        }
        void pTimer_Tick(object sender, EventArgs e)
        {
            // The timer fires once: it is stopped, unhooked and disposed before the keyboard
            // opens. Disposal is checked again because it may have begun while the tick was
            // pending.
            pTimer.Enabled = false;
            pTimer.Tick -= pTimer_Tick;
            pTimer.Dispose();
            pTimer = null;
            if (_isDisposing == false)
                ShowKeyboard();
        }
        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            // pClicked is set before the base call so that, if the base handling moves focus to
            // the text box, keyboardGotFocus takes the click path. The keyboard then opens here
            // only when the control already holds focus, and a Click follows.
            pClicked = true;
            Media.Beeper.Instance.Play();
            base.OnMouseDown(e);

            if (!Focused) return;
            ShowKeyboard();

            OnClick(e);
        }
        protected override void OnLostFocus()
        {
            // A read-only control always runs the base handling. With the keyboard visible, the
            // base handling runs only if the last released key was Tab, so focus moves caused by
            // using the keyboard do not end editing. With no keyboard or a hidden one, it always
            // runs, and pClicked is cleared in every case.
            if (ReadOnly)
                base.OnLostFocus();
            else if (!((pVirtualKeyboard == null) || (pVirtualKeyboard.Visible == false)))
            {
                if (pPressedKey == (int)Keys.Tab)
                    base.OnLostFocus();
            }
            else
                base.OnLostFocus();
            pClicked = false;
        }
        public void ForceLostFocus()
        {
            base.OnLostFocus();
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            Media.Beeper.Instance.Play();
            base.OnKeyDown(e);
        }
        protected override void OnKeyUp(KeyEventArgs e)
        {
            pPressedKey = e.KeyValue;
            switch (pPressedKey)
            {
                case Key_Minus:
                    // The sign flips only when the negated value stays in range, and zero is left
                    // alone. With Minimum -10, a value of 5 becomes -5, but with Minimum 0, a
                    // value of 5 stays 5.
                    if (Value > 0)
                    {
                        if (-Value >= Minimum)
                            Value = -Value;
                    }
                    else if (Value < 0)
                    {
                        if (-Value <= Maximum)
                            Value = -Value;
                    }
                    break;
                case Key_Delete:
                    // Resets to Minimum when it is positive and to 0 otherwise, so Minimum 3 gives
                    // 3 and Minimum -5 gives 0.
                    Value = Minimum > 0 ? Minimum : 0;
                    break;
                case (int)Keys.Enter:
                    // HideKeyboard runs first, so the keyboard is already hidden when EnterPressed
                    // handlers run; Escape follows the same order.
                    HideKeyboard();
                    OnEnterPressed();
                    break;
                case (int)Keys.Escape:
                    HideKeyboard();
                    OnEscPressed();
                    break;
            }
            base.OnKeyUp(e);
        }
        /// <summary>
        /// Both events pass null rather than EventArgs.Empty as their event data.
        /// </summary>
        public event EventHandler EnterPressed;
        private void OnEnterPressed()
        {
            if (this.EnterPressed != null)
                this.EnterPressed(this, null);
        }

        public event EventHandler EscPressed;
        private void OnEscPressed()
        {
            if (this.EscPressed != null)
                this.EscPressed(this, null);
        }
        #endregion
    }
}
