/*
 * A panel of four buttons that opens the CSV dialogs for importing, exporting, copying and
 * deleting catalogue data. Export and import each build a list of ItemType entries, pairing a
 * database manager singleton with its TextHeader, and hand it to the dialog's Execute. Copy and
 * delete open their dialogs with no list. The constructor must create the controls before it
 * localizes their captions.
 */
namespace DoubleWeighing.UI
{
    using AccessLvl;
    using AdvUIControls;
    using Catalogue.Coefficient;
    using Catalogue.Field;
    using Catalogue.Customer;
    using DoubleWeighingCatalogue.CardEncoding;
    using Catalogue.Plate;
    using Catalogue.Product;
    using CSV;
    using DoubleWeighingCatalogue.PDR;
    using DoubleWeighingCatalogue.QUALETRO;
    using DBLib.CSV;
    using DBLib;
    using DBLib.DataManager;
    using Localization;
    using PrintedDataString;
    using Renvaren.UIElements;
    using System.Collections.Generic;
    using DoubleWeighingCatalogue;
    using DoubleWeighingCatalogue.Weighing;
    using DoubleWeighingCatalogue.ADR;
    using DoubleWeighingCatalogue.Total;
    using DoubleWeighingCatalogue.Total.Customer;
    using DoubleWeighingCatalogue.Total.General;
    using DoubleWeighingCatalogue.Total.Plate;
    using DoubleWeighingCatalogue.Total.Product;
    using DoubleWeighingCatalogue.Total.QUALETRO;
    using DoubleWeighingCatalogue.Total.PDR;
    using System.Windows.Forms;
    using AxleWeighing.AxlesArchive;
    using DoubleWeighingCatalogue.Total.Partial;

    class CSVPanel : UIUserPanel
    {  
        private System.ComponentModel.IContainer components = null;

        #region init
        public CSVPanel()
        {
            InitializeComponent();
            // This has to follow InitializeComponent: the button fields are null until it creates
            // them, and the designer captions it sets are what these localized strings replace.
            this.initResource();
        }

        /// <summary>
        /// Локализация формы
        /// </summary>
        private void initResource()
        {
            this.uiButtonCopyCSV.Text = DoubleWeighing.Localization.Resource.txt_Copy;
            this.uiButtonDeleteCSV.Text = DoubleWeighing.Localization.Resource.txt_Delete;
            this.uiButtonExportCSV.Text = DoubleWeighing.Localization.Resource.txt_Export;
            this.uiButtonImportCSV.Text = DoubleWeighing.Localization.Resource.txt_Import;
        }
        #endregion

        public void CheckItem()
        {
        }

        #region Event model

        /// <summary>
        /// Нажатие кнопки exportCSV - Выгрузить данные в csv формат
        /// </summary>
        private void uiButtonExportCSV_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            ShowExport export = new ShowExport();

