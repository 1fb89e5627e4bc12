/*
 * Builds a two-page panel of configuration buttons. The first page holds eight editor buttons and
 * a next-page arrow; the second holds the Nedap button and a previous-page arrow. Each button
 * handler opens its own editor or form, and the panel keeps no state beyond its controls. The
 * constructor lays out the controls and then applies localized texts. Init is a separate call that
 * sets whether the visualization button is enabled.
 */
namespace DoubleWeighing.Configuration
{
    internal partial class CfgOtherPanel : Renvaren.UIElements.UIUserPanel
    {
        public CfgOtherPanel()
        {
            InitializeComponent();
            initResources();
        }

        /// <summary>
        /// Runs after InitializeComponent, so these strings overwrite the designer texts. The packs
        /// button takes its text from TareComponent resources instead of Localization.Resource.
        /// </summary>
        private void initResources()
        {
            this.pBtnWeighingExport.Text = Localization.Resource.pBtnWeighingExport;
            this.uiButtonDB.Text = Localization.Resource.uiButtonDB;
            this.uiButtonFields.Text = Localization.Resource.uiButtonFields;
            this.uiButtonPrinter.Text = Localization.Resource.uiButtonPrinter;
            this.uiButtonVisualization.Text = Localization.Resource.uiButtonVisualization;
            this.uiButtonWeighingOperation.Text = Localization.Resource.uiButtonWeighingOperation;
            this.uiButtonTareNPacks.Text = TareComponent.Resources.TxtNumColli;
            this.uiButtonCSVCustom.Text = Localization.Resource.uiButtonCSVCustom;
            this.uiCaption.Text = Localization.Resource.uiCaptionCfgOtherPanel;
            this.uiButtonNedap.Text = Localization.Resource.txt_NedapWeighing;
        }

        /// <summary>
        /// The constructor does not call this, so the button keeps its designer state until Init
        /// runs. It is enabled only with two or more scales: a ScaleList of length 1 leaves it
        /// disabled.
        /// </summary>
        public void Init()
        {
            uiButtonVisualization.Enabled = CbScale.ScaleDevice.ScaleList().Length > 1;
        }

        private void uiButtonFields_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Only this handler catches exceptions. A failure opening the field editor is logged
            // at Fatal level instead of escaping the click event.
            try
            {
                Catalogue.Field.Configuration.FieldCfgEditor.Show(true);
            }
            catch (System.Exception ex)
            {
                Log.LogFile.StoreError(ex, Log.DebugLVL.Fatal, "FATAL EXCEPTION");
            }
        }

        private void uiButtonPrinter_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // The using block disposes the printer form once the modal dialog closes.
            using (SyneRia.NativePrinter.NativePrinterForm printerForm=new SyneRia.NativePrinter.NativePrinterForm())
            {
                printerForm.ShowDialog();
            }
        }

        private void uiButtonWeighingOperation_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            DoubleWeighingCatalogue.WeighingOperation.Configuration.WeighingOperationCfgEditor.Show();
        }

        private void uiButtonVisualization_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            ScaleManager.Configuration.ScaleCfgEditor.Show();
        }

        private void uiButtonDB_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            DBLib.DB.DBWindowCfg.Show();
        }

        private void pBtnWeighingExport_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            CSV.Config.ShowWeighingExportForm();
        }

        private void uiButtonTare_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            TareComponent.Configuration.TareCfgEditor.Show();
        }

        private void uiButtonCSVCustom_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // The command stays alive through the exclusions form call and is disposed only after
            // that call returns.
            using (System.Data.IDbCommand cmd = DBManager.Instance.AppDbConnectionManager.CreateCommand())
            {
                System.Collections.Generic.List<CSV.DBStore.WeighingColumnExclusions.ExclusionItem> fields =
                    new System.Collections.Generic.List<CSV.DBStore.WeighingColumnExclusions.ExclusionItem>();
                // Each column name of the weighing table becomes one exclusion item, paired with
                // its caption. If no names come back, the form receives an empty list.
                foreach (System.String field in DBLib.InfoSchema.GetColumnNames(cmd,
                    DoubleWeighingCatalogue.Weighing.WeighingDbManager.WeighingDbMgr.TableName))
                {
                    fields.Add(new CSV.DBStore.WeighingColumnExclusions.ExclusionItem(field,
                        DoubleWeighingCatalogue.Weighing.WeighingDbManager.WeighingDbMgr.GetCaption(field)));
                }
                CSV.Config.ShowWeighingColumnExclusionsForm(fields);
            }
        }

        private void uiButtonNextPage_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Both arrows drive the same page panel with the same argument, 200.
            this.uiPagePanel.ShowNextPage(200);
        }

        private void uiButtonPreviousPage_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            this.uiPagePanel.ShowPreviousPage(200);
        }

        private void uiButtonNedap_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgEditor.Show();
        }
    }
}
