/*
 * Wraps a gallery control as a main menu. PopulateGallery replaces the gallery's items and sizes
 * its grid to fit them. Clicks on a gallery item are re-raised through this control's own
 * ItemClicked event, with the gallery's click wired to the forwarding handler in the designer
 * code.
 */
using System;
using System.Collections.Generic;
using SeltaTro;
using System.Windows.Forms;
using SeltaTro.Controls;

namespace zendalia.Panels
{
    public partial class ucMainMenu : UserControl
    {
        public ucMainMenu()
        {
            InitializeComponent();
        }

        private void galleryControl1_ItemClicked(object sender, GalleryItem item)
        {
            // Forwarded only when a listener is subscribed; otherwise the click is dropped.
            if (ItemClicked != null)
                ItemClicked(item);
        }

        public void ClearItems()
        {
            this.galleryControl1.Items.Clear();
            this.galleryControl1.Refresh();
        }
        public void PopulateGallery(List<GalleryItem> Items)
        {
            this.galleryControl1.Items.Clear();
            foreach (GalleryItem item in Items)
            {
                this.galleryControl1.Items.Add(item);
            }
            if (Items.Count > 3)//multi row required, set the numbers
            {
                // Adding .9 then truncating rounds up: 7 items give 2.33+.9=3.23, rounded to 3.2
                // and cast to 3 rows; 6 items give 2.9, cast to 2.
                galleryControl1.Rows = (int)Math.Round(((double)Items.Count / 3.0) + .9, 1);
                galleryControl1.Columns = 3;
            }
            else
            {
                galleryControl1.Columns = Items.Count;
                galleryControl1.Rows = 1;
            } 
                // Redraws so the new items and grid size show at once.
                this.galleryControl1.Refresh();
        }
        #region Events

        public delegate void MenuItemClickedHandler (GalleryItem item);
        public event MenuItemClickedHandler ItemClicked;

        #endregion
    }
}
