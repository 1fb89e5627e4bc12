namespace AdvUIControls.DateTimeComponent
{
    partial class DateTimeForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateTimeForm));
            this.advUIElementPanelControl1 = new AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.advUICaption = new AdvUICaption();
            this.uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
            this.btnCancel = new AdvUIButton();
            this.btnOK = new AdvUIButton();
            this.uiPanel1 = new Renvaren.UIElements.UIPanel();
            this.lblDate = new AdvUILabel();
            this.lblTime = new AdvUILabel();
            this.btnEditDate = new AdvUIButton();
            this.btnEditTime = new AdvUIButton();
            this.btnSyncNTP = new AdvUIButton();
            this.btnEditNTP = new AdvUIButton();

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
            this.uiGridPanel1.Children.Add(this.uiPanel1, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60, Renvaren.UIElements.GridLineValueType.Pixels, true));
            // 
            // advUICaption
            // 
            this.advUICaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 640, 40);
            this.advUICaption.Name = "advUICaption";
            // 
            // uiGridPanel3
            // 
            this.uiGridPanel3.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel3.Children.Add(this.btnCancel, 1, 0);
            this.uiGridPanel3.Children.Add(this.btnOK, 2, 0);
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(150, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(150, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 640, 60);
            this.uiGridPanel3.Name = "uiGridPanel3";
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Relative, true));
            this.uiGridPanel3.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Flat = true;
            this.btnCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 140, 50);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.Flat = true;
            this.btnOK.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 140, 50);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnOk_Click);
            // 
            // uiPanel1
            // 
            this.uiPanel1.Children.Add(this.lblDate);
            this.uiPanel1.Children.Add(this.lblTime);
            this.uiPanel1.Children.Add(this.btnEditDate);
            this.uiPanel1.Children.Add(this.btnEditTime);
            this.uiPanel1.Children.Add(this.btnSyncNTP);
            this.uiPanel1.Children.Add(this.btnEditNTP);
            this.uiPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 640, 380);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.TabIndex = 5;
            // 
            // lblDate
            // 
            this.lblDate.Font = new System.Drawing.Font("Roboto Medium", 24F, System.Drawing.FontStyle.Regular);
            this.lblDate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 20, 0, 0, 584, 39);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "advUILabel1";
            // 
            // lblTime
            // 
            this.lblTime.Font = new System.Drawing.Font("Roboto Medium", 36F, System.Drawing.FontStyle.Regular);
            this.lblTime.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 60, 0, 0, 584, 50);
            this.lblTime.Name = "lblTime";
            this.lblTime.TabIndex = 1;
            this.lblTime.Text = "12:34";
            // 
            // btnEditDate
            // 
            this.btnEditDate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 130, 0, 0, 440, 50);
            this.btnEditDate.Name = "btnEditDate";
            this.btnEditDate.Padding = new Renvaren.UIElements.Thickness(0);
            this.btnEditDate.SmartImage = ((System.Drawing.Image)(resources.GetObject("btnEditDate.SmartImage")));
            this.btnEditDate.TabIndex = 2;
            this.btnEditDate.Text = "Date";
            this.btnEditDate.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnEditDate_Click);
            // 
            // btnEditTime
            // 
            this.btnEditTime.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 190, 0, 0, 440, 50);
            this.btnEditTime.Name = "btnEditTime";
            this.btnEditTime.Padding = new Renvaren.UIElements.Thickness(0);
            this.btnEditTime.SmartImage = ((System.Drawing.Image)(resources.GetObject("btnEditTime.SmartImage")));
            this.btnEditTime.TabIndex = 3;
            this.btnEditTime.Text = "Time";
            this.btnEditTime.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnEditTime_Click);
            // 
            // btnSyncNTP
            // 
            this.btnSyncNTP.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 250, 0, 0, 440, 50);
            this.btnSyncNTP.Name = "btnSyncNTP";
            this.btnSyncNTP.Padding = new Renvaren.UIElements.Thickness(0);
            this.btnSyncNTP.SmartImage = ((System.Drawing.Image)(resources.GetObject("btnSyncNTP.SmartImage")));
            this.btnSyncNTP.TabIndex = 3;
            this.btnSyncNTP.Text = "Sync NTP";
            this.btnSyncNTP.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnSyncNTP_Click);
            // 
            // btnEditNTP
            // 
            this.btnEditNTP.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 310, 0, 0, 440, 50);
            this.btnEditNTP.Name = "btnEditNTP";
            this.btnEditNTP.Padding = new Renvaren.UIElements.Thickness(0);
            this.btnEditNTP.SmartImage = ((System.Drawing.Image)(resources.GetObject("btnEditNTP.SmartImage")));
            this.btnEditNTP.TabIndex = 3;
            this.btnEditNTP.Text = "Edit NTP";
            this.btnEditNTP.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnEditNTP_Click);
            // 
            // DateTimeForm
            // 
            
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.advUIElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DateTimeForm";
            this.Text = "DateTimeForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

            this.advUIElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private AdvUIControls.AdvUIElementPanelControl advUIElementPanelControl1;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private AdvUIControls.AdvUICaption advUICaption;
        private Renvaren.UIElements.UIGridPanel uiGridPanel3;
        private AdvUIControls.AdvUIButton btnCancel;
        private AdvUIControls.AdvUIButton btnOK;
        private Renvaren.UIElements.UIPanel uiPanel1;
        private AdvUIControls.AdvUILabel lblDate;
        private AdvUIControls.AdvUILabel lblTime;
        private AdvUIControls.AdvUIButton btnEditDate;
        private AdvUIControls.AdvUIButton btnEditTime;
        private AdvUIControls.AdvUIButton btnSyncNTP;
        private AdvUIButton btnEditNTP;
    }
}
