using Renvaren.UIElements;

namespace AdvUIDataManager
{
    /// <summary>
    /// Represents the image item control.
    /// </summary>
    public class ImageItem : Item
    {
        #region Private Members

        /// <summary>
        /// Private member of the public property <see cref="AdvUIDataManager.ImageItem.PageItemsNumber">PageItemsNumber</see>.
        /// </summary>
        private int pPageItemsNumber = 2;
        private System.Drawing.Size pTemplateSize;
        private AdvUIDataManager.Items.Image.ImagePanel pImagePanel;

        #endregion Private Members

        #region Public Interface

        /// <summary>
        /// Creates new instance of the <see cref="AdvUIDataManager.ImageItem"/> class.
        /// </summary>
        public ImageItem()
        {
        }

        /// <summary>
        /// The panel is created lazily, so the page size and template size set before this point
        /// are copied here, and later setters forward their values.
        /// </summary>
        protected override Renvaren.UIElements.UIControl CreateUIControl()
        {
            pImagePanel = new AdvUIDataManager.Items.Image.ImagePanel();
            pImagePanel.PageItemsNumber = pPageItemsNumber;
            pImagePanel.TemplateSize = this.pTemplateSize;
            this.BindingPropertyName = "Text";
            return pImagePanel;
        }

        /// <summary>
        /// Represents the number of images which is loaded in one batch when the dialog is scrolled.
        /// </summary>
        public int PageItemsNumber
        {
            get
            {
                return pPageItemsNumber;
            }
            set
            {
                // Values of zero or less are ignored for the stored value, yet still passed to an
                // existing panel, where zero falls back to 2 pages.
                if (value > 0)
                    pPageItemsNumber = value;
                if (pImagePanel != null)
                {
                    pImagePanel.PageItemsNumber = value;
                }
            }
        }

        public System.Drawing.Size TemplateSize
        {
            get
            {
                return this.pTemplateSize;
            }
            set
            {
                // An empty size makes the panel use the default template.
                pTemplateSize = value;
                if (pImagePanel != null)
                {
                    pImagePanel.TemplateSize = value;
                }
            }
        }

        #endregion
    }
}
