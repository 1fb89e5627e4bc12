namespace Start.GUI.Panel {
    partial class UIBackupPanel {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
			this.uiGridPanel4 = new Renvaren.UIElements.UIGridPanel();
			this.pLblTitle = new Renvaren.UIElements.UILabel();
			this.pLblElement = new Renvaren.UIElements.UILabel();
			this.uiStackPanel1 = new Renvaren.UIElements.UIStackPanel();
			this.uiSwitchConfHW = new Renvaren.UIElements.UISwitchButton();
			this.uiSwitchConfSW = new Renvaren.UIElements.UISwitchButton();
			this.uiSwitchDatabase = new Renvaren.UIElements.UISwitchButton();
			this.uiSwitchPersonalization = new Renvaren.UIElements.UISwitchButton();
			this.uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
			this.pComboStorageDevice = new Renvaren.UIElements.UIComboBox();
			this.pLblDevice = new Renvaren.UIElements.UILabel();
			this.pLblDetailText = new Renvaren.UIElements.UILabel();
			this.uiSwitchCSV = new Renvaren.UIElements.UISwitchButton();
			this.SuspendLayout();
			// 
			// uiGridPanel1
			// 
			this.uiGridPanel1.Children.Add(this.uiGridPanel4, 0, 1);
			this.uiGridPanel1.Children.Add(this.pLblElement, 0, 5);
			this.uiGridPanel1.Children.Add(this.uiStackPanel1, 0, 6);
			this.uiGridPanel1.Children.Add(this.uiGridPanel3, 0, 3);
			this.uiGridPanel1.Children.Add(this.pLblDetailText, 0, 7);
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
			this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 358);
			this.uiGridPanel1.Name = "uiGridPanel1";
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(10D, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(20D, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(10D, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(160D, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
			// 
			// uiGridPanel4
			// 
			this.uiGridPanel4.Children.Add(this.pLblTitle, 0, 0);
			this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
			this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Percentage, true));
			this.uiGridPanel4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
			this.uiGridPanel4.Name = "uiGridPanel4";
			this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
			this.uiGridPanel4.TabIndex = 2;
			// 
			// pLblTitle
			// 
			this.pLblTitle.AutoSize = false;
			this.pLblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
			this.pLblTitle.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Regular);
			this.pLblTitle.ForeColor = System.Drawing.Color.LightSteelBlue;
			this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 426, 40);
			this.pLblTitle.Name = "pLblTitle";
			this.pLblTitle.RoundedCornerRadius = 5;
			this.pLblTitle.RoundedCornerStyles = ((Renvaren.Drawing.RoundedCornerStyles)((Renvaren.Drawing.RoundedCornerStyles.TopRight | Renvaren.Drawing.RoundedCornerStyles.BottomRight)));
			this.pLblTitle.Text = "pLblTitle";
			this.pLblTitle.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
			this.pLblTitle.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
			// 
			// pLblElement
			// 
			this.pLblElement.AutoSize = false;
			this.pLblElement.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
			this.pLblElement.ForeColor = System.Drawing.Color.LightSteelBlue;
			this.pLblElement.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 30);
			this.pLblElement.Name = "pLblElement";
			this.pLblElement.TabIndex = 5;
			this.pLblElement.Text = "pLblElement";
			this.pLblElement.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
			this.pLblElement.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
			// 
			// uiStackPanel1
			// 
			this.uiStackPanel1.BounceMode = Renvaren.UIElements.BounceMode.None;
			this.uiStackPanel1.Children.Add(this.uiSwitchConfHW);
			this.uiStackPanel1.Children.Add(this.uiSwitchConfSW);
			this.uiStackPanel1.Children.Add(this.uiSwitchDatabase);
			this.uiStackPanel1.Children.Add(this.uiSwitchPersonalization);
			this.uiStackPanel1.Children.Add(this.uiSwitchCSV);
			this.uiStackPanel1.ChildrenSpacing = new System.Drawing.Size(0, 5);
			this.uiStackPanel1.EnableScroll = false;
			this.uiStackPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 160);
			this.uiStackPanel1.Name = "uiStackPanel1";
			this.uiStackPanel1.Padding = new Renvaren.UIElements.Thickness(5);
			this.uiStackPanel1.TabIndex = 6;
			// 
			// uiSwitchConfHW
			// 
			this.uiSwitchConfHW.AutoSize = false;
			this.uiSwitchConfHW.CheckAlign = Renvaren.Drawing.Alignment.MiddleLeft;
			this.uiSwitchConfHW.CheckState = Renvaren.UIElements.CheckState.Checked;
			this.uiSwitchConfHW.FocusedBackground.BorderThickness = 0;
			this.uiSwitchConfHW.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular);
			this.uiSwitchConfHW.ForeColor = System.Drawing.Color.White;
			this.uiSwitchConfHW.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 630, 25);
			this.uiSwitchConfHW.Name = "uiSwitchConfHW";
			this.uiSwitchConfHW.Text = "uiSwitchConfHW";
			this.uiSwitchConfHW.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
			// 
			// uiSwitchConfSW
			// 
			this.uiSwitchConfSW.AutoSize = false;
			this.uiSwitchConfSW.CheckAlign = Renvaren.Drawing.Alignment.MiddleLeft;
			this.uiSwitchConfSW.CheckState = Renvaren.UIElements.CheckState.Checked;
			this.uiSwitchConfSW.FocusedBackground.BorderThickness = 0;
			this.uiSwitchConfSW.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular);
			this.uiSwitchConfSW.ForeColor = System.Drawing.Color.White;
			this.uiSwitchConfSW.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 630, 25);
			this.uiSwitchConfSW.Name = "uiSwitchConfSW";
			this.uiSwitchConfSW.TabIndex = 1;
			this.uiSwitchConfSW.Text = "uiSwitchConfSW";
			this.uiSwitchConfSW.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
			// 
			// uiSwitchDatabase
			// 
			this.uiSwitchDatabase.AutoSize = false;
			this.uiSwitchDatabase.CheckAlign = Renvaren.Drawing.Alignment.MiddleLeft;
			this.uiSwitchDatabase.CheckState = Renvaren.UIElements.CheckState.Checked;
			this.uiSwitchDatabase.FocusedBackground.BorderThickness = 0;
			this.uiSwitchDatabase.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular);
			this.uiSwitchDatabase.ForeColor = System.Drawing.Color.White;
			this.uiSwitchDatabase.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 630, 25);
			this.uiSwitchDatabase.Name = "uiSwitchDatabase";
			this.uiSwitchDatabase.TabIndex = 2;
			this.uiSwitchDatabase.Text = "uiSwitchDatabase";
			this.uiSwitchDatabase.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
			// 
			// uiSwitchPersonalization
			// 
			this.uiSwitchPersonalization.AutoSize = false;
			this.uiSwitchPersonalization.CheckAlign = Renvaren.Drawing.Alignment.MiddleLeft;
			this.uiSwitchPersonalization.CheckState = Renvaren.UIElements.CheckState.Checked;
			this.uiSwitchPersonalization.FocusedBackground.BorderThickness = 0;
			this.uiSwitchPersonalization.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular);
			this.uiSwitchPersonalization.ForeColor = System.Drawing.Color.White;
			this.uiSwitchPersonalization.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 630, 25);
			this.uiSwitchPersonalization.Name = "uiSwitchPersonalization";
			this.uiSwitchPersonalization.TabIndex = 3;
			this.uiSwitchPersonalization.Text = "uiSwitchPersonalization";
			this.uiSwitchPersonalization.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
			// 
			// uiGridPanel3
			// 
			this.uiGridPanel3.Children.Add(this.pComboStorageDevice, 1, 0);
			this.uiGridPanel3.Children.Add(this.pLblDevice, 0, 0);
			this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(70D, Renvaren.UIElements.GridLineValueType.Percentage, true));
			this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
			this.uiGridPanel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 50);
			this.uiGridPanel3.Name = "uiGridPanel3";
			this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
			this.uiGridPanel3.TabIndex = 1;
			// 
			// pComboStorageDevice
			// 
			this.pComboStorageDevice.ArrowElement.TriangleColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
			this.pComboStorageDevice.BackColor = System.Drawing.Color.White;
			this.pComboStorageDevice.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
			this.pComboStorageDevice.BorderThickness = 2;
			this.pComboStorageDevice.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
			this.pComboStorageDevice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
			this.pComboStorageDevice.IsFocusable = false;
			this.pComboStorageDevice.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 10, 0, 366, 50);
			this.pComboStorageDevice.Name = "pComboStorageDevice";
			this.pComboStorageDevice.RoundedCornerRadius = 5;
			// 
			// pLblDevice
			// 
			this.pLblDevice.AutoSize = false;
			this.pLblDevice.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
			this.pLblDevice.ForeColor = System.Drawing.Color.LightSteelBlue;
			this.pLblDevice.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 263, 50);
			this.pLblDevice.Name = "pLblDevice";
			this.pLblDevice.TabIndex = 1;
			this.pLblDevice.Text = "pLblDevice";
			this.pLblDevice.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
			this.pLblDevice.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 10, 0);
			// 
			// pLblDetailText
			// 
			this.pLblDetailText.AutoSize = false;
			this.pLblDetailText.Font = new System.Drawing.Font("Roboto Medium", 16F, System.Drawing.FontStyle.Regular);
			this.pLblDetailText.ForeColor = System.Drawing.Color.Orange;
			this.pLblDetailText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 38);
			this.pLblDetailText.Name = "pLblDetailText";
			this.pLblDetailText.TabIndex = 7;
			this.pLblDetailText.TextAlignment = Renvaren.Drawing.Alignment.BottomCenter;
			this.pLblDetailText.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 0, 20);
			// 
			// uiSwitchCSV
			// 
			this.uiSwitchCSV.AutoSize = false;
			this.uiSwitchCSV.CheckAlign = Renvaren.Drawing.Alignment.MiddleLeft;
			this.uiSwitchCSV.CheckState = Renvaren.UIElements.CheckState.Checked;
			this.uiSwitchCSV.FocusedBackground.BorderThickness = 0;
			this.uiSwitchCSV.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular);
			this.uiSwitchCSV.ForeColor = System.Drawing.Color.White;
			this.uiSwitchCSV.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 630, 25);
			this.uiSwitchCSV.Name = "uiSwitchCSV";
			this.uiSwitchCSV.TabIndex = 3;
			this.uiSwitchCSV.Text = "uiSwitchCSV";
			this.uiSwitchCSV.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
			// 
			// UIBackupPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
			this.Children.Add(this.uiGridPanel1);
			this.Size = new System.Drawing.Size(640, 358);
			this.ResumeLayout();

        }
        #endregion

        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private Renvaren.UIElements.UIGridPanel uiGridPanel4;
        private Renvaren.UIElements.UILabel pLblTitle;
        private Renvaren.UIElements.UILabel pLblElement;
        private Renvaren.UIElements.UIStackPanel uiStackPanel1;
        private Renvaren.UIElements.UISwitchButton uiSwitchConfHW;
        private Renvaren.UIElements.UISwitchButton uiSwitchConfSW;
        private Renvaren.UIElements.UISwitchButton uiSwitchDatabase;
        private Renvaren.UIElements.UISwitchButton uiSwitchPersonalization;
        private Renvaren.UIElements.UIGridPanel uiGridPanel3;
        private Renvaren.UIElements.UIComboBox pComboStorageDevice;
        private Renvaren.UIElements.UILabel pLblDevice;
        private Renvaren.UIElements.UILabel pLblDetailText;
        private Renvaren.UIElements.UISwitchButton uiSwitchCSV;
    }
}
