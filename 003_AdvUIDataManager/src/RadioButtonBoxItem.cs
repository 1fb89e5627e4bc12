/*
 * Item that shows a set of value/display pairs as a radio-button panel and remembers the chosen
 * entry. Options live in a dictionary keyed by value member. CreateUIControl reads that dictionary
 * to build the panel, and this class does not push later additions into an existing panel.
 * SelectedItem and SelectedText keep each other in step through the dictionary. The panel is
 * preset from SelectedItem's value, or from SelectedText when no item is set. When the panel's
 * selection changes, the matching entry becomes SelectedItem and SelectedItemChanged is raised. A
 * button click is forwarded as ItemClicked, with the matching entry as sender.
 */
using System;
using System.Collections.Generic;
using Renvaren.UIElements;
using AdvUIControls;
using DBLib;
using System.Windows.Forms;

namespace AdvUIDataManager
{
    public class RadioButtonBoxItem : Item
    {
        private Dictionary<string, DataSourceItem> pDataSourceItems;

        public Dictionary<string, DataSourceItem> DataSourceItems
        {
            get { return this.pDataSourceItems; }
            set { this.pDataSourceItems = value; }
        }
public void AddDataSourceItem(string valueMember, string displayMember)
{
              if (pDataSourceItems == null)
            {
                pDataSourceItems = new Dictionary<string, DataSourceItem>();
            }
              // Dictionary.Add throws ArgumentException on a duplicate value member.
              pDataSourceItems.Add(valueMember, new DataSourceItem(valueMember, displayMember));
}
public void AddDataSourceItem(string valueMember)
{
    // The value is used as its own display text.
    this.AddDataSourceItem(valueMember, valueMember);
}
        public void AddDataSourceItem(DataSourceItem dataSourceItem)
        {
            if (pDataSourceItems == null)
            {
                this.pDataSourceItems = new Dictionary<string, DataSourceItem>();
            }
            // The dictionary is created even when the item passed is null and then ignored.
            if (dataSourceItem == null)
            {
                return;
            }
            this.pDataSourceItems.Add(dataSourceItem.ValueMember, dataSourceItem);
        }

        private DataSourceItem pSelectedItem;
        public DataSourceItem SelectedItem
        {
            get {
                return this.pSelectedItem;
            }
            set {
                this.pSelectedItem = value;
                // An item whose value member is not among the options still becomes SelectedItem,
                // but SelectedText is set to null.
                if (value != null && this.pDataSourceItems.ContainsKey(value.ValueMember))
                {
                    this.pSelectedText = value.ValueMember;
                }
                else
                {
                    this.pSelectedText = null;
                }
            }
        }

        private string pSelectedText;
        public string SelectedText
        {
            get
            {
                return this.pSelectedText;
            }
            set {
                // The text is stored even when it matches no option; only SelectedItem depends on
                // the lookup.
                this.pSelectedText = value;
                // Clears the selected item if no options were added yet, because the
                // dictionary is still null.
                if (value != null && pDataSourceItems != null && pDataSourceItems.ContainsKey(value))
                {
                    this.pSelectedItem = this.pDataSourceItems[value];
                }
                else
                {
                    this.pSelectedItem = null;
                }
            }
        }

        public event EventHandler SelectedItemChanged;
        private void item_SelectedItemChanged(object sender, EventArgs e)
        {
            try
            {
                // Matching is done on the value member because the panel's SelectedText returns a
                // button's Tag.
                foreach (DataSourceItem item in this.pDataSourceItems.Values)
                {
                    if (item.ValueMember == ((AdvUIDataManager.RadioButton.Panel)sender).SelectedText)
                    {
                        // Setting SelectedItem also refreshes SelectedText, so both stay in step.
                        this.SelectedItem = item;
                        if (this.SelectedItemChanged != null)
                        {
                            this.SelectedItemChanged(this, null);
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }

        public override void Dispose()
        {
            ((AdvUIDataManager.RadioButton.Panel)this.UIControl).SelectedTextChanged -= item_SelectedItemChanged;
            ((AdvUIDataManager.RadioButton.Panel)this.UIControl).ItemClicked -= new EventHandler(item_ItemClicked);
 	        base.Dispose();
        }

        protected override UIControl CreateUIControl()
        {
            AdvUIDataManager.RadioButton.Panel panel = new AdvUIDataManager.RadioButton.Panel();
            panel.Layout = new ElementLayout(1);
            if (pDataSourceItems != null)
            {
                panel.RemoveItems();
                // Each option becomes one radio button on the panel.
                foreach (String valueMember in pDataSourceItems.Keys)
                {
                    panel.AddItem(pDataSourceItems[valueMember]);
                }
            }
            // The preset happens before the handlers are attached, so this first check does not
            // raise SelectedItemChanged.
            panel.SelectedText = (SelectedItem != null) ? SelectedItem.ValueMember : SelectedText;
            panel.SelectedTextChanged += new EventHandler(item_SelectedItemChanged);
            panel.ItemClicked += new EventHandler(item_ItemClicked);
            this.BindingPropertyName = "Text";
            return panel ;
        }

        public event EventHandler ItemClicked;

        private void item_ItemClicked(object sender, EventArgs e)
        {
            // With no subscribers, the lookup is skipped entirely.
            if (this.ItemClicked == null)
            {
                return;
            }
            try
            {
                foreach (DataSourceItem item in this.pDataSourceItems.Values)
                {
                    // Matching is by display text, so when two options share a display text the
                    // first one found in the dictionary is reported.
                    if (item.DisplayMember == ((AdvUIRadioButton)sender).Text)
                    {
                        // The matching entry is passed as sender, with null event args.
                        this.ItemClicked(item, null);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }

    }
}
