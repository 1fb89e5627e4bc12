namespace SyneRia.NativePrinter
{
    partial class NativePrinterForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NativePrinterForm));
            this.uiElementPanelControl1 = new AdvUIControls.AdvUIElementPanelControl();
            this.pBtnClose = new AccessLvl.AdvUIButton();
            this.pLblTitle = new AdvUIControls.AdvUICaption();
            this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonSerial = new AccessLvl.AdvUIButton();
            this.uiButtonHardware = new AccessLvl.AdvUIButton();
            this.uiButtonParameters = new AccessLvl.AdvUIButton();
            this.uiButtonLayouts = new AccessLvl.AdvUIButton();
            this.uiButtonHeaderText = new AccessLvl.AdvUIButton();
            this.uiButtonFooterText = new AccessLvl.AdvUIButton();
            this.uiButtonTestPrinter = new AccessLvl.AdvUIButton();
            this.uiButtonImportLayouts = new AccessLvl.AdvUIButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.pBtnClose);
            this.uiElementPanelControl1.Children.Add(this.pLblTitle);
            this.uiElementPanelControl1.Children.Add(this.uiUniformGrid1);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);

            // 
            // pBtnClose
            // 
            this.pBtnClose.BackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.Flat = true;
            this.pBtnClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
            this.pBtnClose.Name = "pBtnClose";
            this.pBtnClose.TabIndex = 4;
            this.pBtnClose.Text = "CLOSE";
            this.pBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnClose_Click);
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 2;
            this.pLblTitle.Text = "PRINTERS";

            // 
            // uiUniformGrid1
            // 
            this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGrid1.Children.Add(this.uiButtonSerial);
            this.uiUniformGrid1.Children.Add(this.uiButtonHardware);
            this.uiUniformGrid1.Children.Add(this.uiButtonParameters);
            this.uiUniformGrid1.Children.Add(this.uiButtonLayouts);
            this.uiUniformGrid1.Children.Add(this.uiButtonHeaderText);
            this.uiUniformGrid1.Children.Add(this.uiButtonFooterText);
            this.uiUniformGrid1.Children.Add(this.uiButtonTestPrinter);
            this.uiUniformGrid1.Children.Add(this.uiButtonImportLayouts);
            this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 5, 45, 5, 60, 630, 375);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            this.uiUniformGrid1.Rows = 4;
            this.uiUniformGrid1.TabIndex = 3;
            // 
            // uiButtonSerial
            // 
            this.uiButtonSerial.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 83);
            this.uiButtonSerial.Name = "uiButtonSerial";
            this.uiButtonSerial.SmartImage = ((global::System.Drawing.Image)(resources.GetObject("uiButtonSerial.SmartImage")));
            this.uiButtonSerial.TabIndex = 2;
            this.uiButtonSerial.Text = "Serial configuration";
            this.uiButtonSerial.TextAlignment = Renvaren.Drawing.Alignment.Below;
            this.uiButtonSerial.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonSerial_Click);
            // 
            // uiButtonHardware
            // 
            this.uiButtonHardware.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 83);
            this.uiButtonHardware.Name = "uiButtonHardware";
            this.uiButtonHardware.SmartImage = ((global::System.Drawing.Image)(resources.GetObject("uiButtonHardware.SmartImage")));
            this.uiButtonHardware.TabIndex = 2;
            this.uiButtonHardware.Text = "Printer configuration";
            this.uiButtonHardware.TextAlignment = Renvaren.Drawing.Alignment.Below;
            this.uiButtonHardware.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonHardware_Click);
            // 
            // uiButtonParameters
            // 
            this.uiButtonParameters.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 83);
            this.uiButtonParameters.Name = "uiButtonParameters";
            this.uiButtonParameters.SmartImage = ((global::System.Drawing.Image)(resources.GetObject("uiButtonParameters.SmartImage")));
            this.uiButtonParameters.TabIndex = 2;
            this.uiButtonParameters.Text = "Parameters configuration";
            this.uiButtonParameters.TextAlignment = Renvaren.Drawing.Alignment.Below;
            this.uiButtonParameters.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonParameters_Click);
            // 
            // uiButtonLayouts
            // 
            this.uiButtonLayouts.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 83);
            this.uiButtonLayouts.Name = "uiButtonLayouts";
            this.uiButtonLayouts.SmartImage = ((global::System.Drawing.Image)(resources.GetObject("uiButtonLayouts.SmartImage")));
            this.uiButtonLayouts.TabIndex = 2;
            this.uiButtonLayouts.Text = "Layouts configuration";
            this.uiButtonLayouts.TextAlignment = Renvaren.Drawing.Alignment.Below;
            this.uiButtonLayouts.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonLayouts_Click);
            // 
            // uiButtonHeaderText
            // 
            this.uiButtonHeaderText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 83);
            this.uiButtonHeaderText.Name = "uiButtonHeaderText";
            this.uiButtonHeaderText.SmartImage = ((global::System.Drawing.Image)(resources.GetObject("uiButtonHeaderText.SmartImage")));
            this.uiButtonHeaderText.TabIndex = 1;
            this.uiButtonHeaderText.Text = "Header text";
            this.uiButtonHeaderText.TextAlignment = Renvaren.Drawing.Alignment.Below;
            this.uiButtonHeaderText.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonHeaderText_Click);
            // 
            // uiButtonFooterText
            // 
            this.uiButtonFooterText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 83);
            this.uiButtonFooterText.Name = "uiButtonFooterText";
            this.uiButtonFooterText.SmartImage = ((global::System.Drawing.Image)(resources.GetObject("uiButtonFooterText.SmartImage")));
            this.uiButtonFooterText.TabIndex = 1;
            this.uiButtonFooterText.Text = "Footer text";
            this.uiButtonFooterText.TextAlignment = Renvaren.Drawing.Alignment.Below;
            this.uiButtonFooterText.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonFooterText_Click);
            //
            // uiButtonTestPrinter
            // 
            this.uiButtonTestPrinter.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 83);
            this.uiButtonTestPrinter.Name = "uiButtonTestPrinter";
            this.uiButtonTestPrinter.SmartImage = ((global::System.Drawing.Image)(resources.GetObject("uiButtonTestPrinter.SmartImage")));
            this.uiButtonTestPrinter.TabIndex = 1;
            this.uiButtonTestPrinter.Text = "Test printer";
            this.uiButtonTestPrinter.TextAlignment = Renvaren.Drawing.Alignment.Below;
            this.uiButtonTestPrinter.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonTestPrinter_Click);
            //
            // uiButtonImportLayouts
            // 
            this.uiButtonImportLayouts.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 83);
            this.uiButtonImportLayouts.Name = "uiButtonImportLayouts";
            this.uiButtonImportLayouts.SmartImage = ((global::System.Drawing.Image)(resources.GetObject("uiButtonImportLayouts.SmartImage")));
            this.uiButtonImportLayouts.TabIndex = 1;
            this.uiButtonImportLayouts.Text = "Import layouts";
            this.uiButtonImportLayouts.TextAlignment = Renvaren.Drawing.Alignment.Below;
            this.uiButtonImportLayouts.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonImportLayouts_Click);

            // 
            // NativePrinterForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NativePrinterForm";
            this.Text = "Network and PDF printers";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl1;
        private AccessLvl.AdvUIButton pBtnClose;
        private AdvUIControls.AdvUICaption pLblTitle;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
        private AccessLvl.AdvUIButton uiButtonSerial;
        private AccessLvl.AdvUIButton uiButtonHardware;
        private AccessLvl.AdvUIButton uiButtonParameters;
        private AccessLvl.AdvUIButton uiButtonLayouts;
        private AccessLvl.AdvUIButton uiButtonHeaderText;
        private AccessLvl.AdvUIButton uiButtonFooterText;
        private AccessLvl.AdvUIButton uiButtonTestPrinter;
        private AccessLvl.AdvUIButton uiButtonImportLayouts;
    }
}
