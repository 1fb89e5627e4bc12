/*
 * Lets the user pick which weighing-export columns to leave out, and stores the choice in
 * Config.Instance.ColumnExclusions. Init adds one check box to the stack panel for each supplied
 * item, ticked from the current configuration and tagged with the column name. Saving walks those
 * check boxes and replaces the configuration with the tagged names of the ticked ones. The panel
 * gets children only from Init, so without an Init call before showing, the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renvaren.UIElements;
using CSV.Resources;

namespace CSV.DBStore.WeighingColumnExclusions
{
    internal partial class ExclusionsForm : AdvUIControls.AdvUIForm
    {
        public ExclusionsForm()
        {
            InitializeComponent();

            // This must run after InitializeComponent, because it replaces the designer's fixed
            // texts with resource strings.
            initResources();
        }

        #region METHODS

        #region INIT

        private void initResources()
        {
            this.uiButtonSave.Text = Resource.uiButtonSave;
            this.uiButtonClose.Text = Resource.uiButtonClose;
            this.uiCaption.Text = Resource.uiCaptionExcludeColumn;
            this.lblDescription.Text = Resource.ExcludeColumnsDesc;
        }
        
        public void Init(IEnumerable<ExclusionItem> listItems)
        {
            var config = Config.Instance.ColumnExclusions;
                       
            foreach (var item in listItems)
            {
                var checkBox = new AdvUIControls.AdvUICheckBox();
                checkBox.AutoSize = false;
                checkBox.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Top, 2, 2, 2, 2, 640, 30);
                //Column Name
                checkBox.Text = string.Format("{0} [{1}]", item.ColumnCaption, item.ColumnName);
                //Checked value from configuration
                checkBox.Checked = config.Contains(item.ColumnName);
                // The Tag carries the column name that the save handler reads back. The caption in
                // Text is only for display.
                checkBox.Tag = item.ColumnName;
                this.uiStackPanel.Children.Add(checkBox);
            }
        }

        #endregion

        private void uiButtonClose_Click(object sender, UIMouseEventArgs e)
        {
            // Closing without saving leaves the configuration unchanged.
            this.Close();
        }

        private void uiButtonSave_Click(object sender, UIMouseEventArgs e)
        {
            var list = new List<string>();
            // The cast holds because Init adds only check boxes to uiStackPanel.
            foreach (AdvUIControls.AdvUICheckBox item in this.uiStackPanel.Children)
            {
                if (item.Checked) //Select checked items to save to configuration
                {
                    list.Add( (string)item.Tag);
                }
            }

            // The whole list is replaced, so unticked columns drop out, and with nothing ticked an
            // empty list is stored.
            Config.Instance.ColumnExclusions = list;           

            this.Close();
        }

        #endregion
    }
}
