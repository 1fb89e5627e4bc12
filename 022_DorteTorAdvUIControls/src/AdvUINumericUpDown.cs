/*
 * Extends a numeric up/down control with themed colors, a colored line under it, a beep on mouse
 * and key input, key shortcuts that flip the sign of Value or reset it, and an optional on-screen
 * AdvKeyboard. Colors come from the live ColorSet when AutoColors is on and from DefaultColorSet
 * otherwise. They are reapplied whenever the shared color set changes. The keyboard opens on a
 * mouse press, and on focus either at once if a press is under way or one timer tick later when
 * ShowKeyboardOnFocus is set. While it is visible OnLostFocus holds back the base focus loss,
 * which HideKeyboard, ForceLostFocus, a keyboard TargetChanged event or a key release with value 9
 * then let through.
 */
using System;
using Renvaren.UIElements;
using System.Windows.Forms;
using System.Drawing;
using DorteTor.AdvUIControls.Drawing;
using DorteTor.AdvUIControls.Media;
using System.Globalization;
using System.Threading;

namespace DorteTor.AdvUIControls
{
    public class AdvUINumericUpDown : UINumericUpDown, IColorSet
    {
        #region Member Variables
        /// <summary>
        /// Key values matched in OnKeyUp: Key_Delete resets Value and Key_Minus flips its sign.
        /// </summary>
        private const int Key_Delete = 113;
        private const int Key_Minus = 114;

        /// <summary>
        /// Set in Dispose so a pending timer tick or a later focus event does not open the keyboard
        /// for a control being torn down.
        /// </summary>
        private bool _isDisposing = false;

        /// <summary>
        /// When true, colors follow the live ColorSet and track its changes; when false, they come
        /// from DefaultColorSet.
        /// </summary>
        private bool pAutoColors;

        /// <summary>
        /// One-shot timer created in keyboardGotFocus and disposed in its own first tick; null when
        /// no deferred show is pending.
        /// </summary>
        private System.Windows.Forms.Timer pTimer = null;
        /// <summary>
        /// True from a mouse press until SetVirtualKeyboard, OnLostFocus or HideKeyboard clears it;
        /// while true, a gained focus shows the keyboard at once instead of through the timer.
        /// </summary>
        private bool pClicked = false;

        /// <summary>
        /// Color.Empty means no explicit line color, so OnPaint picks a themed color by state.
        /// </summary>
        private Color pLineColor = Color.Empty;

        /// <summary>
        /// Where ShowKeyboard places the keyboard panel; AUTO picks top or bottom from the
        /// control's position on the primary screen.
        /// </summary>
        public enum KeyboardPositionEnum
        {
            TOP = 0,
            BOTTOM = 1,
            AUTO = 2
        }
        private KeyboardPositionEnum pKeyboardPosition = KeyboardPositionEnum.AUTO;
        private AdvKeyboard pVirtualKeyboard = null;
        /// <summary>
        /// Key value of the last key released, kept so OnLostFocus can decide whether focus may
        /// leave while the keyboard is open.
        /// </summary>
        private int pPressedKey = 0;
        #endregion

        #region Initialization
        public AdvUINumericUpDown()
            : base()
        {
            init();
            initColors();

            // The static CurrentColorSetChanged event holds a reference to this control until
            // Dispose removes the handler.
            ColorSet.CurrentColorSetChanged += new EventHandler(currentColorSetChanged);
            this.TextBox.GotFocus += new EventHandler(keyboardGotFocus);
        }

        protected override void Dispose(bool disposing)
        {
            // Removing with a new delegate works because delegates to the same method on the same
            // instance compare equal.
            ColorSet.CurrentColorSetChanged -= new EventHandler(currentColorSetChanged);
            this.TextBox.GotFocus -= new EventHandler(keyboardGotFocus);
            if (pVirtualKeyboard != null)
            {
                pVirtualKeyboard.TargetChanged -= new EventHandler(pVirtualKeyboard_TargetChanged);
            }

            _isDisposing = true;
            base.Dispose(disposing);
        }

