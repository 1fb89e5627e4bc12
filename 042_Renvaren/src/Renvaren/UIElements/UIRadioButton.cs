/*
 * A radio button drawn as a state icon beside its text. The checked, unchecked and disabled icons
 * sit in m_bitmap, which is taken from the theme until the first custom image is set, after which
 * a cloned array is used and StateIconsCloned is set. Setting Checked to true unchecks sibling
 * radio buttons in the same UIPanel with the same Group, and CheckedChanged is raised only when
 * the pressed flag reports a change. Size calculation and painting place the icon by CheckAlign
 * and put the text in the remaining space.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using Renvaren.Drawing;
using Renvaren.UIElements.Themes;

namespace Renvaren.UIElements
{
    /// <summary>
    /// Represents a Windows radio button control.
    /// </summary>
    public class UIRadioButton : UIButton
    {
        /// <summary>
        /// State icons, read at slot 0 for checked, 1 for unchecked and 2 for disabled; taken from
        /// the theme's RadioButtonBitmaps and replaced by a cloned array before the first write.
        /// </summary>
        internal Bitmap[] m_bitmap;
        /// <summary>
        /// Handler list behind CheckedChanged.
        /// </summary>
        private EventHandler md;
        private Alignment m_boxAlignment = Alignment.MiddleLeft;
        /// <summary>
        /// Buttons are in one group when these strings are equal, so under the empty default all
        /// ungrouped sibling buttons form one group.
        /// </summary>
        private string m_Group = "";

        public UIRadioButton()
            : this(null, null)
        {
            this.m_privateLabelFlags = this.m_privateLabelFlags | LabelInternalFlags.IsTwoStateButton;
        }

        internal UIRadioButton(UIStyle style, string name)
            : base(style, name)
        {
            // AutoCheck is on by default, so ShouldSerializeAutoCheck below writes it only when it
            // is cleared.
            this.m_privateLabelFlags = this.m_privateLabelFlags | LabelInternalFlags.AutoCheck | LabelInternalFlags.IsTwoStateButton;
            this.m_layoutRules = LayoutBehaviorRules.Moveable;
            this.m_bitmap = UIThemeManager.CurrentTheme.RadioButtonBitmaps.StateIcons;
        }

        internal override ElementInternalFlags DefaultFlags()
        {
            return base.DefaultFlags() | ElementInternalFlags.AutoSizeMode;
        }

        protected override bool ShouldSerializeAutoCheck()
        {
            return (this.m_privateLabelFlags & LabelInternalFlags.AutoCheck) == LabelInternalFlags.None;
        }

        /// <summary>
        /// Gets or sets the button image to display when the button is checked.
        /// </summary>
        public Bitmap CheckedButtonImage
        {
            get
            {
                // A missing icon is loaded from the theme when first read, but only while the
                // icons have not been cloned.
                if (this.m_bitmap[0] == null && (this.m_privateLabelFlags & LabelInternalFlags.StateIconsCloned) == LabelInternalFlags.None)
                    UIThemeManager.CurrentTheme.LoadStateIconIfThemeSource(this.m_bitmap, this, CheckBoxType.Checked);
                return this.m_bitmap[0];
            }
            set { this.SetBtnBitmap(CheckBoxType.Checked, value); }
        }

        protected virtual bool ShouldSerializeCheckedButtonImage()
        {
            // Written only when the image differs from what the theme would supply.
            return !UIThemeManager.CurrentTheme.StateIconsEqual(this.CheckedButtonImage, this, CheckBoxType.Checked);
        }

        public void ResetCheckedButtonImage()
        {
            // Restores the theme icon through SetBtnBitmap, which clones the array first if that
            // has not happened yet.
            this.CheckedButtonImage = UIThemeManager.CurrentTheme.RadioButtonBitmaps.StateIcon(CheckBoxType.Checked);
        }

        /// <summary>
        /// Gets or sets the button image to display when the button is unchecked.
        /// </summary>
        public Bitmap UncheckedButtonImage
        {
            get
            {
                if (this.m_bitmap[1] == null && (this.m_privateLabelFlags & LabelInternalFlags.StateIconsCloned) == LabelInternalFlags.None)
                    UIThemeManager.CurrentTheme.LoadStateIconIfThemeSource(this.m_bitmap, this, CheckBoxType.Unchecked);
                return this.m_bitmap[1];
            }
            set { this.SetBtnBitmap(CheckBoxType.Unchecked, value); }
        }

        protected virtual bool ShouldSerializeUncheckedButtonImage()
        {
            return !UIThemeManager.CurrentTheme.StateIconsEqual(this.UncheckedButtonImage, this, CheckBoxType.Unchecked);
        }

        public void ResetUncheckedButtonImage()
        {
            this.UncheckedButtonImage = UIThemeManager.CurrentTheme.RadioButtonBitmaps.StateIcon(CheckBoxType.Unchecked);
        }

        /// <summary>
        /// Gets or sets the button image to display when the button is disabled.
        /// </summary>
        public Bitmap DisabledButtonImage
        {
            get
            {
                if (this.m_bitmap[2] == null && (this.m_privateLabelFlags & LabelInternalFlags.StateIconsCloned) == LabelInternalFlags.None)
                    UIThemeManager.CurrentTheme.LoadStateIconIfThemeSource(this.m_bitmap, this, CheckBoxType.Disabled);
                return this.m_bitmap[2];
            }
            set { this.SetBtnBitmap(CheckBoxType.Disabled, value); }
        }

        protected virtual bool ShouldSerializeDisabledButtonImage()
        {
            return !UIThemeManager.CurrentTheme.StateIconsEqual(this.DisabledButtonImage, this, CheckBoxType.Disabled);
        }

        public void ResetDisabledButtonImage()
        {
            this.DisabledButtonImage = UIThemeManager.CurrentTheme.RadioButtonBitmaps.StateIcon(CheckBoxType.Disabled);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected internal override Size DefaultSize
        {
            get { return new Size(100, 20); }
        }

        protected override Size OnCalculateDesiredContentSize()
        {
            if (this.ElementContainer != null)
            {
                // Measured with an unbounded size and no Graphics; a button with no hosting
                // control reports Size.Empty.
                Size szMax = this.MeasureContentSize((Graphics)null, new Size(Int32.MaxValue, Int32.MaxValue));
                Bitmap bmp = this.m_bitmap != null ? this.UncheckedButtonImage : null;
                // Without an icon a DPI-scaled 15 px square is assumed, the same size OnPaint
                // uses.
                Size szIcon = bmp != null ? bmp.Size : new Size(Constants.DPIScaleX(15), Constants.DPIScaleX(15));
                // Side alignments add the icon width plus TextImageSpacing, while top and bottom
                // center add the icon height and MiddleCenter adds nothing. For example, 60x16
                // text, a 15x15 icon and spacing 4 with MiddleLeft give 79x16, and the height
                // stays 16 because it already exceeds the icon's 15.
                switch (m_boxAlignment)
                {
                    case Alignment.BottomLeft:
                    case Alignment.BottomRight:
                    case Alignment.MiddleLeft:
                    case Alignment.MiddleRight:
                    case Alignment.TopLeft:
                    case Alignment.TopRight:
                        szMax.Width = szMax.Width + szIcon.Width + this.TextImageSpacing;
                        break;
                    case Alignment.BottomCenter:
                    case Alignment.TopCenter:
                        szMax.Height = szMax.Height + szIcon.Height;
                        break;
                }

                if (szMax.Width < szIcon.Width)
                    szMax.Width = szIcon.Width;

                if (szMax.Height < szIcon.Height)
                    szMax.Height = szIcon.Height;
                return szMax;
            }
            return Size.Empty;
        }

        /* properties */
        /// <summary>
        /// Gets or sets the name of the group the radio button belongs to.
        /// </summary>
        [XmlAttribute]
        [DefaultValue("")]
        public string Group
        {
            get { return m_Group; }
            set
            {
                // Only repaints; changing the group does not uncheck buttons that are already
                // checked.
                m_Group = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating alignment of the radio button.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(Renvaren.Drawing.Alignment.MiddleLeft)]
        public Alignment CheckAlign
        {
            get { return m_boxAlignment; }
            set
            {
                if (m_boxAlignment != value)
                {
                    m_boxAlignment = value;
                    this.Invalidate();
                }
            }
        }

        protected virtual bool ShouldSerializeCheckAlign()
        {
            return m_boxAlignment != Alignment.MiddleLeft;
        }

        /// Determines whether the UIElement is checked.
        [XmlAttribute]
        [DefaultValue(false)]
        public bool Checked
        {
            // The checked state is the element's Pressed flag.
            get { return this.HasFlags(ElementInternalFlags.Pressed); }
            set
            {
                // Siblings are cleared before this one is set, so their CheckedChanged handlers
                // run first.
                if (value) this.GroupCheck();
                // The event and repaint happen only when SetFlags or ResetFlags returns true.
                if (value ? this.SetFlags(ElementInternalFlags.Pressed) : this.ResetFlags(ElementInternalFlags.Pressed))
                {
                    this.OnCheckedChanged(EventArgs.Empty);
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Occurs when the current control has changed its state.
        /// </summary>
        public event EventHandler CheckedChanged
        {
            // The accessors are synchronized on the instance and combine or remove handlers on md.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { md = (EventHandler)Delegate.Combine(md, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { md = (EventHandler)Delegate.Remove(md, value); }
        }

        /// <summary>
        /// Raises the CheckedChanged event.
        /// </summary>
        /// <param name="args"><see cref="System.EventArgs"/> that contains the event data.</param>
        protected virtual void OnCheckedChanged(EventArgs args)
        {
            if (md != null) md.Invoke(this, args);
        }

        private Bitmap StateBitmap
        {
            get
            {
                // Enabled buttons show the checked or unchecked icon. Disabled ones show the
                // unchecked icon when unchecked and the disabled icon only when checked.
                if (this.Enabled)
                {
                    if (!this.Checked)
                        return this.UncheckedButtonImage;
                    return this.CheckedButtonImage;
                }
                if (!this.Checked)
                    return this.UncheckedButtonImage;
                return this.DisabledButtonImage;
            }
        }

        /// <summary>
        /// A click only ever checks, so a button that is already checked stays checked; returns
        /// IsPressed.
        /// </summary>
        protected override bool PerformCheck()
        {
            if (!this.Checked)
                this.Checked = true;
            return this.IsPressed;
        }

        protected override void OnPaint(UIPaintEventArgs e, Rectangle rect)
        {
            Rectangle textRect = rect;
            Bitmap bmp = this.m_bitmap != null ? this.StateBitmap : null;
            Size imgSz = Size.Empty;
            if (bmp != null)
            {
                imgSz = bmp.Size;
            }
            else // draw default button
            {
                imgSz.Width = Constants.DPIScaleX(15);
                imgSz.Height = imgSz.Width;
            }

            // AlignmentToLocation returns the icon position and, through the ref argument, narrows
            // textRect to the space left for the text.
            Point pt = this.AlignmentToLocation(m_boxAlignment, rect, imgSz, ref textRect);

            // Uses the icon if there is one; otherwise DrawRadioButton is called with the
            // DPI-scaled square.
            if (bmp != null)
                GraphicsEx.DrawImageEx(e.Graphics, bmp, pt.X, pt.Y);
            else
                DrawRadioButton(e.Graphics, pt, imgSz, this.Checked, this.Enabled);

            this.OnDrawImageAndText(e, textRect, this.DisplayText, this.ImageToDraw);
        }

        public static void DrawRadioButton(Graphics g, Point pos, Size sz, bool bChecked, bool bEnabled)
        {
        }

        private void GroupCheck()
        {
            // Only siblings under a UIPanel parent are considered; radio buttons elsewhere do not
            // uncheck each other.
            if (this.Parent != null && this.Parent is UIPanel)
            {
                foreach (UIElement child in ((UIPanel)this.Parent).Children)
                {
                    if (child is UIRadioButton)
                    {
                        // Siblings are told apart from this button by Name, so another button with
                        // the same Name and group stays checked. Setting Checked to false on the
                        // others raises their CheckedChanged if they were checked.
                        if (child.Name != this.Name && m_Group == ((UIRadioButton)child).Group)
                            ((UIRadioButton)child).Checked = false;
                    }
                }
            }
        }

        private void SetBtnBitmap(CheckBoxType typ, Bitmap bmp)
        {
            // Assigning the same bitmap again is ignored.
            if (this.m_bitmap[(int)typ] != bmp)
            {
                // Before the first change the array is replaced by the theme's clone, or by a
                // shallow copy when the theme returns null, so writes never go into the array the
                // button started with.
                if ((this.m_privateLabelFlags & LabelInternalFlags.StateIconsCloned) == LabelInternalFlags.None)
                {
                    this.m_bitmap = UIThemeManager.CurrentTheme.CloneStateIcons(this) ?? (Bitmap[])this.m_bitmap.Clone();
                    this.m_privateLabelFlags = this.m_privateLabelFlags | LabelInternalFlags.StateIconsCloned;
                }
                this.m_bitmap[(int)typ] = bmp;
                this.Invalidate();
            }
        }

        internal override void SetDefaultAppearance(UIElementAppearance p, UIStyle style)
        {
            // Uses the default check box colors, middle-left text and 2 px padding.
            style.DefaultColors.DefaultCheckBoxAppearance(p);
            this.TextAlignment = Alignment.MiddleLeft;
            this.Padding = new Thickness(2);
        }
    }
}