            // The capacity of 20 is only preallocation: export adds 18 managers, from the
            // coefficient catalogue through partial totals. This list is the full set the export
            // dialog is given, so a new catalogue that must be exportable has to be added here.
            List<ItemType> list = new List<ItemType>(20);
            list.Add(new ItemType(CoefficientDbManager.CoefficientDbMgr, CoefficientDbManager.CoefficientDbMgr.TextHeader));
            list.Add(new ItemType(FieldDbManager.FieldDbMgr, FieldDbManager.FieldDbMgr.TextHeader));
            list.Add(new ItemType(PDRDbManager.PDRDbMgr, PDRDbManager.PDRDbMgr.TextHeader));
            list.Add(new ItemType(QUALETRODbManager.QUALETRODbMgr, QUALETRODbManager.QUALETRODbMgr.TextHeader));
            list.Add(new ItemType(ProductDbManager.ProductDbMgr, ProductDbManager.ProductDbMgr.TextHeader));
            list.Add(new ItemType(PlateDbManager.PlateDbMgr, PlateDbManager.PlateDbMgr.TextHeader));
            list.Add(new ItemType(CustomerDbManager.CustomerDbMgr, CustomerDbManager.CustomerDbMgr.TextHeader));
            list.Add(new ItemType(CardEncodingDbManager.CardEncodingDbMgr, CardEncodingDbManager.CardEncodingDbMgr.TextHeader));
            list.Add(new ItemType(WeighingDbManager.WeighingDbMgr, WeighingDbManager.WeighingDbMgr.TextHeader));
            list.Add(new ItemType(ADRDbManager.ADRDbMgr, ADRDbManager.ADRDbMgr.TextHeader));
            list.Add(new ItemType(GeneralTotDbManager.GeneralTotDbMgr, GeneralTotDbManager.GeneralTotDbMgr.TextHeader));
            list.Add(new ItemType(CustomerTotalDbManager.CustomerTotalDbMgr, CustomerTotalDbManager.CustomerTotalDbMgr.TextHeader));
            list.Add(new ItemType(PlateTotalDbManager.PlateTotalDbMgr, PlateTotalDbManager.PlateTotalDbMgr.TextHeader));
            list.Add(new ItemType(ProductTotalDbManager.ProductTotalDbMgr, ProductTotalDbManager.ProductTotalDbMgr.TextHeader));
            list.Add(new ItemType(PDRTotalDbManager.PDRTotalDbMgr, PDRTotalDbManager.PDRTotalDbMgr.TextHeader));
            list.Add(new ItemType(QUALETROTotalDbManager.QUALETROTotalDbMgr, QUALETROTotalDbManager.QUALETROTotalDbMgr.TextHeader));
            // The axles archive exposes its singleton as Manager rather than through a DbMgr-named
            // property, so it cannot be added by copying the pattern of the other lines.
            list.Add(new ItemType(AxlesDbManager.Manager, AxlesDbManager.Manager.TextHeader));
            list.Add(new ItemType(PartialTotDbManager.PartialTotDbMgr,PartialTotDbManager.PartialTotDbMgr.TextHeader));
            export.Execute(list);
        }

