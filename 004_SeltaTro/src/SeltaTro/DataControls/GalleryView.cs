/*
 * Shows items in a gallery beneath a navigator strip. Assigning a data source reloads the gallery,
 * and clicking an item stores it as the current item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SeltaTro.Controls;
using SeltaTro.Data;

namespace SeltaTro.DataControls
{
    public partial class GalleryView : UserControl
    {
        public GalleryView()
        {
            InitializeComponent();
        }

        GalleryItem _CurrentItem;
        public GalleryItem CurrentItem
        {
            get { return _CurrentItem; }
        }

        object _DataSource;
        public object DataSource
        {
            get { return _DataSource; }
            set
            {
                _DataSource = value;
                // Setting the source refreshes the gallery straight away, so no separate refresh
                // call is needed.
                RefreshData();
            }
        }

        DataRepository _Repository;
        public DataRepository Repository
        {
            get { return _Repository; }
            set { _Repository = value; }
        }

        private void galleryControl1_ItemClicked(object sender, GalleryItem item)
        {
            // CurrentItem is null until the first click and is only changed here.
            _CurrentItem = item;
        }
        private void databaseNavigator1_ButtonClick(object sender, NavigatorButtonClickedArgs args)
        {
        }

        public void RefreshData()
        {
            // A null or non-enumerable source is ignored and leaves the gallery unchanged.
            if (DataSource is System.Collections.IEnumerable)
            {
                IEnumerable<object> l = ((IEnumerable)DataSource).Cast<object>();
                // The sequence is copied into a list before it is passed to the gallery.
                List<Object> items = l.ToList();
                galleryControl1.AddItems(items, "Name");
            }
        }
    }
}
