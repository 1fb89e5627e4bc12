/*
 * Builds a picker panel from a header and a gallery. Items can be added one at a time or filled
 * from DataTable rows, with one value marked as preselected. A click on an item stores it in
 * SelectedItem. The panel then raises OnItemSelected, or OnCancel when the item has no Value.
 * Clicking the header icon also raises OnCancel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace zendalia.Panels
{
    public partial class ucGallery : UserControl
    {
        public delegate void ItemSelectedDelegate(SeltaTro.Controls.GalleryItem item);
        public delegate void CancelDelegate();
        public event ItemSelectedDelegate OnItemSelected;
        public event CancelDelegate OnCancel;

        private SeltaTro.Controls.GalleryItem _SelectedItem;
        public SeltaTro.Controls.GalleryItem SelectedItem { get { return _SelectedItem; } set { _SelectedItem = value; } }

        public string Caption { get { return headerControl1.Text; } set { headerControl1.Text = value; } }
        public ucGallery()
        {
            InitializeComponent();
            // Set after InitializeComponent, because the designer code sets the icon to null.
            headerControl1.Icon = Aurora.Properties.Resources.cancel;
        }

        public void ClearItems()
        {
            galleryControl1.Items.Clear();
        }
        public void AddItem(SeltaTro.Controls.GalleryItem Item)
        {
            galleryControl1.Items.Add(Item);
        }
        public SeltaTro.Controls.GalleryItem AddItem(string caption, Image image, object Value)
        {
            return galleryControl1.AddItem(caption, image, Value);
        }
        /// <summary>
        /// Fills without any preselected item.
        /// </summary>
        public void AddItems(string DisplayMember, string ValueMember, DataTable Data) { AddItems(DisplayMember, ValueMember, Data, null); }
        public void AddItems(string DisplayMember, string ValueMember, DataTable Data, object Selected)
        {
            // Replaces any existing items instead of appending to them.
            galleryControl1.Items.Clear();
            foreach (DataRow row in Data.Rows)
            {
                string Caption = row[DisplayMember].ToString();
                
                object Value;
                // Without a ValueMember the whole DataRow becomes the item value. Preselection
                // then compares Selected to the row's "Oid" column, so the table needs that
                // column.
                if (string.IsNullOrEmpty(ValueMember))
                    Value = row;
                else
                    Value = row[ValueMember];

                SeltaTro.Controls.GalleryItem Item = galleryControl1.AddItem(Caption, null, Value);
                // Equals compares boxed values by type too, so a Selected of int 5 does not match
                // a long 5 in the column.
                if (string.IsNullOrEmpty(ValueMember))
                    Item.IsDown = (Selected != null && Selected.Equals(row["Oid"]));
                else
                    Item.IsDown = (Selected != null && Selected.Equals(row[ValueMember]));
            }
            // Returns to the first page and redraws after the refill.
            galleryControl1.SelectedPage = 0;
            galleryControl1.Refresh();
        }

        private void galleryControl1_ItemClicked(object sender, SeltaTro.Controls.GalleryItem item)
        {
            SelectedItem = item;
            // An item added with a null value, such as AddItem("Back", img, null), acts as a
            // cancel button, yet it is still stored in SelectedItem.
            if (item.Value == null)
            {
                if(OnCancel != null)
                    OnCancel();
            }
            else
            {
                if (OnItemSelected != null)
                    OnItemSelected(item);
            }
        }

        /// <summary>
        /// The header icon is the cancel image set in the constructor, so a click means cancel.
        /// </summary>
        private void headerControl1_OnIconClicked()
        {
            if (OnCancel != null)
                OnCancel();
        }
    }
}
