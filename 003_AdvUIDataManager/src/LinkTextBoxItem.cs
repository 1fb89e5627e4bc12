/*
 * Adds a link image to a text box item's header. A click on the header, or on the read-only text
 * box in LinkOnly mode, calls LinkAction. It then copies one property of LinkDataManager's current
 * record into the text. The property is chosen by name through reflection, so
 * LinkBindingDataMember must name a public readable property of that record type.
 */
using System;
using Renvaren.UIElements;
using System.Drawing;

namespace AdvUIDataManager
{
    /// <summary>
    /// Represents the text box item control with a link button in its header.
    /// </summary>
    public class LinkTextBoxItem<T> : TextBoxItem where T : DesignPatterns.EditableObject
    {
        public bool LinkOnly
        {
            get;
            set;
        }

        public Action<bool, bool> LinkAction
        {
            get;
            set;
        }

        public string LinkBindingDataMember { get; set; }

        public DBLib.DataManager.ADataManager<T> LinkDataManager { get; set; }

        public Image LinkImage
        {
            get;
            set;
        }

        public Color? LinkImageTransparentColor
        {
            get;
            set;
        }

        public LinkTextBoxItem()
        {
            // Magenta is the default colour drawn as transparent in the link image.
            LinkImageTransparentColor = Color.Magenta;
        }

        protected override Renvaren.UIElements.UIControl CreateUIControl()
        {
            UIControl PUIControl = base.CreateUIControl();
            if (LinkOnly)
            {
                // In LinkOnly mode the text cannot be edited, the caret is hidden, and clicking
                // the text box acts like clicking the header.
                pTextBox.ReadOnly = true;
                pTextBox.CaretColor = Color.Transparent;
                pTextBox.Click += new UIMouseEventHandler(headerClicked);
            }
            createLinkButton();
            return PUIControl;
        }

        void createLinkButton()
        {
            UIHeaderControl.DisableSmartImageCaching = true;
            UIHeaderControl.TextImageRelation = TextImageRelation.ImageBeforeText;
            UIHeaderControl.ImageAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // A null colour falls back to magenta.
            UIHeaderControl.ImageTransparentColor = !LinkImageTransparentColor.HasValue? Color.Magenta: LinkImageTransparentColor.Value;
            // A null LinkImage uses the bundled link image.
            UIHeaderControl.SmartImage = this.LinkImage ?? AdvUIDataManager.Resources.Resource.Link;
            UIHeaderControl.Padding = new Thickness(0, 0, 10, 0);
            this.HeaderClicked += new EventHandler(headerClicked);
        }

        void headerClicked(object sender, EventArgs e)
        {
            if (LinkAction != null)
            {
                // Runs before the text is copied, so the action can change LinkDataManager.Current
                // first.
                LinkAction(true, true);
            }
            if (LinkDataManager != null && LinkDataManager.Current != null && UIControl != null)
            {
                // Reads the property named by LinkBindingDataMember from the record's runtime
                // type. For example, "Code" holding 42 sets the text to "42". A missing property
                // or a null value throws, and this handler has no catch.
                UIControl.Text = LinkDataManager.Current.GetType().GetProperty(LinkBindingDataMember).GetGetMethod().Invoke(LinkDataManager.Current, null).ToString();
            }
        }

        public override void Dispose()
        {
            if (LinkOnly)
            {
                // Mirrors the subscription made in CreateUIControl only when LinkOnly is true.
                pTextBox.Click -= new UIMouseEventHandler(headerClicked);
            }
            this.HeaderClicked -= new EventHandler(headerClicked);
            base.Dispose();
        }
    }
}
