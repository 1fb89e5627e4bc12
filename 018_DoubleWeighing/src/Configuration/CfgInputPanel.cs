/*
 * Shows the input configuration menu: five buttons in a uniform grid, each opening one IO_Manager
 * input editor or list through a static Show call. The constructor builds the controls, then
 * replaces every designer label and the caption with localized resource strings, on all platforms.
 * It also publishes the weighing-operation label through the static TextHeader. No button is
 * disabled by a configuration check, so each click opens its target unconditionally.
 */
using System.Windows.Forms;
using Renvaren.UIElements;
using Renvaren.Data.SQLite;
using Renvaren.Controls.CommonControls;
using Renvaren.Controls.AdvancedComboBox;
using Renvaren.Controls.OutlookControls;
using Renvaren.Controls.AdvancedPanels;
using Renvaren.Controls.DataGrid;
using Renvaren.Controls.AdvancedList;
using DBLib.DataManager;
using Catalogue.Customer;
using Catalogue.Configuration;
using Catalogue.Product;


namespace DoubleWeighing.Configuration 
{
    partial class CfgInputPanel : Renvaren.UIElements.UIUserPanel
    {
        //*****************************************************************
        //
        //                      Variable  
        //
        //*****************************************************************
        #region -> Variable <-

        /// <summary>
        /// Text to display in the manager configuration
        /// </summary>
        public static string TextHeader { get; set; }

        #endregion

        //*****************************************************************
        //
        //                      Constructor 
        //
        //*****************************************************************
        #region -> Constructor <-

        public CfgInputPanel()
        {
            // Order matters here. initResources writes to the fields that InitializeComponent
            // creates, so calling it first would throw on null controls.
            InitializeComponent();
            initResources();
        }

        private void initResources()
        {
            // These resource strings replace the English texts such as "Enable weighing op." that
            // the designer set.
            this.uiButtonEnableWeighingOperation.Text = Localization.Resource.uiButtonEnableWeighingOperation;
            this.uiButtonRequestTx.Text = Localization.Resource.uiButtonRequestTx;
            this.uiButtonResetWeight.Text = Localization.Resource.uiButtonResetWeight;
            this.uiButtonSelectScale.Text = Localization.Resource.uiButtonSelectScale;
            this.uiButtonWeighingOp.Text = Localization.Resource.uiButtonWeighingOp;
            this.uiCaption.Text = Localization.Resource.uiCaptionCfgInputPanel;
            // TextHeader is static, so all instances share it and each construction writes the
            // same string again. It receives the weighing-operation label, not the caption text.
            CfgInputPanel.TextHeader = Localization.Resource.uiButtonWeighingOp;       
        }

        #endregion

        //*****************************************************************
        //
        //                      Ui Event  
        //
        //*****************************************************************
        #region -> Ui Event <-

        private void uiButtonEnableWeighingOperation_Click(object sender, UIMouseEventArgs e)
        {
            // Every handler here only calls a static Show on its IO_Manager target. The panel
            // reads nothing back from the editor it opens.
            IO_Manager.Input.WeighingEnabled.Configuration.InputEnableWeighingList.Show();
        }

        private void uiButtonResetWeight_Click(object sender, UIMouseEventArgs e)
        {
            IO_Manager.Input.ResetWeight.Configuration.InputResetWeightCfgList.Show();
        }

        private void uiButtonWeighingOp_Click(object sender, UIMouseEventArgs e)
        {
            IO_Manager.Input.WeighingOp.InputWeighingEditor.Show();
        }

        private void uiButtonRequestTx_Click(object sender, UIMouseEventArgs e)
        {
            IO_Manager.Input.RequestTx.Configuration.InputTxCfgEdit.Show();
        }

        private void uiButtonSelectScale_Click(object sender, UIMouseEventArgs e)
        {
            IO_Manager.Input.SetScale.Configuration.InputSetScaleCfgList.Show();
        }

        #endregion
    }
}
