using Renvaren.UIElements;

namespace Start.GUI.Panel
{
    partial class UIDevicePanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private UIGridPanel uiGridPanel1;
        private UIGridPanel uiGridPanel3;
        private UIComboBox pComboStorageDevice;
        private UILabel pLblDevice;
        private UIGridPanel uiGridPanel4;
        private UILabel pLblTitle;
        private UILabel pLblDetailText;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.uiGridPanel1 = new UIGridPanel();
            this.uiGridPanel3 = new UIGridPanel();
            this.pComboStorageDevice = new UIComboBox();
            this.pLblDevice = new UILabel();
            this.uiGridPanel4 = new UIGridPanel();
            this.pLblTitle = new UILabel();
            this.pLblDetailText = new UILabel();
            this.SuspendLayout();
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiGridPanel3, 0, 3);
            this.uiGridPanel1.Children.Add(this.uiGridPanel4, 0, 1);
            this.uiGridPanel1.Children.Add(this.pLblDetailText, 0, 4);
            this.uiGridPanel1.Columns.Add(new GridLinePosition(100d, GridLineValueType.Percentage, true));
            this.uiGridPanel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 358);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new GridLinePosition(10d, GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(40d, GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(20d, GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(50d, GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percentage, true));
            // 
            // uiGridPanel3
            // 
            this.uiGridPanel3.Children.Add(this.pComboStorageDevice, 1, 0);
            this.uiGridPanel3.Children.Add(this.pLblDevice, 0, 0);
            this.uiGridPanel3.Columns.Add(new GridLinePosition(70d, GridLineValueType.Percentage, true));
            this.uiGridPanel3.Columns.Add(new GridLinePosition(100d, GridLineValueType.Percentage, true));
            this.uiGridPanel3.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 50);
            this.uiGridPanel3.Name = "uiGridPanel3";
            this.uiGridPanel3.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percentage, true));
            this.uiGridPanel3.TabIndex = 1;
            // 
            // pComboStorageDevice
            // 
            this.pComboStorageDevice.ArrowElement.TriangleColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.pComboStorageDevice.BackColor = System.Drawing.Color.White;
            this.pComboStorageDevice.BorderColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.pComboStorageDevice.BorderThickness = 2;
            this.pComboStorageDevice.Font = new System.Drawing.Font("Roboto", 12f, System.Drawing.FontStyle.Bold);
            this.pComboStorageDevice.ForeColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.pComboStorageDevice.IsFocusable = false;
            this.pComboStorageDevice.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 10, 0, 366, 50);
            this.pComboStorageDevice.Name = "pComboStorageDevice";
            this.pComboStorageDevice.RoundedCornerRadius = 5;
            // 
            // pLblDevice
            // 
            this.pLblDevice.AutoSize = false;
            this.pLblDevice.Font = new System.Drawing.Font("Roboto", 12f, System.Drawing.FontStyle.Bold);
            this.pLblDevice.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.pLblDevice.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 263, 50);
            this.pLblDevice.Name = "pLblDevice";
            this.pLblDevice.TabIndex = 1;
            this.pLblDevice.Text = "pLblDevice";
            this.pLblDevice.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            this.pLblDevice.TextPadding = new Thickness(0, 0, 10, 0);
            // 
            // uiGridPanel4
            // 
            this.uiGridPanel4.Children.Add(this.pLblTitle, 0, 0);
            this.uiGridPanel4.Columns.Add(new GridLinePosition(100d, GridLineValueType.Percentage, true));
            this.uiGridPanel4.Columns.Add(new GridLinePosition(50d, GridLineValueType.Percentage, true));
            this.uiGridPanel4.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiGridPanel4.Name = "uiGridPanel4";
            this.uiGridPanel4.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percentage, true));
            this.uiGridPanel4.TabIndex = 2;
            // 
            // pLblTitle
            // 
            this.pLblTitle.AutoSize = false;
            this.pLblTitle.BackColor = System.Drawing.Color.FromArgb(48, 105, 161);
            this.pLblTitle.Font = new System.Drawing.Font("Roboto", 14f, System.Drawing.FontStyle.Regular);
            this.pLblTitle.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.pLblTitle.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 426, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.RoundedCornerRadius = 5;
            this.pLblTitle.RoundedCornerStyles = Renvaren.Drawing.RoundedCornerStyles.TopRight | Renvaren.Drawing.RoundedCornerStyles.BottomRight;
            this.pLblTitle.Text = "pLblTitle";
            this.pLblTitle.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblTitle.TextPadding = new Thickness(10, 0, 0, 0);
            // 
            // pLblDetailText
            // 
            this.pLblDetailText.AutoSize = false;
            this.pLblDetailText.Font = new System.Drawing.Font("Roboto Medium", 16f, System.Drawing.FontStyle.Regular);
            this.pLblDetailText.ForeColor = System.Drawing.Color.Orange;
            this.pLblDetailText.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 238);
            this.pLblDetailText.Name = "pLblDetailText";
            this.pLblDetailText.TabIndex = 3;
            this.pLblDetailText.TextAlignment = Renvaren.Drawing.Alignment.BottomCenter;
            this.pLblDetailText.TextPadding = new Thickness(0, 0, 0, 20);
            // 
            // UIDevicePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            this.Children.Add(this.uiGridPanel1);
            this.Size = new System.Drawing.Size(640, 358);
            this.ResumeLayout();
        }
    }
}
