namespace CbScaleConfiguration.Form.Scale.SerialScale
{
    partial class SerialScaleForm
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Liberare le risorse in uso.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerialScaleForm));
            this.uiElementPanelControl1 = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.pGridSpecific = new Renvaren.UIElements.UIGridPanel();
            this.pLblPort = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblProtocol = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboProtocol = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pComboPort = new CbHardwareConfiguration.AdvUICOMComboBox();
            this.pBtnConfirm = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnCancel = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiLabel1 = new DorteTor.AdvUIControls.AdvUICaption();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.pGridSpecific);
            this.uiElementPanelControl1.Children.Add(this.uiLabel1);
            resources.ApplyResources(this.uiElementPanelControl1, "uiElementPanelControl1");
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            // 
            // pGridSpecific
            // 
            this.pGridSpecific.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.pGridSpecific.Children.Add(this.pLblPort, 0, 1);
            this.pGridSpecific.Children.Add(this.pLblProtocol, 0, 0);
            this.pGridSpecific.Children.Add(this.pComboProtocol, 1, 0);
            this.pGridSpecific.Children.Add(this.pComboPort, 1, 1);
            this.pGridSpecific.Children.Add(this.pBtnConfirm, 1, 6);
            this.pGridSpecific.Children.Add(this.pBtnCancel, 0, 6);
            this.pGridSpecific.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSpecific.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSpecific.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 40, 0, 0, 640, 440);
            this.pGridSpecific.Name = "pGridSpecific";
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.pGridSpecific.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            // 
            // pLblPort
            // 
            this.pLblPort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 53);
            this.pLblPort.Name = "pLblPort";
            this.pLblPort.TabIndex = 4;
            resources.ApplyResources(this.pLblPort, "pLblPort");
            this.pLblPort.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pLblProtocol
            // 
            this.pLblProtocol.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 53);
            this.pLblProtocol.Name = "pLblProtocol";
            this.pLblProtocol.TabIndex = 4;
            resources.ApplyResources(this.pLblProtocol, "pLblProtocol");
            this.pLblProtocol.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pComboProtocol
            // 
            this.pComboProtocol.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 53);
            this.pComboProtocol.Name = "pComboProtocol";
            this.pComboProtocol.TabIndex = 5;
            // 
            // pComboPort
            // 
            this.pComboPort.DisplayMember = "Name";
            this.pComboPort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 53);
            this.pComboPort.Name = "pComboPort";
            this.pComboPort.TabIndex = 6;
            // 
            // pBtnConfirm
            // 
            this.pBtnConfirm.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 53);
            this.pBtnConfirm.Name = "pBtnConfirm";
            this.pBtnConfirm.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnConfirm.SmartImage")));
            this.pBtnConfirm.TabIndex = 1;
            resources.ApplyResources(this.pBtnConfirm, "pBtnConfirm");
            this.pBtnConfirm.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnConfirm_Click);
            // 
            // pBtnCancel
            // 
            this.pBtnCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 53);
            this.pBtnCancel.Name = "pBtnCancel";
            this.pBtnCancel.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnCancel.SmartImage")));
            this.pBtnCancel.TabIndex = 7;
            resources.ApplyResources(this.pBtnCancel, "pBtnCancel");
            this.pBtnCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnCancel_Click);
            // 
            // uiLabel1
            // 
            this.uiLabel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.TabIndex = 1;
            resources.ApplyResources(this.uiLabel1, "uiLabel1");
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.Keyboard;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Middle, 0, 0, 0, 0, 18, 18);
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Standard;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.Always;
            // 
            // SerialScaleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SerialScaleForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControl1;
        private Renvaren.UIElements.UITextBoxButton uiTextBoxButton1;
        private Renvaren.UIElements.UIGridPanel pGridSpecific;
        private DorteTor.AdvUIControls.AdvUILabel pLblPort;
        private DorteTor.AdvUIControls.AdvUILabel pLblProtocol;
        private DorteTor.AdvUIControls.AdvUIComboBox pComboProtocol;
        private CbHardwareConfiguration.AdvUICOMComboBox pComboPort;
        private DorteTor.AdvUIControls.AdvUIButton pBtnConfirm;
        private DorteTor.AdvUIControls.AdvUIButton pBtnCancel;
        private DorteTor.AdvUIControls.AdvUICaption uiLabel1;
    }
}
