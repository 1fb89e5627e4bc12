/*
 * Presents a list of colors in a roller and hands nearly all color work to a ColorInterface
 * created during style initialization. That interface holds the color box size and name
 * visibility, builds the item templates, and reads or changes the selection through the roller's
 * BindingManager. The data source must be a ColorList, and scaling, clicking and default styling
 * are adjusted for color items.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Xml.Serialization;
using Renvaren.UIElements.Themes;

namespace Renvaren.UIElements
{
    /// <summary>
    /// Represents a roller control that lets you select from a list of colors.
    /// </summary>
    public class UIColorRoller : UIRoller
    {
        private ColorInterface m_colorInterface;

        public UIColorRoller()
        {
            // A BindingContext of its own gives the roller a BindingManager, which ColorInterface
            // uses to read and set the selection.
            this.BindingContext = new BindingContext();
        }

        protected override void OnInitializeStyle(UIStyle style, string styleName)
        {
            // Created before base.OnInitializeStyle so that CreateDefaultDataTemplate, which
            // returns null while this is missing, can build color templates from then on.
            m_colorInterface = new ColorInterface(this, ColorPickerMode.SimpleList, ColorInterface.DefaultColorBoxSize);
            base.OnInitializeStyle(style, styleName);
            this.SetFlags(ElementInternalFlags.LayoutUpdated);
        }

        internal ColorInterface Interface
        {
            get { return m_colorInterface; }
        }

        /// <summary>
        /// Gets or sets the selected color object.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ColorObject SelectedColorObject
        {
            get { return m_colorInterface.GetSelectedColorObject(this.BindingManager); }
            // Selects by the object's Color, with ensureVisible true and no animation delay.
            set { this.SelectColor(value.Color, true, 0); }
        }

        /// <summary>
        /// Gets or sets the selected color value.
        /// </summary>
        [XmlIgnore]
        public virtual Color SelectedColorValue
        {
            get { return m_colorInterface.GetSelectedColor(this.BindingManager); }
            set { this.SelectColor(value, true, 0); }
        }

        /// <summary>
        /// Gets the selected color name.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string SelectedColorName
        {
            get
            {
                // A missing name is reported as String.Empty rather than null.
                ColorObject colorObject = this.SelectedColorObject;
                if (colorObject.ColorName != null)
                    return colorObject.ColorName;
                return String.Empty;
            }
        }

        public void SelectColor(Color value, bool ensureVisible, int animationDelay)
        {
            m_colorInterface.SelectColor(this.BindingManager, value, ensureVisible, animationDelay);
        }

        /// <summary>
        /// Gets or sets the color box size.
        /// </summary>
        [XmlAttribute]
        public Size ColorBoxSize
        {
            get { return m_colorInterface.ColorBoxSize; }
            set
            {
                // Auto size is invalidated before the box size changes so the next size
                // calculation uses the new box.
                this.SetAutoSizeInvalid();
                m_colorInterface.ColorBoxSize = value;
            }
        }

        protected bool ShouldSerializeColorBoxSize()
        {
            // Serialized only when it differs from the default box size scaled for the current
            // DPI.
            return this.ColorBoxSize != Constants.DPIScaleSize(ColorInterface.DefaultColorBoxSize.Width, ColorInterface.DefaultColorBoxSize.Height);
        }

        protected override UIControl CreateDefaultDataTemplate(UIListView.TemplateType type)
        {
            if (m_colorInterface != null)
            {
                UIControl t;
                // The item and the selected item use different templates; both let mouse input
                // pass through to the roller.
                if (type == UIListView.TemplateType.DataTemplate)
                    t = m_colorInterface.CreateDataTemplate();
                else
                    t = m_colorInterface.CreateSelectedDataTemplate();
                t.SetFlags(ElementInternalFlags.TransparentMouse);
                return t;
            }
            return null;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override object DataSource
        {
            get { return base.DataSource; }
            set
            {
                // The is test is false for null, so a null data source is rejected with
                // ArgumentException as well.
                if (!(value is ColorList))
                    throw new ArgumentException("Data source must be ColorList type");
                base.DataSource = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the name of the color will be displayed in the color roller.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(true)]
        public bool ShowColorName
        {
            get { return m_colorInterface.ShowColorName; }
            set
            {
                this.SetAutoSizeInvalid();
                m_colorInterface.ShowColorName = value;
            }
        }

        protected internal override Size DefaultSize
        {
            get
            {
                var rollerSkin = UIThemeManager.CurrentTheme.RollerBkgnd;
                // Width 150; height follows the current theme's roller background.
                return new Size(150, rollerSkin.Size.Height);
            }
        }

        protected override void ScaleElement(SizeF factor, BoundsSpecified specified)
        {
            if (specified != BoundsSpecified.None)
            {
                // Scales the box size by the factor with truncation: 20x20 at 1.25 gives 25x25,
                // and a side of 15 at 1.25 gives 18. The field is written directly, so the
                // ColorBoxSize setter and its auto-size invalidation are skipped, and the layout
                // is flagged for update. Nothing is scaled when specified is None.
                Size colorSz = m_colorInterface.ColorBoxSize;
                m_colorInterface.m_colorBoxSize = new Size((int)(colorSz.Width * factor.Width), (int)(colorSz.Height * factor.Height));
                this.SetFlags(ElementInternalFlags.LayoutUpdated);
            }

            base.ScaleElement(factor, specified);
        }

        /// <summary>
        /// Raises the OnClick event.
        /// </summary>
        /// <param name="e">event arguments for the Click event</param>
        protected internal override void OnClick(UIMouseEventArgs e)
        {
            // Only when the click left the index unchanged is SelectedIndexChanged raised here,
            // with equal old and new index, after the item is repainted and the host is updated at
            // once.
            int curSelIdx = this.SelectedIndex;
            base.OnClick(e);
            int newSelIdx = this.SelectedIndex;
            // Selection event will be fired only once
            if (curSelIdx == newSelIdx)
            {
                this.Invalidate(newSelIdx);
                if (this.ElementContainer != null) this.ElementContainer.Update();
                this.OnSelectedIndexChanged(new SelectedIndexChangedEventArgs(newSelIdx, curSelIdx, m_selectionAction));
            }
        }

        internal override void SetDefaultAppearance(UIElementAppearance p, UIStyle style)
        {
            base.SetDefaultAppearance(p, style);
            UIText text = p.Text;
            text.Font = style.DefaultFonts.Title; // It's a list of colors; therefore listbox appearance based on its font
            text.ForeColor = Color.DimGray;
            if (style != null)
            {
                UIStyle c;

                // Both template styles get 1x2 padding, middle-left text and a ColorBoxSize entry
                // 30 wide and 0 high; the selected template draws black text and the normal one
                // DimGray. p is reused to point at each template's base appearance.
                if ((c = style.GetOrCreateElementStyle("SelectedDataTemplate")) != null)
                {
                    p = c.UIBaseAppearance;
                    c.m_padding = new Thickness(1, 2);
                    c.m_textAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
                    c.Add("ColorBoxSize", new Size(30, 0));
                    p.Text.ForeColor = Color.Black;
                }

                if ((c = style.GetOrCreateElementStyle("DataTemplate")) != null)
                {
                    p = c.UIBaseAppearance;
                    c.m_padding = new Thickness(1, 2);
                    c.m_textAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
                    c.Add("ColorBoxSize", new Size(30, 0));
                    p.Text.ForeColor = Color.DimGray;
                }
            }
        }
    }
}
