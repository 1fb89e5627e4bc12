using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections;
using Renvaren.UIElements.Themes;
using Renvaren.UIElements.Internals;
using Renvaren.Drawing;
using Renvaren.Controls;

namespace Renvaren.UIElements
{
    /// <summary>
    /// Represents a list view that displays data items by means of row templates.
    /// </summary>
    /// <seealso cref="M:Renvaren.UIElements.UIListView.AlternateDataTemplate"/>
    /// <seealso cref="P:Renvaren.UIElements.UIListView.DataTemplate"/>
    /// <seealso cref="M:Renvaren.UIElements.UIListView.HeaderTemplate"/>
    /// <seealso cref="M:Renvaren.UIElements.UIListView.FooterTemplate"/>
    /// <seealso cref="M:Renvaren.UIElements.UIListView.SelectedDataTemplate"/>
    public class UIListView : UIBaseListView
    {
        #region data members
        /// <summary>
        /// Defaults templates for templates not specified in Theme.
        /// </summary>
        /// <remarks>Members should can be null.</remarks>
        internal UIControl[] m_defaultRowTemplates = new UIControl[UIBaseListView.RowTemplateCount];
        private Renvaren.Controls.ImageListEx m_imageList;
        private string m_displayMember = string.Empty;
        private string m_valueMember = string.Empty;
        private string m_imageMember = string.Empty;
        private Color m_selectedBackColor = UIThemeManager.CurrentTheme.DefaultColors.Highlight;
        private Color m_selectedForeColor;
        private System.Drawing.Font m_selectedFont = UIControl.DefaultFont;

        /// <summary>
        /// The template whose passive mode is set to false. 
        /// </summary>
        internal int m_activeTemplateIndex = -1;
        private int m_bHasPanelTemplate = -1;
        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="UIListView"/> class.
        /// </summary>
        /// <overloads> 
        ///  Initializes a new instance of the <see cref="UIListView"/> class.
        ///  Initializes a new instance of the <see cref="UIListView"/> class with the specified theme <paramref name="style"/>.
        ///  Initializes a new instance of the <see cref="UIListView"/> class with the specified theme <paramref name="style"/> and <paramref name="name"/>.
        /// </overloads> 
        public UIListView()
            : this(null, null)
        {
            m_selectedForeColor = UIThemeManager.CurrentTheme.DefaultColors.HighlightText;
        }

