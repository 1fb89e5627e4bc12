/*
 * A touch-oriented text box that limits and reshapes its text according to DataType: free string,
 * integer or decimal numbers with or without a minus, or a weight or volume followed by a unit
 * suffix. It also drives an attached on-screen AdvKeyboard. Each key release goes through OnKeyUp,
 * which updates the unit, minus and separator state, after which RebuildText reassembles the text
 * from its digits, one separator, an optional leading minus and the unit. PerformChecks parses
 * numeric text, and when a commit path forces final checks it applies DefaultText, strips trailing
 * separators and enforces MinValue and MaxValue, flashing the underline red through NotifyError on
 * failure. pStartText and pPreviousText hold the values that Escape and range failures fall back
 * to. Colours follow the static ColorSet unless AutoColors is off, and OnPaint draws a
 * state-dependent underline.
 */
namespace AdvUIControls
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;

    using AdvUIControls.Drawing;
    using AdvUIControls.Keyboard;
    using AdvUIControls.Media;

    using Renvaren.UIElements;

    using ScaleDefinition;

    /// <summary>
    /// UITextBox specific for our implementation.
    /// </summary>
    public class AdvUITextBox : UITextBox, IColorSet
    {
        #region Constants

        /// <summary>
        /// Custom key values that OnKeyUp matches against KeyEventArgs.KeyValue. The unit keys set
        /// pUM, Key_Minus toggles the sign, Key_Delete clears the text, and Key_DecimalSeparator
        /// makes RebuildText insert the culture separator at the caret.
        /// </summary>
        private const int Key_DecimalSeparator = 112;
        private const int Key_Delete = 113;
        private const int Key_Minus = 114;
        private const int Key_G = 115;
        private const int Key_KG = 116;
        private const int Key_LB = 117;
        private const int Key_TN = 118;
        private const int Key_OZ = 119;
        private const int Key_T = 120;
        private const int Key_L = 121;
        private const int Key_ML = 122;

        protected const byte VK_CAPITAL = 0x14;

        // text under the TextBox (wieghed item unit of measure)
        private const string g = "  g";
        /// <summary>
        /// Every suffix is padded with leading spaces to three characters, so "  g" and " kg" have
        /// the same length. pUM holds one of these, and RebuildText appends it after the number.
        /// </summary>
        private const string kg = " kg";
        private const string lb = " lb";
        private const string tn = " tn";
        private const string oz = " oz";
        private const string t = "  t";

        // text under the TextBox (covered item unit of measure)
        private const string l = "  l";
        private const string ml = " ml";

        #endregion

        #region Fields

        /// <summary>
        /// The text when the current edit began. Escape restores it, and HideKeyboard and the
        /// keyboard's TargetChanged handler reset it to the committed text.
        /// </summary>
        private string pStartText;
        /// <summary>
        /// The last accepted value. A final check that fails the range test reverts to it, and a
        /// parse failure clears it.
        /// </summary>
        private string pPreviousText;
        /// <summary>
        /// The unit suffix appended by RebuildText. Empty or null means no unit yet, in which case
        /// RebuildText fills it from the default weight or volume unit.
        /// </summary>
        private string pUM;

        // behavoiur
        private int pPressedKey;
        /// <summary>
        /// Decides whether RebuildText prefixes "-". Key_Minus toggles it, and PerformChecks
        /// recomputes it from the final text.
        /// </summary>
        private bool pHasMinus;
        private bool pHasDecimalSeparator;
        /// <summary>
        /// Set on a mouse press so that OnGotFocus shows the keyboard at once rather than through
        /// the deferred timer. Every focus-loss path clears it.
        /// </summary>
        private bool pClicked;
        /// <summary>
        /// Shared by the deferred keyboard show and the error flash. NotifyError does nothing while
        /// this holds a timer, and each tick handler clears it only if it still refers to its own
        /// timer.
        /// </summary>
        private System.Windows.Forms.Timer pTimer;
        private bool pCheckMinValue = true;
        private bool pCheckMaxValue = true;
        private AdvKeyboard pVirtualKeyboard;
        /// <summary>
        /// Once set by Dispose, stops the focus path and a pending timer tick from showing the
        /// keyboard.
        /// </summary>
        private bool _isDisposing;
        private ScaleDefinition.WeightUoM pDefaultWeightUoM = ScaleDefinition.WeightUoM.Kg;
        private ScaleDefinition.VolumeUoM pDefaultVolumeUoM;
        /// <summary>
        /// Marks that PerformChecks has finished. A non-forced call returns early while it is set,
        /// which is why the Text setter clears it first.
        /// </summary>
        private bool pChecks;

        // Events
        private EventHandler pEnterPressed;
        /// <summary>
        /// The PageUp and PageDown handlers are static, so one subscription receives presses from
        /// every AdvUITextBox. The sender argument tells which box raised the event.
        /// </summary>
        private static EventHandler pPageDownPressed;
        private static EventHandler pPageUpPressed;
        private EventHandler pEscPressed;

        // Layout fields 
        private bool pAutoColors = true;
        private bool pListMode;
        /// <summary>
        /// Color.Empty means OnPaint picks the underline colour from the control's state.
        /// NotifyError sets it to red for half a second.
        /// </summary>
        private Color pLineColor = Color.Empty;
        private bool pEnableLine = true;
        /// <summary>
        /// The bounds default to the full int range. The MinValue and MaxValue setters reject any
        /// value that would cross the other bound.
        /// </summary>
        private int pMinValue = int.MinValue;
        private int pMaxValue = int.MaxValue;
        private DataTypeEnum pDataType;
        /// <summary>
        /// One-shot: OnGotFocus clears it the first time it schedules the keyboard.
        /// </summary>
        private bool pShowKeyboardOnFocus;
        private KeyboardPositionEnum pKeyboardPosition = KeyboardPositionEnum.AUTO;

        // Filter Characters
        private List<char> filterKeyList = new List<char>() { '\\', '/', ':', '<', '>', '|', '*', '?', '"' };
        /// <summary>
        /// While true, UIControl_KeyPress is attached to KeyPress and swallows every character
        /// found in filterKeyList.
        /// </summary>
        private bool filterCharacter;

        #endregion

        #region Constructors and Destructos

        /// <summary>
        /// Initializes a new instance of the <see cref="AdvUITextBox"/> class.
        /// </summary>
        public AdvUITextBox()
        {
            this.pStartText = string.Empty;
            this.pPreviousText = string.Empty;
            this.pUM = string.Empty;

            // init sets the font and flat layout, then initColors applies the theme colours to
            // that layout.
            this.init();
            this.initColors();

            // The static event keeps a reference to this box until Dispose removes the handler.
            ColorSet.CurrentColorSetChanged += this.currentColorSetChanged;
        }

        #endregion

        #region Properties

        /// <summary>
        /// When false, the forced check in PerformChecks skips the lower-bound test. CheckMaxValue
        /// does the same for the upper bound.
        /// </summary>
        public bool CheckMinValue
        {
            get { return this.pCheckMinValue; }
            set { this.pCheckMinValue = value; }
        }

        public bool CheckMaxValue
        {
            get { return this.pCheckMaxValue; }
            set { this.pCheckMaxValue = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Moves the caret to the star of the text box if it has the focus.
        /// </summary>
        public void MoveCaretToStart()
        {
            this.Select(0, 0);
        }

        /// <summary>
        /// Moves the caret to the end of the text box if it has the focus.
        /// </summary>
        public void MoveCaretToEnd()
        {
            // A zero-length selection at Text.Length puts the caret after the last character,
            // including any unit suffix.
            this.Select(this.Text.Length, 0);
        }

        /// <summary>
        /// Sets the keyboard which will be shown for the text box.
        /// </summary>
        /// <param name="keyboard">The keyboard to set.</param>
        public void SetVirtualKeyboard(AdvKeyboard keyboard)
        {
            // The chinese keyboard is good but not very mobile friendly
            if (CultureInfo.CurrentCulture.Name.StartsWith("zh", StringComparison.InvariantCultureIgnoreCase))
            {
                // In these cultures pVirtualKeyboard is not set here, so ShowKeyboard returns at
                // once unless a keyboard was assigned before.
                return;
            }

            this.pVirtualKeyboard = keyboard;
            this.pClicked = false;
            // Dispose removes this handler. Each call adds another subscription on the keyboard
            // passed in.
            this.pVirtualKeyboard.TargetChanged += this.pVirtualKeyboard_TargetChanged;
        }

        /// <summary>
        /// When the keyboard switches to another target, this box commits its edit. It runs the
        /// final checks, takes the result as the new start and previous text, and passes focus loss
        /// to the base control.
        /// </summary>
        private void pVirtualKeyboard_TargetChanged(object sender, EventArgs e)
        {
            this.PerformChecks(true);
            this.pClicked = false;
            this.pStartText = this.pPreviousText = this.Text;
            base.OnLostFocus();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Releases all resources used by this <see cref="AdvUITextBox"/> class.
        /// </summary>
        /// <param name="disposing">Set to true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Both event subscriptions are removed before base disposal so that neither the static
            // ColorSet event nor the keyboard keeps calling into a disposed control.
            ColorSet.CurrentColorSetChanged -= this.currentColorSetChanged;

            if (this.pVirtualKeyboard != null)
            {
                this.pVirtualKeyboard.TargetChanged -= this.pVirtualKeyboard_TargetChanged;
            }

            this._isDisposing = true;

            // Call dispose on the base class
            base.Dispose(disposing);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the text of the text box.
        /// </summary>
        public new string Text
        {
            get
            {
                return base.Text;
            }

            set
            {
                // Cleared so that PerformChecks(false) does not return early. The non-forced check
                // only parses numeric types, so assigning "abc" to a NUMERIC box leaves Text and
                // pPreviousText empty, and no range is tested.
                this.pChecks = false;
                base.Text = value;
                this.PerformChecks(false);
                // The unit is read back from the assigned text only when none is set. Any
                // character that is neither a digit, the separator nor a leading minus counts as unit text.
                if (string.IsNullOrEmpty(this.pUM))
                {
                    if (this.DataType == DataTypeEnum.WEIGHT || this.DataType == DataTypeEnum.VOLUME)
                    {
                        // getUM returns null when the text starts with neither a digit nor a
                        // minus. IsNullOrEmpty treats that null the same as no unit, so a later
                        // RebuildText fills in the default.
                        this.pUM = getUM(base.Text);
                    }
                }
            }
        }

        /// <summary>
        /// The weight unit that RebuildText takes when pUM is empty and DataType is WEIGHT.
        /// </summary>
        public WeightUoM DefaultUoM
        {
            get
            {
                return this.pDefaultWeightUoM;
            }

            set
            {
                this.pDefaultWeightUoM = value;
            }
        }

        /// <summary>
        /// Maps the default weight unit to its padded suffix. Any other enum value gives an empty
        /// string, so the number is shown without a unit.
        /// </summary>
        private string DefaultUoMStringFormat
        {
            get
            {
                switch (this.pDefaultWeightUoM)
                {
                    case ScaleDefinition.WeightUoM.g:
                        return g;
                    case ScaleDefinition.WeightUoM.Kg:
                        return kg;
                    case ScaleDefinition.WeightUoM.Lb:
                        return lb;
                    case ScaleDefinition.WeightUoM.Ton:
                        return tn;
                    case ScaleDefinition.WeightUoM.Oz:
                        return oz;
                    case ScaleDefinition.WeightUoM.T:
                        return t;
                    default:
                        return string.Empty;
                }
            }
        }

        public VolumeUoM DefaultVolumeUoM
        {
            get
            {
                return this.pDefaultVolumeUoM;
            }

            set
            {
                this.pDefaultVolumeUoM = value;
            }
        }

        /// <summary>
        /// Maps the default volume unit to its padded suffix. Any value other than L and mL gives
        /// an empty string.
        /// </summary>
        private string DefaultVolumeUoMStringFormat
        {
            get
            {
                switch (this.pDefaultVolumeUoM)
                {
                    case ScaleDefinition.VolumeUoM.L:
                        return l;
                    case ScaleDefinition.VolumeUoM.mL:
                        return ml;
                    default:
                        return string.Empty;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Invoked when the text box is brought into focus.
        /// </summary>
        protected override void OnGotFocus()
        {
            // A read-only box skips both the base focus handling and the keyboard.
            if (this.ReadOnly)
            {
                return;
            }

            base.OnGotFocus();

            // When focus arrived from a mouse press, the keyboard is shown at once and the
            // deferred timer is not started.
            if (this.pClicked)
            {
                this.ShowKeyboard();
                return;
            }

            if (this.pShowKeyboardOnFocus && !this._isDisposing)
            {
                if (this.pVirtualKeyboard == null || !this.pVirtualKeyboard.Visible)
                {
                    // The flag is cleared so the keyboard opens automatically only on the first
                    // focus. The 1 ms timer (desktop timers refuse 0) defers the Show until the
                    // current focus handling has returned.
                    this.pShowKeyboardOnFocus = false;
                    this.pTimer = new System.Windows.Forms.Timer { Interval = 1 };
                    this.pTimer.Tick += this.pTimer_Tick;
                    this.pTimer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Callback for timer which shows the keyboard if the user has not shown it through <see cref="ShowKeyboard"/>
        /// </summary>
        private void pTimer_Tick(object sender, EventArgs e)
        {
            // The timer is one-shot. It is disabled, unhooked and disposed on its first tick, and
            // clearing pTimer lets NotifyError start a flash again.
            System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)sender;
            timer.Enabled = false;
            timer.Tick -= this.pTimer_Tick;
            timer.Dispose();
            if (this.pTimer == timer)
                this.pTimer = null;

            if (!this._isDisposing)
            {
                this.ShowKeyboard();
            }
        }

        /// <summary>
        /// Raised when the mouse is preseed down on the control. 
        /// </summary>
        /// <param name="e">The mouse event arguments for this event.</param>
        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            // Set before base.OnMouseDown so that, if focus arrives during that call, OnGotFocus
            // sees the click.
            this.pClicked = true;
            Beeper.Instance.Play();

            base.OnMouseDown(e);
            // The keyboard is shown and Click raised only if the box holds focus after the base
            // handling.
            if (!this.Focused)
            {
                return;
            }

            this.ShowKeyboard();

            this.OnClick(e);
        }

        /// <summary>
        /// Invoked when input focus moves away from the text box.
        /// </summary>
        protected override void OnLostFocus()
        {
            // Focus loss reaches the base control only when the box is read-only, no keyboard is
            // visible, or the last released key was Tab, Enter or Escape. Otherwise, while the
            // keyboard is open, the loss is swallowed and the edit state is kept.
            if (this.ReadOnly)
            {
                base.OnLostFocus();
            }
            else if (this.pVirtualKeyboard == null || !this.pVirtualKeyboard.Visible)
            {
                base.OnLostFocus();
            }
            else if (this.pPressedKey == (int)Keys.Tab)
            {
                base.OnLostFocus();
            }
            else if (this.pPressedKey == (int)Keys.Enter)
            {
                base.OnLostFocus();
            }
            else if (this.pPressedKey == (int)Keys.Escape)
            {
                base.OnLostFocus();
            }

            this.pClicked = false;
        }

        /// <summary>
        /// Passes focus loss to the base control whatever the keyboard or last-key state, unlike
        /// OnLostFocus.
        /// </summary>
        public void ForceLostFocus()
        {
            base.OnLostFocus();
            this.pClicked = false;
        }

        /// <summary>
        /// Performs the checks on the values which the box contains or is about to contain
        /// </summary>
        /// <param name="forceFinalChecks">Force the final checks for DecimalSeperator and MinMax Values</param>
        internal void PerformChecks(bool forceFinalChecks)
        {
            if (this.pChecks && !forceFinalChecks)
            {
                return;
            }

            // Process regardless of DataType: remove the decimal separator from the last position of string
            if (forceFinalChecks)
            {
                // DefaultText replaces an empty text only on forced checks, which run when the
                // edit is committed.
                if (string.IsNullOrEmpty(base.Text) && !string.IsNullOrEmpty(this.DefaultText))
                {
                    base.Text = this.DefaultText;
                }

                // Every trailing separator is removed, so "12." becomes "12". Text ending in a
                // unit suffix is left as it is.
                while (base.Text.EndsWith(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                {
                    base.Text = base.Text.Remove(base.Text.Length - 1, 1);
                }
            }

            // Only the four numeric types are parsed. STRING, WEIGHT and VOLUME go straight to the
            // flag update below.
            switch (this.DataType)
            {
                case DataTypeEnum.NUMERIC_DEC:
                case DataTypeEnum.NUMERIC:
                case DataTypeEnum.NUMERIC_DEC_MINUS:
                case DataTypeEnum.NUMERIC_MINUS:
                    decimal num = 0;
                    try
                    {
                        // Convert.ToDecimal parses with the current culture. Empty or non-numeric
                        // text throws, which clears both the text and pPreviousText and returns
                        // without setting pChecks.
                        num = Convert.ToDecimal(base.Text.Trim());
                    }
                    catch
                    {
                        base.Text = this.pPreviousText = string.Empty;
                        this.pHasMinus = false;
                        return;
                    }

                    // The range tests run only on forced checks. A failing value flashes the
                    // underline and falls back to pPreviousText, for example 150 with MaxValue 100
                    // reverts to the previous value.
                    if (forceFinalChecks)
                    {
                        if (this.pCheckMinValue && num < this.MinValue)
                        {
                            this.NotifyError();
                            base.Text = this.pPreviousText;
                        }
                        else if (this.pCheckMaxValue && num > this.MaxValue)
                        {
                            this.NotifyError();
                            base.Text = this.pPreviousText;
                        }
                        else if (!base.Text.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                        {
                            // Text without a separator is normalised, so "007" becomes "7", and
                            // the result becomes the new previous value. Text with a separator is
                            // kept exactly as typed.
                            base.Text = this.pPreviousText = Convert.ToString(num);
                        }
                    }

                    break;
            }

            // These flags feed the next RebuildText, which re-adds the minus from pHasMinus rather
            // than from the text.
            this.pHasMinus = base.Text.Contains("-");
            this.pHasDecimalSeparator = base.Text.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            this.pChecks = true;
        }

        /// <summary>
        /// Responds to <see cref="KeyDown"/> events.
        /// </summary>
        /// <param name="e">A <see cref="KeyEventArgs"/> that describes the event.</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Every key press beeps before the base control handles it.
            Beeper.Instance.Play();
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Responds to <see cref="KeyUp"/> events.
        /// </summary>
        /// <param name="e">A <see cref="KeyEventArgs"/> that describes the event.</param>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Stored so that OnLostFocus can tell whether focus left through Tab, Enter or Escape.
            // HideKeyboard resets it to -1.
            this.pPressedKey = e.KeyValue;
            switch (this.pPressedKey)
            {
                case (int)Keys.Enter:
                    this.HideKeyboard();
                    this.OnEnterPressed();
                    break;
                case (int)Keys.CapsLock:
                    this.OnCapsLockPressed();
                    break;
                case Key_Delete:
                    // Goes through the Text setter. pUM is kept, so the next non-empty rebuild
                    // appends the same unit.
                    this.Text = string.Empty;
                    break;
                case (int)Keys.Escape:
                    // The start text is restored before HideKeyboard runs its final checks, so the
                    // checks and the new baseline apply to the restored value.
                    this.Text = this.pPreviousText = this.pStartText;
                    this.HideKeyboard();
                    this.OnEscPressed();
                    break;
                case (int)Keys.PageUp:
                    this.OnPageUpPressed();
                    break;
                case (int)Keys.PageDown:
                    this.OnPageDownPressed();
                    break;
                case Key_G:
                    // The unit keys only replace pUM. RebuildText keeps nothing but digits and the
                    // separator, so "12.5 kg" followed by Key_LB becomes "12.5 lb".
                    this.pUM = g;
                    break;
                case Key_KG:
                    this.pUM = kg;
                    break;
                case Key_LB:
                    this.pUM = lb;
                    break;
                case Key_TN:
                    this.pUM = tn;
                    break;
                case Key_OZ:
                    this.pUM = oz;
                    break;
                case Key_T:
                    this.pUM = t;
                    break;
                case Key_ML:
                    this.pUM = ml;
                    break;
                case Key_L:
                    this.pUM = l;
                    break;
                case Key_Minus:
                    // RebuildText drops every "-" from the text and re-adds one at the front from
                    // this flag. For STRING boxes the rebuild returns early, so the toggle leaves
                    // the text unchanged.
                    this.pHasMinus = !this.pHasMinus;
                    break;
            }

            // Runs after every key release, ordinary digits included, so the text is always
            // reassembled into its canonical form.
            this.RebuildText(this.pPressedKey);
            
            // Set cursor back insight the text
            if (this.DataType == DataTypeEnum.WEIGHT || this.DataType == DataTypeEnum.VOLUME)
            {
                // For weight and volume the caret goes just before the suffix, for example at 2 in
                // "12 kg", whatever its position before the key.
                this.Select(this.Text.Length - this.pUM.Length, 0);
            }
            else if (this.pPressedKey == Key_DecimalSeparator)
            {
                // Moves the caret one place right of SelectionStart as it stands after the
                // rebuild, past the separator just inserted.
                this.Select(this.SelectionStart + 1, 0);
            }
            else if (this.pPressedKey == Key_Minus && this.pHasMinus)
            {
                this.Select(this.SelectionStart + 1, 0);
            }

            base.OnKeyUp(e);
        }

        /// <summary>
        /// Occurs when the enter key is pressed in the text box.
        /// </summary>
        public event EventHandler EnterPressed
        {
            add
            {
                this.pEnterPressed += value;
            }

            remove
            {
                this.pEnterPressed -= value;
            }
        }

        private void OnEnterPressed()
        {
            if (this.pEnterPressed != null)
            {
                // Raised with null event args. The other key events in this class do the same.
                this.pEnterPressed(this, null);
            }
        }

        private void OnCapsLockPressed()
        {
            // When the virtual layout's caps state differs from the toggle state that GetKeyToggle
            // reports, a CapsLock key is sent through AdvKeyboard.SendBaseKey.
            if (AdvKeyboardCB_Layout.IsCapsLock != AdvKeyboardCB_Layout.GetKeyToggle((int)Keys.CapsLock))
            {
                AdvKeyboard.SendBaseKey((int)Keys.CapsLock);
            }
        }

        /// <summary>
        /// Occurs when the pageDown key is pressed in the text box.
        /// </summary>
        public static event EventHandler PageDownPressed
        {
            add
            {
                pPageDownPressed += value;
            }

            remove
            {
                pPageDownPressed -= value;
            }
        }

        private void OnPageDownPressed()
        {
            if (pPageDownPressed != null)
            {
                pPageDownPressed(this, null);
            }
        }

        /// <summary>
        /// Occurs when the pageUp key is pressed in the text box.
        /// </summary>
        public static event EventHandler PageUpPressed
        {
            add
            {
                pPageUpPressed += value;
            }

            remove
            {
                pPageUpPressed -= value;
            }
        }

        private void OnPageUpPressed()
        {
            if (pPageUpPressed != null)
            {
                pPageUpPressed(this, null);
            }
        }

        /// <summary>
        /// Occurs when the esc key is pressed in the text box.
        /// </summary>
        public event EventHandler EscPressed
        {
            add
            {
                this.pEscPressed += value;
            }

            remove
            {
                this.pEscPressed -= value;
            }
        }

        private void OnEscPressed()
        {
            if (this.pEscPressed != null)
            {
                this.pEscPressed(this, null);
            }
        }

        /// <summary>
        /// Shows the keyboard which suits this text box.
        /// </summary>
        private void ShowKeyboard()
        {
            // Does nothing without an attached keyboard or when the box is read-only.
            if (this.pVirtualKeyboard == null)
            {
                return;
            }

            if (this.ReadOnly)
            {
                return;
            }

            // The alias members of DataTypeEnum share these values, so they select the same
            // styles. Values not listed leave the keyboard's current style.
            switch (this.pDataType)
            {
                case DataTypeEnum.NUMERIC:
                    this.pVirtualKeyboard.Style = Map.NUMERIC_INT;
                    break;
                case DataTypeEnum.NUMERIC_DEC_MINUS:
                    this.pVirtualKeyboard.Style = Map.NUMERIC_DEC_MINUS;
                    break;
                case DataTypeEnum.NUMERIC_MINUS:
                    this.pVirtualKeyboard.Style = Map.NUMERIC_INT_MINUS;
                    break;
                case DataTypeEnum.NUMERIC_DEC:
                    this.pVirtualKeyboard.Style = Map.NUMERIC_DEC;
                    break;
                case DataTypeEnum.STRING:
                    this.pVirtualKeyboard.Style = Map.DEFAULT;
                    break;
                case DataTypeEnum.WEIGHT:
                    this.pVirtualKeyboard.Style = Map.WEIGHT;
                    break;
                case DataTypeEnum.VOLUME:
                    this.pVirtualKeyboard.Style = Map.VOLUME;
                    break;
            }

            switch (this.pKeyboardPosition)
            {
                case KeyboardPositionEnum.TOP:
                    this.pVirtualKeyboard.PanelPlacement = AdvKeyboard.PanelPlacementType.FormTop;
                    break;
                case KeyboardPositionEnum.BOTTOM:
                    this.pVirtualKeyboard.PanelPlacement = AdvKeyboard.PanelPlacementType.FormBottom;
                    break;
                case KeyboardPositionEnum.AUTO:

                    // Example for AUTO: with a working-area height of 800, a box at Y 100 with
                    // height 50 has its centre at 125, which is below 400, so the keyboard is
                    // placed at the bottom.
                    Size sz;
                    Rectangle r = Screen.PrimaryScreen.WorkingArea;
                    sz = new Size(r.Width, Screen.PrimaryScreen.WorkingArea.Height);

                    // The keyboard goes at the bottom when the vertical centre of the box is in the
                    // upper half of the working area, and at the top otherwise. This keeps the
                    // box visible.
                    this.pVirtualKeyboard.PanelPlacement = this.ContentToContainer().Y + (this.Height / 2) < sz.Height / 2
                                                               ? AdvKeyboard.PanelPlacementType.FormBottom
                                                               : AdvKeyboard.PanelPlacementType.FormTop;
                    break;
            }

            this.pVirtualKeyboard.Show(true);
        }

        /// <summary>
        /// Hides the keyboard which has been attached to this text box.
        /// </summary>
        private void HideKeyboard()
        {
            // Commits the edit first, with final checks and a new start and previous text, even
            // when no keyboard is attached or visible.
            this.PerformChecks(true);

            this.pClicked = false;
            this.pStartText = this.pPreviousText = this.Text;
            this.pPressedKey = -1;

            if (this.pVirtualKeyboard == null || !this.pVirtualKeyboard.Visible)
            {
                return;
            }

            // Focus loss is passed to the base control only when a visible keyboard was actually
            // hidden.
            this.pVirtualKeyboard.Show(false);
            base.OnLostFocus();
        }

        private static string getUM(string item)
        {
            // Returns null for null or empty text and for text not starting with a digit or minus,
            // so unit-only text gives no unit.
            if (item == null || item == string.Empty)
            {
                return null;
            }

            if (!char.IsDigit(item[0]) && (item[0] != '-'))
            {
                return null;
            }

            string retVal = string.Empty;

            for (int i = 0; i < item.Length; i++)
            {
                // getUM keeps every character except digits, a leading minus and the first character of the
                // separator. For example, "12.5 kg" gives " kg".
                if (!char.IsDigit(item[i]) && (item[i] != CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0]) && !(i == 0 && item[i] == '-'))
                {
                    retVal += item[i];
                }
            }

            return retVal;
        }

        private void RebuildText(int keyPressed)
        {
            // Free text is never reassembled, so STRING boxes keep whatever is typed.
            if (this.DataType == DataTypeEnum.STRING)
            {
                return;
            }

            string parseableNumber = string.Empty;
            char ch;
            string txt = Text;
            // Keeps only digits, plus the first character of the culture separator for the
            // decimal-capable types. For NUMERIC and NUMERIC_MINUS "12.3" becomes "123", and
            // "1a2.3" becomes "12.3" for NUMERIC_DEC.
            for (int i = 0; i < txt.Length; i++)
            {
                ch = txt[i];
                if (char.IsDigit(ch))
                {
                    parseableNumber += ch;
                }
                
                switch (this.DataType)
                {
                    case DataTypeEnum.NUMERIC_DEC:
                    case DataTypeEnum.WEIGHT:
                    case DataTypeEnum.NUMERIC_DEC_MINUS:
                    case DataTypeEnum.VOLUME:
                        if (ch == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0])
                        {
                            // Only ever set true here. PerformChecks is where it is recomputed
                            // from the final text.
                            this.pHasDecimalSeparator = true;
                            parseableNumber += ch;
                        }
                        
                        break;
                }
            }

            // The separator is inserted at the caret only if none is present and the caret is not
            // at the start. The index is shifted left by one when a minus is present, because
            // parseableNumber has no "-". For example, "-125" with the caret at 3 inserts at 2,
            // giving "-12.5".
            if (keyPressed == Key_DecimalSeparator && !this.pHasDecimalSeparator && this.SelectionStart != 0)
            {
                parseableNumber = parseableNumber.Insert(this.pHasMinus ? this.SelectionStart - 1 : this.SelectionStart, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            }

            // A weight or volume box without a unit takes the default, so the first digit typed
            // also gets a suffix.
            if (string.IsNullOrEmpty(this.pUM))
            {
                if (this.DataType == DataTypeEnum.WEIGHT || this.DataType == DataTypeEnum.VOLUME)
                {
                    switch (this.DataType)
                    {
                        case DataTypeEnum.WEIGHT:
                            this.pUM = this.DefaultUoMStringFormat;
                            break;

                        case DataTypeEnum.VOLUME:
                            this.pUM = this.DefaultVolumeUoMStringFormat;
                            break;
                    }
                }
            }

            // With no digits left the text becomes empty, dropping any minus and unit from the
            // display while pUM stays as it is.
            if (!string.IsNullOrEmpty(parseableNumber))
            {
                // Assigning through this.Text runs the setter again, so the rebuilt text passes
                // the non-forced parse check.
                this.Text = string.Format("{0}{1}{2}", this.pHasMinus ? "-" : string.Empty, parseableNumber, this.pUM);
            }
            else
            {
                this.Text = string.Empty;
            }
        }

        public void NotifyError()
        {
            // At most one flash runs at a time. While pTimer holds the deferred-show timer, the
            // flash is skipped.
            if (this.pTimer != null)
            {
                return;
            }

            // A non-empty LineColor takes priority over every state colour in OnPaint.
            this.LineColor = Color.Red;

            this.pTimer = new System.Windows.Forms.Timer { Interval = 500 };
            this.pTimer.Tick += this.pTimer_NotifyError_Tick;
            this.pTimer.Enabled = true;
        }

        private void pTimer_NotifyError_Tick(object sender, EventArgs e)
        {
            // Returns the underline to its state colour after the 500 ms interval, then tears the
            // one-shot timer down in the same way as pTimer_Tick.
            this.LineColor = Color.Empty;

            System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)sender;
            timer.Enabled = false;
            timer.Tick -= this.pTimer_NotifyError_Tick;
            timer.Dispose();
            if (this.pTimer == timer)
                this.pTimer = null;
        }
        
        #endregion

        #region IColorSet Members

        /// <summary>
        /// Init the font and layout settings.
        /// </summary>
        private void init()
        {
            // A flat look: the only border is the underline drawn in OnPaint, only the top corners
            // are rounded, and the background, border thickness and padding are cleared.
            this.Font = new Font("Roboto Medium", 14);
            this.DefaultTextFont = this.Font;
            this.RoundedCornerRadius = 3;
            this.RoundedCornerStyles = Renvaren.Drawing.RoundedCornerStyles.Top;
            this.BackColor = Color.Transparent;
            this.BorderThickness = 0;
            this.FocusedBackground.BorderThickness = 0;
            this.DisabledBackground.BorderThickness = 0;
            this.Padding = new Thickness(0);
            this.CaretWidth = 3;
        }

        /// <summary>
        /// Apply a <see cref="AdvUIControls.Drawing.ColorSet"/> as currently selected color set.
        /// </summary>
        private void initColors()
        {
            // pAutoColors chooses between the current ColorSet, which changes at run time, and the
            // fixed DefaultColorSet.
            if (this.pAutoColors)
            {
                this.ForeColor = ColorSet.ThemeTextColor;
                this.DefaultTextColor = ColorSet.ThemeDetailsColor;
                this.CaretColor = ColorSet.ThemePrimaryColor;
                this.DisabledForeColor = ColorSet.ThemeDisabledColor;
                this.BorderColor = ColorSet.ThemeBorderColor;
                this.DisabledBackground.BorderColor = ColorSet.ThemeDisabledColor;
                this.FocusedBackground.BorderColor = ColorSet.ThemeAccentColor;
                return;
            }

            this.ForeColor = DefaultColorSet.ThemeTextColor;
            this.DefaultTextColor = DefaultColorSet.ThemeDetailsColor;
            this.CaretColor = DefaultColorSet.ThemePrimaryColor;
            this.DisabledForeColor = DefaultColorSet.ThemeDisabledColor;
            this.BorderColor = DefaultColorSet.ThemeBorderColor;            
            this.DisabledBackground.BorderColor = DefaultColorSet.ThemeDisabledColor;
            this.FocusedBackground.BorderColor = DefaultColorSet.ThemeAccentColor;
        }
        
        /// <summary>
        /// Callback for the case when the current color set changed.
        /// </summary>
        /// <param name="sender">The sender of this event.</param>
        /// <param name="e">The event arguments.</param>
        private void currentColorSetChanged(object sender, EventArgs e)
        {
            // Boxes using the fixed set ignore changes to the current set.
            if (!this.pAutoColors)
            {
                return;
            }

            // The color set changed event can be sent from a background thread
            if (this.InvokeRequired)
            {
                // Invoke runs the handler again on the control's thread and waits for it, then
                // this call returns without applying colours itself.
                this.Invoke(new EventHandler(this.currentColorSetChanged), new object[] { sender, e });
                return;
            }

            this.initColors();
        }

        #endregion

        #region Properties & Indexers

        /// <summary>
        /// Gets or sets a value indicating whether this control will colors from <see cref="AdvUIControls.Drawing.ColorSet"/> or DefaultColorSet.
        /// </summary>
        public bool AutoColors
        {
            set
            {
                // Colours are reapplied immediately, so switching between the current and default
                // set takes effect without waiting for a set change.
                this.pAutoColors = value;
                this.initColors();
            }

            get
            {
                return this.pAutoColors;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating wheter this control is inside of a list have a list colors
        /// </summary>
        public bool ListMode
        {
            get
            {
                return this.pListMode;
            }

            set
            {
                this.pListMode = value;
            }
        }

        /// <summary>
        /// Gets or sets the color of the line if this UIControl has the "EnableLine" attribute check.
        /// </summary>
        public Color LineColor
        {
            get
            {
                return this.pLineColor;
            }

            set
            {
                // Only stores the colour. It appears when OnPaint next runs.
                this.pLineColor = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this UIControl can have the "EnableLine" attribute check. 
        /// </summary>
        public bool EnableLine
        {
            get
            {
                return this.pEnableLine;
            }

            set
            {
                this.pEnableLine = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Callback for getting the default size.
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                return new Size(200, 50);
            }
        }

        /// <summary>
        /// Responsible for painting the line at the button of that UIControl.
        /// </summary>
        /// <param name="e">The PaintEventArgs</param>
        /// <param name="r">The rectangle to paint.</param>
        protected override void OnPaint(UIPaintEventArgs e, Rectangle r)
        {
            base.OnPaint(e, r);

            if (!this.pEnableLine)
            {
                return;
            }

            Color color;

            // Priority order: an explicit line colour, then disabled, list mode, read-only,
            // focused, and finally the normal primary colour, from whichever set pAutoColors
            // selects.
            if (this.pLineColor != Color.Empty)
            {
                // Use user color
                color = this.pLineColor;
            }
            else if (this.pAutoColors)
            {
                // State depending
                if (!this.Enabled)
                {
                    color = ColorSet.ThemeDisabledColor;
                }
                else if (this.pListMode)
                {
                    color = ColorSet.ThemePrimaryDarkColor;
                }
                else if (this.ReadOnly)
                {
                    color = ColorSet.ThemeBorderColor;
                }
                else if (this.Focused)
                {
                    color = ColorSet.ThemeAccentColor;
                }
                else
                {
                    color = ColorSet.ThemePrimaryColor;
                }
            }
            else
            {
                // State depending
                if (!this.Enabled)
                {
                    color = DefaultColorSet.ThemeDisabledColor;
                }
                else if (this.pListMode)
                {
                    color = DefaultColorSet.ThemePrimaryDarkColor;
                }
                else if (this.ReadOnly)
                {
                    color = DefaultColorSet.ThemeBorderColor;
                }
                else if (this.Focused)
                {
                    color = DefaultColorSet.ThemeAccentColor;
                }
                else
                {
                    color = DefaultColorSet.ThemePrimaryColor;
                }
            }

            // A 2-pixel line along the bottom row at Height - 1, with coordinates computed from
            // Location.
            e.Graphics.DrawLine(new Pen(color, 2), this.Location.X, this.Location.Y + this.Height - 1, this.Location.X + this.Width, this.Location.Y + this.Height - 1);
        }

        public int MinValue
        {
            get
            {
                return this.pMinValue;
            }

            set
            {
                // A minimum above the current maximum is ignored, so the order of assignment
                // matters. To move the range from 0..100 to 500..1000, set MaxValue first.
                if (value > this.pMaxValue)
                {
                    return;
                }

                this.pMinValue = value;
            }
        }

        public int MaxValue
        {
            get
            {
                return this.pMaxValue;
            }

            set
            {
                // A maximum below the current minimum is ignored. With the default full int range,
                // the first assignment of either bound always succeeds.
                if (value < this.pMinValue)
                {
                    return;
                }

                this.pMaxValue = value;
            }
        }

        public DataTypeEnum DataType
        {
            get
            {
                return this.pDataType;
            }

            set
            {
                this.pDataType = value;
            }
        }

        public bool ShowKeyboardOnFocus
        {
            get
            {
                return this.pShowKeyboardOnFocus;
            }

            set
            {
                this.pShowKeyboardOnFocus = value;
            }
        }

        public KeyboardPositionEnum KeyboardPosition
        {
            get
            {
                return this.pKeyboardPosition;
            }

            set
            {
                this.pKeyboardPosition = value;
            }
        }

        #endregion

        /// <summary>
        /// The alias members share the values of the canonical members, so Integer is NUMERIC and
        /// Natural is NUMERIC_DEC, and every switch on the canonical names handles them too.
        /// </summary>
        public enum DataTypeEnum
        {
            STRING,
            NUMERIC_DEC,
            NUMERIC,
            WEIGHT,
            NUMERIC_DEC_MINUS,
            NUMERIC_MINUS,
            VOLUME,
            // Names used by other parts (028)
            String = STRING, Text = STRING, Number = NUMERIC_DEC, Natural = NUMERIC_DEC, Ordinal = NUMERIC_DEC_MINUS, Integer = NUMERIC, Interval = NUMERIC_MINUS,
            // (018, 019, 044)
            Float = NUMERIC_DEC, Double = NUMERIC_DEC, Decimal = NUMERIC_DEC, DataType_Decimal = NUMERIC_DEC, DataType_Integer = NUMERIC,
            DecNumber = NUMERIC_DEC, Weight = WEIGHT, Char = STRING,
        }

        /// <summary>
        /// AUTO places the keyboard away from the box's vertical position. TOP and BOTTOM fix the
        /// panel to that edge of the form.
        /// </summary>
        public enum KeyboardPositionEnum
        {
            TOP,
            BOTTOM,
            AUTO,
            Auto = AUTO
        }
        
        public void SetFilterKeyList(List<char> charList)
        {
            // Stores the caller's list itself, so later changes to that list change the filtering.
            this.filterKeyList = charList;
        }

        public bool FilterCharacter
        {
            get
            {
                return this.filterCharacter;
            }

            set
            {
                // Each assignment adds or removes the KeyPress handler without checking the
                // current state.
                if (value)
                {
                    this.KeyPress += this.UIControl_KeyPress;
                }
                else
                {
                    this.KeyPress -= this.UIControl_KeyPress;
                }

                this.filterCharacter = value;
            }
        }

        private void UIControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the event handled stops the character from being entered when it matches any
            // entry in filterKeyList.
            e.Handled = this.filterKeyList.Any<char>(q => q.Equals(e.KeyChar));
        }
    }
}
