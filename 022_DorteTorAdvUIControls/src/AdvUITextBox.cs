/*
 * Turns a text box into a touch-input field that works with an on-screen AdvKeyboard and reformats
 * its text according to DataType: free text, integers or decimals with an optional minus sign, and
 * weights or volumes followed by a unit suffix. Keyboard keys arrive through OnKeyUp, which
 * updates the sign flag, the unit suffix or the start text, and then RebuildText rewrites the text
 * from its digits. PerformChecks parses numeric text. When run with final checks (on Enter,
 * Escape, hiding the keyboard or a keyboard TargetChanged), it also applies DefaultText, trims
 * trailing separators and enforces MinValue and MaxValue, restoring pPreviousText when a check
 * fails. Focus and clicks decide when ShowKeyboard opens the keyboard, with its style and
 * placement chosen from DataType and KeyboardPosition. Colors follow AutoColors, and OnPaint draws
 * an underline whose color depends on the box's state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorteTor.AdvUIControls.Drawing;
using DorteTor.AdvUIControls.Media;
using Renvaren.Drawing;
using Renvaren.UIElements;
using ScaleDefinition;

namespace DorteTor.AdvUIControls
{
	/// <summary>
	/// A Renvaren UITextBox supporting custom feature
	/// </summary>
	public class AdvUITextBox : UITextBox, IColorSet
	{
        #region Enums
        /// <summary>
        /// Decides which characters RebuildText keeps, which keyboard map ShowKeyboard selects, and
        /// whether PerformChecks parses and range-checks the value; WEIGHT and VOLUME also carry a
        /// unit suffix.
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
            // Names used by other parts (038)
            Text = STRING, Integer = NUMERIC, NumericInteger = NUMERIC
        }
        /// <summary>
        /// AUTO places the keyboard on the half of the primary screen opposite the box.
        /// </summary>
        public enum KeyboardPositionEnum
        {
            TOP,
            BOTTOM,
            AUTO
        }
        #endregion
        #region Constants
        /// <summary>
        /// Custom key values compared against KeyEventArgs.KeyValue in OnKeyUp and RebuildText.
        /// </summary>
        const int Key_DecimalSeparator = 112;
        const int Key_Delete = 113;
        const int Key_Minus = 114;
        const int Key_G = 115;
        const int Key_KG = 116;
        const int Key_LB = 117;
        const int Key_TN = 118;
        const int Key_OZ = 119;
        const int Key_T = 120;
        const int Key_L = 121;
        const int Key_ML = 122;
        /// <summary>
        /// Unit suffixes appended after the number. Each is three characters including leading
        /// spaces, matching what getUM extracts from text such as "12 kg".
        /// </summary>
        const string g = "  g";
        const string kg = " kg";
        const string lb = " lb";
        const string tn = " tn";
        const string oz = " oz";
        const string t = "  t";
        const string l = "  l";
        const string ml = " ml";
        #endregion
        #region Attributes
        /// <summary>
        /// When set, it becomes the initial DefaultUoM of every text box constructed afterwards;
        /// otherwise new boxes start with KG.
        /// </summary>
        public static WeightUoM? pMetrologyWeightUoM = null;
        /// <summary>
        /// Text at the start of editing; Escape restores it.
        /// </summary>
        string pStartText;
        /// <summary>
        /// Last accepted text; it is restored when a final range check fails.
        /// </summary>
        string pPreviousText;
        /// <summary>
        /// Unit suffix that RebuildText appends. It is set by unit keys, inferred by the Text
        /// setter, or filled from the default unit when empty.
        /// </summary>
        string pUM;
        /// <summary>
        /// Last key from OnKeyUp. OnLostFocus uses it to decide whether focus may leave while the
        /// keyboard is visible, and HideKeyboard resets it to -1.
        /// </summary>
        int pPressedKey;
        /// <summary>
        /// Toggled by the minus key and recomputed from the text by PerformChecks; RebuildText puts
        /// a leading "-" when it is set.
        /// </summary>
        bool pHasMinus;
        bool pHasDecimalSeparator;
        /// <summary>
        /// Set by a mouse down so that OnGotFocus opens the keyboard directly instead of going
        /// through the deferred path.
        /// </summary>
        bool pClicked;
        /// <summary>
        /// Shared by the deferred-keyboard timer and the error flash; NotifyError does nothing
        /// while this is non-null.
        /// </summary>
        Timer pTimer;
        bool pCheckMinValue;
        bool pCheckMaxValue;
        /// <summary>
        /// Set when PerformChecks completes. Later non-forced calls return at once until the Text
        /// setter clears it.
        /// </summary>
        bool pChecks;
        bool pAutoColors;
        // Keyboard
        AdvKeyboard pVirtualKeyboard;
        #endregion
        #region Public Methods
        public bool CheckMinValue
        {
            get { return pCheckMinValue; }
            set { pCheckMinValue = value; }
        }
        public bool CheckMaxValue
        {
            get { return pCheckMaxValue; }
            set { pCheckMaxValue = value; }
        }
        public void MoveCaretToStart()
        {
            this.Select(0, 0);
        }
        public void MoveCaretToEnd()
        {
            this.Select(this.Text.Length, 0);
        }
        public void SetVirtualKeyboard(AdvKeyboard keyboard)
        {
            // Under a culture whose name starts with "zh", no keyboard is stored, so ShowKeyboard
            // always returns early for this box.
            if (System.Globalization.CultureInfo.CurrentCulture.Name.StartsWith("zh", StringComparison.InvariantCultureIgnoreCase))
                return;

            pVirtualKeyboard = keyboard;
            pClicked = false;

            pVirtualKeyboard.TargetChanged += pVirtualKeyboard_TargetChanged;
        }

        /// <summary>
        /// Finalises the edit the way HideKeyboard does: it runs the final checks, records the
        /// checked text as both start and previous text, and passes the focus loss to the base
        /// class, but it does not hide the keyboard.
        /// </summary>
        void pVirtualKeyboard_TargetChanged(object sender, EventArgs e)
        {
            PerformChecks(true);
            pClicked = false;
            pStartText = pPreviousText = Text;
            base.OnLostFocus();
        }

        bool _isDisposing = false;
        protected override void Dispose(bool disposing)
        {
            ColorSet.CurrentColorSetChanged -= currentColorSetChanged;

            if (pVirtualKeyboard != null)
                pVirtualKeyboard.TargetChanged -= pVirtualKeyboard_TargetChanged;
            // Checked by the deferred-keyboard tick and by OnGotFocus so that no keyboard is
            // opened for a control being disposed.
            _isDisposing = true;
            base.Dispose(disposing);
        }
        #endregion
        #region Properties
        public new string Text
        {
            get { return base.Text; }
            set
            {
                // Clearing the flag makes the following non-forced PerformChecks run on the new
                // text. For numeric types, that run empties the text if it cannot be parsed and
                // refreshes the sign and separator flags.
                pChecks = false;
                base.Text = value;
                PerformChecks(false);
                // The suffix is only inferred while none is set. For example, with "." as the
                // decimal separator, assigning "12.5 kg" to a WEIGHT box sets pUM to " kg".
                if (string.IsNullOrEmpty(pUM))
                {
                    if (this.DataType == DataTypeEnum.WEIGHT || this.DataType == DataTypeEnum.VOLUME)
                    {
                        pUM = getUM(base.Text);
                    }
                }
            }
        }
        /// <summary>
        /// Read at construction, so changing pMetrologyWeightUoM later does not affect existing
        /// boxes.
        /// </summary>
        WeightUoM pDefaultWeightUoM = (null != pMetrologyWeightUoM) ? pMetrologyWeightUoM.GetValueOrDefault() : WeightUoM.KG;
        public WeightUoM DefaultUoM
        {
            get { return pDefaultWeightUoM; }
            set { pDefaultWeightUoM = value; }
        }
        /// <summary>
        /// Any unit without a mapping gives an empty suffix, so RebuildText appends nothing for it.
        /// </summary>
        string DefaultUoMStringFormat
        {
            get
            {
                switch (pDefaultWeightUoM)
                {
                    case WeightUoM.G: return g;
                    case WeightUoM.KG: return kg;
                    case WeightUoM.LB: return lb;
                    case WeightUoM.TN: return tn;
                    case WeightUoM.OZ: return oz;
                    case WeightUoM.T: return t;
                    default: return string.Empty;
                }
            }
        }
        VolumeUoM pDefaultVolumeUoM;
        public VolumeUoM DefaultVolumeUoM
        {
            get { return pDefaultVolumeUoM; }
            set { pDefaultVolumeUoM = value; }
        }
        string DefaultVolumeUoMStringFormat
        {
            get
            {
                switch (pDefaultVolumeUoM)
                {
                    case VolumeUoM.L: return l;
                    case VolumeUoM.ML: return ml;
                    default: return string.Empty;
                }
            }
        }
        #endregion
        #region Overrides
        protected override void OnGotFocus()
        {
            // Read-only boxes skip the base focus handling entirely and never open the keyboard.
            if (ReadOnly)
                return;
            base.OnGotFocus();

            if (pClicked)
            {
                ShowKeyboard();
            }
            else
            {
                // Opening is deferred through a 1 ms timer (desktop timers refuse 0) so the keyboard
                // appears after focus handling finishes; the flag is cleared so this happens once.
                if (pShowKeyboardOnFocus && !_isDisposing)
                {
                    // No timer is started while the keyboard is already visible. If there is no
                    // keyboard at all, the timer still fires, but ShowKeyboard returns
                    // immediately.
                    if (pVirtualKeyboard == null || !pVirtualKeyboard.Visible)
                    {
                        pShowKeyboardOnFocus = false;
                        pTimer = new Timer();
                        pTimer.Interval = 1;
                        pTimer.Tick += pTimer_Tick;
                        pTimer.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Acts as a one-shot timer: it stops, unhooks and disposes itself, and clears pTimer only
        /// if pTimer still points to this timer, so a newer timer stays tracked.
        /// </summary>
        void pTimer_Tick(object sender, EventArgs e)
        {
            Timer timer = (Timer)sender;
            timer.Enabled = false;
            timer.Tick -= pTimer_Tick;
            timer.Dispose();
            if (pTimer == timer)
                pTimer = null;

            if (!_isDisposing)
            {
                ShowKeyboard();
            }
        }

        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            // Set before the base handler runs, so that if the base handler gives focus,
            // OnGotFocus sees the click and opens the keyboard straight away.
            pClicked = true;
            Beeper.Instance.Play();
            base.OnMouseDown(e);
            // Only a box that is focused after the base handler opens the keyboard and raises
            // OnClick.
            if (!Focused)
                return;
            ShowKeyboard();
            base.OnClick(e);
        }

        protected override void OnLostFocus()
        {
            if (ReadOnly)
            {
                base.OnLostFocus();
                return;
            }

            // While the keyboard is visible, the base class only learns of the focus loss when the
            // last key was Tab, Enter or Escape. Any other cause leaves the box in its editing
            // state.
            if (pVirtualKeyboard != null && pVirtualKeyboard.Visible)
            {
                if (pPressedKey == (int)Keys.Tab)
                    base.OnLostFocus();

                else if (pPressedKey == (int)Keys.Enter)
                    base.OnLostFocus();

                else if (pPressedKey == (int)Keys.Escape)
                    base.OnLostFocus();
            }
            else
                base.OnLostFocus();
            // The click flag is always cleared, so the next focus without a mouse down goes
            // through the deferred path.
            pClicked = false;
        }

        /// <summary>
        /// Passes the focus loss to the base class regardless of the last key or the keyboard
        /// state.
        /// </summary>
        public void ForceLostFocus()
        {
            base.OnLostFocus();
            pClicked = false;
        }

        /// <summary>
        /// Non-forced calls only parse the value and refresh the flags. Forced calls also finalise
        /// the value: for example, with MinValue 5, the text "3" calls NotifyError and restores
        /// pPreviousText, while "007" passes and is normalised to "7".
        /// </summary>
        internal void PerformChecks(bool forceFinalChecks)
        {
            if (pChecks && !forceFinalChecks)
                return;
            if (forceFinalChecks)
            {
                // Empty text falls back to DefaultText, when one is set, before it is parsed.
                if (string.IsNullOrEmpty(base.Text) && !string.IsNullOrEmpty(DefaultText))
                    base.Text = DefaultText;

                // Removes every trailing separator, so "12.." becomes "12"; empty text is left as
                // it is.
                while (base.Text.EndsWith(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                    base.Text = base.Text.Remove(base.Text.Length - 1, 1);
            }

            switch (DataType)
            {
                case DataTypeEnum.NUMERIC_DEC:
                case DataTypeEnum.NUMERIC:
                case DataTypeEnum.NUMERIC_DEC_MINUS:
                case DataTypeEnum.NUMERIC_MINUS:
                    decimal value = 0;
                    // Convert.ToDecimal throws on empty text or text such as a lone "-". That
                    // clears both the text and pPreviousText, so an empty numeric box stays empty.
                    try { value = Convert.ToDecimal(base.Text.Trim()); }
                    catch
                    {
                        base.Text = pPreviousText = string.Empty;
                        pHasMinus = false;
                        return;
                    }

                    // MinValue and MaxValue are only enforced on final checks, so out-of-range
                    // values can be typed freely until the edit ends.
                    if (forceFinalChecks)
                    {
                        if (pCheckMinValue && value < MinValue)
                        {
                            NotifyError();
                            base.Text = pPreviousText;
                        }
                        else if (pCheckMaxValue && value > MaxValue)
                        {
                            NotifyError();
                            base.Text = pPreviousText;
                        }
                        else
                        {
                            // Text containing a separator is kept exactly as typed, so "12.50"
                            // keeps its trailing zero. Whole numbers are rewritten through decimal
                            // formatting and recorded as the accepted previous text.
                            if (!base.Text.Contains(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                                base.Text = pPreviousText = Convert.ToString(value);
                        }
                    }
                    break;
            }

            // Recomputed from the final text so the flags match text assigned from outside, such
            // as "-3 kg".
            pHasMinus = base.Text.Contains("-");
            pHasDecimalSeparator = base.Text.Contains(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

            pChecks = true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            Beeper.Instance.Play();
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Stored before the switch so that OnLostFocus, which can run during the handlers
            // below, sees this key.
            pPressedKey = e.KeyValue;
            switch (pPressedKey)
            {
                case Key_Delete:
                    // Goes through the Text setter, so the checks are reset and run again on the
                    // empty text.
                    this.Text = string.Empty;
                    break;

                case (int)Keys.Enter:
                    // The box is finalised before EnterPressed is raised, so handlers see the
                    // checked text.
                    HideKeyboard();
                    OnEnterPressed();
                    break;

                case (int)Keys.Escape:
                    // The start text is restored first, so HideKeyboard runs its final checks on
                    // that text and records it again.
                    this.Text = pPreviousText = pStartText;
                    HideKeyboard();
                    OnEscPressed();
                    break;

                // Unit keys only change the suffix; RebuildText below appends the new suffix to
                // the number.
                case Key_G:
                    pUM = g;
                    break;

                case Key_KG:
                    pUM = kg;
                    break;

                case Key_LB:
                    pUM = lb;
                    break;

                case Key_TN:
                    pUM = tn;
                    break;

                case Key_OZ:
                    pUM = oz;
                    break;

                case Key_T:
                    pUM = t;
                    break;

                case Key_ML:
                    pUM = ml;
                    break;

                case Key_L:
                    pUM = l;
                    break;

                case Key_Minus:
                    // Only flips the flag; RebuildText adds or drops the leading "-".
                    pHasMinus = !pHasMinus;
                    break;
            }

            // Runs after every key, so any characters the type does not allow are removed from the
            // text right away.
            RebuildText(pPressedKey);

            // For weight and volume, the caret is placed just before the suffix: "12 kg" has
            // length 5 and a suffix of length 3, so the caret goes to position 2. An inserted
            // separator or a newly added minus moves the caret one place right instead.
            if (DataType == DataTypeEnum.WEIGHT || DataType == DataTypeEnum.VOLUME)
                this.Select(this.Text.Length - pUM.Length, 0);
            else if (pPressedKey == Key_DecimalSeparator)
                this.Select(this.SelectionStart + 1, 0);
            else if (pPressedKey == Key_Minus && pHasMinus)
                this.Select(this.SelectionStart + 1, 0);

            // The base handler runs last, so its KeyUp subscribers see the rebuilt text.
            base.OnKeyUp(e);
        }
        #endregion
        #region Events
        /// <summary>
        /// Raised with null event arguments, so handlers must not read e.
        /// </summary>
        public event EventHandler EnterPressed;

        void OnEnterPressed()
        {
            if (EnterPressed != null)
                EnterPressed(this, null);
        }
        /// <summary>
        /// Also raised with null event arguments.
        /// </summary>
        public event EventHandler EscPressed;

        void OnEscPressed()
        {
            if (EscPressed != null)
                EscPressed(this, null);
        }
        #endregion

        void ShowKeyboard()
        {
            // Does nothing when no keyboard is attached or the box is read-only.
            if (pVirtualKeyboard == null)
                return;
            if (this.ReadOnly)
                return;

            switch (pDataType)
            {
                case AdvUITextBox.DataTypeEnum.NUMERIC:
                    pVirtualKeyboard.Style = Map.NUMERIC_INT;
                    break;
                case AdvUITextBox.DataTypeEnum.NUMERIC_DEC_MINUS:
                    pVirtualKeyboard.Style = Map.NUMERIC_DEC_MINUS;
                    break;
                case AdvUITextBox.DataTypeEnum.NUMERIC_MINUS:
                    pVirtualKeyboard.Style = Map.NUMERIC_INT_MINUS;
                    break;
                case AdvUITextBox.DataTypeEnum.NUMERIC_DEC:
                    pVirtualKeyboard.Style = Map.NUMERIC_DEC;
                    break;
                case AdvUITextBox.DataTypeEnum.STRING:
                    pVirtualKeyboard.Style = Map.DEFAULT;
                    break;
                case AdvUITextBox.DataTypeEnum.WEIGHT:
                    pVirtualKeyboard.Style = Map.WEIGHT;
                    break;
                case AdvUITextBox.DataTypeEnum.VOLUME:
                    pVirtualKeyboard.Style = Map.VOLUME;
                    break;
            }

            switch (pKeyboardPosition)
            {
                case AdvUITextBox.KeyboardPositionEnum.TOP:
                    pVirtualKeyboard.PanelPlacement = AdvKeyboard.PanelPlacementType.FormTop;
                    break;
                case AdvUITextBox.KeyboardPositionEnum.BOTTOM:
                    pVirtualKeyboard.PanelPlacement = AdvKeyboard.PanelPlacementType.FormBottom;
                    break;
                // Compares the box's vertical center with half the height of the primary screen's
                // working area. For example, with a height of 1080, a box at Y 300 with height 50
                // gives 325 < 540, so the keyboard goes to FormBottom.
                case KeyboardPositionEnum.AUTO:
                    Size resolution;
                    var rect = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;

                    resolution = new System.Drawing.Size(rect.Width, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height);

                    pVirtualKeyboard.PanelPlacement = this.ContentToContainer().Y + this.Height / 2 < resolution.Height / 2 ? AdvKeyboard.PanelPlacementType.FormBottom : AdvKeyboard.PanelPlacementType.FormTop;

                    break;
            }
            pVirtualKeyboard.Show(true);
        }

        void HideKeyboard()
        {
            // The box is finalised even when no keyboard is visible, so Enter and Escape always
            // validate the text and record the start and previous text.
            PerformChecks(true);
            pClicked = false;
            pStartText = pPreviousText = Text;
            pPressedKey = -1;
            if (pVirtualKeyboard == null || !pVirtualKeyboard.Visible)
                return;
            pVirtualKeyboard.Show(false);
            // Passes the focus loss to the base class that OnLostFocus held back while the
            // keyboard was visible.
            base.OnLostFocus();
        }

        /// <summary>
        /// Returns every character that is not a digit, separator or leading minus, e.g. "12.5 kg" gives " kg"
        /// with the space, matching the suffix constants; text not starting with a digit or '-'
        /// gives null.
        /// </summary>
        static string getUM(string item)
        {
            if (string.IsNullOrEmpty(item))
                return null;
            if (!Char.IsDigit(item[0]) && item[0] != '-')
                return null;

            string ret = string.Empty;
            for (int i = 0; i < item.Length; i++)
            {
                // Only the first character of the culture's decimal separator is compared, and a
                // minus sign is only skipped at index 0; a "-" anywhere else ends up in the
                // returned suffix.
                if (!Char.IsDigit(item[i]) && item[i] != System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] && !(i == 0 && item[i] == '-'))
                {
                    ret += item[i];
                }
            }

            return ret;
        }

        /// <summary>
        /// Rebuilds text according to defined formatting.
        /// </summary>
        /// <param name="keyPressed">Pressed key.</param>
        void RebuildText(int keyPressed)
        {
            // Free text is never reformatted.
            if (DataType == DataTypeEnum.STRING)
                return;

            string text = string.Empty;
            char c;
            string input = base.Text;
            // Keeps the digits and, for decimal-capable types, separator characters; the sign, the
            // old suffix and any spaces are dropped here and added back below. For example, a
            // WEIGHT box with "-12.5 kg" becomes "-" + "12.5" + " kg".
            for (int i = 0; i < input.Length; i++)
            {
                c = input[i];
                if (Char.IsDigit(c))
                {
                    text += c;
                }
                if ((DataType == DataTypeEnum.NUMERIC_DEC || DataType == DataTypeEnum.WEIGHT || DataType == DataTypeEnum.NUMERIC_DEC_MINUS || DataType == DataTypeEnum.VOLUME) && c == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0])
                {
                    // This loop only sets the flag; it is cleared again only when PerformChecks
                    // recomputes it from the text.
                    pHasDecimalSeparator = true;
                    text += c;
                }
            }
            // The separator is inserted at the caret when the text has none and the caret is not
            // at the start. With a minus, the index is reduced by one because text excludes the
            // "-": "-12" with the caret at 3 inserts at 2, giving "-12.".
            if (keyPressed == Key_DecimalSeparator && !pHasDecimalSeparator && this.SelectionStart != 0)
                text = text.Insert(pHasMinus ? this.SelectionStart - 1 : this.SelectionStart, System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

            // Weight and volume boxes without a suffix get the default unit's suffix.
            if (string.IsNullOrEmpty(pUM))
            {
                if (DataType == DataTypeEnum.WEIGHT || DataType == DataTypeEnum.VOLUME)
                {
                    switch (DataType)
                    {
                        case DataTypeEnum.WEIGHT:
                            pUM = DefaultUoMStringFormat;
                            break;
                        case DataTypeEnum.VOLUME:
                            pUM = DefaultVolumeUoMStringFormat;
                            break;
                    }
                }
            }

            // Assigned through the Text setter so that the checks run. When no digits remain, the
            // text becomes empty, and the sign and suffix are dropped with it.
            if (!string.IsNullOrEmpty(text))
                Text = string.Format("{0}{1}{2}", pHasMinus ? "-" : string.Empty, text, pUM);
            else
                Text = string.Empty;
        }
        /// <summary>
        /// Turns the underline red for 500 ms. It is ignored while any timer held in pTimer,
        /// including a pending deferred-keyboard timer, is still running.
        /// </summary>
        public void NotifyError()
        {
            if (pTimer != null)
                return;
            LineColor = Color.Red;

            pTimer = new Timer();
            pTimer.Interval = 500;
            pTimer.Tick += pTimer_NotifyError_Tick;
            pTimer.Enabled = true;
        }

        void pTimer_NotifyError_Tick(object sender, EventArgs e)
        {
            // Resetting to Color.Empty lets OnPaint go back to its state-based underline colors.
            LineColor = Color.Empty;
            Timer timer = (Timer)sender;
            timer.Enabled = false;
            timer.Tick -= pTimer_NotifyError_Tick;
            timer.Dispose();
            if (pTimer == timer)
                pTimer = null;
        }

        /// <summary>
		/// Base constructor.
		/// </summary>
		public AdvUITextBox()
		{
            // The state strings start empty rather than null, and both range checks are on by
            // default.
            pStartText = string.Empty;
            pPreviousText = string.Empty;
            pUM = string.Empty;
            pCheckMinValue = true;
            pCheckMaxValue = true;

            init();
			initColors();
            // Subscribed after the first coloring; Dispose removes this subscription.
            ColorSet.CurrentColorSetChanged += currentColorSetChanged;
		}
		void init()
		{
			Font = new Font("Roboto Medium", 14f, FontStyle.Regular);
			// DefaultText is drawn with the same Font instance as the typed text.
			DefaultTextFont = Font;
			RoundedCornerRadius = 3;
			RoundedCornerStyles = RoundedCornerStyles.All;
			BackColor = Color.Transparent;

			BorderThickness = 0;
			FocusedBackground.BorderThickness = 0;
			DisabledBackground.BorderThickness = 0;
			Padding = new Thickness(0);

			CaretWidth = 3;
		}
		void initColors()
		{
			// Chooses between the live ColorSet and the fixed DefaultColorSet for text, caret,
			// border and disabled colors.
			if (pAutoColors)
			{
				ForeColor = ColorSet.ThemeTextColor;
				DefaultTextColor = ColorSet.ThemeDetailsColor;
				CaretColor = ColorSet.ThemePrimaryColor;
				DisabledForeColor = ColorSet.ThemeDisabledColor;
				BorderColor = ColorSet.ThemeBorderColor;
				DisabledBackground.BorderColor = ColorSet.ThemeDisabledColor;
				FocusedBackground.BorderColor = ColorSet.ThemeAccentColor;
			}
			else
			{
				ForeColor = DefaultColorSet.ThemeTextColor;
				DefaultTextColor = DefaultColorSet.ThemeDetailsColor;
				CaretColor = DefaultColorSet.ThemePrimaryColor;
				DisabledForeColor =  DefaultColorSet.ThemeDisabledColor;
				BorderColor = DefaultColorSet.ThemeBorderColor;
				DisabledBackground.BorderColor = DefaultColorSet.ThemeDisabledColor;
				FocusedBackground.BorderColor = DefaultColorSet.ThemeAccentColor;
			}
		}
		void currentColorSetChanged(object sender, EventArgs e)
		{
			// With AutoColors off, the colors come from DefaultColorSet and do not depend on the
			// current set, so there is nothing to refresh.
			if (!pAutoColors)
				return;
			if (InvokeRequired)
			{
				// Invoke re-enters this handler on the UI thread, where initColors then runs.
				Invoke(new EventHandler(currentColorSetChanged), new object[] { sender, e });
			}
			else
			{
				initColors();
			}
		}
		#region Properties
		/// <summary>
		/// Defines if the control will set its colors from its colorset.
		/// </summary>
		public bool AutoColors
		{
			get { return pAutoColors; }
			set
			{
				pAutoColors = value;
				// Reapplied immediately because color-change notifications are ignored while the
				// flag is false.
				initColors();
			}
		}
		/// <summary>
		/// If true, the control looks like a list item.
		/// </summary>
		public bool ListMode
		{
			// Only changes the underline color in OnPaint.
			get { return pListMode; }
			set { pListMode = value; }
		}
		bool pListMode;
		/// <summary>
		/// Line color for backward compatibility.
		/// </summary>
		public Color LineColor
		{
			// Any color other than Color.Empty overrides the state-based underline colors;
			// NotifyError uses it for its red flash.
			get { return pLineColor; }
			set { pLineColor = value; }
		}
		Color pLineColor = Color.Empty;
		/// <summary>
		/// Line enable for backward compatibility.
		/// </summary>
		public bool EnableLine
		{
			// When false, OnPaint draws no underline.
			get { return pEnableLine; }
			set { pEnableLine = value; }
		}
		bool pEnableLine = true;
		#endregion
		#region Overrides
		/// <summary>
		/// Gets the default control size.
		/// </summary>
		protected override Size DefaultSize { get { return new Size(200, 50); } }
		protected override void OnPaint(UIPaintEventArgs e, Rectangle r)
		{
			base.OnPaint(e, r);
			if (!pEnableLine)
				return;
			Color col;
			// Priority order for the underline color: LineColor first, then disabled, list mode,
			// read-only, focused, and otherwise the primary color, each taken from ColorSet or
			// DefaultColorSet according to AutoColors.
			if (pLineColor != Color.Empty)
				col = pLineColor;
			else
				if (pAutoColors)
				if (!Enabled)
					col = ColorSet.ThemeDisabledColor;
				else if (pListMode)
					col = ColorSet.ThemePrimaryDarkColor;
				else if (ReadOnly)
					col = ColorSet.ThemeBorderColor;
				else
					if (Focused)
						col = ColorSet.ThemeAccentColor;
					else
						col = ColorSet.ThemePrimaryColor;
			else
				if (!Enabled)
					col = DefaultColorSet.ThemeDisabledColor;
				else if (pListMode)
					col = DefaultColorSet.ThemePrimaryDarkColor;
				else if (ReadOnly)
					col = DefaultColorSet.ThemeBorderColor;
				else
					if (Focused)
						col = DefaultColorSet.ThemeAccentColor;
					else
						col = DefaultColorSet.ThemePrimaryColor;

			// A 2-pixel line across the full width, drawn one pixel above the bottom edge and
			// offset by Location.
			e.Graphics.DrawLine(new Pen(col, 2.0F), Location.X, Location.Y + Height - 1, Location.X + Width, Location.Y + Height - 1);
		}
        #endregion
        #region Attributes
        /// <summary>
        /// Compared against decimal values in PerformChecks. The defaults span the whole int range,
        /// so the checks have no effect until a limit is set.
        /// </summary>
        int pMinValue = int.MinValue;
        int pMaxValue = int.MaxValue;
        DataTypeEnum pDataType;
        bool pShowKeyboardOnFocus;
        KeyboardPositionEnum pKeyboardPosition = KeyboardPositionEnum.AUTO;
        #endregion
        #region Properties
        public int MinValue
        {
            get { return pMinValue; }
            set
            {
                // Values above the current maximum are silently ignored. For example, with a range
                // of 0–10, setting MinValue to 20 does nothing, so raise MaxValue first when
                // moving the range up.
                if (value > pMaxValue)
                    return;
                pMinValue = value;
            }
        }

        public int MaxValue
        {
            get { return pMaxValue; }
            set
            {
                // Values below the current minimum are silently ignored, so lower MinValue first
                // when moving the range down.
                if (value < pMinValue)
                    return;
                pMaxValue = value;
            }
        }

        public DataTypeEnum DataType
        {
            get { return pDataType; }
            set { pDataType = value; }
        }
        /// <summary>
        /// Works once per setting: OnGotFocus clears the flag when it schedules the keyboard.
        /// </summary>
        public bool ShowKeyboardOnFocus
        {
            get { return pShowKeyboardOnFocus; }
            set { pShowKeyboardOnFocus = value; }
        }

        public KeyboardPositionEnum KeyboardPosition
        {
            get { return pKeyboardPosition; }
            set { pKeyboardPosition = value; }
        }
        #endregion

        /// <summary>
        /// Characters blocked while FilterCharacter is on. SetFilterKeyList replaces the list
        /// rather than adding to it.
        /// </summary>
        List<char> filterKeyList = new List<char>() { '\\', '/', ':', '<', '>', '|', '*' };
        public void SetFilterKeyList(List<char> charList)
        {
            this.filterKeyList = charList;
        }

        bool filterCharacter = false;
        public bool FilterCharacter
        {
            set
            {
                // Setting true attaches the key-press filter and setting false detaches it.
                if (value)
                    this.KeyPress += new KeyPressEventHandler(UIControl_KeyPress);
                else
                    this.KeyPress -= new KeyPressEventHandler(UIControl_KeyPress);

                filterCharacter = value;
            }
            get
            {
                return filterCharacter;
            }
        }

        /// <summary>
        /// Check filter key in the list
        /// </summary>
        void UIControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the key press as handled keeps a listed character out of the text.
            e.Handled = filterKeyList.Any(q => q.Equals(e.KeyChar));
        }
    } // Class End
} // NameSpace End
