/*
 * Shows the archive configuration menu. It is a grid of eight buttons, and each one opens a data
 * catalogue's configuration editor through a static Show call. After the designer builds the
 * controls, initResources puts in headers and images from each catalogue's manager, but only on
 * Windows CE. When the panel gets a parent outside design mode, CheckItem disables the buttons
 * whose catalogue configuration is null. Nothing in this class enables them again.
 */
using System;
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
using Catalogue.Plate;
using System.Globalization;

namespace DoubleWeighing.Configuration
{
    partial class CfgDataPanel : Renvaren.UIElements.UIUserPanel
    {
        //*****************************************************************
        //
        //                      Constructor 
        //
        //*****************************************************************
        #region -> Constructor <-
        public CfgDataPanel()
        {
            // InitializeComponent must run first, because initResources writes into the buttons
            // and caption it creates and would meet null fields otherwise.
            InitializeComponent();
            initResources();
        }

        private void initResources()
        {
            // On any platform other than Windows CE, the designer texts such as "Product" stay.
            // These buttons also get no SmartImage, since the designer sets none for this panel.
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                this.uiButtonCustomer.Text = Catalogue.Customer.CustomerDbManager.CustomerDbMgr.TextHeader;
                this.uiButtonCustomer.SmartImage = Catalogue.Customer.CustomerDbManager.CustomerDbMgr.EnabledImage;
                this.uiButtonPlate.Text = Catalogue.Plate.PlateDbManager.PlateDbMgr.TextHeader;
                this.uiButtonPlate.SmartImage = Catalogue.Plate.PlateDbManager.PlateDbMgr.EnabledImage;
                this.uiButtonProduct.Text = Catalogue.Product.ProductDbManager.ProductDbMgr.TextHeader;
                this.uiButtonProduct.SmartImage = Catalogue.Product.ProductDbManager.ProductDbMgr.EnabledImage;
                this.uiButtonCoefficient.Text = Catalogue.Coefficient.CoefficientDbManager.CoefficientDbMgr.TextHeader;
                this.uiButtonCoefficient.SmartImage = Catalogue.Coefficient.CoefficientDbManager.CoefficientDbMgr.EnabledImage;                

                // Contains is a plain substring test on the culture name, so "nl-NL" and "nl-BE"
                // both take the fixed Dutch label. The ADR image below is set in either branch.
                if (CultureInfo.CurrentCulture.Name.Contains("nl"))
                {
                    this.uiButtonADR.Text = "Weegbon Dubbelwegen";
                }
                else
                {
                    this.uiButtonADR.Text = DoubleWeighingCatalogue.ADR.ADRDbManager.ADRDbMgr.TextHeader;
                }
                this.uiButtonADR.SmartImage = DoubleWeighingCatalogue.ADR.ADRDbManager.ADRDbMgr.EnabledImage;
                this.uiButtonPDR.Text = DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.TextHeader;
                this.uiButtonPDR.SmartImage = DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.EnabledImage;
                this.uiButtonQUALETRO.Text = DoubleWeighingCatalogue.QUALETRO.QUALETRODbManager.QUALETRODbMgr.TextHeader;
                this.uiButtonQUALETRO.SmartImage = DoubleWeighingCatalogue.QUALETRO.QUALETRODbManager.QUALETRODbMgr.EnabledImage;
                this.uiButtonPresetWeight.Text = DoubleWeighingCatalogue.PW.PresetWeightManager.PresetWeightMgr.TextHeader;
                this.uiButtonPresetWeight.SmartImage = DoubleWeighingCatalogue.PW.PresetWeightManager.PresetWeightMgr.EnabledImage;            

                // The caption comes from this assembly's localized resources, not from a catalogue
                // manager.
                this.uiCaption.Text = DoubleWeighing.Localization.Resource.cfgDataPanelCaption;
            }
        }

