namespace AdvUIControls.DateTimeComponent.TimeZones
{
    partial class EditNTPForm
    {
        private System.ComponentModel.IContainer components = null;

        private AdvUIElementPanelControl advUIElementPanelControl1;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private AdvUICaption advUICaption;
        private Renvaren.UIElements.UIGridPanel uiGridPanel3;
        private AdvUIButton btnOK;
        private AdvUIButton btnCancel;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private AdvUILabel uiLabel1;
        private AdvUILabel uiLabel2;
        private AdvUILabel uiLabel3;
        private AdvUITextBoxIP uiTextBox1;
        private AdvUITextBoxIP uiTextBox2;
        private AdvUITextBoxIP uiTextBox3;
        private AdvUILabel uiLabelEnableCustomNTP;
        private AdvUICheckBox uiCheckEnableCustomNTP;
        private AdvUILabel uiLabelEnableSyncAtStartup;
        private AdvUICheckBox uiCheckEnableSyncAtStartup;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditNTPForm));
            this.advUIElementPanelControl1 = new AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.advUICaption = new AdvUIControls.AdvUICaption();
            this.uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
            this.btnOK = new AdvUIControls.AdvUIButton();
            this.btnCancel = new AdvUIControls.AdvUIButton();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.uiLabel1 = new AdvUIControls.AdvUILabel();
            this.uiLabel2 = new AdvUIControls.AdvUILabel();
            this.uiLabel3 = new AdvUIControls.AdvUILabel();
            this.uiTextBox1 = new AdvUIControls.AdvUITextBoxIP();
            this.uiTextBox2 = new AdvUIControls.AdvUITextBoxIP();
            this.uiTextBox3 = new AdvUIControls.AdvUITextBoxIP();
            this.uiLabelEnableCustomNTP = new AdvUIControls.AdvUILabel();
            this.uiCheckEnableCustomNTP = new AdvUIControls.AdvUICheckBox();
            this.uiLabelEnableSyncAtStartup = new AdvUIControls.AdvUILabel();
            this.uiCheckEnableSyncAtStartup = new AdvUIControls.AdvUICheckBox();
            this.advUIElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // advUIElementPanelControl1
            // 
            this.advUIElementPanelControl1.Children.Add(this.uiGridPanel1);
            this.advUIElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advUIElementPanelControl1.Name = "advUIElementPanelControl1";
            this.advUIElementPanelControl1.Size = new System.Drawing.Size(640, 480);
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.advUICaption, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiGridPanel3, 0, 2);
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch,Renvaren.UIElements.VAlignment.Stretch, 0,0,0,0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60, Renvaren.UIElements.GridLineValueType.Pixels, true));
            // 
            // advUICaption
            // 
            this.advUICaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch,
                                                                          Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0,
                                                                          0, 640, 40);
            this.advUICaption.Name = "advUICaption";
            // 
            // uiGridPanel3
            // 
            this.uiGridPanel3.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel3.Children.Add(this.btnOK, 1, 0);
            this.uiGridPanel3.Children.Add(this.btnCancel, 0, 0);
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            this.uiGridPanel3.Name = "uiGridPanel3";
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel3.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 50);
            this.btnOK.Name = "btnOK";
            this.btnOK.SmartImage = ((System.Drawing.Image)(resources.GetObject("btnOK.SmartImage")));
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0 ,0 , 0, 0, 310, 50);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.SmartImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.SmartImage")));
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnCancel_Click);
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel2.Children.Add(this.uiLabel1, 0, 2);
            this.uiGridPanel2.Children.Add(this.uiLabel2, 0, 3);
            this.uiGridPanel2.Children.Add(this.uiTextBox1, 1, 2);
            this.uiGridPanel2.Children.Add(this.uiTextBox2, 1, 3);
            this.uiGridPanel2.Children.Add(this.uiLabel3, 0, 4);
            this.uiGridPanel2.Children.Add(this.uiTextBox3, 1, 4);
            this.uiGridPanel2.Children.Add(this.uiLabelEnableCustomNTP, 0, 1);
            this.uiGridPanel2.Children.Add(this.uiCheckEnableCustomNTP, 1, 1);
            this.uiGridPanel2.Children.Add(this.uiLabelEnableSyncAtStartup, 0, 0);
            this.uiGridPanel2.Children.Add(this.uiCheckEnableSyncAtStartup, 1, 0);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 380);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel2.TabIndex = 5;
            // 
            // uiLabel1
            // 
            this.uiLabel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 44);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Text = "uiLabel1";
            // 
            // uiLabel2
            // 
            this.uiLabel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 44);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.TabIndex = 1;
            this.uiLabel2.Text = "uiLabel2";
            // 
            // uiTextBox1
            // 
            this.uiTextBox1.DataBindings.Add(new Renvaren.UIElements.ElementBinding("AddressString", "NTP1", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBox1.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Enabled", "EnableCustomNTP", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBox1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 44);
            this.uiTextBox1.Name = "uiTextBox1";
            this.uiTextBox1.TabIndex = 2;
            // 
            // uiTextBox2
            // 
            this.uiTextBox2.DataBindings.Add(new Renvaren.UIElements.ElementBinding("AddressString", "NTP2", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBox2.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Enabled", "EnableCustomNTP", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBox2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 44);
            this.uiTextBox2.Name = "uiTextBox2";
            this.uiTextBox2.TabIndex = 3;
            // 
            // uiLabel3
            // 
            this.uiLabel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 44);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.TabIndex = 4;
            this.uiLabel3.Text = "uiLabel3";
            // 
            // uiTextBox3
            // 
            this.uiTextBox3.DataBindings.Add(new Renvaren.UIElements.ElementBinding("AddressString", "NTP3", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBox3.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Enabled", "EnableCustomNTP", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBox3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 44);
            this.uiTextBox3.Name = "uiTextBox3";
            this.uiTextBox3.TabIndex = 7;
            // 
            // uiLabelEnableCustomNTP
            // 
            this.uiLabelEnableCustomNTP.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 44);
            this.uiLabelEnableCustomNTP.Name = "uiLabelEnableCustomNTP";
            this.uiLabelEnableCustomNTP.TabIndex = 8;
            this.uiLabelEnableCustomNTP.Text = "uiLabelEnableCustomNTP";
            // 
            // uiCheckEnableCustomNTP
            // 
            this.uiCheckEnableCustomNTP.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Checked", "EnableCustomNTP", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiCheckEnableCustomNTP.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 44);
            this.uiCheckEnableCustomNTP.Name = "uiCheckEnableCustomNTP";
            this.uiCheckEnableCustomNTP.TabIndex = 9;
            // 
            // uiLabelEnableSyncAtStartup
            // 
            this.uiLabelEnableSyncAtStartup.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 44);
            this.uiLabelEnableSyncAtStartup.Name = "uiLabelEnableSyncAtStartup";
            this.uiLabelEnableSyncAtStartup.TabIndex = 8;
            this.uiLabelEnableSyncAtStartup.Text = "uiLabelEnableSyncAtStartup";
            // 
            // uiCheckEnableSyncAtStartup
            // 
            this.uiCheckEnableSyncAtStartup.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Checked", "EnableSyncAtStartup", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiCheckEnableSyncAtStartup.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 44);
            this.uiCheckEnableSyncAtStartup.Name = "uiCheckEnableSyncAtStartup";
            this.uiCheckEnableSyncAtStartup.TabIndex = 9;
            // 
            // EditNTPForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.advUIElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "EditNTPForm";
            this.Text = "DateTimeForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.advUIElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code   
    }
}
