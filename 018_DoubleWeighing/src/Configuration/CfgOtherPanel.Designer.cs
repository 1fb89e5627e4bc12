namespace DoubleWeighing.Configuration
{
    partial class CfgOtherPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfgOtherPanel));
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiCaption = new AdvUIControls.AdvUICaption();
            this.uiPagePanel = new Renvaren.UIElements.UIPagePanel();
            this.uiPanel1 = new Renvaren.UIElements.UIPanel();
            this.uiUniformGrid = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonFields = new AccessLvl.AdvUIButton();
            this.uiButtonPrinter = new AccessLvl.AdvUIButton();
            this.uiButtonWeighingOperation = new AccessLvl.AdvUIButton();
            this.uiButtonVisualization = new AccessLvl.AdvUIButton();
            this.uiButtonDB = new AccessLvl.AdvUIButton();
            this.pBtnWeighingExport = new AccessLvl.AdvUIButton();
            this.uiButtonTareNPacks = new AccessLvl.AdvUIButton();
            this.uiButtonCSVCustom = new AccessLvl.AdvUIButton();
            this.uiPanel2 = new Renvaren.UIElements.UIPanel();
            this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonNedap = new AccessLvl.AdvUIButton();
            this.uiButtonPreviousPage = new AccessLvl.AdvUIButton();
            this.uiButtonNextPage = new AccessLvl.AdvUIButton();
            this.SuspendLayout();
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiCaption, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiPagePanel, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 380);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            // 
            // uiCaption
            // 
            this.uiCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiCaption.Name = "uiCaption";
            this.uiCaption.TabIndex = 8;
            this.uiCaption.Text = "OTHER CONFIGURATIONS";
            // 
            // uiPagePanel
            // 
            this.uiPagePanel.Children.Add(this.uiPanel1);
            this.uiPagePanel.Children.Add(this.uiPanel2);
            this.uiPagePanel.EnableScroll = false;
            this.uiPagePanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 630, 330);
            this.uiPagePanel.Name = "uiPagePanel";
            this.uiPagePanel.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiPagePanel.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
            this.uiPagePanel.TabIndex = 9;
            // 
            // uiPanel1
            // 
            this.uiPanel1.Children.Add(this.uiUniformGrid);
            this.uiPanel1.Children.Add(this.uiButtonNextPage);
            this.uiPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 630, 330);
            this.uiPanel1.Name = "uiPanel1";
            // 
            // uiUniformGrid
            // 
            this.uiUniformGrid.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGrid.Children.Add(this.uiButtonFields);
            this.uiUniformGrid.Children.Add(this.uiButtonPrinter);
            this.uiUniformGrid.Children.Add(this.uiButtonWeighingOperation);
            this.uiUniformGrid.Children.Add(this.uiButtonVisualization);
            this.uiUniformGrid.Children.Add(this.uiButtonDB);
            this.uiUniformGrid.Children.Add(this.pBtnWeighingExport);
            this.uiUniformGrid.Children.Add(this.uiButtonTareNPacks);
            this.uiUniformGrid.Children.Add(this.uiButtonCSVCustom);
            this.uiUniformGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 60, 0, 570, 330);
            this.uiUniformGrid.Name = "uiUniformGrid";
            this.uiUniformGrid.Rows = 4;
            this.uiUniformGrid.TabIndex = 9;
            // 
            // uiButtonFields
            // 
            this.uiButtonFields.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 72);
            this.uiButtonFields.Name = "uiButtonFields";
            this.uiButtonFields.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonFields.SmartImage")));
            this.uiButtonFields.TabIndex = 1;
            this.uiButtonFields.Text = "Fields";
            this.uiButtonFields.TextAlignment = Renvaren.Drawing.Alignment.TopRight;
            this.uiButtonFields.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonFields_Click);
            // 
            // uiButtonPrinter
            // 
            this.uiButtonPrinter.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 72);
            this.uiButtonPrinter.Name = "uiButtonPrinter";
            this.uiButtonPrinter.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonPrinter.SmartImage")));
            this.uiButtonPrinter.TabIndex = 1;
            this.uiButtonPrinter.Text = "Printer";
            this.uiButtonPrinter.TextAlignment = Renvaren.Drawing.Alignment.TopRight;
            this.uiButtonPrinter.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPrinter_Click);
            // 
            // uiButtonWeighingOperation
            // 
            this.uiButtonWeighingOperation.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 72);
            this.uiButtonWeighingOperation.Name = "uiButtonWeighingOperation";
            this.uiButtonWeighingOperation.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonWeighingOperation.SmartImage")));
            this.uiButtonWeighingOperation.TabIndex = 1;
            this.uiButtonWeighingOperation.Text = "Weighing operation";
            this.uiButtonWeighingOperation.TextAlignment = Renvaren.Drawing.Alignment.TopRight;
            this.uiButtonWeighingOperation.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonWeighingOperation_Click);
            // 
            // uiButtonVisualization
            // 
            this.uiButtonVisualization.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 72);
            this.uiButtonVisualization.Name = "uiButtonVisualization";
            this.uiButtonVisualization.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonVisualization.SmartImage")));
            this.uiButtonVisualization.TabIndex = 1;
            this.uiButtonVisualization.Text = "Visualization";
            this.uiButtonVisualization.TextAlignment = Renvaren.Drawing.Alignment.TopRight;
            this.uiButtonVisualization.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonVisualization_Click);
            // 
            // uiButtonDB
            // 
            this.uiButtonDB.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 72);
            this.uiButtonDB.Name = "uiButtonDB";
            this.uiButtonDB.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonDB.SmartImage")));
            this.uiButtonDB.TabIndex = 1;
            this.uiButtonDB.Text = "Database";
            this.uiButtonDB.TextAlignment = Renvaren.Drawing.Alignment.TopRight;
            this.uiButtonDB.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonDB_Click);
            // 
            // pBtnWeighingExport
            // 
            this.pBtnWeighingExport.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 72);
            this.pBtnWeighingExport.Name = "pBtnWeighingExport";
            this.pBtnWeighingExport.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnWeighingExport.SmartImage")));
            this.pBtnWeighingExport.TabIndex = 1;
            this.pBtnWeighingExport.Text = "Automatic weighing export";
            this.pBtnWeighingExport.TextAlignment = Renvaren.Drawing.Alignment.TopRight;
            this.pBtnWeighingExport.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnWeighingExport_Click);
            // 
            // uiButtonTareNPacks
            // 
            this.uiButtonTareNPacks.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 72);
            this.uiButtonTareNPacks.Name = "uiButtonTareNPacks";
            this.uiButtonTareNPacks.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonTareNPacks.SmartImage")));
            this.uiButtonTareNPacks.TabIndex = 1;
            this.uiButtonTareNPacks.Text = "N.Packs";
            this.uiButtonTareNPacks.TextAlignment = Renvaren.Drawing.Alignment.TopRight;
            this.uiButtonTareNPacks.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonTare_Click);
            // 
            // uiButtonCSVCustom
            // 
            this.uiButtonCSVCustom.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 72);
            this.uiButtonCSVCustom.Name = "uiButtonCSVCustom";
            this.uiButtonCSVCustom.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonCSVCustom.SmartImage")));
            this.uiButtonCSVCustom.TabIndex = 1;
            this.uiButtonCSVCustom.Text = "Column exclusions";
            this.uiButtonCSVCustom.TextAlignment = Renvaren.Drawing.Alignment.TopRight;
            this.uiButtonCSVCustom.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCSVCustom_Click);
            // 
            // uiPanel2
            // 
            this.uiPanel2.Children.Add(this.uiUniformGrid1);
            this.uiPanel2.Children.Add(this.uiButtonPreviousPage);
            this.uiPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 630, 330);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.TabIndex = 1;
            // 
            // uiUniformGrid1
            // 
            this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGrid1.Children.Add(this.uiButtonNedap);
            this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 60, 0, 0, 0, 570, 330);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            this.uiUniformGrid1.Rows = 4;
            this.uiUniformGrid1.TabIndex = 9;
            // 
            // uiButtonNedap
            // 
            this.uiButtonNedap.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 275, 72);
            this.uiButtonNedap.Name = "uiButtonNedap";
            this.uiButtonNedap.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonNedap.SmartImage")));
            this.uiButtonNedap.TabIndex = 1;
            this.uiButtonNedap.Text = "Nedap weighing";
            this.uiButtonNedap.TextAlignment = Renvaren.Drawing.Alignment.TopRight;
            this.uiButtonNedap.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonNedap_Click);
            // 
            // uiButtonPreviousPage
            // 
            this.uiButtonPreviousPage.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonPreviousPage.Flat = true;
            this.uiButtonPreviousPage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 60, 330);
            this.uiButtonPreviousPage.Name = "uiButtonPreviousPage";
            this.uiButtonPreviousPage.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonPreviousPage.SmartImage")));
            this.uiButtonPreviousPage.TabIndex = 2;
            this.uiButtonPreviousPage.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPreviousPage_Click);
            // 
            // uiButtonNextPage
            // 
            this.uiButtonNextPage.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonNextPage.Flat = true;
            this.uiButtonNextPage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Stretch, 558, 0, 0, 0, 60, 330);
            this.uiButtonNextPage.Name = "uiButtonNextPage";
            this.uiButtonNextPage.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonNextPage.SmartImage")));
            this.uiButtonNextPage.TabIndex = 1;
            this.uiButtonNextPage.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonNextPage_Click);
            // 
            // CfgOtherPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Children.Add(this.uiGridPanel1);
            this.EnableScroll = false;
            this.Size = new System.Drawing.Size(640, 380);
            this.ResumeLayout();
        }

        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private AdvUIControls.AdvUICaption uiCaption;
        private Renvaren.UIElements.UIPagePanel uiPagePanel;
        private Renvaren.UIElements.UIPanel uiPanel1;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid;
        private AccessLvl.AdvUIButton uiButtonFields;
        private AccessLvl.AdvUIButton uiButtonPrinter;
        private AccessLvl.AdvUIButton uiButtonWeighingOperation;
        private AccessLvl.AdvUIButton uiButtonVisualization;
        private AccessLvl.AdvUIButton uiButtonDB;
        private AccessLvl.AdvUIButton pBtnWeighingExport;
        private AccessLvl.AdvUIButton uiButtonTareNPacks;
        private AccessLvl.AdvUIButton uiButtonCSVCustom;
        private Renvaren.UIElements.UIPanel uiPanel2;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
        private AccessLvl.AdvUIButton uiButtonNedap;
        private AccessLvl.AdvUIButton uiButtonPreviousPage;
        private AccessLvl.AdvUIButton uiButtonNextPage;
    }
}
