using Renvaren.UIElements;
namespace CbWeightViewer.Graphic
{
    partial class LegallyRelevantPrintout
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LegallyRelevantPrintout));
            this.uiElementPanelControl1 = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.rbLegalYes = new DorteTor.AdvUIControls.AdvUIRadioButton();
            this.rbLegalNo = new DorteTor.AdvUIControls.AdvUIRadioButton();
            this.btnIdentifyPrinter = new DorteTor.AdvUIControls.AdvUIButton();
            this.pLblTitle = new DorteTor.AdvUIControls.AdvUICaption();
            this.pBtnClose = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl1.Children.Add(this.pBtnClose);
            resources.ApplyResources(this.uiElementPanelControl1, "uiElementPanelControl1");
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiUniformGrid1, 0, 1);
            this.uiGridPanel1.Children.Add(this.pLblTitle, 0, 0);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 60, 640, 420);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(45, Renvaren.UIElements.GridLineValueType.Pixel));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent));
            this.uiGridPanel1.TabIndex = 2;
            // 
            // uiUniformGrid1
            // 
            this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGrid1.Children.Add(this.uiGridPanel2);
            this.uiUniformGrid1.Children.Add(this.btnIdentifyPrinter);
            this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 640, 375);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            this.uiUniformGrid1.Rows = 4;
            this.uiUniformGrid1.TabIndex = 2;
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.Children.Add(this.rbLegalYes, 1, 1);
            this.uiGridPanel2.Children.Add(this.rbLegalNo, 3, 1);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 83);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent));
            // 
            // rbLegalYes
            // 
            this.rbLegalYes.CheckAlign = Renvaren.Drawing.Alignment.MiddleLeft;
            this.rbLegalYes.IsFocusable = false;
            this.rbLegalYes.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 62, 41);
            this.rbLegalYes.Name = "rbLegalYes";
            this.rbLegalYes.Padding = new Renvaren.UIElements.Thickness(0);
            this.rbLegalYes.TabIndex = 4;
            resources.ApplyResources(this.rbLegalYes, "rbLegalYes");
            this.rbLegalYes.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // rbLegalNo
            // 
            this.rbLegalNo.CheckAlign = Renvaren.Drawing.Alignment.MiddleLeft;
            this.rbLegalNo.IsFocusable = false;
            this.rbLegalNo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 62, 41);
            this.rbLegalNo.Name = "rbLegalNo";
            this.rbLegalNo.Padding = new Renvaren.UIElements.Thickness(0);
            this.rbLegalNo.TabIndex = 3;
            resources.ApplyResources(this.rbLegalNo, "rbLegalNo");
            this.rbLegalNo.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // btnIdentifyPrinter
            // 
            this.btnIdentifyPrinter.AutoColors = false;
            this.btnIdentifyPrinter.BackColor = System.Drawing.Color.Blue;
            this.btnIdentifyPrinter.ForeColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btnIdentifyPrinter.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 83);
            this.btnIdentifyPrinter.MaterialBackColor = System.Drawing.Color.Blue;
            this.btnIdentifyPrinter.Name = "btnIdentifyPrinter";
            this.btnIdentifyPrinter.PressedBackground.BackColor = System.Drawing.Color.FromArgb(51, 51, 255);
            this.btnIdentifyPrinter.TabIndex = 2;
            resources.ApplyResources(this.btnIdentifyPrinter, "btnIdentifyPrinter");
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 640, 45);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 3;
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            // 
            // pBtnClose
            // 
            this.pBtnClose.BackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.Flat = true;
            this.pBtnClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
            this.pBtnClose.Name = "pBtnClose";
            this.pBtnClose.TabIndex = 1;
            resources.ApplyResources(this.pBtnClose, "pBtnClose");
            this.pBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnClose_Click_1);
            // 
            // LegallyRelevantPrintout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LegallyRelevantPrintout";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControl1;
        private DorteTor.AdvUIControls.AdvUIButton pBtnClose;
        private UIGridPanel uiGridPanel1;
        private UIUniformGrid uiUniformGrid1;
        private DorteTor.AdvUIControls.AdvUICaption pLblTitle;
        private DorteTor.AdvUIControls.AdvUIButton btnIdentifyPrinter;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private DorteTor.AdvUIControls.AdvUIRadioButton rbLegalYes;
        private DorteTor.AdvUIControls.AdvUIRadioButton rbLegalNo;
    }
}
