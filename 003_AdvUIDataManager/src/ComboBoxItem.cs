/*
 * Wraps an AdvUIComboBox as a form Item that works in one of two modes. When DataSourceItems has
 * been set or filled through AddDataSourceItem, the control lists those items and the item binds
 * through SelectedValue. Otherwise it shows StringData and binds through Text. Both the items and
 * StringData are read once in CreateUIControl, so they must be in place before the control is
 * created. Selection changes are passed on as SelectedItemChanged, and EditorForm uses
 * SelectedText for its obligatory-field check.
 */
using System;
using System.Collections.Generic;
using Renvaren.UIElements;
using AdvUIControls;
using DBLib;
using Renvaren.Drawing;
using System.Linq;



namespace AdvUIDataManager
{
    public class ComboBoxItem : Item
    {
        private Dictionary<string, DataSourceItem> pDataSourceItems;
        public Dictionary<string, DataSourceItem> DataSourceItems
        {
            get
            { return pDataSourceItems; }
            set { pDataSourceItems = value; }
        }

        public void AddDataSourceItem(string valueMember, string displayMember)
        {
            if (pDataSourceItems == null)
                pDataSourceItems = new Dictionary<string, DataSourceItem>();
            // Keys by valueMember. Dictionary.Add throws on a repeated key, so each value member
            // can be added only once.
            pDataSourceItems.Add(valueMember, new DataSourceItem(valueMember, displayMember));

        }

        public void AddDataSourceItem(string valueMember)
        {
            AddDataSourceItem(valueMember, valueMember);
        }

        public void AddDataSourceItem(DataSourceItem dataSourceItem)
        {
            // The dictionary is created before the null check, so even a null argument switches
            // CreateUIControl to SelectedValue binding with an empty list.
            if (pDataSourceItems == null)
                pDataSourceItems = new Dictionary<string, DataSourceItem>();

            if (dataSourceItem == null)
                return;

            pDataSourceItems.Add(dataSourceItem.ValueMember, dataSourceItem);
        }

        public string[] StringData { get; set; }

        public new object SelectedItem
        {
            get { return ((AdvUIControls.AdvUIComboBox)UIControl).SelectedItem; }
        }

        public string SelectedText
        {
            get
            {
                if (((AdvUIControls.AdvUIComboBox)UIControl).SelectedItem != null)
                {
                    return ((AdvUIControls.AdvUIComboBox)UIControl).SelectedItem.ToString();
                }
                else
                {
                    return null;
                }
            }
        }

        AdvUIComboBox item;

        protected override UIControl CreateUIControl()
        {
            item = new AdvUIComboBox();
           
            item.IsFocusable = false;

            item.StringData = StringData;


            item.SelectedItemChanged += item_SelectedItemChanged;




            if (pDataSourceItems != null)
            {
                // ToList takes a snapshot of the values at creation. ValueMember and DisplayMember
                // name the DataSourceItem members the control reads.
                item.DataSource = pDataSourceItems.Values.ToList();
                item.ValueMember="ValueMember";
                item.DisplayMember="DisplayMember";

                BindingPropertyName = "SelectedValue";
            }
            else
            {
                BindingPropertyName = "Text";
            }




            return item;

        }

        public event EventHandler SelectedItemChanged;

        void item_SelectedItemChanged(object sender, EventArgs e)
        {
            if (SelectedItemChanged != null)
                SelectedItemChanged(sender, e);
        }

        public override void Dispose()
        {
            item.SelectedItemChanged -= this.item_SelectedItemChanged;
            base.Dispose();
        }




    }
}