        internal UIListView(UIStyle style, string name)
            : base(style, name)
        {
            m_selectedForeColor = UIThemeManager.CurrentTheme.DefaultColors.HighlightText;
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="UIControl"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The default templates are owned by this list and disposed here. Templates
                // assigned from outside are left to their owner.
                ResetDefaultDataTemplates();
                if (m_containerEventSet)
                    ElementContainer.ElementActionEvent -= new UITemplateActionEventHandler(OnTemplateElementAction);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gets or sets an array that contains the items displayed in the view (alternative to <see cref="UIBaseListView.DataSource"/> property).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string[] StringData
        {
            get
            {
                return (this.DataSource as string[]);
            }
            set
            {
                // An empty array is stored as null, so an empty list and no data serialize the
                // same way.
                if (value != null && value.Length == 0)
                    value = null;
                DataSource = value;
            }
        }
        /// <summary>
        /// Determines whether the <see cref="StringData"/> property should be serialized.
        /// </summary>
        /// <returns><c>true</c> if the value of this property has changed from its default; otherwise, <c>false</c>.</returns>
        protected virtual bool ShouldSerializeStringData()
        {
            string[] strData = this.StringData;
            return (strData != null && strData.Length > 0);
        }
        /// <summary>
        /// Resets the value of the <see cref="StringData"/> property.
        /// </summary>
        public virtual void ResetStringData()
        {
            StringData = null;
        }
        /// <summary>
        /// Determines whether the <see cref="DataSource"/> property should be serialized.
        /// </summary>
        /// <returns><c>true</c> if the value of this property has changed from its default; otherwise, <c>false</c>.</returns>
        protected override bool ShouldSerializeDataSource()
        {
            // A string array source is serialized as StringData, so it is not written twice.
            return StringData == null && base.ShouldSerializeDataSource();
        }
        #region templates
        /// <summary>
        /// Gets or sets a template drawn for items without an explicit template (<see cref="UIControl"/>).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override UIControl DataTemplate
        {
            // Each default getter creates its label lazily and stores it through the setter, so
            // the default also becomes the assigned template in m_templates. Defaults are disposed
            // with ResetDefaultDataTemplates.
            get
            {
                if (m_templates[0] != null)
                    return m_templates[0];

                if (m_defaultRowTemplates[0] == null)
                    m_defaultRowTemplates[0] = CreateDefaultDataTemplate(TemplateType.Normal);
                DataTemplate = m_defaultRowTemplates[0];
                return m_defaultRowTemplates[0];
            }
            set
            {
                base.DataTemplate = value;
            }
        }
        /// <summary>
        /// Gets or sets a template that is drawn above the selected item cell.
        /// </summary>
        /// <value>The selected data template.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override UIControl SelectedDataTemplate
        {
            get
            {
                if (m_templates[2] != null)
                    return m_templates[2];

                if (m_defaultRowTemplates[2] == null)
                    m_defaultRowTemplates[2] = CreateDefaultDataTemplate(TemplateType.Selected);
                SelectedDataTemplate = m_defaultRowTemplates[2];
                return m_defaultRowTemplates[2];
            }
            set
            {
                // If the selected slot still holds the default, it is cleared before a different
                // template is assigned.
                if (m_templates != null && value != m_defaultRowTemplates[2] && m_templates[2] == m_defaultRowTemplates[2])
                    m_templates[2] = null;
                base.SelectedDataTemplate = value;
            }
        }
        /// <summary>
        /// Gets or sets an alternate template drawn over each even item (<see cref="UIControl"/>).
        /// </summary>
        /// <value>The alternate data template.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override UIControl AlternateDataTemplate
        {
            get
            {
                if (m_templates[1] != null)
                    return m_templates[1];

                if (m_defaultRowTemplates[1] == null)
                    m_defaultRowTemplates[1] = CreateDefaultDataTemplate(TemplateType.Alternate);
                AlternateDataTemplate = m_defaultRowTemplates[1];
                return m_defaultRowTemplates[1];
            }
            set
            {
                base.AlternateDataTemplate = value;
            }
        }
        /// <summary>
        /// Gets or sets a header cell template.
        /// </summary>
        /// <value>The header template.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override UIControl HeaderTemplate
        {
            get
            {
                if (m_templates[3] != null)
                    return m_templates[3];

                if (m_defaultRowTemplates[3] == null)
                    m_defaultRowTemplates[3] = CreateDefaultDataTemplate(TemplateType.Header);
                HeaderTemplate = m_defaultRowTemplates[3];
                return m_defaultRowTemplates[3];
            }
            set
            {
                base.HeaderTemplate = value;
            }
        }
        /// <summary>
        /// Gets or sets a footer cell template.
        /// </summary>
        /// <value>The footer template.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override UIControl FooterTemplate
        {
            get
            {
                if (m_templates[4] != null)
                    return m_templates[4];

                if (m_defaultRowTemplates[4] == null)
                    m_defaultRowTemplates[4] = CreateDefaultDataTemplate(TemplateType.Footer);
                FooterTemplate = m_defaultRowTemplates[4];
                return m_defaultRowTemplates[4];
            }
            set
            {
                base.FooterTemplate = value;
            }
        }

        /// <summary>
        /// Creates the <see cref="UIBaseListView.DataTemplate"/> of list view.
        /// </summary>
        /// <param name="type">The template type.</param>
        /// <returns>The default template.</returns>
        protected virtual UIControl CreateDefaultDataTemplate(TemplateType type)
        {
            UILabel label = new UILabel();
            label.WordWrap = false;
            if (type == TemplateType.Alternate)
            {
                // The alternate default copies alignment and padding from DataTemplate. Reading
                // that property may in turn create the normal default.
                var template = this.DataTemplate;
                if (template != null)
                {
                    label.TextAlignment = template.TextAlignment;
                    label.Padding = template.Padding;
                }
                else
                    label.TextAlignment = m_textAlignment;
            }
            else
                label.TextAlignment = m_textAlignment;
            // The default label passes mouse input through to the list.
            label.SetFlags(ElementInternalFlags.TransparentMouse);
            if (type == TemplateType.Header)
            {
                label.DataBindings.Add("HeaderText", DisplayMember);
                label.Text = "Header";
            }
            else if (type == TemplateType.Footer)
            {
                label.DataBindings.Add("FooterText", DisplayMember);
                label.Text = "Footer";
            }
            else
            {
                label.DataBindings.Add("Text", DisplayMember);
                if (type == TemplateType.Selected)
                {
                    label.ForeColor = this.SelectedForeColor;
                    label.BackColor = this.SelectedBackColor;
                    label.Font = this.SelectedFont;
                }
            }
            this.SetImageBinding(label);
            label.ScaleIfNotScaled();
            return label;
        }

        /// <summary>
        /// Sets the default data templates to null.
        /// </summary>
        protected void ResetDefaultDataTemplates()
        {
            for (int i = 0; i < m_defaultRowTemplates.Length; ++i)
                if (m_defaultRowTemplates[i] != null)
                {
                    m_defaultRowTemplates[i].Dispose();
                    m_defaultRowTemplates[i] = null;
                }
        }
        /// <summary>
        /// Defines the standard type of a template cell.
        /// </summary>
        public enum TemplateType
        {
            /// <summary>
            /// The normal cell type.
            /// </summary>
            Normal,
            /// <summary>
            /// The alternate cell type.
            /// </summary>
            Alternate,
            /// <summary>
            /// The selected cell type.
            /// </summary>
            Selected,
            /// <summary>
            /// The header cell type.
            /// </summary>
            Header,
            /// <summary>
            /// The footer cell type.
            /// </summary>
            Footer,
        }
        #endregion
        /// <summary>
        /// Gets or sets the name of the list or table in the data source for which the list view is displaying data.
        /// </summary>
        [DefaultValue("")]
        [XmlAttribute]
        public virtual string DisplayMember
        {
            get
            {
                return (m_displayMember == null) ? string.Empty : m_displayMember;
            }
            set
            {
                if (value == null)
                    value = string.Empty;
                if (value != m_displayMember)
                {
                    m_displayMember = value;
                    // The default templates are rebound to the new member, the header and footer
                    // labels under HeaderText and FooterText and the others under "Text".
                    for (int i = 0; i < m_defaultRowTemplates.Length; ++i)
                        if (m_defaultRowTemplates[i] != null)
                            m_defaultRowTemplates[i].DataBindings.Add(i == (int)TemplateType.Header ? "HeaderText" : i == (int)TemplateType.Footer ? "FooterText" : "Text", m_displayMember);
                }
            }
        }
        /// <summary>
        /// Gets the selected row item.
        /// </summary>
        /// <returns>A selected data object or <c>null</c> if no item is selected (<see cref="UIBaseListView.SelectedIndex"/>).</returns>
        public object GetSelectedObject()
        {
            return GetObject(SelectedIndex);
        }

        /// <summary>
        /// Gets the <paramref name="iIndex"/> row item.
        /// </summary>
        /// <param name="iIndex">The index of data object.</param>
        /// <returns>A data object or <c>null</c> if the <c>iIndex</c> parameter is out of bounds. Or no binding manager is set or the binding manager is empty.</returns>
        public object GetObject(int iIndex)
        {
            if (iIndex >= 0 && iIndex < this.DataObjectCount)
            {
                CurrencyManager bindingMgr;
                CurrencyManager listManager = bindingMgr = this.BindingManager;
                if (bindingMgr != null && listManager != null)
                    return listManager.List[iIndex];
            }
            return null;
        }
        /// <summary>
        /// Gets or sets the property name forming the value of the list view items.
        /// </summary>
        [DefaultValue("")]
        [XmlAttribute]
        public virtual string ValueMember
        {
            get { return (m_valueMember == null) ? string.Empty : m_valueMember; }
            set
            {
                if (value == null)
                    value = string.Empty;
                m_valueMember = value;
            }
        }
        /// <summary>
        /// Gets or sets the property name providing the images of the list view items.
        /// </summary>
        [DefaultValue("")]
        [XmlAttribute]
        public virtual string ImageMember
        {
            get { return (m_imageMember == null) ? string.Empty : m_imageMember; }
            set
            {
                if (value == null)
                    value = string.Empty;
                if (value != m_imageMember)
                {
                    m_imageMember = value;
                    // Only label templates take the image binding. Custom templates keep their own
                    // bindings.
                    for (int i = 0; i < m_defaultRowTemplates.Length; ++i)
                        if (m_defaultRowTemplates[i] is UILabel)
                            SetImageBinding((UILabel)m_defaultRowTemplates[i]);
                }
            }
        }
        /// <summary>
        /// Gets or sets the images.
        /// </summary>
        /// <value>The image list.</value>
        public Renvaren.Controls.ImageListEx ImageList
        {
            get
            {
                return m_imageList;
            }
            set
            {
                if (m_imageList != value)
                {
                    this.m_imageList = value;
                    for (int i = 0; i < m_defaultRowTemplates.Length; ++i)
                        if (m_defaultRowTemplates[i] is UILabel)
                            this.SetImageBinding((UILabel)m_defaultRowTemplates[i]);
                    // Images change a row's size, so the automatic cell size is reset and layout
                    // is invalidated.
                    this.ResetAutoCellSize(true);
                    this.SetAutoSizeInvalid();
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// Determines whether the <see cref="ImageList"/> property should be serialized.
        /// </summary>
        /// <returns><c>true</c> if the value of this property has changed from its default; otherwise, <c>false</c>.</returns>
        protected virtual bool ShouldSerializeImageList()
        {
            Renvaren.Controls.ImageListEx imgList = this.ImageList;
            return (imgList != null && imgList.Images.Count > 0);
        }
        /// <summary>
        /// Resets the value of the <see cref="ImageList"/> property.
        /// </summary>
        public virtual void ResetImageList()
        {
            ImageList = null;
        }

        /// <summary>
        /// Gets or sets the text alignment
        /// </summary>
        /// <value>The text alignment.</value>
        public override Alignment TextAlignment
        {
            get
            {
                return base.TextAlignment;
            }
            set
            {
                base.TextAlignment = value;
                for (int i = 0; i < m_defaultRowTemplates.Length; ++i)
                    if (m_defaultRowTemplates[i] is UILabel)
                        m_defaultRowTemplates[i].TextAlignment = value;
            }
        }
        /// <summary>
        /// Gets or sets the vertical distance between items, in pixels.
        /// </summary>
        /// <value>The item line thickness.</value>
        [XmlAttribute, DefaultValue(0)]
        public int ItemLineThickness
        {
            get
            {
                return m_itemLineThickness;
            }
            set
            {
                if (m_itemLineThickness != value)
                {
                    m_itemLineThickness = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets or sets the color of the transparent area between list view items.
        /// </summary>
        [XmlAttribute, DefaultValue("00FFFFFF")]
        public Color ItemLineColor
        {
            get
            {
                return m_rowLineBrush != null ? m_rowLineBrush.Color : Color.Transparent;
            }
            set
            {
                if (ItemLineColor != value)
                {
                    if (value == Color.Transparent)
                    {
                        if (m_rowLineBrush != null)
                        {
                            m_rowLineBrush.Dispose();
                            m_rowLineBrush = null;
                        }
                    }
                    else if (m_rowLineBrush == null)
                        m_rowLineBrush = new SolidBrush(value);
                    else
                        m_rowLineBrush.Color = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets or sets the background color for a selected item.
        /// </summary>
        /// <value>The selected backcolor.</value>
        [XmlAttribute]
        public Color SelectedBackColor
        {
            get
            {
                // When the selected default template exists, its colors and font are used, so
                // changes made directly on that label show through here.
                return m_defaultRowTemplates[2] != null ? m_defaultRowTemplates[2].BackColor : m_selectedBackColor;
            }
            set
            {
                if (m_selectedBackColor != value)
                {
                    m_selectedBackColor = value;
                    if (m_defaultRowTemplates[2] != null)
                        m_defaultRowTemplates[2].BackColor = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Determines whether the <see cref="SelectedBackColor"/> property should be serialized.
        /// </summary>
        /// <returns><c>true</c> if the value of this property has changed from its default; otherwise, <c>false</c>.</returns>
        protected virtual bool ShouldSerializeSelectedBackColor()
        {
            if (m_defaultRowTemplates[2] != null)
                return m_defaultRowTemplates[2].ShouldSerializeBackColor();
            // The serialization default is the theme highlight color, the same value the field
            // starts with.
            return m_selectedBackColor != UIThemeManager.CurrentTheme.DefaultColors.Highlight;
        }
        /// <summary>
        /// Gets or sets the foreground color for a selected item.
        /// </summary>
        /// <value>The selected forecolor.</value>
        [XmlAttribute]
        public Color SelectedForeColor
        {
            get
            {
                return m_defaultRowTemplates[2] != null ? m_defaultRowTemplates[2].ForeColor : m_selectedForeColor;
            }
            set
            {
                if (m_selectedForeColor != value)
                {
                    m_selectedForeColor = value;
                    if (m_defaultRowTemplates[2] != null)
                        m_defaultRowTemplates[2].ForeColor = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Determines whether the <see cref="SelectedForeColor"/> property should be serialized.
        /// </summary>
        /// <returns><c>true</c> if the value of this property has changed from its default; otherwise, <c>false</c>.</returns>
        protected virtual bool ShouldSerializeSelectedForeColor()
        {
            if (m_defaultRowTemplates[2] != null)
                return m_defaultRowTemplates[2].ShouldSerializeForeColor();
            return m_selectedForeColor != UIThemeManager.CurrentTheme.DefaultColors.HighlightText;
        }
        /// <summary>
        /// Gets or sets the font to use for the selected items.
        /// </summary>
        /// <value>The selected font.</value>
        [XmlAttribute]
        public System.Drawing.Font SelectedFont
        {
            get
            {
                return m_defaultRowTemplates[2] != null ? m_defaultRowTemplates[2].Font : m_selectedFont;
            }
            set
            {
                if (m_selectedFont != value)
                {
                    m_selectedFont = value;
                    if (m_defaultRowTemplates[2] != null)
                        m_defaultRowTemplates[2].Font = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Determines whether the <see cref="SelectedFont"/> property should be serialized.
        /// </summary>
        /// <returns><c>true</c> if the value of this property has changed from its default; otherwise, <c>false</c>.</returns>
        protected virtual bool ShouldSerializeSelectedFont()
        {
            if (m_defaultRowTemplates[2] != null)
                return m_defaultRowTemplates[2].ShouldSerializeFont();
            // The font counts as changed by reference only. An equal but distinct Font instance is
            // still serialized.
            return !object.ReferenceEquals(m_selectedFont, UIControl.DefaultFont);
        }

        #region base overrides
        /// <summary>Called when the foreground color changes.</summary>
        protected override void OnForeColorChanged()
        {
            if (m_defaultRowTemplates[0] != null)
            {
                // The normal default template's fore color is reset so it follows the list's color.
                m_defaultRowTemplates[0].ResetForeColor();
                Invalidate();
            }
        }
        /// <summary>Resets the <see cref="UIControl.ForeColor"/> property to its default value.</summary>
        public override void ResetForeColor()
        {
            if (m_defaultRowTemplates[0] != null)
                m_defaultRowTemplates[0].ResetForeColor();
            if (m_defaultRowTemplates[1] != null)
                m_defaultRowTemplates[1].ResetForeColor();
            base.ResetForeColor();
        }
        /// <summary>Called when the font changes.</summary>
        protected internal override void OnFontChanged(UIElement fontOwner, System.Drawing.Font font)
        {
            if (m_defaultRowTemplates[0] != null)
                m_defaultRowTemplates[0].ResetFont();
            if (m_defaultRowTemplates[1] != null)
                m_defaultRowTemplates[1].ResetFont();
            base.OnFontChanged(fontOwner, font);
            // The cell size is recomputed only when the auto size is on and the font height really
            // changed.
            if (HasFlags(ScrollViewFlags.AutoResizeCell) && m_oldFontHeight != this.FontHeight)
                ResetAutoCellSize(true);
        }
        /// <summary>Resets the <see cref="UIControl.Font"/> property to its default value.</summary>
        public override void ResetFont()
        {
            for (int i = 0; i < m_defaultRowTemplates.Length; ++i)
                if (m_defaultRowTemplates[i] != null)
                    m_defaultRowTemplates[i].ResetFont();
            base.ResetFont();
        }
        #endregion

        /// <summary>
        /// Gets the actual value of the member property of the object selected.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object SelectedValue
        {
            get
            {
                object selObj = this.SelectedItem;
                if (selObj != null && !String.IsNullOrEmpty(m_valueMember))
                {
                    // A dotted ValueMember is followed as a path of properties, for example
                    // "Address.City".
                    string[] members = m_valueMember.Split('.');
                    return this.GetPropertyValue(members, selObj);
                }
                return null;
            }
            set
            {
                // FindPropertyValue returns -1 when no item matches, and that value is passed
                // straight to SelectedIndex.
                this.SelectedIndex = FindPropertyValue(m_valueMember, value);
            }
        }
        /// <summary>
        /// Sets the row height.
        /// </summary>
        /// <param name="index">The row index.</param>
        /// <param name="rowHeight">The new height of the row.</param>
        /// <returns>The result of the attempted operation (<c>true</c> if succeeded).</returns>
        public bool SetRowHeight(int index, int rowHeight)
        {
            if (index >= 0 && index < this.DataObjectCount)
            {
                // Layout is brought up to date first, so SelectTemplate returns the template that
                // is really used for the row.
                if (LayoutRecalculationNeeded)
                    ProcessLayoutUpdate();
                UIControl tmp = SelectTemplate(index);
                if (tmp == null)
                    return false;
                VAlignment vAlign = tmp.VerticalAlignment;
                // Custom row heights need stretched templates. Top- or bottom-aligned templates
                // would not fill the custom height.
                if (vAlign == VAlignment.Bottom || vAlign == VAlignment.Top)
                    throw new ArgumentException("All used templates must have VerticalAlignment = VAlignment.Stretch.");
                m_bHasCustomRowHeights = true;
                if (m_dynamicRowsList == null)
                    m_dynamicRowsList = new DynamicRowsList(this);
                m_dynamicRowsList.SetCustomHeight(index, rowHeight);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Gets the row height.
        /// </summary>
        /// <param name="index">The row index.</param>
        /// <returns>The height of the row or <c>-1</c> if <paramref name="index"/>  is out of bounds.</returns>
        public int GetRowHeight(int index)
        {
            if (index >= 0 && index < DataObjectCount)
                return (m_dynamicRowsList != null) ? m_dynamicRowsList[index] : CellSize.Height;
            return -1;
        }
        /// <summary>
        /// Scrolls the list one page up (probably to the first item in the previous visible page).
        /// </summary>
        /// <param name="animationDelay">The animation delay in miliseconds, use <c>0</c> for instant change.</param>
        public void PageUp(int animationDelay)
        {
            int sIndex = TopVisibleRow;
            Point sOffset = ScrollPosition;
            Size size = ContentSize;
            int height = size.Height;
            int box2Height = 0, box1Height = 0;

            using (Graphics g = ElementContainer.CreateGraphics())
                while (height > box1Height + box2Height && sIndex >= 0)
                {
                    box1Height += box2Height;
                    box2Height = GetRowHeight(g, sIndex--);
                }

            // A zero distance means not even one full row fits above, or the list has no rows, so
            // nothing scrolls.
            if (box1Height > 0)
                SetScrollPosition(new Point(sOffset.X, sOffset.Y - box1Height), animationDelay);
        }
        /// <summary>
        /// Scrolls the list one page down (probably to the first item in the next visible page).
        /// </summary>
        /// <param name="animationDelay">The animation delay in miliseconds, use <c>0</c> for instant change.</param>
        public void PageDown(int animationDelay)
        {
            int sIndex = TopVisibleRow;
            Point sOffset = ScrollPosition;
            Size size = ContentSize;
            int height = size.Height;
            int box2Height = 0, box1Height = 0;
            int rowCount = DataObjectCount;

            using (Graphics g = ElementContainer.CreateGraphics())
                while (height > box1Height + box2Height && sIndex < rowCount)
                {
                    box1Height += box2Height;
                    box2Height = GetRowHeight(g, sIndex++);
                }

            if (box1Height > 0)
                SetScrollPosition(new Point(sOffset.X, sOffset.Y + box1Height), animationDelay);
        }

        internal override void SetDefaultAppearance(UIElementAppearance p, UIStyle style)
        {
            base.SetDefaultAppearance(p, style);
            if (style != null)
            {
                UIStyle templ = style["SelectedDataTemplate"] as UIStyle;
                // The selected template style's text uses m_selectedFont, which at this point is
                // still the initial font, together with the theme's highlight text color.
                if (templ != null)
                    templ.UIBaseAppearance.SetText(m_selectedFont, style.DefaultColors.HighlightText);
            }
        }

        #region private and internal methods

        private object GetPropertyValue(string[] propertyPath, object o)
        {
            PropertyDescriptor pd;
            // A single name is looked up through the binding manager's item properties first,
            // which covers list-provided properties. The reflection path walk is the fallback.
            if (propertyPath.Length == 1 && this.BindingManager != null)
            {
                pd = BindingManager.GetItemProperties().Find(propertyPath[0], true);
                if (pd != null)
                    return pd.GetValue(o);
            }
            for (int j = 0; j < propertyPath.Length; ++j)
            {
                // A null value or a missing property anywhere along the path gives null.
                if (o != null)
                {
                    pd = TypeDescriptor.GetProperties(o).Find(propertyPath[j], true);
                    if (pd != null)
                    {
                        o = pd.GetValue(o);
                        continue;
                    }
                }
                return null;
            }
            return o;
        }

        /// <summary>
        /// Searches for a data object which has a value of the specified property.
        /// </summary>
        /// <param name="propName">Name of the searched value property.</param>
        /// <param name="value">The value of the property which identifies the searched object.</param>
        /// <returns>Item index or <c>-1</c> if the item is not found.</returns>
        private int FindPropertyValue(string propName, object value)
        {
            if (value != null && this.BindingManager != null)
            {
                // With no property name, items are compared to the value directly.
                if (string.IsNullOrEmpty(propName))
                {
                    IList lst = this.BindingManager.List;
                    if (lst != null)
                    {
                        int i = 0;
                        foreach (object obj in lst)
                        {
                            if (object.Equals(value, obj))
                                return i;
                            ++i;
                        }
                    }
                }
                else
                {
                    PropertyDescriptor pd = this.BindingManager.GetItemProperties().Find(propName, true);
                    if (pd != null)
                    {
                        // A searchable binding list does the search itself. Otherwise each item is
                        // scanned in order and the first match wins.
                        if (this.BindingManager.List is IBindingList && ((IBindingList)this.BindingManager.List).SupportsSearching)
                            return ((IBindingList)this.BindingManager.List).Find(pd, value);
                        for (int i = 0; i < this.BindingManager.List.Count; ++i)
                        {
                            object curObj = pd.GetValue(this.BindingManager.List[i]);
                            if (object.Equals(value, curObj))
                                return i;
                        }
                    }
                    else
                    {
                        // A name not found as a single item property is treated as a dotted path.
                        string[] properties = propName.Split('.');
                        IList lst = this.BindingManager.List;
                        for (int i = 0; i < lst.Count; ++i)
                        {
                            object curObj = GetPropertyValue(properties, lst[i]);
                            if (object.Equals(value, curObj))
                                return i;
                        }
                    }
                }
            }
            return -1;
        }

        private void SetImageBinding(UILabel label)
        {
            label.ImageList = m_imageList;
            // Both image bindings are removed before one is added back, so exactly one stays
            // bound. That is ImageIndex when an image list is set and Image when it is not.
            label.DataBindings.Remove("Image");
            label.DataBindings.Remove("ImageIndex");
            if (!string.IsNullOrEmpty(ImageMember))
                label.DataBindings.Add(label.ImageList != null ? "ImageIndex" : "Image", ImageMember);
        }

        #region template
        private bool m_containerEventSet = false;

        /// <summary>
        /// Mouse down.
        /// </summary>
        /// <param name="e"><see cref="T:Renvaren.UIElements.UIMouseEventArgs"/></param>
        protected override void OnMouseDown(UIMouseEventArgs e)
        {
            // m_bHasPanelTemplate is -1 until it is known, 1 once a panel template with an active
            // child has been seen, and 0 once a template proved not to be a panel. At 0, all
            // template hit testing is skipped.
            if (m_bHasPanelTemplate != 0)
            {
                // An inner scroller under the pointer takes the press first and captures touch, so
                // dragging inside the template scrolls it instead of the list.
                UIBaseScroller scroller = GetActiveScrollerAtPoint(e.Location);
                if (scroller != null && scroller.DoMouseHandle(e))
                {
                    m_activeControl = null;
                    e.Set(scroller, true);
                    e.TouchCapture = true;
                    scroller.ProcessMouseDown(e);
                    return;
                }
                else if (e.HasTouchMove == GestureDirection.None)
                {
                    int index = GetCellAtPoint(e.ContentLocation);
                    m_activeControl = null;
                    // In OnSelectedRowOnly mode, only the selected row's template can take the
                    // press. The other modes accept any row.
                    if (index >= 0 && (m_activeTemplateMode != UIListViewActiveTemplateMode.OnSelectedRowOnly || index == m_selectedIndex))
                        if ((m_activeControl = ActivateFocusableControl(e, index)) != null)
                            if (m_activeControl is UIPanel || !m_activeControl.IsHitTestVisible)
                                m_activeControl = null;
                            else
                            {
                                // OnAnyRowWithSelect moves the selection to the pressed row before
                                // the control inside it gets the mouse down.
                                if (m_activeTemplateMode == UIListViewActiveTemplateMode.OnAnyRowWithSelect && index != m_selectedIndex)
                                    Select(index, false);
                                m_activeTemplate.Visible = true;
                                e.Set(m_activeControl, true);
                                m_activeControl.ProcessMouseDown(e);
                                return;
                            }
                }
            }
            base.OnMouseDown(e);
        }
        /// <exclude/>
        /// <summary>
        /// This method is called when mouse gesture is recognized.
        /// </summary>
        /// <param name="e"><see cref="T:Renvaren.UIElements.UIMouseEventArgs"/></param>
        /// <param name="gesture">mouse gesture direction</param>
        public override void OnMouseGestureStarted(UIMouseEventArgs e, GestureDirection gesture)
        {
            if (m_activeControl != null)
                m_activeControl = null;
            base.OnMouseGestureStarted(e, gesture);
        }
        /// <exclude/>
        /// <summary>
        /// Processes the key down event. Raises the delay load event when moving down past the last item.
        /// </summary>
        /// <param name="e"><see cref="T:System.Windows.Forms.KeyEventArgs"/></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Pressing Down on the last item asks for more data before the key is processed
            // normally.
            if (e.KeyCode == Keys.Down && this.CanScroll && (m_selectedIndex >= DataObjectCount - 1 && AllowDelayLoad && DelayLoad != null))
                OnDelayLoad(EventArgs.Empty);
            base.OnKeyDown(e);
        }
        /// <exclude/>
        /// <summary>
        /// Raises the <see cref="T:Renvaren.UIElements.UIControl.Click"/> event. Moves the focus to the active template action control if necessary.
        /// </summary>
        /// <param name="e"><see cref="T:Renvaren.UIElements.UIMouseEventArgs"/></param>
        protected internal override void OnClick(UIMouseEventArgs e)
        {
            base.OnClick(e);
            // The focus moves into the template after base click handling, so the base handling
            // cannot take the focus back.
            if (m_bHasPanelTemplate != 0 && m_activeControl != null && m_activeControl.IsFocusable)
                m_activeControl.Focus();
        }
        /// <summary>
        /// Resizes the element. It sets flags for layout recalculation if necessary.
        /// </summary>
        /// <param name="newCtrlSize">The new size of the control.</param>
        protected override void OnResize(Size newCtrlSize)
        {
            // A resize makes the active panel rearrange and recompute its bounds on the next use.
            if (m_activeTemplate != null)
                m_activeTemplate.SetFlags(ElementInternalFlags.RearrangePanel | ElementInternalFlags.RecalculateBounds);
            base.OnResize(newCtrlSize);
        }
        /// <exclude/>
        /// <summary>
        /// Finds the 'extended' element area. For the active template is is return extended area corresponding its row.
        /// </summary>
        /// <param name="element">The child element.</param>
        /// <returns> The interaction area of the <paramref name="element"/></returns>
        /// <seealso cref="M:Renvaren.UIElements.IUIContainer.GetElementArea(Renvaren.UIElements.UIElement)"/>
        protected internal override Rectangle GetElementArea(UIElement element)
        {
            // The active template reports its row's cell bounds as its interaction area, so hits
            // are tested against that row.
            if (!IsScroller(element) && m_activeTemplate == element && m_activeTemplateIndex >= 0)
                return GetCellBounds(m_activeTemplateIndex);
            return base.GetElementArea(element);
        }
        #endregion
        /// <exclude/>
        /// <summary>
        /// Raises the <see cref="M:Renvaren.UIElements.UIListView.DelayLoad"/> event if needed.
        /// </summary>
        /// <param name="e"><see cref="T:Renvaren.UIElements.UIPaintEventArgs"/></param>
        /// <param name="pos"><see cref="T:System.Drawing.Point"/></param>
        /// <seealso cref="M:Renvaren.UIElements.UIListView.AllowDelayLoad"/>
        internal override void DrawElement(UIPaintEventArgs e, System.Drawing.Point pos)
        {
            if (this.AllowDelayLoad && DelayLoad != null)
            {
                // Delay loading fires while the unscrolled remainder is no more than one viewport
                // beyond the visible one. Example: with DocumentSize.Height 1000, Layout.Height
                // 300 and ScrollPosition.Y 400, 1000 <= 300*2+400, so the event is raised. The
                // parentheses tie the Vertical test to the first comparison only and the
                // Horizontal test to the second.
                if (this.Orientation == Orientation.Vertical && (this.DocumentSize.Height <= Layout.Height * 2 + ScrollPosition.Y) ||
                    (this.Orientation == Orientation.Horizontal && this.DocumentSize.Width <= Layout.Width * 2 + ScrollPosition.X))
                    OnDelayLoad(EventArgs.Empty);
            }

            // The active template is marked as a template only for the base draw, so that its row
            // is drawn with the other cells. It is then rebound to its own row and made
            // interactive again, because the base draw may have rebound the shared template to
            // other rows.
            if (!IsScrolling && m_activeTemplate != null)
            {
                Rectangle templateBounds = m_activeTemplate.Bounds;
                m_activeTemplate.SetFlags(ElementInternalFlags.Template);
                base.DrawElement(e, pos);
                if (m_activeTemplateIndex >= 0)
                    SelectTemplate(m_activeTemplateIndex);
                SetTemplatePassive(m_activeTemplate, false);
                // The first flag set is raised and the second is cleared, so Template is removed
                // and RecalculateBounds is left set after drawing.
                m_activeTemplate.SetFlags(ElementInternalFlags.RecalculateBounds, ElementInternalFlags.Template | ElementInternalFlags.RecalculateBounds);
                return;
            }
            base.DrawElement(e, pos);
        }
        /// <summary>
        /// Draws a single list view row.
        /// </summary>
        /// <param name="e"><see cref="T:Renvaren.UIElements.UIPaintEventArgs"/></param>
        /// <param name="row">The row number.</param>
        /// <param name="col">The column number.</param>
        /// <param name="template">The template selected for the row number.</param>
        protected override void OnPaintCell(UIPaintEventArgs e, int row, int col, UIControl template)
        {
            // Rows that share the active template draw it passive, while the row that owns it
            // draws it interactive. One panel instance therefore serves every row.
            if (m_activeTemplate != template)
                template.DrawElement(e, template.Bounds.Location);
            else
            {
                if (m_activeTemplate != null)
                {
                    // This gives the cell's linear item index. For example, row 2 and col 1 with 3
                    // columns give item 7.
                    int index = row * m_columns + col;
                    SetTemplatePassive(m_activeTemplate, index != m_activeTemplateIndex);
                }
                template.DrawElement(e, template.Bounds.Location);
            }
        }
        internal override void RecalculateRowSizeChange(int newIndex)
        {
            // A size change on any row other than the active one discards the active template,
            // since its layout may no longer match.
            if (newIndex != m_activeTemplateIndex)
                ResetActiveTemplate();
            base.RecalculateRowSizeChange(newIndex);
        }
        /// <summary>Handles notificaton of change in data list.</summary>
        internal override void OnListChanged(ListChangedEventArgs e)
        {
            base.OnListChanged(e);
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemDeleted:
                    // Deleting the active row drops the active template. Deleting an earlier row
                    // shifts the active index down so that it keeps pointing at the same item.
                    if (e.NewIndex == m_activeTemplateIndex)
                        ResetActiveTemplate();
                    else if (e.NewIndex < m_activeTemplateIndex)
                        m_activeTemplateIndex--;
                    break;
            }
        }

        #region data members and properties
        private UIListViewActiveTemplateMode m_activeTemplateMode;

        /// <summary>
        /// Gets or sets a value indicating whether the template is viewable.
        /// </summary>
        [DefaultValue(UIListViewActiveTemplateMode.OnSelectedRowOnly)]
        [XmlAttribute]
        public UIListViewActiveTemplateMode ActiveTemplateMode
        {
            get
            {
                return m_activeTemplateMode;
            }
            set
            {
                m_activeTemplateMode = value;
            }
        }
        /// <summary>
        /// Gets the focused template element.
        /// </summary>
        /// <value>The focused template element or <c>null</c> if no template is active.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UIElement FocusedTemplateElement
        {
            get
            {
                return m_activeControl;
            }
        }

        /// <summary>
        /// Uses the selected template.
        /// </summary>
        /// <param name="focusedElement">The focused element.</param>
        /// <returns>A value indicating whether the template is viewable.</returns>
        public bool FocusSelectedTemplateElement(UIElement focusedElement)
        {
            return FocusTemplateElement(m_selectedIndex, focusedElement);
        }
        /// <summary>
        /// Uses the specified template.
        /// </summary>
        /// <param name="row">The row which belongs to the template.</param>
        /// <param name="focusedElement">The focused template element.</param>
        /// <returns>A value indicating whether the template is viewable. If the element is a <see cref="T:Renvaren.UIElements.UIPanel"/> and not enabled the value is <c>false</c>.</returns>
        public bool FocusTemplateElement(int row, UIElement focusedElement)
        {
            // The bound checked here is m_rows, not DataObjectCount.
            if (row < 0 || row >= m_rows)
                return false;
            UIControl ret = SelectTemplate(row);
            // Only an enabled panel template can take focus. Any other template returns false and
            // leaves the active template unchanged.
            if (ret is UIPanel && ret.Enabled)
            {
                UIPanel temp = (UIPanel)ret;
                if (temp.DocumentSize == Size.Empty || temp.HasFlags(ElementInternalFlags.RearrangePanel))
                    temp.Rearrange();
                ChangeActiveTemplate(temp, row);
                if (m_activeTemplate.IsTemplate)
                    m_activeTemplate.OnRegisterAsTemplate(this, false);
                m_activeTemplate.Visible = true;
                // With no element given, the first element in tab order inside the template gets
                // the focus.
                if (focusedElement == null)
                    focusedElement = m_activeTemplate.Children.GetNextByTabIndex(null, true, true, true);
                if (focusedElement != null)
                {
                    if (!m_containerEventSet)
                    {
                        m_containerEventSet = true;
                        ElementContainer.ElementActionEvent += new UITemplateActionEventHandler(OnTemplateElementAction);
                    }
                    focusedElement.Focus();
                }
                m_activeControl = focusedElement;
                return true;
            }
            return false;
        }

        private void ChangeActiveTemplate(UIPanel panel, int rowIdx)
        {
            // A different panel unregisters the old one and repaints its row. The same panel on
            // another row only moves, and the same panel on the same row changes nothing.
            if (m_activeTemplate != panel)
            {
                if (m_activeTemplate != null)
                {
                    m_activeTemplate.OnRegisterAsTemplate(this, true);
                    m_activeTemplate = null;
                    if (m_activeTemplateIndex != -1)
                        Invalidate(m_activeTemplateIndex);
                }
                this.m_activeTemplateIndex = -1;
            }
            else if (m_activeTemplateIndex != -1)
            {
                if (m_activeTemplateIndex == rowIdx)
                    return;
                Invalidate(m_activeTemplateIndex);
                this.m_activeTemplateIndex = -1;
            }
            if (panel != null)
            {
                m_activeTemplate = panel;
                m_activeTemplateIndex = rowIdx;
                SelectTemplateData(m_activeTemplate, m_activeTemplateIndex);
                // The panel is parented to this list so that focus, drawing and GetElementArea
                // refer to the list.
                if (panel.Parent != this || panel.ElementContainer == null)
                    panel.SetContainer(ElementContainer, this);
                m_activeTemplate.RecalculateBounds();
            }
        }
        private void SetTemplatePassive(UIPanel tmp, bool bPassive)
        {
            // Passive state is applied recursively to nested panels and leaf children. It does
            // nothing if the panel already has the requested state, which also stops nested panels
            // from being reprocessed.
            if (tmp.HasFlags(ElementInternalFlags.PassiveTemplate) != bPassive)
            {
                tmp.ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
                if (bPassive)
                    tmp.SetFlags(ElementInternalFlags.PassiveTemplate);
                else
                    tmp.ResetFlags(ElementInternalFlags.PassiveTemplate);
                foreach (UIElement child in tmp.Children)
                {
                    UIPanel tmpPnl = child as UIPanel;
                    if (tmpPnl != null)
                        SetTemplatePassive(tmpPnl, bPassive);
                    else
                    {
                        child.ResetActualDrawObjects(DrawObjects.Flags.DrawChanged);
                        if (bPassive)
                            child.SetFlags(ElementInternalFlags.PassiveTemplate);
                        else
                            child.ResetFlags(ElementInternalFlags.PassiveTemplate);
                    }
                }
            }
        }
        private void ResetActiveTemplate()
        {
            if (m_activeTemplate != null)
            {
                m_activeTemplate.OnRegisterAsTemplate(this, true);
                if (m_activeTemplateIndex != -1)
                    Invalidate(m_activeTemplateIndex);
                m_activeTemplateIndex = -1;
                m_activeTemplate = null;
            }
        }
        private UIElement ActivateFocusableControl(UIMouseEventArgs evn, int index)
        {
            UIControl template = SelectTemplate(index);
            UIPanel tmp = template as UIPanel;
            if (tmp != null)
            {
                if (m_bHasPanelTemplate != 1)
                {
                    // The first time a panel is seen, it counts only if it has an active child.
                    // Until one does, m_bHasPanelTemplate stays at -1 and this check repeats on
                    // each press.
                    if (!tmp.HasActiveChild)
                        return null;
                    m_bHasPanelTemplate = 1;
                }
                UIElement child = null;
                Rectangle tmpBounds = GetCellBounds(index);
                Point parentScrollPos = tmp.ContentLocation;
                Point location = evn.ContentLocation;
                //Offset by the origin of the parent
                location.Offset(-tmpBounds.X - parentScrollPos.X, -tmpBounds.Y - parentScrollPos.Y);
                // The template must be bound to this row's data and sized before hit testing.
                // Otherwise the children's positions would belong to whichever row last used the
                // template.
                ChangeActiveTemplate(tmp, index);
                if (tmp.Enabled)
                {
                    Point tmpScrollPos = tmp.Location;
                    // Add the offset of the child
                    location.Offset(-tmpScrollPos.X + tmpBounds.X, -tmpScrollPos.Y + tmpBounds.Y);

                    if (tmp.DocumentSize == Size.Empty || tmp.HasFlags(ElementInternalFlags.RearrangePanel))
                        tmp.Rearrange();

                    //Find top most element which will receive mouse down/up
                    if (tmp.GetActiveScrollerAtPoint(location) != null)
                        child = tmp;
                    else
                        child = tmp.GetChildAtPoint(location);

                    // This climbs from a disabled or hidden child to its nearest enabled, visible
                    // ancestor, stopping at the panel itself.
                    while (child != null && !child.IsEnabledVisible && ((object)child != (object)tmp))
                        child = child.Parent;
                }
                if (child == null || !child.IsHitTestVisible)
                {
                    // A miss clears the active template unless it was already active on this same
                    // row.
                    if (tmp != this.m_activeTemplate || index != m_activeTemplateIndex)
                        ResetActiveTemplate();
                    return null;
                }

                if (m_activeTemplate.IsTemplate)
                    m_activeTemplate.OnRegisterAsTemplate(this, false);
                // The container action handler is attached once, on first use, and is detached in
                // Dispose only when this flag is set.
                if (!m_containerEventSet)
                {
                    m_containerEventSet = true;
                    ElementContainer.ElementActionEvent += new UITemplateActionEventHandler(OnTemplateElementAction);
                }
                return child;
            }
            // A template that is not a panel turns template hit testing off for all later presses.
            m_bHasPanelTemplate = 0;
            return null;
        }

        /// <summary>
        /// Occurs when the template controls want to notify the program about something.
        /// </summary>
        public event UIListViewTemplateActionEventHandler TemplateElementAction;
        /// <summary>
        /// Raises the <see cref="M:Renvaren.UIElements.UIListView.TemplateElementAction"/> event.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        protected virtual void OnTemplateElementAction(object sender, UITemplateActionEventArgs e)
        {
            if (TemplateElementAction != null && m_activeTemplate != null)
            {
                UIElement evtSender = (UIElement)sender;
                // This skips over template-owned elements to reach a real element. The action is
                // raised only when that element sits inside the active template.
                while (evtSender != null)
                {
                    if (evtSender.IsTemplate)
                        evtSender = evtSender.Parent;
                    else
                        break;
                }
                sender = evtSender;
                while (evtSender != null)
                {
                    if (evtSender == m_activeTemplate)
                    {
                        // Row data and index come from the active template's row, not from the
                        // current selection.
                        TemplateElementAction(sender, new UIListViewTemplateActionEventArgs(e, m_activeTemplateIndex, GetObject(m_activeTemplateIndex)));
                        break;
                    }
                    evtSender = evtSender.Parent;
                }
            }
        }
        #endregion
        #endregion
        #region Delayload event
        /// <summary>
        /// Gets or sets a value indicating whether the list view resumes delayed loading.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AllowDelayLoad { get; set; }

        /// <summary>
        /// Occurs when the scroller operates indefinite list.
        /// </summary>
        public event EventHandler DelayLoad;
        /// <summary>
        /// Raises the <see cref="M:Renvaren.UIElements.UIListView.DelayLoad"/> event.
        /// </summary>
        protected virtual void OnDelayLoad(EventArgs e)
        {
            if (DelayLoad != null)
                DelayLoad(this, e);
        }
        #endregion
    }
}
