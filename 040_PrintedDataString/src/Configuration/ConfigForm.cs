/*
 * Menu form for the printed data string transmission settings: it opens the network, serial and
 * general editors and lets the user purge stored items. The constructor builds the designer
 * layout, swaps its texts for localized resources, then sets which buttons are usable.
 * CheckEnabled runs at start and again after the serial or network editor, so that an active
 * channel locks the other channel's button. The delete button is disabled when the item store is
 * missing or empty.
 */
using System;
using AdvUIControls.Messagebox;
using Renvaren.UIElements;


namespace PrintedDataString.Configuration
{
    internal partial class ConfigForm : AdvUIControls.AdvUIForm
    {
        public ConfigForm()
        {
            InitializeComponent();
            initResources();
            CheckEnabled();
            // The general button is shown only when the double weighing configuration has a
            // repository.
            uiButtonDWeighing.Visible = DoubleWeighing.DWeighingCfgDbManager.DWeighingCfgDbMgr.Repository != null ? true : false;

            try
            {
                // A failure while counting is logged and leaves the delete button enabled.
                if (PrDataStrDbManager.PrDataStrDbMgr == null || PrDataStrDbManager.PrDataStrDbMgr.Repository.Count("") == 0)
                {
                    uiButtonDeleteItems.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }

        private void initResources()
        {
            this.uiButtonClose.Text = Resource.Resource.uiButtonClose;
            this.uiButtonDeleteItems.Text = Resource.Resource.uiButtonDeleteItems;
            this.uiButtonDWeighing.Text = Resource.Resource.uiButtonDWeighing;
            this.uiButtonNetwork.Text = Resource.Resource.uiButtonNetwork;
            this.uiButtonSerial.Text = Resource.Resource.uiButtonSerial;

            this.uiLabelCaption.Text = Resource.Resource.uiLabelCaptionCfgForm;
        }

        private void CheckEnabled()
        {
            uiButtonSerial.Enabled = true;
            uiButtonNetwork.Enabled = true;

            // With both flags set, both buttons stay enabled; a null flag counts as false.
            if ((Serial.SerialCfgDbManager.SerialCfgDbMgr.Configuration.param_Enabled ?? false) && (Network.NetworkCfgDbManager.NetworkCfgDbMgr.Configuration.param_Enabled ?? false))
            {
                return;
            }
            // Example: serial true and network null disable the network button and store the
            // network flag as false.
            if (Serial.SerialCfgDbManager.SerialCfgDbMgr.Configuration.param_Enabled ?? false)
            {
                uiButtonNetwork.Enabled = false;
                Network.NetworkCfgDbManager.NetworkCfgDbMgr.Configuration.param_Enabled = false;
            }
            if (Network.NetworkCfgDbManager.NetworkCfgDbMgr.Configuration.param_Enabled ?? false)
            {
                uiButtonSerial.Enabled = false;
                Serial.SerialCfgDbManager.SerialCfgDbMgr.Configuration.param_Enabled = false;
            }
        }

        private void uiButtonClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            Close();
        }

        private void uiButtonNetwork_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Rechecked after the editor, so a change to the enabled flag updates the other
            // button.
            Network.NetworkCfgEditor.Show();
            CheckEnabled();
        }

        private void uiButtonSerial_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            Serial.SerialCfgEditor.Show();
            CheckEnabled();
        }

        private void uiButtonGeneral_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            DoubleWeighing.DWeighingCfgEditor.Show();
        }

        private void uiButtonDeleteItems_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            if (PrDataStrDbManager.PrDataStrDbMgr == null)
            {
                return;
            }
            if (YesNoMessage.ShowDialog(Resource.Resource.DeleteWeighing) == System.Windows.Forms.DialogResult.Yes)
            {
                // The message shows the value Purge returns after the deleted-items text; the
                // count is then rechecked to disable the button once nothing is left.
                OkMessage.ShowDialog(string.Format("{0} {1}", Resource.Resource.DeletedItems, PrDataStrDbManager.PrDataStrDbMgr.Repository.Purge()));
                if (PrDataStrDbManager.PrDataStrDbMgr == null || PrDataStrDbManager.PrDataStrDbMgr.Repository.Count("") == 0)
                {
                    uiButtonDeleteItems.Enabled = false;
                }
            }
        }
    }
}
