/*
 * Implements an editable text element drawn on a scroll view. It holds text and a selection, draws
 * either one line or wrapped lines with a selection highlight and a blinking caret, and places
 * embedded buttons against the left and right edges. Keyboard and mouse handlers feed editing
 * helpers such as Paste, Delete and Backspace, which reassign Text and then call Select. Both
 * paths pass through EnsureSelection, which clamps the selection to the text. Button margins are
 * cached in m_buttonsMargins, with InvalidMargin meaning stale, and the line height is cached in
 * m_textHeight by MeasureContentSize. UpdateDocumentSize and ScrollToCaret use both values to size
 * the scroll document and keep the caret in view after each edit.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using Renvaren.Drawing;
using Renvaren.UIElements.Themes;

namespace Renvaren.UIElements
{
    /// <summary>
    /// Represents text box which displays and allows you to enter
    /// and edit (single or multiline) text and has an associated text caret.
    /// </summary>
    /// <example>
    /// This example demonstrates how to construct multiline text box with auto scroller 
    /// and accept button.
    /// <code lang="CS">
    /// //construct multiline text box
    /// UITextBox TextBox = new UITextBox();
    /// TextBox.Multiline = true;
    /// TextBox.Text = "Lorem ipsum dolor sit amet, consectetuer adipiscing elit.";
    /// TextBox.DefaultText = "Enter text here...";
    /// 
    /// //construct auto vertical scroller
    /// UIScrollBar VertScroller = new UIScrollBar();
    /// VertScroller.Minimum = 0;
    /// VertScroller.Maximum = 1000;
    /// VertScroller.BeginUpdate();
    /// VertScroller.BarSize = 100;
    /// VertScroller.EndUpdate();
    /// VertScroller.ValueChanged += new ValueChangedEventHandler(this.OnValueChangedEventHandler);
    /// 
    /// TextBox.VerticalScroller = VertScroller;
    /// TextBox.AutoVerticalScrolling = true;
    /// TextBox.ScrollBarsMode = ScrollBarsMode.OutOfContent;
    /// 
    /// //we want accept text with Alt + Enter key
    /// TextBox.AcceptsReturn = false;
    /// 
    /// //construct accept button with "OK" text and add it to the text box's button
    /// UIButton AcceptButton = new UIButton();
    /// AcceptButton.Text = "OK";
    /// TextBox.Buttons.Add(AcceptButton);
    /// 
    /// //ctrl7 is an ElementContainer
    /// //add text box to ctrl7 and give him initial focus
    /// 
    /// ctrl7.Add(TextBox);
    /// TextBox.Focus();
    /// </code>
    /// </example>
    public class UITextBox : UIScrollView
    {
        /// <summary>
        /// Sentinel meaning "button margins must be recomputed". Every reader of m_buttonsMargins
        /// compares against it and calls ComputeButtonsLayout first. Resize, border, spacing and
        /// collection changes reset the field to this value.
        /// </summary>
        private static readonly Point InvalidMargin = new Point(-1, -1);
        /// <summary>
        /// One StringFormat (NoWrap | NoClip) shared by every instance. DrawSingleLine creates it
        /// lazily on first paint and then reuses it.
        /// </summary>
        private static StringFormat m_singleLineFormat = null;

        /// <summary>
        /// Last scale factor applied by ScaleElement. It lets a repeated identical factor skip
        /// rescaling the pixel-valued fields.
        /// </summary>
        private SizeF m_scaleFactor;

        private string m_defaultText;
        private UITextBoxDefaultTextVisibleMode m_defaultTextVisibleMode;

        private Color m_defaultTextColor;
        private Font m_defaultTextFont;
        private SolidBrush m_defaultTextColorBrush;

        /// <summary>
        /// The timer flips m_caretVisible, the current blink phase that OnPaint tests. m_showCaret
        /// records that ShowCaret has run and HideCaret has not, so Select only restarts the blink
        /// while the caret belongs to this box.
        /// </summary>
        private Timer m_caretTimer;
        private bool m_caretVisible, m_showCaret;
        private SolidBrush m_caretBrush;
        private int m_caretWidth;

        private char m_passwordChar;
        private bool m_readOnly;
        private int m_maxLength;
        private bool m_multiline;
        private bool m_wordWrap;
        private UITextBoxCharacterCasing m_characterCasing;
        private bool m_acceptsReturn;

        /// <summary>
        /// Selection model: m_selStart is the anchor and m_selLength is signed, so the caret sits
        /// at m_selStart + m_selLength. For example, start 5 with length -3 selects characters 2..4
        /// and puts the caret at 2. Every consumer normalises this with start + min(length, 0) and
        /// Math.Abs(length).
        /// </summary>
        private int m_selStart;
        private int m_selLength;
        private bool m_hideSelection;
        private Color m_selectedBackColor;
        private Color m_selectedForeColor;
        /// <summary>
        /// Environment.TickCount of the previous left press inside the content. OnMouseDown
        /// compares it with the current press to detect a double click in DoubleClick selection
        /// mode.
        /// </summary>
        private int m_selectionMouseClickTime;
        /// <summary>
        /// Drag-selection mode, toggled by BeginTextSelection and EndTextSelection. While it is
        /// set, a left-button mouse move extends the selection, a tap does not reposition the
        /// caret, and gestures do not start scrolling.
        /// </summary>
        private bool m_selectionEnabled;
        private UITextBoxSelectionMode m_selectionMode;
        private int m_selectionDoubleClickDelay;

        private UITextBoxButtonCollection m_buttons;
        private UIButton m_acceptButton;
        private int m_buttonSpace;
        private int m_buttonTextSpace;
        /// <summary>
        /// Used as a pair rather than a point: X is the total width reserved for left-aligned
        /// buttons and Y is the width reserved for right-aligned ones. m_buttonsHeight is the
        /// tallest visible button and is added to the desired height.
        /// </summary>
        private Point m_buttonsMargins;
        private int m_buttonsHeight;

        //multiline
        private int m_textHeight;

        /// <summary>
        /// Initializes a new instance of the UITextBox class.
        /// </summary>
        public UITextBox()
            : base()
        {
            // Theme colours are read once here, so later theme switches do not recolour the caret,
            // selection or placeholder unless those properties are set again.
            Renvaren.UIElements.Themes.Colors Colors = Renvaren.UIElements.Themes.UIThemeManager.CurrentTheme.DefaultColors;

            m_layoutRules = LayoutBehaviorRules.MoveableAndSizeable;

            SetFlags(ElementInternalFlags.ClipRoundedBounds,
                ElementInternalFlags.TransparentMouse | ElementInternalFlags.AutoSizeMode | ElementInternalFlags.ClipRoundedBounds);

            BounceMode = BounceMode.None;

            m_scaleFactor = new SizeF(1, 1);

            m_buttonSpace = 5;
            m_buttonTextSpace = 5;

            // The caret timer is created disabled and is started only by ShowCaret when focus
            // arrives. At 500 ms per tick, one full blink cycle takes one second.
            m_caretTimer = new Timer();
            m_caretTimer.Enabled = false;
            m_caretTimer.Interval = 500;
            m_caretTimer.Tick += CaretTimerTick;
            m_caretVisible = false;
            m_showCaret = false;
            m_caretBrush = new SolidBrush(Colors.WindowText);
            m_caretWidth = 2;

            m_selStart = 0;
            m_selLength = 0;
            m_hideSelection = true;
            m_selectedBackColor = Colors.Highlight;
            m_selectedForeColor = Colors.HighlightText;
            m_selectionMouseClickTime = 0;
            m_selectionEnabled = false;
            m_selectionMode = UITextBoxSelectionMode.DoubleClick;
            // A second press within this many milliseconds of the previous one enters drag
            // selection when TextSelectionMode is DoubleClick.
            m_selectionDoubleClickDelay = 500;

            Font DefaultFont = Font;
            m_defaultText = null;
            m_defaultTextVisibleMode = UITextBoxDefaultTextVisibleMode.UnlessFocused;
            m_defaultTextColor = Colors.DisabledText;
            // The placeholder font is an italic copy of the element's font as it is at
            // construction time. A later Font change does not update it, although setting
            // DefaultTextFont to null rebuilds it from the current Font.
            m_defaultTextFont = new Font(DefaultFont.Name, DefaultFont.Size, FontStyle.Italic);
            m_defaultTextColorBrush = new SolidBrush(m_defaultTextColor);

            m_passwordChar = '\0';
            m_readOnly = false;
            // The default limit is 32767 characters. Paste also falls back to this number when
            // MaxLength is zero or negative.
            m_maxLength = 32767;
            m_multiline = false;
            m_wordWrap = true;
            m_characterCasing = UITextBoxCharacterCasing.Normal;
            m_acceptsReturn = true;

            // Structural and property changes in the button collection all route to
            // ButtonsChanged, which drops the cached margins and remeasures. Invalidated only
            // repaints the button's own area, and Click forwards to OnButtonClick.
            m_buttons = new UITextBoxButtonCollection(this);
            m_buttons.Inserted += ButtonsChanged;
            m_buttons.Removed += ButtonsChanged;
            m_buttons.Cleared += ButtonsChanged;
            m_buttons.Invalidated += ButtonsInvalidated;
            m_buttons.Changed += ButtonsChanged;
            m_buttons.Click += ButtonsClick;
            m_acceptButton = null;
            // Margins start stale so that the first layout or size query computes them.
            m_buttonsMargins = InvalidMargin;
        }

        #region Flags
        internal override ElementInternalFlags DefaultFlags()
        {
            // The focusable flag is added so the element can receive keyboard input and the caret
            // focus events.
            return base.DefaultFlags() | ElementInternalFlags.IsFocusable | ElementInternalFlags.ClipRoundedBounds;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Releases the unmanaged resources allocated for the Text и caret.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources.
        /// false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only when disposing is true. The timer is stopped and
            // unhooked first so no tick can invalidate a disposed element.
            if (disposing)
            {
                if (m_caretTimer != null)
                {
                    m_caretTimer.Enabled = false;
                    m_caretTimer.Tick -= CaretTimerTick;
                    m_caretTimer.Dispose();
                    m_caretTimer = null;
                }

                if (m_caretBrush != null)
                {
                    m_caretBrush.Dispose();
                    m_caretBrush = null;
                }

                if (m_buttons != null)
                {
                    m_buttons.Inserted -= ButtonsChanged;
                    m_buttons.Removed -= ButtonsChanged;
                    m_buttons.Cleared -= ButtonsChanged;
                    m_buttons.Invalidated -= ButtonsInvalidated;
                    m_buttons.Changed -= ButtonsChanged;
                    m_buttons.Click -= ButtonsClick;
                    // The buttons are copied to an array before the loop, so disposing a button
                    // does not happen while the collection itself is being enumerated. The
                    // collection is cleared afterwards.
                    UITextBoxButton[] Buttons = new UITextBoxButton[m_buttons.Count];
                    m_buttons.CopyTo(Buttons, 0);
                    foreach (UITextBoxButton Button in Buttons)
                        Button.Dispose();
                    m_buttons.Clear();
                }

                if (m_defaultTextColorBrush != null)
                    m_defaultTextColorBrush.Dispose();
            }

            // These fields are nulled on both dispose paths. The null checks in the layout, caret
            // and colour members then treat a disposed box as having no buttons and no brush.
            m_buttons = null;
            m_defaultTextColorBrush = null;

            base.Dispose(disposing);
        }
        #endregion

        #region Scaling
        protected override void ScaleElement(SizeF factor, BoundsSpecified specified)
        {
            // The base class is scaled first. The caret width and button spacings are pixel values
            // and are then scaled here.
            base.ScaleElement(factor, specified);

            // The fields are rescaled only when the factor differs from the last one, and the new
            // factor multiplies the current values. For example, a caret width of 2 at factor 1.5
            // becomes (int)3.0 = 3, while at factor 1.25 it becomes (int)2.5 = 2 because the cast
            // truncates.
            if (m_scaleFactor != factor)
            {
                m_caretWidth = (int)(CaretWidth * factor.Width);

                m_buttonSpace = (int)(ButtonSpace * factor.Width);
                m_buttonTextSpace = (int)(ButtonTextSpace * factor.Width);
                m_buttons.Scale(factor);
            }

            m_scaleFactor = factor;
        }
        #endregion

        #region Background
        internal override void SetDefaultAppearance(UIElementAppearance a, UIStyle style)
        {
            // The theme supplies the editable-field colours. A negative theme corner radius leaves
            // the existing radius unchanged.
            UITheme Theme = style.Theme;
            Theme.DefaultColors.DefaultEditableAppearance(a);

            if (Theme.DefaultCornerRadius >= 0)
                m_roundedCornerRadius = (short)Theme.DefaultCornerRadius;

            // Text defaults to middle-left alignment with 5 px horizontal and 2 px vertical
            // padding. OddAlignOffset later reads TextAlignment to position the text and the
            // caret.
            m_textAlignment = Alignment.MiddleLeft;
            m_padding = new Thickness(5, 2, 5, 2);
        }
        #endregion

        #region Desired Size
        protected override Size OnCalculateDesiredContentSize()
        {
            // Text is measured against DefaultSize (100x26), then the button margins are added to
            // the width and the tallest button to the height. For example, text of 60x14 plus one
            // 20 px left button with ButtonTextSpace 5 gives X = 25, so the width is 85 and the
            // height is 14 + m_buttonsHeight.
            Size Size = MeasureContentSize(null, DefaultSize);

            if (m_buttons != null && m_buttons.Count > 0)
            {
                if (m_buttonsMargins == InvalidMargin)
                    ComputeButtonsLayout();
                Size.Width += m_buttonsMargins.X + m_buttonsMargins.Y;
                Size.Height += m_buttonsHeight;
            }

            return Size;
        }
        #endregion

        #region MeasureContentSize
        /// <summary>
        /// Returns the size used for measuring content text.
        /// </summary>
        /// <param name="gr">The Graphics context in which content text measured.</param>
        /// <param name="availableSize">The available size measuring in.</param>
        /// <returns>The size of the content text.</returns>
        protected internal override Size MeasureContentSize(Graphics gr, Size availableSize)
        {
            // When no Graphics is supplied, one is borrowed from the nearest control hosting this
            // element or a parent, and it is disposed before returning. If none exists, the result
            // is Size.Empty and m_textHeight keeps its old value.
            Graphics Gx = null;
            Size Size = Size.Empty;
            string Text = DisplayText;

            // The buttons are recomputed against the current text, so the margins used by
            // ContentRectangle match the buttons actually shown. If any button's visibility
            // flipped, the cached margins are marked stale.
            if (ComputeButtonsVisibility())
                m_buttonsMargins = InvalidMargin;

            if (gr == null)
            {
                Controls.UIElementControl ctrl = ElementContainer;

                // The loop has an empty body. It walks up the parent chain until some ancestor
                // reports an ElementContainer.
                for (UIElement element = Parent; ctrl == null && element != null;
                    ctrl = element.ElementContainer, element = element.Parent) ;

                if (ctrl != null && !ctrl.IsDisposed)
                    Gx = gr = ctrl.CreateGraphics();
            }

            if (gr != null)
            {
                int LineCount = 0, MaxWidth = 0;
                // m_textHeight is reset and then refilled with the single line height.
                // UpdateDocumentSize later divides the measured height by it to get a line count.
                m_textHeight = 0;

                if (Multiline)
                {
                    // A zero available width falls back to the default width of 100 for wrapping.
                    // With WordWrap off, int.MaxValue is passed as the width, so the width does
                    // not force any line breaks.
                    int w = availableSize.Width;
                    if (w == 0)
                        w = DefaultSize.Width;
                    DrawTextHelper.WrapTextData data = DrawTextHelper.WrapText(gr, Text, Font, (WordWrap) ? w : int.MaxValue);
                    MaxWidth = data.Width;
                    m_textHeight = data.LineHeight;
                    LineCount = data.Lines.Length;
                }
                else
                {
                    // For empty text, "X" is measured only to get a usable line height, and the
                    // reported width is set to 0. This keeps an empty single-line box one line
                    // tall.
                    Size size = DrawTextHelper.MeasureString(gr,
                        (string.IsNullOrEmpty(Text)) ? "X" : Text, Font);
                    MaxWidth = !string.IsNullOrEmpty(Text) ? size.Width : 0;
                    m_textHeight = size.Height;
                    LineCount = 1;
                }

                // Multiline text that wraps to zero lines still reserves one line. The size is
                // then the line count times the line height; for example, 3 lines of 15 px gives
                // 45.
                if (LineCount < 1)
                    LineCount = 1;

                Size = new Size(MaxWidth, LineCount * m_textHeight);
            }

            if (Gx != null)
                Gx.Dispose();

            return Size;
        }
        #endregion

        #region DefaultSize
        /// <summary>
        /// Gets the default size of the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected internal override Size DefaultSize
        {
            // Used as the fallback measuring width and as the base of the desired content size.
            get { return new Size(100, 26); }
        }
        #endregion

        #region AcceptsReturn
        /// <summary>
        /// Gets or sets a value indicating whether pressing ENTER in a 
        /// multiline text box creates a new line of text in the control or 
        /// activates the default button for the form.
        /// </summary>
        [DefaultValue(true), XmlAttribute]
        public bool AcceptsReturn
        {
            // AcceptsReturn is read only by EnterKey in multiline mode, where Ctrl inverts its
            // meaning.
            get { return m_acceptsReturn; }
            set
            {
                if (m_acceptsReturn != value)
                {
                    m_acceptsReturn = value;
                }
            }
        }
        #endregion

        #region SelectionStart
        /// <summary>
        /// Gets or sets starting point of text selected in the text box.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectionStart
        {
            get { return m_selStart; }
            set
            {
                // Assigning the start collapses the selection to a caret at that index, because
                // Select is called with length 0.
                if (m_selStart != value)
                {
                    Select(value, 0);
                }
            }
        }
        #endregion

        #region SelectionLength
        /// <summary>
        /// Gets or sets the number of characters selected in the text box.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectionLength
        {
            get { return m_selLength; }
            set
            {
                // Assigning the length keeps the anchor and extends the selection from it. A
                // negative value selects leftwards.
                if (m_selLength != value)
                {
                    Select(SelectionStart, value);
                }
            }
        }
        #endregion

        #region SelectedText
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedText
        {
            get
            {
                // The signed selection is normalised before taking the substring. For example,
                // start 5 with length -3 returns Text.Substring(2, 3).
                int length = Math.Abs(SelectionLength);
                if (length > 0)
                {
                    int selStart = SelectionStart + ((SelectionLength < 0) ? SelectionLength : 0);
                    return Text.Substring(selStart, length);
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                // Assigning replaces the current selection through Paste and leaves the inserted
                // text selected, subject to casing and MaxLength.
                Paste(value, true);
            }
        }
        #endregion

        #region HideSelection
        /// <summary>
        /// Gets or sets a value indicating whether the selected text in the text box 
        /// control remains highlighted when the control loses focus.
        /// </summary>
        [DefaultValue(true), XmlAttribute]
        public bool HideSelection
        {
            get { return m_hideSelection; }
            set
            {
                if (m_hideSelection != value)
                {
                    m_hideSelection = value;
                    // A repaint is needed because both draw paths check HideSelection together
                    // with Focused to decide whether to paint the highlight.
                    Invalidate();
                }
            }
        }
        #endregion

        #region SelectedBackColor
        /// <summary>
        /// Gets or sets the text background color of selected text in the text box.
        /// </summary>
        [DefaultValue("Highlight"), XmlAttribute]
        public Color SelectedBackColor
        {
            get
            {
                return m_selectedBackColor;
            }
            set
            {
                if (m_selectedBackColor != value)
                {
                    // Color.Empty is replaced with the theme highlight colour. The comparison
                    // above uses the value before that substitution.
                    if (value.IsEmpty)
                        value = Themes.UIThemeManager.CurrentTheme.DefaultColors.Highlight;

                    m_selectedBackColor = value;
                    Invalidate();
                }
            }
        }
        #endregion

        #region SelectedForeColor
        /// <summary>
        /// Gets or sets the text color of selected text in the text box.
        /// </summary>
        [DefaultValue("HighlightText"), XmlAttribute]
        public Color SelectedForeColor
        {
            get
            {
                return m_selectedForeColor;
            }
            set
            {
                if (m_selectedForeColor != value)
                {
                    // Same rule as SelectedBackColor: Color.Empty falls back to the theme's
                    // HighlightText colour.
                    if (value.IsEmpty)
                        value = Themes.UIThemeManager.CurrentTheme.DefaultColors.HighlightText;

                    m_selectedForeColor = value;
                    Invalidate();
                }
            }
        }
        #endregion

        #region DefaultText
        /// <summary>
        /// Gets or sets default text which is drawn when when Text property is empty. 
        /// </summary>
        [DefaultValue(""), XmlAttribute]
        public virtual string DefaultText
        {
            // The getter turns the stored null into an empty string. The setter stores null for
            // empty input and removes CR and LF characters, so "Enter\r\nname" becomes
            // "Entername".
            get { return m_defaultText ?? string.Empty; }
            set
            {
                if (m_defaultText != value)
                {
                    value = (string.IsNullOrEmpty(value)) ?
                        null : value.Replace("\r", "").Replace("\n", "");

                    m_defaultText = value;
                    Invalidate();
                }
            }
        }
        #endregion

        #region DefaultTextVisibleMode
        /// <summary>
        /// Gets or sets a value indicating when DefaultText will be visible.
        /// </summary>
        [XmlAttribute]
        public UITextBoxDefaultTextVisibleMode DefaultTextVisibleMode
        {
            get { return m_defaultTextVisibleMode; }
            set
            {
                if (m_defaultTextVisibleMode != value)
                {
                    // DefaultTextVisibleMode is read by IsDefaultText, which decides on each paint
                    // whether the placeholder replaces the empty text.
                    m_defaultTextVisibleMode = value;
                    Invalidate();
                }
            }
        }
        protected virtual bool ShouldSerializeDefaultTextVisibleMode()
        {
            // The value is serialised only when it differs from UnlessFocused, the value the
            // constructor assigns.
            return DefaultTextVisibleMode != UITextBoxDefaultTextVisibleMode.UnlessFocused;
        }
        public virtual void ResetDefaultTextVisibleMode()
        {
            this.DefaultTextVisibleMode = UITextBoxDefaultTextVisibleMode.UnlessFocused;
        }
        #endregion

        #region DefaultTextColor
        /// <summary>
        /// Gets or sets the text color of the DefaultText. 
        /// </summary>
        [DefaultValue("GrayText"), XmlAttribute]
        public Color DefaultTextColor
        {
            get { return m_defaultTextColor; }
            set
            {
                if (m_defaultTextColor != value)
                {
                    // Color.Empty falls back to the theme's disabled-text colour. The existing
                    // brush is recoloured in place, and a new one is created only if it has been
                    // released.
                    if (value.IsEmpty)
                        value = Themes.UIThemeManager.CurrentTheme.DefaultColors.DisabledText;

                    m_defaultTextColor = value;
                    if (m_defaultTextColorBrush != null)
                        m_defaultTextColorBrush.Color = value;
                    else
                        m_defaultTextColorBrush = new SolidBrush(value);
                    Invalidate();
                }
            }
        }
        #endregion

        #region DefaultTextFont
        /// <summary>
        /// Gets or sets the Font in which DefaultText is draw.
        /// </summary>
        [DefaultValue("Tahoma, 9pt, style=Italic"), XmlAttribute]
        public Font DefaultTextFont
        {
            get
            {
                return m_defaultTextFont;
            }
            set
            {
                if (m_defaultTextFont != value)
                {
                    // Null rebuilds an italic copy of the current Font rather than storing null.
                    // As a result, OnPaint's null check on this font only matters for a subclass.
                    if (value == null)
                    {
                        Font DefaultFont = Font;
                        value = new Font(DefaultFont.Name, DefaultFont.Size, FontStyle.Italic);
                    }

                    m_defaultTextFont = value;
                    Invalidate();
                }
            }
        }
        #endregion

        #region CaretWidth
        /// <summary>
        /// Gets or sets caret width.
        /// </summary>
        [XmlAttribute]
        public int CaretWidth
        {
            get { return m_caretWidth; }
            // The setter stores the width without repainting, and the next DrawCaret uses it.
            // ScaleElement also reads it when rescaling.
            set { m_caretWidth = value; }
        }
        protected virtual bool ShouldSerializeCaretWidth()
        {
            // The width is serialised only when it differs from the default of 2 passed through
            // DPIScaleX.
            return m_caretWidth != 2.DPIScaleX();
        }
        #endregion

        #region CaretColor
        /// <summary>
        /// Gets or sets the color of the caret.
        /// </summary>
        [DefaultValue("WindowText"), XmlAttribute]
        public Color CaretColor
        {
            get
            {
                // Once Dispose has released the brush, the getter reports the theme's WindowText
                // colour.
                if (m_caretBrush == null)
                    return Renvaren.UIElements.Themes.UIThemeManager.CurrentTheme.DefaultColors.WindowText;

                return m_caretBrush.Color;
            }
            set
            {
                // The setter changes only an existing brush. While it is null, assignments are
                // dropped.
                if (m_caretBrush != null && m_caretBrush.Color != value)
                    m_caretBrush.Color = value;
            }
        }
        #endregion

        #region Multiline
        /// <summary>
        /// Gets or sets a value indicating whether this is a multiline text box control.
        /// </summary>
        [DefaultValue(false), XmlAttribute]
        public bool Multiline
        {
            get { return m_multiline; }
            set
            {
                if (m_multiline != value)
                {
                    // The cached display text depends on Multiline, because password masking keeps
                    // line breaks only in multiline mode. The cache is cleared and the document is
                    // remeasured.
                    m_multiline = value;
                    m_displayText = null;
                    UpdateDocumentSize();
                    Invalidate();
                }
            }
        }
        #endregion

        #region WordWrap
        /// <summary>
        /// Gets or sets a value indicating whether multiline controls automatically wrap words to the beginning of the next line when necessary.
        /// </summary>
        [DefaultValue(true), XmlAttribute]
        public bool WordWrap
        {
            get { return m_wordWrap; }
            set
            {
                if (m_wordWrap != value)
                {
                    m_wordWrap = value;
                    // Changing wrapping changes line breaks and the horizontal extent, so the
                    // document is remeasured and the view is scrolled back to the caret.
                    UpdateDocumentSize();
                    ScrollToCaret();
                    Invalidate();
                }
            }
        }
        #endregion

        #region ReadOnly
        /// <summary>
        /// Gets or sets a value indicating whether text in the text box is read-only.
        /// </summary>
        [DefaultValue(false), XmlAttribute]
        public bool ReadOnly
        {
            get { return m_readOnly; }
            set
            {
                if (m_readOnly != value)
                {
                    // ReadOnly is checked only by the keyboard handlers (Delete, Ctrl+V, Ctrl+X
                    // and OnKeyPress). Setting Text or calling Paste from code still edits.
                    m_readOnly = value;
                }
            }
        }
        #endregion

        #region MaxLength
        /// <summary>
        /// Gets or sets the maximum number of characters the user can type or paste into the text box controls.
        /// </summary>
        [DefaultValue(32767), XmlAttribute]
        public int MaxLength
        {
            get { return m_maxLength; }
            set
            {
                if (m_maxLength != value)
                {
                    // MaxLength is applied only in Paste, which truncates the inserted string. The
                    // Text setter stores longer values unchanged.
                    m_maxLength = value;
                }
            }
        }
        #endregion

        #region CharacterCasing
        /// <summary>
        /// Gets or sets whether the text box control modifies the case of characters as they are typed.
        /// </summary>
        [XmlAttribute]
        public UITextBoxCharacterCasing CharacterCasing
        {
            get { return m_characterCasing; }
            set
            {
                if (m_characterCasing != value)
                {
                    m_characterCasing = value;
                    // The current text is re-filtered through the new casing. With Numeric, text
                    // containing any non-number character makes ApplyCharacterCasing return null,
                    // and the Text setter then keeps the old text.
                    this.Text = ApplyCharacterCasing(this.Text);
                }
            }
        }
        protected virtual bool ShouldSerializeCharacterCasing()
        {
            return CharacterCasing != UITextBoxCharacterCasing.Normal;
        }
        protected virtual void ResetCharacterCasing()
        {
            CharacterCasing = UITextBoxCharacterCasing.Normal;
        }
        #endregion

        #region PasswordChar
        /// <summary>
        /// Gets or sets the character used to mask characters of a password in a single-line UITextBox control.
        /// </summary>
        [XmlAttribute, DefaultValue('\0')]
        public char PasswordChar
        {
            get { return m_passwordChar; }
            set
            {
                if (m_passwordChar != value)
                {
                    m_passwordChar = value;
                    // The masked display string is cached, so it must be rebuilt when the mask
                    // character changes.
                    m_displayText = null;
                    Invalidate();
                }
            }
        }
        #endregion

        #region ClientRectangle
        protected virtual Rectangle ClientRectangle
        {
            get
            {
                Size size = Size;
                // The client area is the element size minus the padding and the widest border of
                // the base appearance. Button bounds and the content rectangle are both measured
                // from it.
                return Padding.ToRectangle(size, m_baseAppearance.MaxAvailableBorder);
            }
        }
        #endregion

        #region GetElementArea
        protected internal override Rectangle GetElementArea(UIElement element)
        {
            // Scrollers keep the base placement. Other children, meaning the buttons, get a
            // rectangle at (0,0) the size of the client area, so their Bounds are relative to
            // ClientRectangle.Location. GetButtonFromPoint, DrawButtons and ButtonsInvalidated
            // rely on that.
            if (IsScroller(element))
                return base.GetElementArea(element);

            Rectangle cr = ClientRectangle;
            Size s = cr.Size;
            return new Rectangle(0, 0, s.Width, s.Height);
        }
        #endregion

        #region ContentRectangle
        public override Rectangle ContentRectangle
        {
            get
            {
                // The text area is the client area minus the button margins and any scroll bars
                // that take space. For example, a client width of 100, a left margin of 25 and an
                // OutOfContent vertical bar of 10 give X + 25 and a width of 65.
                Rectangle rect = ClientRectangle;

                if (m_buttons != null && m_buttons.Count > 0)
                {
                    if (m_buttonsMargins == InvalidMargin)
                        ComputeButtonsLayout();
                    rect.X += m_buttonsMargins.X;
                    rect.Width -= m_buttonsMargins.X + m_buttonsMargins.Y;
                    if (rect.Width < 0)
                        rect.Width = 0;
                }

                // In OutOfContent mode every present scroller reduces the area. In InControl mode
                // only scrollers that are UIScrollBar instances do, and other scroller types
                // overlay the text.
                if (ScrollBarsMode == ScrollBarsMode.OutOfContent)
                {
                    if (HasVerticalScroller)
                        rect.Width -= VerticalScroller.Width;
                    if (HasHorizontalScroller)
                        rect.Height -= HorizontalScroller.Height;
                }
                else if (ScrollBarsMode == ScrollBarsMode.InControl)
                {
                    if (HasVerticalScroller && VerticalScroller is UIScrollBar)
                        rect.Width -= VerticalScroller.Width;
                    if (HasHorizontalScroller && HorizontalScroller is UIScrollBar)
                        rect.Height -= HorizontalScroller.Height;
                }

                return rect;
            }
        }
        #endregion

        #region GetScrollerRectangle
        public override Rectangle GetScrollerRectangle(Orientation scroller)
        {
            // The scrollers are placed inside the border and to the right of the left button
            // margin. Their width excludes both button margins, clamped at zero.
            int borderOffset = BorderOffset;
            int left = borderOffset, right = borderOffset;
            ScrollBarsMode sbm = ScrollBarsMode;
            Size size = Size;

            if (m_buttons != null && m_buttons.Count > 0)
            {
                if (m_buttonsMargins == InvalidMargin)
                    ComputeButtonsLayout();
                left += m_buttonsMargins.X;
                size.Width -= m_buttonsMargins.X + m_buttonsMargins.Y;
                if (size.Width < 0)
                    size.Width = 0;
            }

            if (scroller == Orientation.Horizontal)
            {
                int vertSBWidth = (HasBothScrollers) ? VerticalScroller.Size.Width : 0;

                // The horizontal bar spans the full inner width, minus the vertical bar when both
                // exist, in OutOfContent mode or when InControl has both bars and the horizontal
                // one is a UIScrollBar.
                if (sbm == ScrollBarsMode.OutOfContent ||
                    (sbm == ScrollBarsMode.InControl && vertSBWidth > 0 && HorizontalScroller is UIScrollBar))
                {
                    return new Rectangle(left, borderOffset, size.Width - 2 * borderOffset - vertSBWidth, size.Height - 2 * borderOffset);
                }

                Thickness Padding = this.Padding;

                // Otherwise the bar is inset by the padding, and the right inset is the larger of
                // Padding.Right and the vertical bar's width. For example, a width of 100, border
                // 1, padding 5/5 and a vertical bar of 8 give 100 - 2 - 5 - 8 = 85.
                int contRight = (Padding.Right < vertSBWidth) ? vertSBWidth : Padding.Right;

                return new Rectangle(left + Padding.Left, borderOffset, size.Width - 2 * borderOffset - Padding.Left - contRight, size.Height - 2 * borderOffset);
            }
            else
            {
                int horSBheight = (HasBothScrollers) ? HorizontalScroller.Size.Height : 0;

                // The vertical bar follows the same rule on the other axis. It is full height
                // minus the horizontal bar, or otherwise inset by Padding.Top and the larger of
                // Padding.Bottom and the horizontal bar's height.
                if (sbm == ScrollBarsMode.OutOfContent ||
                    (sbm == ScrollBarsMode.InControl && horSBheight > 0 && VerticalScroller is UIScrollBar))
                {
                    return new Rectangle(left, borderOffset, size.Width - 2 * borderOffset, size.Height - 2 * borderOffset - horSBheight);
                }

                Thickness Padding = this.Padding;

                return new Rectangle(left, borderOffset + this.Padding.Top, size.Width - 2 * borderOffset,
                    size.Height - 2 * borderOffset - this.Padding.Top -
                    ((Padding.Bottom < horSBheight) ? horSBheight : Padding.Bottom));
            }
        }
        #endregion

        #region Buttons
        ///<summary>
        /// Gets buttons that are located within text.
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UITextBoxButtonCollection Buttons
        {
            get { return m_buttons; }
        }
        #endregion

        #region ButtonsSpace
        [XmlAttribute]
        public int ButtonSpace
        {
            get { return m_buttonSpace; }
            set
            {
                if (m_buttonSpace != value)
                {
                    // Negative spacing is clamped to zero. The margins are marked stale and the
                    // document is remeasured because the text area width changes.
                    if (value < 0)
                        value = 0;

                    m_buttonSpace = value;
                    m_buttonsMargins = InvalidMargin;
                    UpdateDocumentSize();
                    SetBackgroundDirty();
                }
            }
        }
        protected virtual bool ShouldSerializeButtonSpace()
        {
            // The spacing is serialised only when it differs from 5 passed through DPIScaleX, the
            // same default used by ButtonTextSpace.
            return m_buttonSpace != 5.DPIScaleX();
        }
        #endregion

        #region ButtonTextSpace
        [XmlAttribute]
        public int ButtonTextSpace
        {
            get { return m_buttonTextSpace; }
            set
            {
                if (m_buttonTextSpace != value)
                {
                    // ButtonTextSpace is the gap between the innermost button of each side and the
                    // text. It replaces ButtonSpace for that one gap in ComputeButtonsLayout, and
                    // negative values become zero.
                    if (value < 0)
                        value = 0;

                    m_buttonTextSpace = value;
                    m_buttonsMargins = InvalidMargin;
                    UpdateDocumentSize();
                    SetBackgroundDirty();
                }
            }
        }
        protected virtual bool ShouldSerializeButtonTextSpace()
        {
            return m_buttonTextSpace != 5.DPIScaleX();
        }
        #endregion

        #region AcceptButton
        public UIButton AcceptButton
        {
            get { return m_acceptButton; }
            set
            {
                if (m_acceptButton != value)
                {
                    // EnterKey clicks the accept button. Nothing else in this class reads it.
                    m_acceptButton = value;
                }
            }
        }
        protected virtual bool ShouldSerializeAcceptButton()
        {
            return AcceptButton != null;
        }
        public virtual void ResetAcceptButton()
        {
            AcceptButton = null;
        }
        #endregion

        #region Text
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), XmlAttribute]
        public override string Text
        {
            // The getter never returns null, so callers can use Length and Substring without a
            // null check.
            get { return base.Text ?? string.Empty; }
            set
            {
                if (base.Text != value)
                {
                    // The masked display cache is dropped on every accepted change, before the new
                    // value is stored.
                    m_displayText = null;

                    if (string.IsNullOrEmpty(value))
                    {
                        // Clearing stores null and clamps the selection against an empty string,
                        // so the caret collapses to index 0.
                        EnsureSelection(string.Empty, SelectionStart, SelectionLength);
                        base.Text = null;
                    }
                    else
                    {
                        // Casing may turn the value into null when Numeric rejects it. In that
                        // case the stored text is left unchanged, though the document is still
                        // remeasured.
                        value = ApplyCharacterCasing(value);

                        if (!string.IsNullOrEmpty(value))
                        {
                            if (!Multiline)
                            {
                                // Single-line text has CR and LF removed, so "a\r\nb" is stored as
                                // "ab".
                                value = value.Replace("\r", "").Replace("\n", "");
                            }

                            // The selection is clamped against the new text before it is stored,
                            // so later Substring calls with the selection indexes stay in range.
                            EnsureSelection(value, SelectionStart, SelectionLength);
                            base.Text = value;
                        }
                    }
                    UpdateDocumentSize();
                    Invalidate();
                }
            }
        }
        #endregion

        #region DisplayText
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DisplayText
        {
            get
            {
                // The display text is built lazily and cached until Text, PasswordChar or
                // Multiline changes it.
                if (m_displayText == null)
                {
                    char PasswordChar = this.PasswordChar;

                    // Multiline masking keeps CR and LF so line structure and character indexes
                    // match the real text. With '*', "ab\r\ncd" becomes "**\r\n**". Single-line
                    // masking replaces every character.
                    if (Multiline && PasswordChar != '\0')
                    {
                        StringBuilder builder = new StringBuilder();

                        string text = this.Text;
                        for (int i = 0; i < text.Length; i++)
                        {
                            char ch = text[i];
                            if (ch == '\n' || ch == '\r')
                                builder.Append(ch);
                            else
                                builder.Append(PasswordChar);
                        }
                        m_displayText = builder.ToString();
                    }
                    else
                    {
                        m_displayText = this.PasswordChar == '\0' ?
                            this.Text : new string(this.PasswordChar, this.Text.Length);
                    }
                }
                return m_displayText;
            }
        }
        #endregion

        #region IsTextSelection
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsTextSelection
        {
            // True while drag selection is active; see m_selectionEnabled.
            get { return m_selectionEnabled; }
        }
        #endregion

        #region MouseTextSelectionMode
        [XmlAttribute]
        public UITextBoxSelectionMode TextSelectionMode
        {
            get { return m_selectionMode; }
            // The mode controls how OnMouseDown, OnMouseUp and OnLostFocus enter or leave drag
            // selection. Always keeps it on after release, AutoOn leaves it unchanged on release,
            // and the other modes end it.
            set { m_selectionMode = value; }
        }
        protected virtual bool ShouldSerializeTextSelectionMode()
        {
            return this.TextSelectionMode != UITextBoxSelectionMode.DoubleClick;
        }
        public virtual void ResetTextSelectionMode()
        {
            this.TextSelectionMode = UITextBoxSelectionMode.DoubleClick;
        }
        #endregion

        #region MouseTextSelectionDoubleClickDelay
        [XmlAttribute, DefaultValue(500)]
        public int TextSelectionDoubleClickDelay
        {
            get { return m_selectionDoubleClickDelay; }
            set { m_selectionDoubleClickDelay = value; }
        }
        #endregion

        #region SelectAll()
        public void SelectAll()
        {
            // Selects from 0 to the text length, with the caret at the end.
            Select(0, Text.Length);
        }
        #endregion

        #region Select()
        public void Select(int selStart, int selLength)
        {
            // Repainting happens only when EnsureSelection reports a change. Toggling the enabled
            // timer restarts its interval, so the caret shows solid right after movement instead
            // of possibly blinking off mid-move.
            if (EnsureSelection(Text, selStart, selLength))
            {
                if (m_showCaret)
                {
                    m_caretVisible = true;
                    m_caretTimer.Enabled = false;
                    m_caretTimer.Enabled = true;
                }

                Invalidate();
            }
        }
        #endregion

        #region Paste, Paste(string str), Paste(string str, bool selectStr)
        public void Paste()
        {
            // Only string data on the clipboard is pasted, and it then follows the Paste(string)
            // rules.
            IDataObject data = Clipboard.GetDataObject();
            if (data != null && data.GetDataPresent(typeof(string)))
            {
                Paste(Convert.ToString(data.GetData(typeof(string))));
            }
        }

        public void Paste(string str)
        {
            // Inserts at the caret and leaves the caret after the inserted text.
            Paste(str, false);
        }

        public void Paste(string str, bool selectStr)
        {
            // The normalised start is captured before Delete, because Delete collapses the
            // selection. For example, with "hello", start 4 and length -3, selStart is 1, Delete
            // leaves "ho", and the insert goes at index 1.
            int selStart = SelectionStart + ((SelectionLength < 0) ? SelectionLength : 0);

            if (Math.Abs(SelectionLength) > 0)
                Delete();

            str = ApplyCharacterCasing(str);

            // When casing rejects or empties the string, the method returns after the selection
            // has already been deleted, so a rejected paste still removes the selected text.
            if (string.IsNullOrEmpty(str))
                return;

            // Zero or negative MaxLength is treated as 32767. Nothing is inserted once the text is
            // at the limit.
            int maxLength = MaxLength > 0 ? MaxLength : 32767;
            if (Text.Length < maxLength)
            {
                int length = maxLength - Text.Length;
                // The insert is truncated to the remaining room. For example, MaxLength 10, a
                // current length of 8 and "abcd" inserts only "ab".
                length = (length < str.Length) ? length : str.Length;
                Text = Text.Insert(selStart, str.Substring(0, length));
                // With selectStr the inserted range stays selected. Otherwise the caret is placed
                // after it.
                Select(selStart + ((selectStr) ? 0 : length), (selectStr) ? length : 0);
            }
        }
        #endregion

        #region BeginTextSelection()/EndTextSelection()
        public void BeginTextSelection()
        {
            m_selectionEnabled = true;
        }

        public void EndTextSelection()
        {
            m_selectionEnabled = false;
        }
        #endregion

        #region DoAction()
        /// <summary>
        /// Performs the specified action.
        /// </summary>
        /// <returns>Returns true if the action is valid and has been performed 
        /// successfully; otherwise, returns false.
        /// </returns>
        public bool DoAction(TextBoxAction action)
        {
            // Each listed action is performed and reported true; TextBoxAction.None and unknown
            // values return false. Clear goes through the Text setter. Copy and Cut do nothing
            // when PasswordChar is set.
            switch (action)
            {
                case TextBoxAction.Clear:
                    Text = null;
                    return true;
                case TextBoxAction.Select:
                    SelectAll();
                    return true;
                case TextBoxAction.Copy:
                    Copy();
                    return true;
                case TextBoxAction.Cut:
                    Cut();
                    return true;
                case TextBoxAction.Paste:
                    Paste();
                    return true;
            }
            return false;
        }
        #endregion

        #region UpdateDocumentSize()
        private void UpdateDocumentSize()
        {
            // Measuring is deferred while layout is suspended. OnLayoutUpdated calls this method
            // again afterwards.
            if (IsLayoutSuspended)
                return;

            // Text is measured against the current content width so wrapped line counts match what
            // DrawMultiLine will show.
            Size size = MeasureContentSize(null, this.ContentRectangle.Size);

            // A positive line height is required before dividing by it. It stays 0 when no
            // Graphics could be obtained or nothing has been measured yet.
            if (m_textHeight > 0)
            {
                // Passes the number of lines (height divided by line height), the widest line and
                // the line height. For example, a measured height of 45 with m_textHeight 15 gives
                // 3 lines.
                SetDocument(size.Height / m_textHeight, size.Width, m_textHeight, 1);

                // Touch scrolling is enabled only on the axes where the document exceeds the
                // visible content, so a short single line does not pan.
                ScrollDirection dir = ScrollDirection.None;
                Size DocSize = DocumentSize, ContSize = ContentSize;
                if (DocSize.Width > ContSize.Width)
                    dir |= ScrollDirection.Horizontal;
                if (DocSize.Height > ContSize.Height)
                    dir |= ScrollDirection.Vertical;
                TouchScrollDirection = dir;
            }
        }
        #endregion

        #region SetBackgroundDirty
        /// <summary>
        /// Invalidates the entire surface of the Control.
        /// </summary>
        private void SetBackgroundDirty()
        {
            // Rectangle.Empty means the whole element is repainted.
            SetBackgroundDirty(Rectangle.Empty);
        }

        /// <summary>
        /// Invalidates the specified Rectangle of this Control.
        /// </summary>
        private void SetBackgroundDirty(Rectangle r)
        {
            if (r.IsEmpty)
            {
                Invalidate();
                return;
            }
            Invalidate(r);
        }
        #endregion

        #region IsDefaultText
        private bool IsDefaultText(string text)
        {
            // The placeholder replaces empty text whenever the box is unfocused, and also while
            // focused when the mode is UnlessEditing. Under any other mode, focus hides it.
            return string.IsNullOrEmpty(text) &&
                (!Focused || this.DefaultTextVisibleMode == UITextBoxDefaultTextVisibleMode.UnlessEditing);
        }
        #endregion

        #region EnsureSelection
        private bool EnsureSelection(string text, int selStart, int selLength)
        {
            // The start is first clamped into 0..text.Length. The multiline adjustment runs only
            // when the start was already in range.
            if (selStart < 0)
            {
                selStart = 0;
            }
            else if (selStart > text.Length)
            {
                selStart = text.Length;
            }
            else if (Multiline)
            {
                // The previous and requested caret ends are compared to learn the direction of
                // movement.
                int oldSelStart = m_selStart + m_selLength;
                int newSelStart = selStart + selLength;
                using (UIGraphics g = CreateGraphicsEx())
                {
                    DrawTextHelper.WrapTextData data = DrawTextHelper.WrapText(g.Graphics, text, Font,
                        (WordWrap) ? ContentRectangle.Width : int.MaxValue);
                    int lineCount = data.Lines.Length;
                    int endPos = -1;
                    for (int i = 0; i < lineCount; i++)
                    {
                        DrawTextHelper.DrawLineData line = data.Lines[i];
                        if (endPos >= 0 && newSelStart > endPos && newSelStart < line.Index)
                        {
                            if (selLength == 0)
                            {
                                if (oldSelStart < newSelStart)
                                    selStart++;
                                else
                                    selStart--;
                            }
                            else
                            {
                                if (oldSelStart < newSelStart)
                                    selLength++;
                                else
                                    selLength--;
                            }
                            break;
                        }
                        endPos = line.Index + line.Length;
                    }
                }
            }

            // The length is clamped so the caret end stays within 0..text.Length. With a length of
            // 5, start 3 and length 4 becomes length 2, and start 3 and length -5 becomes -3.
            if (selStart + selLength > text.Length)
                selLength = text.Length - selStart;
            else if (selStart + selLength < 0)
                selLength = -selStart;

            // The method returns true only when the stored selection actually changes. Select uses
            // that to decide whether to repaint.
            if ((m_selStart != selStart) || (m_selLength != selLength))
            {
                m_selStart = selStart;
                m_selLength = selLength;
                return true;
            }
            return false;
        }
        #endregion

        #region TransformToContainer
        internal override bool TransformToContainer(ref Point point, UIElement child)
        {
            // When the base class does not take over the transform, the point is shifted by the
            // view origin versus scroll position and by the content location versus the client
            // rectangle. TransformFromContainer applies the same offsets with the opposite sign.
            if (!base.TransformToContainer(ref point, child))
            {
                point.X -= this.ViewOrigin.X - ScrollPosition.X;
                point.Y -= this.ViewOrigin.Y - ScrollPosition.Y;
                point.X -= this.ContentLocation.X - ClientRectangle.Location.X;
                point.Y -= this.ContentLocation.Y - ClientRectangle.Location.Y;
                return false;
            }

            return true;
        }
        #endregion

        #region TransformFromContainer
        internal override void TransformFromContainer(ref Point point, UIElement child)
        {
            // This is the exact inverse of TransformToContainer, so a point converted one way and
            // back returns to its starting value.
            base.TransformFromContainer(ref point, child);
            point.X += this.ViewOrigin.X - ScrollPosition.X;
            point.Y += this.ViewOrigin.Y - ScrollPosition.Y;
            point.X += this.ContentLocation.X - ClientRectangle.Location.X;
            point.Y += this.ContentLocation.Y - ClientRectangle.Location.Y;
        }
        #endregion

        #region ButtonsFunctions
        private bool ComputeButtonsVisibility()
        {
            bool Changed = false;
            if (m_buttons != null)
            {
                // Visibility depends only on whether Text is empty. Never always hides,
                // WhileEditing shows only with text, UnlessEditing shows only without text, and
                // any other mode shows.
                bool Empty = string.IsNullOrEmpty(Text);
                // Change events are suspended while Visible is toggled and restored after the
                // loop.
                m_buttons.SuspendChangeEvents = true;
                foreach (UITextBoxButton Button in m_buttons)
                {
                    if (Button.VisibleMode == UITextBoxButtonVisibleMode.Never ||
                        (Button.VisibleMode == UITextBoxButtonVisibleMode.WhileEditing && Empty == true) ||
                        (Button.VisibleMode == UITextBoxButtonVisibleMode.UnlessEditing && Empty == false))
                    {
                        Changed |= Button.Visible;
                        Button.Visible = false;
                        // When a hidden button had focus, focus moves back to the text box.
                        if (Button.Focused)
                            Focus();
                    }
                    else
                    {
                        Changed |= !Button.Visible;
                        Button.Visible = true;
                    }
                }
                m_buttons.SuspendChangeEvents = false;
            }
            // Returns true if any button's visibility flipped. MeasureContentSize then marks the
            // margins stale.
            return Changed;
        }

        /// <summary>
        /// Computes the position of the visible buttons.
        /// </summary>
        private void ComputeButtonsLayout()
        {
            if (m_buttons == null)
            {
                m_buttonsMargins = Point.Empty;
                return;
            }

            // The first pass only totals widths. Each visible button contributes its width plus
            // ButtonSpace to the left total or the right total, depending on its horizontal
            // alignment.
            bool HasLeftButtons = false, HasRightButtons = false;
            Point Result = Point.Empty;
            int LastButtonsHeight = m_buttonsHeight;
            m_buttonsHeight = 0;
            m_buttons.SuspendChangeEvents = true;

            foreach (UIButton Button in m_buttons)
            {
                if (!Button.Visible)
                {
                    // If the box shows no text and a hidden button is reached before any visible
                    // button has set a height, the previous height is kept. This means the desired
                    // height does not shrink just because the buttons hid themselves when the text
                    // emptied.
                    if (m_buttonsHeight == 0 && LastButtonsHeight != 0 && string.IsNullOrEmpty(DisplayText))
                        m_buttonsHeight = LastButtonsHeight;
                    continue;
                }

                Size ButtonSize = Button.Size;
                // A button with no size yet is measured by its DefaultSize.
                if (ButtonSize.IsEmpty)
                    ButtonSize = Button.DefaultSize;

                int Space = ButtonSize.Width + m_buttonSpace;

                if (m_buttonsHeight < ButtonSize.Height)
                    m_buttonsHeight = ButtonSize.Height;

                if (Button.HorizontalAlignment == HAlignment.Right)
                {
                    Result.Y += Space;
                    HasRightButtons = true;
                }
                else
                {
                    Result.X += Space;
                    HasLeftButtons = true;
                }
            }


            // On each side that has buttons, the trailing ButtonSpace is swapped for
            // ButtonTextSpace. For example, left buttons of 20 and 16 with space 5 and text space
            // 8 give 25 + 21 + 8 - 5 = 49.
            if (HasLeftButtons)
                Result.X += m_buttonTextSpace - m_buttonSpace;

            if (HasRightButtons)
                Result.Y += m_buttonTextSpace - m_buttonSpace;

            // The second pass positions the buttons. Each visible button's Margin gets the running
            // left offset and the running right offset, so left buttons stack from the left edge
            // and right buttons from the right edge in collection order. For example, the first
            // left button gets left margin 0 and the next gets 25.
            m_buttonsMargins = Result;
            Result = Point.Empty;
            foreach (UIButton Button in m_buttons)
            {
                if (!Button.Visible)
                    continue;

                Button.VerticalAlignment = VAlignment.Center;
                Button.Margin = new Thickness(Result.X, 0, Result.Y, 0);
                // The flag asks the button to recompute its bounds from the new margin.
                Button.SetFlags(ElementInternalFlags.RecalculateBounds);

                Size ButtonSize = Button.Size;

                int Space = ButtonSize.Width;
                if (Space == 0)
                    Space = Button.DefaultSize.Width;
                Space += m_buttonSpace;

                if (Button.HorizontalAlignment == HAlignment.Right)
                    Result.Y += Space;
                else
                    Result.X += Space;
            }
            m_buttons.SuspendChangeEvents = false;
        }

        private UIButton GetButtonFromPoint(int x, int y)
        {
            // The point is moved into client-area space, because button Bounds are relative to
            // ClientRectangle.Location as set up by GetElementArea.
            Point p = ClientRectangle.Location;
            x -= p.X;
            y -= p.Y;
            foreach (UIButton button in this.Buttons)
            {
                // Hidden or disabled buttons are skipped. The first button in collection order
                // whose bounds contain the point wins.
                if (!button.IsEnabledVisible)
                    continue;

                if (button.Bounds.Contains(x, y))
                    return button;
            }
            return null;
        }

        private void DrawButtons(UIPaintEventArgs e)
        {
            UIClip Clip = e.Clip;
            // The client rectangle is shifted by this element's Location into the coordinates used
            // by the paint clip, and drawing is clipped to it so buttons never paint over the
            // border.
            Rectangle r = ClientRectangle;
            Point p = this.Location;
            r.Offset(p.X, p.Y);
            using (Region reg = new Region(r))
            {
                e.SetClip(reg);

                if (m_buttons != null)
                {
                    m_buttons.SuspendChangeEvents = true;
                    foreach (UIButton Button in m_buttons)
                    {
                        if (!Button.Visible)
                            continue;

                        Rectangle BRect = Button.Bounds;
                        BRect.Offset(r.X, r.Y);
                        // Only buttons that intersect the current clip are drawn, at their
                        // client-relative bounds shifted into the same space.
                        if (e.Clip.Rectangle.IntersectsWith(BRect))
                            Button.DrawElement(e, BRect.Location);
                    }
                    m_buttons.SuspendChangeEvents = false;
                }
            }
            // The caller's clip is restored so the later text painting is not limited to the
            // client region.
            e.SetClip(Clip);
        }
        #endregion

        #region BounceMode
        protected override bool ShouldSerializeBounceMode()
        {
            // Override scroll box's BounceMode property becauese all directions shouldn't be bounceable by default.
            return BounceMode != BounceMode.None;
        }
        public override void ResetBounceMode()
        {
            BounceMode = BounceMode.None;
        }
        #endregion

        #region Paint Methods
        protected internal override void OnPaintBackground(UIPaintEventArgs e, Point p)
        {
            // Buttons are drawn as part of the background, so the text and caret painted
            // afterwards in OnPaint appear above them.
            base.OnPaintBackground(e, p);

            DrawButtons(e);
        }

        protected override void OnPaint(UIPaintEventArgs e, Rectangle r)
        {
            Graphics gr = e.Graphics;
            string displayText = DisplayText;
            SolidBrush brush = DrawForeBrush, shadowBrush = ActualDrawObjects.ShadowForeBrush;
            Font font = DrawFont;
            // When the placeholder applies, its text and font and the placeholder brush replace
            // the real text, font and foreground brush for this paint.
            bool isDefaultText = IsDefaultText(displayText);
            if (isDefaultText)
            {
                Font df = DefaultTextFont;
                displayText = DefaultText;
                if (df != null)
                    font = df;

                if (m_defaultTextColorBrush != null)
                    brush = m_defaultTextColorBrush;
            }

            // The caret index is the selection end: anchor plus signed length.
            int selectionEnd = SelectionStart + SelectionLength;
            if (Multiline)
                DrawMultiLine(e, displayText, font, brush, shadowBrush, r, isDefaultText);
            else
                DrawSingleLine(e, displayText, font, brush, shadowBrush, r, isDefaultText);

            // The caret is drawn only during the visible blink phase, after the text so it sits on
            // top. It is positioned against the real display text.
            if (m_caretVisible)
                DrawCaret(gr, DisplayText, font, r, selectionEnd);
        }

        private void DrawCaret(Graphics gr, string text, Font font, Rectangle rect, int selectionEnd)
        {
            // A released or transparent caret brush skips drawing entirely.
            if (m_caretBrush == null || m_caretBrush.Color == Color.Transparent)
                return;

            int rectRight = rect.Right;

            if (Multiline)
            {
                DrawTextHelper.WrapTextData data = DrawTextHelper.WrapText(gr, text, font, (WordWrap) ? rect.Width : int.MaxValue);
                int lineWidth = 0, lineHeight = 0, count = data.Lines.Length;

                // This walks the wrapped lines to find the one holding the caret, moving rect.Y
                // down one line height for each line passed.
                for (int i = 0; i < count; i++)
                {
                    DrawTextHelper.DrawLineData line = data.Lines[i];
                    int selectionIndex = selectionEnd - line.Index;
                    bool useLastLine = false;
                    // A caret index before this line's start, when the previous line ended in a
                    // wrap, belongs to the end of the previous line. The Y offset is therefore
                    // undone and that line is used instead.
                    if (selectionIndex < 0 && i - 1 >= 0 && data.Lines[i - 1].Wrap)
                    {
                        line = data.Lines[i - 1];
                        selectionIndex = selectionEnd - line.Index;
                        rect.Y -= data.LineHeight;
                        useLastLine = true;
                    }
                    // A line accepts the caret if the index is inside it, or at its very end when
                    // the line ends without a wrap.
                    if (selectionIndex < line.Length || (!line.Wrap && selectionIndex == line.Length) || useLastLine)
                    {
                        string s = text.Substring(line.Index, selectionIndex);
                        Size size = DrawTextHelper.MeasureString(gr, s, font);
                        lineWidth = size.Width;
                        lineHeight = line.Width;
                        break;
                    }
                    else if (i < count - 1)
                    {
                        // move to next line
                        rect.Y += data.LineHeight;
                    }
                }

                // lineHeight actually holds the caret line's width here. It is used to compute the
                // same alignment offset the text was drawn with, before adding the prefix width
                // and subtracting the horizontal scroll.
                rect.X += OddAlignOffset(rect.Width - lineHeight);
                rect.X = (rect.X + lineWidth) - ScrollPosition.X;
                // At or past the right edge, the caret is pulled left by up to its own width. For
                // example, with right edge 200, caret width 2 and x 200, the caret moves to 198
                // and ends flush with the edge.
                if (rect.X >= rectRight)
                    rect.X -= CaretWidth - (rect.X - rectRight);
                rect.Y += -ScrollPosition.Y;
                rect.Height = data.LineHeight;
                rect.Width = CaretWidth;

                gr.FillRectangle(m_caretBrush, rect);
            }
            else
            {
                // For a single line, the full text width, capped to the rectangle, gives the same
                // alignment offset DrawSingleLine uses, and the caret is vertically centred with
                // the text height. Empty text uses the height of "X".
                Size size = DrawTextHelper.MeasureString(gr, (string.IsNullOrEmpty(text)) ? "X" : text, font);
                int caretWidth = !string.IsNullOrEmpty(text) ? size.Width : 0;
                int caretHeight = size.Height;

                if (caretWidth > rect.Width)
                    caretWidth = rect.Width;

                rect.X += OddAlignOffset(rect.Width - caretWidth);
                rect.X = rect.X + -ScrollPosition.X;
                rect.Width = CaretWidth;
                rect.Y += (rect.Height - caretHeight) / 2;
                rect.Height = caretHeight;

                // The caret index is clamped to the text length so Substring stays valid.
                if (selectionEnd > text.Length)
                    selectionEnd = text.Length;

                string str0 = text.Substring(0, selectionEnd);

                size = DrawTextHelper.MeasureString(gr, str0, font);
                rect.X += size.Width;
                if (rect.X >= rectRight)
                    rect.X -= CaretWidth - (rect.X - rectRight);
                gr.FillRectangle(m_caretBrush, rect);
            }
        }

        private void DrawSingleLine(UIPaintEventArgs e, string text, Font font, SolidBrush brush,
            SolidBrush shadowBrush, Rectangle rect, bool isDefaultText)
        {
            Graphics gr = e.Graphics;
            // An empty string is measured as "X" only for the line height. Its width counts as 0
            // so the alignment offset spans the whole rectangle.
            Size size = DrawTextHelper.MeasureString(gr, (string.IsNullOrEmpty(text)) ? "X" : text, font);
            int textWidth = !string.IsNullOrEmpty(text) ? size.Width : 0;
            int textHeight = size.Height;

            if (textWidth > rect.Width)
                textWidth = rect.Width;

            rect.X += OddAlignOffset(rect.Width - textWidth);
            rect.X = rect.X + -ScrollPosition.X;
            // The draw width is extended by the horizontal scroll so text scrolled off to the left
            // still fills the visible area.
            rect.Width = textWidth + ScrollPosition.X;
            rect.Y += (rect.Height - textHeight) / 2;
            rect.Height = textHeight;

            if (m_singleLineFormat == null)
            {
                m_singleLineFormat = new StringFormat();
                m_singleLineFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
            }

            // The text is drawn in one piece when showing the placeholder, when the box is
            // unfocused with HideSelection on, or when nothing is selected.
            if (isDefaultText || ((!Focused && HideSelection) || SelectionLength == 0))
            {
                DrawTextHelper.DrawString(e, text, font, brush, shadowBrush, rect, m_singleLineFormat);
                return;
            }

            // The signed selection is normalised. For example, with "hello world", start 6 and
            // length -6 give start 0 and length 6, so there is no leading piece, "hello " is
            // highlighted, and "world" follows.
            int start = SelectionStart + ((SelectionLength < 0) ? SelectionLength : 0);
            int length = Math.Abs(SelectionLength);
            Rectangle part = rect;

            // A negative start shortens the length by the same amount and starts at 0.
            if (start < 0)
            {
                length += start;
                start = 0;
            }

            // The unselected prefix is drawn first, capped to the rectangle width. Each later
            // piece starts at the running part.X.
            if (start > 0)
            {
                string beforeSelectionText = text.Substring(0, start);
                size = DrawTextHelper.MeasureString(gr, beforeSelectionText, font);
                textWidth = size.Width;
                if (textWidth > rect.Width)
                    textWidth = rect.Width;

                part.Width = textWidth;
                DrawTextHelper.DrawString(e, beforeSelectionText, font, brush, shadowBrush, part, m_singleLineFormat);
                part.X += textWidth;
            }

            using (SolidBrush selectedForeBrush = new SolidBrush(SelectedForeColor))
            {
                using (SolidBrush selectedBackBrush = new SolidBrush(SelectedBackColor))
                {
                    // The highlighted piece is skipped when the prefix already fills the visible
                    // width.
                    if (part.X - rect.X < rect.Width)
                    {
                        string selectionText = text.Substring(start, length);
                        size = DrawTextHelper.MeasureString(gr, selectionText, font);
                        textWidth = size.Width;
                        part.Width = textWidth;
                        gr.FillRectangle(selectedBackBrush, part);
                        DrawTextHelper.DrawString(e, selectionText, font, selectedForeBrush, shadowBrush, part, m_singleLineFormat);
                        part.X += textWidth;
                    }
                }
            }

            // The remaining suffix is drawn in the normal brush, if any text follows and there is
            // still horizontal room.
            if (text.Length > start + length && part.X - rect.X < rect.Width)
            {
                string afterSelectionText = text.Substring(start + length);
                textWidth = DrawTextHelper.MeasureString(gr, afterSelectionText, font).Width;
                part.Width = textWidth;
                DrawTextHelper.DrawString(e, afterSelectionText, font, brush, shadowBrush, part, m_singleLineFormat);
                part.X += textWidth;
            }
        }

        private void DrawMultiLine(UIPaintEventArgs e, string text, Font font, SolidBrush brush,
            SolidBrush shadowBrush, Rectangle rect, bool isDefaultText)
        {
            // selIndex -1 with length 0 tells DrawAlignedString there is no highlight. That is the
            // case for the placeholder and for an unfocused box with HideSelection on.
            int selIndex = -1, selLength = 0;
            if (!isDefaultText)
            {
                if (Focused || !HideSelection)
                {
                    if (SelectionLength != 0)
                    {
                        selIndex = SelectionStart + ((SelectionLength < 0) ? SelectionLength : 0);
                        selLength = Math.Abs(SelectionLength);
                    }
                }
            }

            using (SolidBrush selForeBrush = new SolidBrush(SelectedForeColor))
            {
                using (SolidBrush selBackBrush = new SolidBrush(SelectedBackColor))
                {
                    Renvaren.Drawing.DrawStringOptions Options = Renvaren.Drawing.DrawStringOptions.NoClip;
                    // NoClip is always set. NoWrap is added when WordWrap is off, so lines break
                    // only where the drawing helper would break unwrapped text.
                    if (!WordWrap)
                        Options |= Renvaren.Drawing.DrawStringOptions.NoWrap;

                    Rectangle textRect = Rectangle.Empty;
                    TextSelection selection = new TextSelection(selIndex, selLength, selForeBrush, selBackBrush);
                    // The scroll position is negated into a drawing offset, so scrolled-off lines
                    // shift above and to the left of the rectangle.
                    Point scrPos = new Point(-ScrollPosition.X, -ScrollPosition.Y);
                    DrawTextHelper.DrawAlignedString(e, text, font, brush, shadowBrush, ref selection, rect, TextAlignment, Options, null, scrPos, out textRect);
                }
            }
        }
        #endregion

        #region Overrides
        protected override void OnResize(Size newCtrlSize)
        {
            // A new size changes the client rectangle, so the button margins and the line layout
            // are recomputed before the base class handles the resize.
            m_buttonsMargins = InvalidMargin;
            UpdateDocumentSize();
            base.OnResize(newCtrlSize);
        }

        protected override void OnLayoutChanged(EventArgs arg)
        {
            UpdateDocumentSize();
            base.OnLayoutChanged(arg);
        }

        protected override void OnBackgroundChanged(object sender, UIBrushEventArgs e)
        {
            // Only border thickness changes affect ClientRectangle, so only they invalidate the
            // margins and remeasure.
            if ((e.Property & BrushProperty.BorderThickness) == BrushProperty.BorderThickness)
            {
                m_buttonsMargins = InvalidMargin;
                UpdateDocumentSize();
            }

            base.OnBackgroundChanged(sender, e);
        }

        protected internal override void OnLayoutUpdated()
        {
            UpdateDocumentSize();

            base.OnLayoutUpdated();
        }

        internal override bool ProcessMouseDown(UIMouseEventArgs e)
        {
            // A left press on an enabled, visible button stops any touch scroll, retargets the
            // event to the button and lets it handle the press, bypassing the text box's own
            // handling.
            if (e.Button == MouseButtons.Left)
            {
                Point point = e.Location;
                UIButton button = GetButtonFromPoint(point.X, point.Y);
                if (button != null)
                {
                    StopScroll();
                    e.Set(button, true);
                    return button.ProcessMouseDown(e);
                }
            }

            return base.ProcessMouseDown(e);
        }

        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Only left presses aimed at the text box itself, not at a button, affect selection.
            if (e.m_element == this && e.Button == MouseButtons.Left)
            {
                // In DoubleClick mode every press first leaves drag selection. Only a quick second
                // press re-enters it.
                if (TextSelectionMode == UITextBoxSelectionMode.DoubleClick)
                    EndTextSelection();

                // Unless the mode is Always or drag selection is already on, a press inside the
                // content returns early for AutoOn, AutoOff, while scrolling, or when the previous
                // press was too long ago. With a 500 ms delay, presses at ticks 1000 and 1300
                // enter selection, while 1000 and 1700 do not.
                if (TextSelectionMode != UITextBoxSelectionMode.Always && !IsTextSelection)
                {
                    if (ContentRectangle.Contains(e.Location))
                    {
                        int previousClick = m_selectionMouseClickTime;
                        m_selectionMouseClickTime = Environment.TickCount;
                        if (TextSelectionMode == UITextBoxSelectionMode.AutoOn
                            || TextSelectionMode == UITextBoxSelectionMode.AutoOff
                            || IsScrolling
                            || Math.Abs(m_selectionMouseClickTime - previousClick) > TextSelectionDoubleClickDelay)
                            return;
                    }
                }
                // Entering drag selection puts the anchor at the character nearest the press.
                // Presses outside the content rectangle also reach this path.
                BeginTextSelection();
                int index = GetCharIndexFromPoint(e.Location.X, e.Location.Y, false);
                Select(index, 0);
                ScrollToCaret();
            }
        }

        protected internal override void OnMouseMove(UIMouseEventArgs e)
        {
            // While dragging with the left button, the anchor stays fixed and the length is set to
            // reach the character under the pointer. Refresh then repaints immediately instead of
            // waiting for the next paint cycle.
            if (e.Button == MouseButtons.Left && IsTextSelection)
            {
                // Passing true lets positions beyond the content edges step one character past the
                // current end, so holding the pointer outside keeps extending the selection and
                // scrolling.
                int index = GetCharIndexFromPoint(e.Location.X, e.Location.Y, true);
                Select(SelectionStart, index - SelectionStart);
                ScrollToCaret();
                Refresh();
            }
            else
            {
                base.OnMouseMove(e);
            }
        }

        protected internal override void OnMouseUp(UIMouseEventArgs e)
        {
            // Releasing the button keeps drag selection on in Always mode, leaves it unchanged in
            // AutoOn, and ends it in the other modes.
            if (TextSelectionMode == UITextBoxSelectionMode.Always)
                BeginTextSelection();
            else if (TextSelectionMode != UITextBoxSelectionMode.AutoOn)
                EndTextSelection();

            base.OnMouseUp(e);
        }

        protected internal override void OnClick(UIMouseEventArgs e)
        {
            //click event will be raised
            if (e.HasTouchMove == GestureDirection.None && IsTextSelection == false && e.Button == MouseButtons.Left)
            {
                int index = GetCharIndexFromPoint(e.Location.X, e.Location.Y, false);
                Select(index, 0);
                ScrollToCaret();
            }

            base.OnClick(e);
        }

        public override void OnMouseGestureStarted(UIMouseEventArgs e, GestureDirection gesture)
        {
            // Gestures are not started during drag selection, so a drag selects text instead of
            // scrolling the view.
            if (!IsTextSelection)
                base.OnMouseGestureStarted(e, gesture);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Keys the base class did not handle are assumed handled. The default branch,
            // read-only edits and unmoved Up/Down reset that so the key can propagate.
            base.OnKeyDown(e);

            if (!e.Handled)
            {
                e.Handled = true;
                switch (e.KeyData)
                {
                    case Keys.Delete:
                        if (!ReadOnly)
                            Delete();
                        else
                            e.Handled = false;
                        break;
                    case Keys.Control | Keys.A:
                        SelectAll();
                        break;
                    case Keys.Control | Keys.C:
                        Copy();
                        break;
                    case Keys.Control | Keys.V:
                        if (!ReadOnly)
                            Paste();
                        else
                            e.Handled = false;
                        break;
                    case Keys.Control | Keys.X:
                        if (!ReadOnly)
                            Cut();
                        else
                            e.Handled = false;
                        break;
                    // Up and Down move only in multiline mode, and they report unhandled otherwise
                    // or when the content area is empty.
                    case Keys.Up:
                    case Keys.Shift | Keys.Up:
                        e.Handled = UpKey(e.Shift);
                        break;
                    case Keys.Left:
                    case Keys.Shift | Keys.Left:
                        LeftKey(e.Shift);
                        break;
                    case Keys.Down:
                    case Keys.Shift | Keys.Down:
                        e.Handled = DownKey(e.Shift);
                        break;
                    case Keys.Right:
                    case Keys.Shift | Keys.Right:
                        RightKey(e.Shift);
                        break;
                    case Keys.Home:
                    case Keys.Shift | Keys.Home:
                        HomeKey(e.Shift);
                        break;
                    case Keys.End:
                    case Keys.Shift | Keys.End:
                        EndKey(e.Shift);
                        break;
                    case Keys.Clear:
                        Clear();
                        break;
                    default:
                        e.Handled = false;
                        break;
                }
            }

            // The view is scrolled to the caret after every key down, whether or not the key was
            // handled here.
            ScrollToCaret();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // Read-only boxes ignore character input entirely. Keys already handled by the base
            // class are not processed again.
            if (!ReadOnly && !e.Handled)
            {
                char c = e.KeyChar;

                switch (c)
                {
                    case (char)Keys.Return:
                        EnterKey(false);
                        break;
                    // Ctrl+Enter arrives as a line-feed character, which EnterKey treats as the
                    // Ctrl variant.
                    case '\n': //Ctrl+Enter
                        EnterKey(true);
                        break;
                    case (char)Keys.Escape:
                        EscapeKey();
                        break;
                    case (char)Keys.Tab:
                        TabKey();
                        break;
                    case (char)Keys.Back:
                        Backspace();
                        break;
                    default:
                        // Printable characters are inserted through Paste, so casing, MaxLength
                        // and selection replacement apply. Other control characters are swallowed
                        // without effect.
                        if (c >= ' ')
                            InsertChar(c);
                        e.Handled = true;
                        break;
                }
            }

            ScrollToCaret();
        }

        protected internal override void OnGotFocus()
        {
            base.OnGotFocus();
            // Focus starts the caret in its visible phase and repaints, which also hides the
            // placeholder when the visibility mode requires it.
            ShowCaret();
            Invalidate();
        }

        protected internal override void OnLostFocus()
        {
            // Losing focus stops the blink, applies the same drag-selection rule as a mouse
            // release, and repaints at once so the selection and caret disappear.
            HideCaret();

            if (TextSelectionMode == UITextBoxSelectionMode.Always)
                BeginTextSelection();
            else if (TextSelectionMode != UITextBoxSelectionMode.AutoOn)
                EndTextSelection();

            Refresh();
            base.OnLostFocus();
        }

        protected internal override void OnEnabledChanged()
        {
            base.OnEnabledChanged();
            Invalidate();
        }
        #endregion

        #region Events
        /// <summary>
        /// Occurs when button in the text box Buttons collection is clicked.
        /// </summary>
        public event UITextBoxButtonEventHandler ButtonClick;

        /// <summary>
        /// Initiates an ButtonClick event.
        /// </summary>
        /// <param name="e">Contains information about the event.</param>
        protected virtual void OnButtonClick(UITextBoxButtonEventArgs e)
        {
            // A button's built-in action runs before the ButtonClick subscribers, so handlers see
            // the text after a Clear, Paste or Cut.
            if (e.Button.Action != TextBoxAction.None)
                DoAction(e.Button.Action);

            if (ButtonClick != null)
                ButtonClick(this, e);
        }
        #endregion

        #region Private Event Methods
        private void CaretTimerTick(object sender, EventArgs e)
        {
            // The blink is frozen in its current phase while any touch scroller is active or the
            // mouse is down, so the caret does not flicker during scrolling.
            if (Internals.TouchScrollHelper.NoActiveScrollers && !Controls.UIElementControl.MouseGesture.IsMouseDown)
            {
                m_caretVisible = !m_caretVisible;
                Invalidate();
            }
        }

        private void ButtonsInvalidated(object sender, UITextBoxButtonEventArgs e)
        {
            // Button bounds are client-relative, so they are shifted by the client location and
            // only that area is repainted.
            Rectangle r = e.Button.Bounds;
            Rectangle cr = ClientRectangle;
            Point p = cr.Location;
            r.Offset(p.X, p.Y);
            SetBackgroundDirty(r);
        }

        private void ButtonsChanged(object sender, UITextBoxButtonEventArgs e)
        {
            // Any collection change can alter the reserved widths, so the margins are dropped, the
            // text is remeasured and the whole element repaints.
            m_buttonsMargins = InvalidMargin;
            UpdateDocumentSize();
            SetBackgroundDirty();
        }

        private void ButtonsClick(object sender, UITextBoxButtonEventArgs e)
        {
            OnButtonClick(e);
        }
        #endregion

        #region Handle key
        /// <summary>
        /// Raises VK_RETURN key.
        /// </summary>
        /// <param name="ctrl">Indicating whether key combination CTRL is pressed.</param>
        private void EnterKey(bool ctrl)
        {
            // In multiline mode with an accept button, the button is clicked when AcceptsReturn
            // equals ctrl. With AcceptsReturn true, Enter adds a line and Ctrl+Enter accepts; with
            // it false, the reverse. Without an accept button, "\r\n" is always inserted.
            if (Multiline)
            {
                //accept with CTRL key pressed or when AcceptsReturn property is false, 
                //AcceptButton property is not null and CTRL is not pressed
                //otherwise create new line 
                if (AcceptButton != null && !(AcceptsReturn ^ ctrl))
                    AcceptButton.PerformClick();
                else
                    Paste("\r\n");
            }
            else
            {
                // A single-line box never inserts a line break. Enter only clicks the accept
                // button, if one is set.
                if (AcceptButton != null)
                    AcceptButton.PerformClick();
            }
        }

        /// <summary>
        /// Raises VK_TAB key.
        /// </summary>
        private void TabKey()
        {

        }

        /// <summary>
        /// Raises VK_ESCAPE key.
        /// </summary>
        private void EscapeKey()
        {

        }

        /// <summary>
        /// Raises VK_END key.
        /// </summary>
        /// <param name="shift">Indicating whether key combination SHIFT is pressed.</param>
        private void EndKey(bool shift)
        {
            if (!Multiline)
            {
                // Shift+End keeps the anchor and extends to the text end. Plain End puts the caret
                // at the end.
                if (shift)
                    Select(SelectionStart, Text.Length - SelectionStart);
                else
                    Select(Text.Length, 0);
            }
            else
            {
                HandleMultilineKey(Keys.End, shift);
            }
        }

        /// <summary>
        /// Raises VK_HOME key.
        /// </summary>
        /// <param name="shift">Indicating whether key combination SHIFT is pressed.</param>
        private void HomeKey(bool shift)
        {
            if (!Multiline)
            {
                // Shift+Home sets the length to minus the anchor, so the caret end lands at index
                // 0.
                if (shift)
                    Select(SelectionStart, -SelectionStart);
                else
                    Select(0, 0);
            }
            else
            {
                HandleMultilineKey(Keys.Home, shift);
            }
        }

        /// <summary>
        /// Raises VK_RIGHT key.
        /// </summary>
        /// <param name="shift">Indicating whether key combination SHIFT is pressed.</param>
        private void RightKey(bool shift)
        {
            // Right moves from the caret end, not from the selection edge. For example, start 2
            // with length 3 puts the caret at 6. EnsureSelection clamps at the text length.
            if (shift)
                Select(SelectionStart, SelectionLength + 1);
            else
                Select(SelectionStart + SelectionLength + 1, 0);
        }

        /// <summary>
        /// Raises VK_DOWN key.
        /// </summary>
        /// <param name="shift">Indicating whether key combination SHIFT is pressed.</param>
        private bool DownKey(bool shift)
        {
            // Returns false for single-line boxes so OnKeyDown leaves the key unhandled.
            return Multiline && HandleMultilineKey(Keys.Down, shift);
        }

        /// <summary>
        /// Raises VK_LEFT key.
        /// </summary>
        /// <param name="shift">Indicating whether key combination SHIFT is pressed.</param>
        private void LeftKey(bool shift)
        {
            // Left mirrors Right. For example, a caret at 0 asks for -1, which EnsureSelection
            // clamps back to 0, so nothing changes.
            if (shift)
                Select(SelectionStart, SelectionLength - 1);
            else
                Select(SelectionStart + SelectionLength - 1, 0);
        }

        /// <summary>
        /// Raises VK_UP key.
        /// </summary>
        /// <param name="shift">Indicating whether key combination SHIFT is pressed.</param>
        private bool UpKey(bool shift)
        {
            return Multiline && HandleMultilineKey(Keys.Up, shift);
        }

        /// <summary>
        /// Erase all the text in the text box control.
        /// </summary>
        private void Clear()
        {
            // Clearing goes through the Text setter, which resets the selection and remeasures.
            Text = null;
        }

        /// <summary>
        /// Performs back space. 
        /// </summary>
        private void Backspace()
        {
            //if selection is active then delete selection
            if (Math.Abs(SelectionLength) > 0)
            {
                // When text is selected, Backspace removes the whole selection, like Delete.
                Delete();
            }
            else if (SelectionStart > 0)
            {
                // Without a selection, the character before the caret is removed, together with
                // its partner if it ends a CR/LF or LF/CR pair. For example, "ab\r\n" with the
                // caret at 4 removes two characters from index 2 and leaves the caret at 2.
                int count = 1;
                int position = SelectionStart - 1;
                if (position < Text.Length)
                {
                    //check for \r\n and \n\r combination
                    if ((Text[position] == '\n' && (position - 1) >= 0 && Text[position - 1] == '\r') ||
                         (Text[position] == '\r' && (position - 1) >= 0 && Text[position - 1] == '\n'))
                    {
                        position--;
                        count++;
                    }
                    Text = Text.Remove(position, count);
                    Select(position, 0);
                }
            }
        }

        /// <summary>
        /// Performs delete.
        /// </summary>
        private void Delete()
        {
            // The normalised selection start is used. At the text end with no selection there is
            // nothing to delete.
            string text = Text;
            int start = SelectionStart + ((SelectionLength < 0) ? SelectionLength : 0);
            if (start < text.Length)
            {
                int length = Math.Abs(SelectionLength);
                // With no selection, the character at the caret is deleted, or both characters of
                // a CR/LF or LF/CR pair starting there.
                if (length == 0)
                {
                    length++;
                    if (start + 1 < text.Length)
                    {
                        if ((text[start] == '\r' && text[start + 1] == '\n') ||
                            text[start] == '\n' && text[start + 1] == '\r')
                        {
                            length++;
                        }
                    }
                }

                Text = text.Remove(start, (length > 0) ? length : 1);
                Select(start, 0);
                // After deleting, the caret is forced into its visible phase while focused, so it
                // shows straight away.
                if (m_showCaret)
                    m_caretVisible = true;
                Invalidate();
            }
        }

        /// <summary>
        /// Inserts a char into the string (paste the char into the text box).
        /// </summary>
        /// <param name="c">The char to insert.</param>
        private void InsertChar(char c)
        {
            Paste(c.ToString());
        }

        /// <summary>
        /// Copies text to the clipboard.
        /// </summary>
        public void Copy()
        {
            // Copy does nothing when PasswordChar is set or nothing is selected. Otherwise the
            // normalised selection substring goes to the clipboard.
            if (PasswordChar == '\0')
            {
                int length = Math.Abs(SelectionLength);
                if (length > 0)
                {
                    int start = SelectionStart + ((SelectionLength < 0) ? SelectionLength : 0);
                    string text = Text.Substring(start, length);
                    Clipboard.SetDataObject(text);
                }
            }
        }

        /// <summary>
        /// Moves text from the text box to the clipboard.
        /// </summary>
        public void Cut()
        {
            // Cut follows the same conditions as Copy, then deletes the selection through Delete.
            if (PasswordChar == '\0')
            {
                int length = Math.Abs(SelectionLength);
                if (length > 0)
                {
                    Copy();
                    Delete();
                }
            }
        }
        #endregion

        #region CharacterCasing Helpers
        private string ApplyCharacterCasing(string str)
        {
            // Empty input becomes null. The Text setter and Paste both treat a null result as
            // "store nothing".
            if (string.IsNullOrEmpty(str))
                return null;

            switch (CharacterCasing)
            {
                case UITextBoxCharacterCasing.Normal: return str;
                // ToUpper and ToLower use the current culture.
                case UITextBoxCharacterCasing.Upper: return str.ToUpper();
                case UITextBoxCharacterCasing.Lower: return str.ToLower();
                case UITextBoxCharacterCasing.Numeric:
                    {
                        // Numeric rejects the whole string if any character fails char.IsNumber,
                        // which also accepts non-ASCII Unicode numerals. There is no partial
                        // filtering.
                        foreach (char c in str)
                        {
                            if (!char.IsNumber(c))
                                return null;
                        }
                        return str;
                    }
            }
            return str;
        }
        #endregion

        #region DrawText Helpers
        /// <summary>
        /// Returns text align offset which has to be positive or 
        /// zero. For example, when text box has right text alignment, it 
        /// causes, that just few letters are visible. Another case is 
        /// center text alignment, when some letters are hide just form 
        /// the half letters.
        /// </summary>
        /// <param name="alignOffset">Text align offset.</param>
        /// <returns>Corrected text align offset.</returns>
        private int OddAlignOffset(int alignOffset)
        {
            // Returns the shift that aligns text of a given width inside the rectangle: the full
            // slack for right alignment, half for centre, zero otherwise. For example, a rectangle
            // of 100 and text of 40 gives 60 for right and 30 for centre. Callers cap the text
            // width to the rectangle so the slack is never negative.
            switch (TextAlignment)
            {
                case Alignment.TopRight:
                case Alignment.MiddleRight:
                case Alignment.BottomRight: return alignOffset;
                case Alignment.TopCenter:
                case Alignment.MiddleCenter:
                case Alignment.BottomCenter: return alignOffset / 2;
            }
            return 0;
        }

        private int GetCharIndexFromPoint(int x, int y, bool selecting)
        {
            string text = DisplayText;

            // While the placeholder shows, every point maps to index 0.
            if (IsDefaultText(text))
                return 0;

            Rectangle rect = ContentRectangle;
            if (!rect.IsEmpty)
            {
                if (!Multiline)
                {
                    int selEnd = SelectionStart + SelectionLength;
                    // Left of the content, a click maps to index 0, but a drag maps to one before
                    // the caret end. Right of it, a click maps to the text length and a drag to
                    // one past the end, so holding the pointer outside keeps extending.
                    if (x < rect.Left)
                    {
                        if (!selecting)
                            return 0;
                        return selEnd - 1;
                    }
                    else if (x > rect.Right)
                    {
                        if (!selecting)
                            return text.Length;
                        return selEnd + 1;
                    }

                    // The point is converted into text space by adding the scroll offset and
                    // removing the same alignment offset the text was drawn with.
                    x += ScrollPosition.X;

                    float offset = 0;
                    using (UIGraphics g = CreateGraphicsEx())
                    {
                        Size size = DrawTextHelper.MeasureString(g.Graphics, text, Font);
                        if (size.Width > rect.Width)
                            size.Width = rect.Width;

                        x -= OddAlignOffset(rect.Width - size.Width);

                        // Character widths are measured one by one, and the first character whose
                        // midpoint lies at or right of x wins. For example, with rect.X 5 and two
                        // 8 px characters, x = 10 is past 9 for the first and within 17 for the
                        // second, so the result is index 1.
                        for (int i = 0; i < text.Length; i++)
                        {
                            size = DrawTextHelper.MeasureString(g.Graphics, text[i].ToString(), Font);

                            if (x <= rect.X + offset + size.Width / 2)
                                return i;

                            offset += size.Width;
                        }

                        return text.Length;
                    }
                }
                else
                {
                    using (UIGraphics g = CreateGraphicsEx())
                    {
                        Rectangle r = rect;

                        DrawTextHelper.WrapTextData data = DrawTextHelper.WrapText(g.Graphics, text, Font,
                        (WordWrap) ? r.Width : int.MaxValue);
                        int lineCount = data.Lines.Length;

                        // The line index comes from the scrolled y divided by the line height. For
                        // example, with rect.Y 2, scroll 30 and line height 15, y = 20 gives (20 -
                        // 2 + 30) / 15 = 3.
                        int lineIndex = (y - rect.Y + ScrollPosition.Y) / data.LineHeight;

                        // Above or below the content, a click maps to the first or last visible
                        // line, while a drag steps one line beyond the current one so the view
                        // keeps scrolling. The result is then clamped to the existing lines.
                        if (y < rect.Top)
                            lineIndex = (!selecting) ?
                                (ScrollPosition.Y / data.LineHeight) : (lineIndex - 1);
                        if (y > rect.Bottom)
                            lineIndex = (!selecting) ?
                                ((ScrollPosition.Y + rect.Height) / data.LineHeight) : (lineIndex + 1);

                        if (lineIndex < 0)
                            lineIndex = 0;
                        else if (lineIndex >= lineCount)
                            lineIndex = lineCount - 1;

                        DrawTextHelper.DrawLineData line = data.Lines[lineIndex];

                        // A trailing empty last line maps to the end of the text, so the caret can
                        // be placed after a final line break.
                        if (lineIndex == lineCount - 1 && line.Length == 0)
                            return text.Length;

                        x += ScrollPosition.X;

                        // The same capped line width as the drawing code gives the alignment
                        // shift. Then the midpoint scan used for single lines runs within this
                        // line's substring.
                        int lineWidth = line.Width;
                        if (lineWidth > rect.Width)
                            lineWidth = rect.Width;
                        x -= OddAlignOffset(rect.Width - lineWidth);

                        float offset = 0;

                        string lineText = text.Substring(line.Index, line.Length);
                        for (int i = 0; i < lineText.Length; i++)
                        {
                            Size size = DrawTextHelper.MeasureString(g.Graphics, lineText[i].ToString(), Font);

                            if (x <= rect.X + offset + size.Width / 2)
                                return line.Index + i;

                            offset += size.Width;
                        }

                        return line.Index + line.Length;
                    }
                }
            }
            return 0;
        }
        #endregion

        #region Show and hide caret
        /// <summary>
        /// Creates and displays the text caret.
        /// </summary>
        private void ShowCaret()
        {
            // The caret starts visible and the blink begins. m_showCaret lets Select restart the
            // blink on later moves.
            m_caretVisible = true;
            m_showCaret = true;
            m_caretTimer.Enabled = true;
        }

        /// <summary>
        /// Hides the text caret.
        /// </summary>
        public void HideCaret()
        {
            // The timer check allows HideCaret to be called after Dispose has released the timer.
            if (m_caretTimer != null)
                m_caretTimer.Enabled = false;

            m_caretVisible = false;
            m_showCaret = false;
        }
        #endregion

        #region ScrollCaret
        /// <summary>
        /// Ensures the caret is visible in the text box control, 
        /// scrolling the contents of the text box as necessary.
        /// </summary>
        public void ScrollToCaret()
        {
            //get content rectangle
            Rectangle rect = ContentRectangle;
            // An empty content area leaves the scroll position untouched.
            if (rect.IsEmpty)
                return;

            using (UIGraphics g = CreateGraphicsEx())
            {
                Rectangle r = rect;
                string displayText = DisplayText;

                // While the placeholder shows, its text and font are used with the caret at 0, so
                // the view scrolls back to the start of the placeholder.
                bool isDefaultText = IsDefaultText(displayText);
                if (isDefaultText)
                    displayText = DefaultText;

                Font f = (isDefaultText) ? DefaultTextFont : Font;

                int selectionEnd = (!isDefaultText) ? SelectionStart + SelectionLength : 0;

                ScrollToCaret(g.Graphics, displayText, f, selectionEnd, r.Size);
            }
        }

        ///<summary>Scrolls to karet using specified font and rectangle.</summary>
        private void ScrollToCaret(Graphics gr, string text, Font font, int selectionEnd, Size size)
        {
            // Computes a new scroll position from the current one and writes it back only if it
            // changed.
            Point scrollPos = ScrollPosition;
            if (Multiline)
            {
                DrawTextHelper.WrapTextData data = DrawTextHelper.WrapText(gr, text, font, (WordWrap) ? size.Width : int.MaxValue);
                int lineCount = data.Lines.Length;
                int lineHeight = 0;
                for (int i = 0; i < lineCount; i++)
                {
                    DrawTextHelper.DrawLineData line = data.Lines[i];
                    int selectionIndex = selectionEnd - line.Index;
                    bool useLastLine = false;
                    // The caret line is found with the same wrap rule as DrawCaret, so the
                    // scrolling agrees with where the caret is drawn.
                    if (selectionIndex < 0 && i - 1 >= 0 && data.Lines[i - 1].Wrap)
                    {
                        line = data.Lines[i - 1];
                        selectionIndex = selectionEnd - line.Index;
                        useLastLine = true;
                    }
                    if (selectionIndex < line.Length || (!line.Wrap && selectionIndex == line.Length) || useLastLine)
                    {
                        // With WordWrap on, horizontal scroll is reset to 0, since wrapped lines
                        // are laid out to the content width.
                        if (WordWrap)
                        {
                            scrollPos.X = 0;
                            break;
                        }

                        string s = text.Substring(line.Index, selectionIndex);
                        Size size2 = DrawTextHelper.MeasureString(gr, s, font);
                        int x = size2.Width;
                        //if not visible, make visible
                        int offset = x - scrollPos.X;
                        // Without wrapping, the horizontal scroll moves only as far as needed. For
                        // example, a width of 100, caret x 250 and scroll 0 give offset 250, so
                        // the scroll becomes 150.
                        if (offset > size.Width)
                        {
                            scrollPos.X += offset - size.Width;
                            break;
                        }
                        else if (offset < 0)
                        {
                            scrollPos.X += offset;
                            break;
                        }
                        break;
                    }
                    else if (i < lineCount - 1)
                    {
                        // lineHeight accumulates the top y of the caret's line, one line height
                        // per line passed.
                        lineHeight += data.LineHeight; //move to the next line
                    }
                }

                //if not visible, make visible
                int offsetY = lineHeight - scrollPos.Y;
                // If the whole text fits, the vertical scroll is 0. Otherwise the view scrolls
                // down when the caret line's bottom is below it, or up when its top is above it.
                if (data.Height < size.Height)
                {
                    scrollPos.Y = 0;
                }
                else if ((offsetY + data.LineHeight) > size.Height)
                {
                    scrollPos.Y += (offsetY + data.LineHeight) - size.Height;
                }
                else if (offsetY < 0)
                {
                    scrollPos.Y += offsetY;
                }
                else if ((data.Height - size.Height) < scrollPos.Y && scrollPos.Y > 0)
                {
                    scrollPos.Y += (data.Height - size.Height) - scrollPos.Y;
                }
            }
            else
            {
                Size size2 = DrawTextHelper.MeasureString(gr, text, font);
                // For a single line, the view first scrolls back so no blank space shows after the
                // end of the text, clamped at 0. For example, text 150, view 100 and scroll 80
                // give offset 70 < 100, so the scroll becomes 50.
                int offset = size2.Width - scrollPos.X;
                //make visible
                if (offset < size.Width)
                    scrollPos.X -= size.Width - offset;
                if (scrollPos.X < 0)
                    scrollPos.X = 0;

                // Then the prefix up to the caret is measured and the scroll shifts just enough to
                // bring the caret inside the view.
                string str0 = text.Substring(0, selectionEnd);
                size2 = DrawTextHelper.MeasureString(gr, str0, font);
                int x = size2.Width;
                //if not visible, make visible
                offset = x - scrollPos.X;
                if (offset > size.Width)
                    scrollPos.X += offset - size.Width;
                else if (offset < 0)
                    scrollPos.X += offset;
            }

            if (scrollPos != ScrollPosition)
                ScrollPosition = scrollPos;
        }
        #endregion

        private bool HandleMultilineKey(Keys key, bool shift)
        {
            Rectangle rect = ContentRectangle;
            if (rect.IsEmpty)
                return false;

            int selectionEnd, lineIndex, lineOffset;
            using (UIGraphics g = CreateGraphicsEx())
            {
                Rectangle r = rect;
                string displayText = DisplayText;

                bool isDefaultText = IsDefaultText(displayText);
                // Returns false while the placeholder shows or the content area is empty, so
                // OnKeyDown reports the key unhandled. Otherwise it returns true even if the caret
                // could not move.
                if (isDefaultText)
                    return false;

                Font font = Font;
                selectionEnd = SelectionStart + SelectionLength;
                DrawTextHelper.WrapTextData data = DrawTextHelper.WrapText(g.Graphics, displayText, font,
                    (WordWrap) ? r.Width : int.MaxValue);
                int lineCount = data.Lines.Length;
                lineIndex = 0;
                lineOffset = 0;

                // Finds the caret's line and its column as a character count within the line, with
                // the same boundary rule as DrawCaret but without the wrap fallback.
                for (; lineIndex < lineCount; lineIndex++)
                {
                    DrawTextHelper.DrawLineData line = data.Lines[lineIndex];
                    lineOffset = selectionEnd - line.Index;
                    if (lineOffset < line.Length || (!line.Wrap && lineOffset == line.Length))
                        break;
                }

                // Up and Down change only the line index. The column is carried as a character
                // count, not a pixel position, so the caret can shift sideways on proportional
                // fonts.
                if (key == Keys.Up)
                    lineIndex -= 1;
                else if (key == Keys.Down)
                    lineIndex += 1;

                // A target line outside the text, such as Up from the first line, keeps the
                // current caret end. The selection is still reapplied below.
                if (lineIndex >= 0 && lineIndex < lineCount)
                {
                    DrawTextHelper.DrawLineData line = data.Lines[lineIndex];

                    if (key == Keys.Home)
                        lineOffset = 0;
                    else if (key == Keys.End)
                        lineOffset = line.Length - ((line.Wrap) ? 1 : 0);
                    else if (key == Keys.Down && lineIndex == lineCount - 1 && line.Length == 0)
                        lineOffset = displayText.Length - line.Index;
                    else if (lineOffset > line.Length)
                        lineOffset = line.Length;

                    selectionEnd = line.Index + lineOffset;
                }

                // Shift keeps the anchor and extends to the new end. Otherwise the caret collapses
                // there, and Select applies EnsureSelection's line-gap adjustment.
                if (shift)
                    Select(SelectionStart, selectionEnd - SelectionStart);
                else
                    Select(selectionEnd, 0);
            }
            return true;
        }
    }
}