        /// <summary>
        /// Disables the button of each catalogue whose configuration object is null. Four checks
        /// read Manager.Instance and three read
        /// DoubleWeighingCatalogue.Configuration.Manager.Instance. The preset weight button has no
        /// check and keeps the state the designer gave it. Enabled is only ever set to false here,
        /// so a button disabled once stays disabled even if its configuration appears later.
        /// </summary>
        private void CheckItem()
        {
            if (Manager.Instance.PlateCfg == null)
            {
                this.uiButtonPlate.Enabled = false;
            }

            if (Manager.Instance.ProductCfg == null)
            {
                this.uiButtonProduct.Enabled = false;
            }

            if (Manager.Instance.CustomerCfg == null)
            {
                this.uiButtonCustomer.Enabled = false;
            }

            if (Manager.Instance.CoefficientCfg == null)
            {
                this.uiButtonCoefficient.Enabled = false;
            }

            if (DoubleWeighingCatalogue.Configuration.Manager.Instance.QUALETROCfg == null)
            {
                this.uiButtonQUALETRO.Enabled = false;
            }

            if (DoubleWeighingCatalogue.Configuration.Manager.Instance.PDRCfg == null)
            {
                this.uiButtonPDR.Enabled = false;
            }

            if (DoubleWeighingCatalogue.Configuration.Manager.Instance.ADRCfg == null)
            {
                this.uiButtonADR.Enabled = false;
            }
        }

        #endregion

        //*****************************************************************
        //
        //                      Ui Event  
        //
        //*****************************************************************
        #region -> Ui Event <-

        private void uiButtonProduct_Click(object sender, UIMouseEventArgs e)
        {
            // Each handler only calls the target editor's static Show. This panel keeps no
            // reference to the opened editor.
            Catalogue.Product.Configuration.ProductCfgEditor.Show();
        }

        private void uiButtonCustomer_Click(object sender, UIMouseEventArgs e)
        {
            Catalogue.Customer.Configuration.CustomerCfgEditor.Show();
        }

        private void uiButtonPlate_Click(object sender, UIMouseEventArgs e)
        {
            Catalogue.Plate.Configuration.PlateCfgEditor.Show();
        }

        private void uiButtonADR_Click(object sender, UIMouseEventArgs e)
        {
            DoubleWeighingCatalogue.ADR.Configuration.ADRCfgEditor.Show();
        }

        private void uiButtonQUALETRO_Click(object sender, UIMouseEventArgs e)
        {
            DoubleWeighingCatalogue.QUALETRO.Configuration.QUALETROCfgEditor.Show();
        }

        private void uiButtonPDR_Click(object sender, UIMouseEventArgs e)
        {
            DoubleWeighingCatalogue.PDR.Configuration.PDRCfgEditor.Show();
        }

        private void uiButtonPresetWeight_Click(object sender, UIMouseEventArgs e)
        {
            DoubleWeighingCatalogue.PW.Configuration.PresetWeightCfgEditor.Show();
        }

        private void uiButtonCoefficient_Click(object sender, UIMouseEventArgs e)
        {
            Catalogue.Coefficient.Configuration.CoeffcientCfgEditor.Show();
        }

        #endregion

        //*****************************************************************
        //
        //                      Local Event  
        //
        //*****************************************************************
        #region -> Local Event <-

        private void CfgDataPanel_ParentChanged(object sender, EventArgs e)
        {
            // ParentChanged also fires when the panel is removed from its parent. A null Parent
            // returns early, so the checks run only when the panel is attached.
            if (Parent == null) return;

            // The check is skipped when Site reports DesignMode, so the Manager singletons are not
            // read inside the designer. Once Site is known to be non-null, the second test reduces
            // to !Site.DesignMode.
            if ((this.Site == null) || ((this.Site != null) && (!this.Site.DesignMode)))
            {
                /// Check Item Configuration
                CheckItem();
            }
        }

        #endregion
    }
}