        private void init()
        {
            Font = new Font("Roboto Medium", 14F, FontStyle.Regular);
            RoundedCornerRadius = 3;
            RoundedCornerStyles = Renvaren.Drawing.RoundedCornerStyles.Top;
            BorderThickness = 0;

            FocusedBackground.BorderThickness = 0;

            DisabledBackground.BorderThickness = 0;

            this.Padding = new Thickness(0);
            this.AutoSelectOnPlusMinus = false;
            this.AutoCorrectValue = true;
            this.AutoUpdateValue = false;
            this.ThousandsSeparator = false;
            this.UpDownWidth = 50;
            this.UpDownBorderThickness = 0;
            this.UpDownAlign = UpDownAlignment.VerticalRight;
            this.UpDownStyle = UpDownStyle.UpDown;
            this.MinusButton.RoundedCornerRadius = 3;
            this.MinusButton.RoundedCornerStyles = Renvaren.Drawing.RoundedCornerStyles.Top;
            this.MinusButton.IsFocusable = false;
            this.MinusButton.AdornmentSize = 20;
            this.MinusButton.PressedContentOffset = 2;

            this.PlusButton.RoundedCornerRadius = 3;
            this.PlusButton.RoundedCornerStyles = Renvaren.Drawing.RoundedCornerStyles.Top;
            this.PlusButton.IsFocusable = false;
            this.PlusButton.AdornmentSize = 20;
            this.PlusButton.PressedContentOffset = 2;
        }
        #endregion