        /// <summary>
        /// Нажатие кнопки copyCSV - Скопировать данные
        /// </summary>
        private void uiButtonCopyCSV_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            ShowCopy copy = new ShowCopy();
            copy.Execute();
        }

        /// <summary>
        /// Нажатие кнопки importCSV - Загрузить данные в csv формате
        /// </summary>
        private void uiButtonImportCSV_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            ShowImport import = new ShowImport();

            // Import receives only the first eight managers of the export list, in the same order.
            // Weighing records, ADR, the totals, the axles archive and partial totals can be
            // exported but are not offered for import. A catalogue meant for both directions must
            // be added to both lists.
            List<ItemType> list = new List<ItemType>(20);
            list.Add(new ItemType(CoefficientDbManager.CoefficientDbMgr, CoefficientDbManager.CoefficientDbMgr.TextHeader));
            list.Add(new ItemType(FieldDbManager.FieldDbMgr, FieldDbManager.FieldDbMgr.TextHeader));
            list.Add(new ItemType(PDRDbManager.PDRDbMgr, PDRDbManager.PDRDbMgr.TextHeader));
            list.Add(new ItemType(QUALETRODbManager.QUALETRODbMgr, QUALETRODbManager.QUALETRODbMgr.TextHeader));
            list.Add(new ItemType(ProductDbManager.ProductDbMgr, ProductDbManager.ProductDbMgr.TextHeader));
            list.Add(new ItemType(PlateDbManager.PlateDbMgr, PlateDbManager.PlateDbMgr.TextHeader));
            list.Add(new ItemType(CustomerDbManager.CustomerDbMgr, CustomerDbManager.CustomerDbMgr.TextHeader));
            list.Add(new ItemType(CardEncodingDbManager.CardEncodingDbMgr, CardEncodingDbManager.CardEncodingDbMgr.TextHeader));
            import.Execute(list);
        }

        /// <summary>
        /// Нажатие кнопки Delete - Удалить данные
        /// </summary>
        private void uiButtonDeleteCSV_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Like copy, the delete dialog is opened without a manager list.
            ShowDelete delete = new ShowDelete();
            delete.Execute();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components container is never assigned in InitializeComponent, so this null
            // check is what keeps Dispose from failing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a four-row uniform grid holding the buttons in Import, Export, Copy, Delete
        /// order, with a 640x40 caption above it on a 640x380 panel. The 45 offset and 330 height
        /// of the grid leave room for the caption: 45 + 330 + 5 = 380. Only the import button is
        /// given the ADVANCED access level; the others keep whatever their default is. The English
        /// button texts set here are overwritten by initResource. SuspendLayout and ResumeLayout
        /// bracket the setup so layout runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSVPanel));
            this.uiUniformGrid = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonImportCSV = new AccessLvl.AdvUIButton();
            this.uiButtonExportCSV = new AccessLvl.AdvUIButton();
            this.uiButtonCopyCSV = new AccessLvl.AdvUIButton();
            this.uiButtonDeleteCSV = new AccessLvl.AdvUIButton();
            this.uiCaption = new AdvUIControls.AdvUICaption();
            this.SuspendLayout();
            // 
            // uiUniformGrid
            // 
            this.uiUniformGrid.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGrid.Children.Add(this.uiButtonImportCSV);
            this.uiUniformGrid.Children.Add(this.uiButtonExportCSV);
            this.uiUniformGrid.Children.Add(this.uiButtonCopyCSV);
            this.uiUniformGrid.Children.Add(this.uiButtonDeleteCSV);
            this.uiUniformGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 5, 45, 5, 5, 630, 330);
            this.uiUniformGrid.Name = "uiUniformGrid";
            this.uiUniformGrid.Rows = 4;
            // 
            // uiButtonImportCSV
            // 
            this.uiButtonImportCSV.AccessLevel = AccessLvl.AccessLevelEnum.ADVANCED;
            this.uiButtonImportCSV.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 72);
            this.uiButtonImportCSV.Name = "uiButtonImportCSV";
            this.uiButtonImportCSV.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonImportCSV.SmartImage")));
            this.uiButtonImportCSV.TabIndex = 1;
            this.uiButtonImportCSV.Text = "Import";
            this.uiButtonImportCSV.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonImportCSV.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonImportCSV_Click);

            // 
            // uiButtonExportCSV
            // 
            this.uiButtonExportCSV.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 72);
            this.uiButtonExportCSV.Name = "uiButtonExportCSV";
            this.uiButtonExportCSV.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonExportCSV.SmartImage")));
            this.uiButtonExportCSV.TabIndex = 1;
            this.uiButtonExportCSV.Text = "Export";
            this.uiButtonExportCSV.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonExportCSV.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonExportCSV_Click);
            // 
            // uiButtonCopyCSV
            // 
            this.uiButtonCopyCSV.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 72);
            this.uiButtonCopyCSV.Name = "uiButtonCopyCSV";
            this.uiButtonCopyCSV.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonCopyCSV.SmartImage")));
            this.uiButtonCopyCSV.TabIndex = 1;
            this.uiButtonCopyCSV.Text = "Copy";
            this.uiButtonCopyCSV.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonCopyCSV.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCopyCSV_Click);
            // 
            // uiButtonDeleteCSV
            // 
            this.uiButtonDeleteCSV.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 305, 72);
            this.uiButtonDeleteCSV.Name = "uiButtonDeleteCSV";
            this.uiButtonDeleteCSV.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonDeleteCSV.SmartImage")));
            this.uiButtonDeleteCSV.TabIndex = 1;
            this.uiButtonDeleteCSV.Text = "Delete";
            this.uiButtonDeleteCSV.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonDeleteCSV.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonDeleteCSV_Click);

            // 
            // uiCaption
            // 
            this.uiCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiCaption.Name = "uiCaption";
            this.uiCaption.TabIndex = 8;
            this.uiCaption.Text = "CSV";
            // 
            // CSVPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Children.Add(this.uiUniformGrid);
            this.Children.Add(this.uiCaption);
            this.EnableScroll = false;
            this.Size = new System.Drawing.Size(640, 380);
            this.ResumeLayout();

        }

        /// <summary>
        /// These controls are created and wired to their click handlers in InitializeComponent.
        /// </summary>
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid;
        private AccessLvl.AdvUIButton uiButtonImportCSV;
        private AccessLvl.AdvUIButton uiButtonExportCSV;
        private AccessLvl.AdvUIButton uiButtonCopyCSV;
        private AccessLvl.AdvUIButton uiButtonDeleteCSV;
        private AdvUIControls.AdvUICaption uiCaption;


    }
}
