namespace Start.GUI
{
    partial class UIUpdatePanel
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

        #region Renvaren Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.pComboFile = new Renvaren.UIElements.UIComboBox();
            this.pLblFile = new Renvaren.UIElements.UILabel();
            this.uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
            this.pComboStorageDevice = new Renvaren.UIElements.UIComboBox();
            this.pLblDevice = new Renvaren.UIElements.UILabel();
            this.uiGridPanel4 = new Renvaren.UIElements.UIGridPanel();
            this.pLblTitle = new Renvaren.UIElements.UILabel();
            this.pLblDetailText = new Renvaren.UIElements.UILabel();
            this.SuspendLayout();

            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 5);
            this.uiGridPanel1.Children.Add(this.uiGridPanel3, 0, 3);
            this.uiGridPanel1.Children.Add(this.uiGridPanel4, 0, 1);
            this.uiGridPanel1.Children.Add(this.pLblDetailText, 0, 6);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 358);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(10, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(20, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(50, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(10, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(50, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));

            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.Children.Add(this.pComboFile, 1, 0);
            this.uiGridPanel2.Children.Add(this.pLblFile, 0, 0);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(70, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 50);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));

            // 
            // pComboFile
            // 
            this.pComboFile.ArrowElement.TriangleColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
            this.pComboFile.BackColor = System.Drawing.Color.White;
            this.pComboFile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
            this.pComboFile.BorderThickness = 2;
            this.pComboFile.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.pComboFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
            this.pComboFile.IsFocusable = false;
            this.pComboFile.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 10, 0, 366, 50);
            this.pComboFile.Name = "pComboFile";
            this.pComboFile.RoundedCornerRadius = 5;

            // 
            // pLblFile
            // 
            this.pLblFile.AutoSize = false;
            this.pLblFile.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.pLblFile.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.pLblFile.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 263, 50);
            this.pLblFile.Name = "pLblFile";
            this.pLblFile.TabIndex = 1;
            this.pLblFile.Text = "pLblFile";
            this.pLblFile.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            this.pLblFile.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 10, 0);

            // 
            // uiGridPanel3
            // 
            this.uiGridPanel3.Children.Add(this.pComboStorageDevice, 1, 0);
            this.uiGridPanel3.Children.Add(this.pLblDevice, 0, 0);
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(70, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 50);
            this.uiGridPanel3.Name = "uiGridPanel3";
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel3.TabIndex = 1;

            // 
            // pComboStorageDevice
            // 
            this.pComboStorageDevice.ArrowElement.TriangleColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
            this.pComboStorageDevice.BackColor = System.Drawing.Color.White;
            this.pComboStorageDevice.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
            this.pComboStorageDevice.BorderThickness = 2;
            this.pComboStorageDevice.Font = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
            this.pComboStorageDevice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
            this.pComboStorageDevice.IsFocusable = false;
            this.pComboStorageDevice.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 10, 0, 366, 50);
            this.pComboStorageDevice.Name = "pComboStorageDevice";
            this.pComboStorageDevice.RoundedCornerRadius = 5;
            this.pComboStorageDevice.SelectedIndexChanged += new System.EventHandler(this.pComboStorageDevice_SelectedIndexChanged);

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
            // uiGridPanel4
            // 
            this.uiGridPanel4.Children.Add(this.pLblTitle, 0, 0);
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.Columns.Add(new Renvaren.UIElements.GridLinePosition(50, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiGridPanel4.Name = "uiGridPanel4";
            this.uiGridPanel4.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel4.TabIndex = 2;

            // 
            // pLblTitle
            // 
            this.pLblTitle.AutoSize = false;
            this.pLblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(105)))), ((int)(((byte)(161)))));
            this.pLblTitle.Font = new System.Drawing.Font("Roboto", 14F);
            this.pLblTitle.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 426, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.RoundedCornerRadius = 5;
            this.pLblTitle.RoundedCornerStyles = Renvaren.Drawing.RoundedCornerStyles.TopRight | Renvaren.Drawing.RoundedCornerStyles.BottomRight;
            this.pLblTitle.Text = "pLblTitle";
            this.pLblTitle.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblTitle.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);

            // 
            // pLblDetailText
            // 
            this.pLblDetailText.AutoSize = false;
            this.pLblDetailText.Font = new System.Drawing.Font("Roboto Medium", 16F);
            this.pLblDetailText.ForeColor = System.Drawing.Color.Orange;
            this.pLblDetailText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 178);
            this.pLblDetailText.Name = "pLblDetailText";
            this.pLblDetailText.TabIndex = 3;
            this.pLblDetailText.TextAlignment = Renvaren.Drawing.Alignment.BottomCenter;
            this.pLblDetailText.TextPadding = new Renvaren.UIElements.Thickness(0, 0, 0, 20);

            // 
            // UIUpdatePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
            this.Children.Add(this.uiGridPanel1);
            this.Size = new System.Drawing.Size(640, 358);
            this.ResumeLayout();
        }

        #endregion

        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private Renvaren.UIElements.UIGridPanel uiGridPanel3;
        private Renvaren.UIElements.UIComboBox pComboFile;
        private Renvaren.UIElements.UILabel pLblFile;
        private Renvaren.UIElements.UIComboBox pComboStorageDevice;
        private Renvaren.UIElements.UILabel pLblDevice;
        private Renvaren.UIElements.UIGridPanel uiGridPanel4;
        private Renvaren.UIElements.UILabel pLblTitle;
        private Renvaren.UIElements.UILabel pLblDetailText;


    }
}