        #region Property (IColorSet)
        /// <summary>
        /// Takes every text, caret and button color from one source: the live ColorSet when
        /// AutoColors is on, DefaultColorSet otherwise. Backgrounds are always set transparent.
        /// </summary>
        private void initColors()
        {
            if (pAutoColors)
            {
                ForeColor = ColorSet.ThemeTextColor;
                DisabledForeColor = ColorSet.ThemeDisabledColor;
                MinusButton.ForeColor = PlusButton.ForeColor = ColorSet.ThemeDetailsColor;
                MinusButton.PressedText.ForeColor = PlusButton.PressedText.ForeColor = ColorSet.ThemePrimaryColor;
                MinusButton.PressedBackground.BackColor = PlusButton.PressedBackground.BackColor = ColorSet.ThemeCardColor;
            }
            else
            {
                ForeColor = DefaultColorSet.ThemeTextColor;
                DisabledForeColor = DefaultColorSet.ThemeDisabledColor;
                MinusButton.ForeColor = PlusButton.ForeColor = DefaultColorSet.ThemeDetailsColor;
                MinusButton.PressedText.ForeColor = PlusButton.PressedText.ForeColor = DefaultColorSet.ThemePrimaryColor;
                MinusButton.PressedBackground.BackColor = PlusButton.PressedBackground.BackColor = DefaultColorSet.ThemeCardColor;
            }

            if (pAutoColors)
            {
                TextBox.CaretColor = ColorSet.ThemePrimaryColor;
            }
            else
            {
                TextBox.CaretColor = DefaultColorSet.ThemePrimaryColor;
            }

            BackColor = MinusButton.BackColor = PlusButton.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Acts only with AutoColors on. A call from another thread is re-sent to the UI thread
        /// with Invoke, which runs this handler again there before applying the colors.
        /// </summary>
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

        /// <summary>
        /// Setting the flag reapplies colors at once, so turning it off restores DefaultColorSet
        /// colors without waiting for an event.
        /// </summary>
        public bool AutoColors
        {
            set
            {
                pAutoColors = value;
                initColors();
            }
            get
            {
                return pAutoColors;
            }
        }
        #endregion

        #region Property
        /// <summary>
        /// Explicit color for the line drawn under the control; assign Color.Empty to go back to
        /// the themed color.
        /// </summary>
        public Color LineColor
        {
            set
            {
                pLineColor = value;
            }
            get
            {
                return pLineColor;
            }
        }
        protected override Size DefaultSize { get { return new Size(200, 50); } }
        #endregion

        #region Method
        /// <summary>
        /// Paints the base control first, then a 2-pixel line along its bottom edge.
        /// </summary>
        protected override void OnPaint(UIPaintEventArgs e, Rectangle r)
        {
            base.OnPaint(e, r);

            // Color choice order: an explicit LineColor wins. Otherwise the state decides, checked
            // as disabled, then read-only, then focused, else the primary color, each taken from
            // ColorSet or DefaultColorSet according to AutoColors.
            Color color;
            if (pLineColor != Color.Empty)
            {
                color = pLineColor;
            }
            else if (pAutoColors)
            {
                if (!Enabled)
                    color = ColorSet.ThemeDisabledColor;
                else if (ReadOnly)
                    color = ColorSet.ThemeBorderColor;
                else if (Focused)
                    color = ColorSet.ThemeAccentColor;
                else
                    color = ColorSet.ThemePrimaryColor;
            }
            else
            {
                if (!Enabled)
                    color = DefaultColorSet.ThemeDisabledColor;
                else if (ReadOnly)
                    color = DefaultColorSet.ThemeBorderColor;
                else if (Focused)
                    color = DefaultColorSet.ThemeAccentColor;
                else
                    color = DefaultColorSet.ThemePrimaryColor;
            }

            // The line is placed from the control's Location and size. For a control at (10, 20)
            // sized 200 by 50, it runs from (10, 69) to (210, 69).
            e.Graphics.DrawLine(new Pen(color, 2.0f), new Point(Location.X, Location.Y + Height - 1), new Point(Location.X + Width, Location.Y + Height - 1));
        }
        #endregion

        #region Method (IVirtualKeyboard)
        /// <summary>
        /// Gets/Sets bool value - it will show keyboard when this control gets focus if true
        /// </summary>
        public bool ShowKeyboardOnFocus { get; set; }

        /// <summary>
        /// Read by ShowKeyboard on each show, so a change takes effect the next time the keyboard
        /// opens.
        /// </summary>
        public KeyboardPositionEnum KeyboardPosition
        {
            set
            {
                pKeyboardPosition = value;
            }
            get
            {
                return pKeyboardPosition;
            }
        }

        /// <summary>
        /// Sets AdvKeyboard as a virtual keyboard for this control - it will show when this control gets focus
        /// </summary>
        /// <param name="keyboard">AdvKeyboard namespace Keyboard as an virtual keyboard</param>
        public void SetVirtualKeyboard(AdvKeyboard keyboard)
        {
            // When the current culture's name starts with zh, the call returns early and leaves
            // pVirtualKeyboard as it was, so no new keyboard is attached or subscribed.
            CultureInfo currentCulture = CultureInfo.CurrentCulture;
            if (currentCulture.Name.StartsWith("zh", StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }

            pVirtualKeyboard = keyboard;
            pClicked = false;

            // Dispose removes this handler from the keyboard held at that time.
            pVirtualKeyboard.TargetChanged += new EventHandler(pVirtualKeyboard_TargetChanged);
        }

        /// <summary>
        /// When the keyboard switches to another target, this runs the base lost-focus handling and
        /// skips the override that holds it back while the keyboard is visible.
        /// </summary>
        private void pVirtualKeyboard_TargetChanged(object sender, EventArgs e)
        {
            base.OnLostFocus();
        }

        /// <summary>
        /// Raised when this control gets focus - it will show keyboard when this control gets focus
        /// </summary>
        /// <param name="sender">GotFocus</param>
        /// <param name="e">arguments</param>
        private void keyboardGotFocus(object sender, EventArgs e)
        {
            if (this.ReadOnly) return;

            // A mouse press set pClicked before focus arrived, so the keyboard opens immediately.
            if (pClicked)
            {
                ShowKeyboard();
                return;
            }

            if (ShowKeyboardOnFocus == true && !_isDisposing)
            {
                // With no keyboard attached, the later tick reaches ShowKeyboard, which returns at
                // once.
                if (pVirtualKeyboard == null || pVirtualKeyboard.Visible == false)
                {
                    ShowKeyboardOnFocus = false; //avoid keyboard to show when the control get focus when it changed
                    //focus click timer
                    pTimer = new System.Windows.Forms.Timer();
                    // An interval of 1 fires on the next message-loop pass, after focus handling
                    // has finished.
                    pTimer.Interval = 1; // desktop timers refuse 0
                    pTimer.Tick += new EventHandler(pTimer_Tick);
                    this.pTimer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Tears the timer down first so it fires only once, then shows the keyboard unless Dispose
        /// has started.
        /// </summary>
        private void pTimer_Tick(object sender, EventArgs e)
        {
            this.pTimer.Enabled = false;
            this.pTimer.Tick -= new EventHandler(pTimer_Tick);
            this.pTimer.Dispose();
            this.pTimer = null;
            if (!_isDisposing)
            {
                ShowKeyboard();
            }
        }
        #endregion

        #region Event
        /// <summary>
        /// pClicked is set before the base handling, so a GotFocus during the press takes the
        /// immediate path in keyboardGotFocus.
        /// </summary>
        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            pClicked = true;

            Beeper.Instance.Play();

            base.OnMouseDown(e);

            // If the press did not leave the control focused, neither the keyboard nor the click
            // follows.
            if (!Focused) return;

            ShowKeyboard();

            base.OnClick(e);
        }

        /// <summary>
        /// While an attached keyboard is visible and the control is not read-only, the base
        /// handling is skipped unless the last released key had value 9.
        /// </summary>
        protected override void OnLostFocus()
        {
            if (this.ReadOnly)
            {
                base.OnLostFocus();
                return;
            }

            if (pVirtualKeyboard == null || !pVirtualKeyboard.Visible)
            {
                base.OnLostFocus();
                return;
            }

            if (this.pPressedKey == 9)
            {
                base.OnLostFocus();
            }

            // Reached only with a visible keyboard; clearing pClicked sends the next focus gain
            // through the ShowKeyboardOnFocus path.
            pClicked = false;
        }

        /// <summary>
        /// Public way to run the base lost-focus handling whatever the keyboard state.
        /// </summary>
        public void ForceLostFocus()
        {
            base.OnLostFocus();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            Beeper.Instance.Play();

            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Stored before the switch so OnLostFocus can read the last released key.
            pPressedKey = e.KeyValue;

            switch (pPressedKey)
            {
                // Flips the sign only when the result stays in range. Value 5 with Minimum -10
                // becomes -5; with Minimum 0 it stays 5. A Value of zero never changes.
                case Key_Minus:
                    if (base.Value > 0)
                    {
                        if (-base.Value >= base.Minimum)
                            base.Value = -base.Value;
                    }
                    else if (base.Value < 0)
                    {
                        if (-base.Value <= base.Maximum)
                            base.Value = -base.Value;
                    }
                    break;
                case Key_Delete:
                    // Resets to Minimum when Minimum is positive, else to 0: Minimum 3 gives 3,
                    // Minimum -10 gives 0.
                    base.Value = base.Minimum > 0 ? base.Minimum : 0;
                    break;
                // Key value 13 hides the keyboard and then raises EnterPressed; 27 does the same
                // for EscPressed.
                case 13:
                    HideKeyboard();
                    OnEnterPressed();
                    break;
                case 27:
                    HideKeyboard();
                    OnEscPressed();
                    break;
            }

            // The base key-up handling runs after any change to Value made above.
            base.OnKeyUp(e);
        }

        /// <summary>
        /// Raised with this control as sender and null EventArgs, so handlers must not read e.
        /// </summary>
        public event EventHandler EnterPressed;
        private void OnEnterPressed()
        {
            if (EnterPressed != null)
                EnterPressed(this, null);
        }

        public event EventHandler EscPressed;
        private void OnEscPressed()
        {
            if (EscPressed != null)
                EscPressed(this, null);
        }
        #endregion

        #region Method
        /// <summary>
        /// Does nothing without an attached keyboard or when read-only. Otherwise it sets the
        /// placement and numeric style, then shows the keyboard.
        /// </summary>
        private void ShowKeyboard()
        {
            if (pVirtualKeyboard == null) return;
            if (this.ReadOnly) return;

            switch (pKeyboardPosition)
            {
                case KeyboardPositionEnum.TOP:
                    pVirtualKeyboard.PanelPlacement = AdvKeyboard.PanelPlacementType.FormTop;
                    break;
                case KeyboardPositionEnum.BOTTOM:
                    pVirtualKeyboard.PanelPlacement = AdvKeyboard.PanelPlacementType.FormBottom;
                    break;
                case KeyboardPositionEnum.AUTO:
                    // AUTO compares the control's vertical center (ContentToContainer().Y plus
                    // half its Height) with half the primary screen's working-area height. With a
                    // 1040-pixel area, a 50-pixel control at Y 100 gives 125, below 520, so the
                    // keyboard goes to the bottom; at Y 700 it gives 725 and goes to the top.
                    Rectangle rc = Screen.PrimaryScreen.WorkingArea;
                    Size screenSize = new Size(rc.Width, Screen.PrimaryScreen.WorkingArea.Height);
                    pVirtualKeyboard.PanelPlacement = (this.ContentToContainer().Y + (this.Height / 2)) < (screenSize.Height / 2) ? AdvKeyboard.PanelPlacementType.FormBottom : AdvKeyboard.PanelPlacementType.FormTop;
                    break;
            }

            pVirtualKeyboard.Style = Map.NUMERIC_INT_MINUS;
            pVirtualKeyboard.Show(true);
        }

        /// <summary>
        /// Always clears pClicked. Only when a keyboard is visible is it hidden and the base
        /// lost-focus handling run.
        /// </summary>
        private void HideKeyboard()
        {
            pClicked = false;

            if (pVirtualKeyboard == null || pVirtualKeyboard.Visible == false)
                return;

            pVirtualKeyboard.Show(false);

            base.OnLostFocus();
        }
        #endregion
    }
}
