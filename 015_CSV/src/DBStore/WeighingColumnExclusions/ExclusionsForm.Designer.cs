namespace CSV.DBStore.WeighingColumnExclusions
{
    partial class ExclusionsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExclusionsForm));
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiCaption = new AdvUIControls.AdvUICaption();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.uiButtonSave = new AccessLvl.AdvUIButton();
            this.uiButtonClose = new AccessLvl.AdvUIButton();
            this.lblDescription = new AdvUIControls.AdvUILabel();
            this.uiStackPanel = new Renvaren.UIElements.UIStackPanel();
            ((Renvaren.UIElements.Controls.UIElementControl)(this.uiElementPanelControl)).SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            ((Renvaren.UIElements.Controls.UIElementControl)(this.uiElementPanelControl)).BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Tile;
            this.uiElementPanelControl.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiCaption, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 3);
            this.uiGridPanel1.Children.Add(this.lblDescription, 0, 1);
            this.uiGridPanel1.Children.Add(this.uiStackPanel, 0, 2);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Fixed, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(25D, Renvaren.UIElements.GridLineValueType.Fixed, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Fixed, true));
            // 
            // uiCaption
            // 
            this.uiCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiCaption.Name = "uiCaption";
            this.uiCaption.TabIndex = 8;
            this.uiCaption.Text = "EXCLUDE COLUMNS FROM WEIGHING EXPORT";
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel2.Children.Add(this.uiButtonSave, 1, 0);
            this.uiGridPanel2.Children.Add(this.uiButtonClose, 0, 0);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel2.TabIndex = 14;
            // 
            // uiButtonSave
            // 
            this.uiButtonSave.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 50);
            this.uiButtonSave.Name = "uiButtonSave";
            this.uiButtonSave.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonSave.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonSave.SmartImage")));
            this.uiButtonSave.TabIndex = 4;
            this.uiButtonSave.Text = "Save and exit";
            this.uiButtonSave.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonSave_Click);
            // 
            // uiButtonClose
            // 
            this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 50);
            this.uiButtonClose.Name = "uiButtonClose";
            this.uiButtonClose.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonClose.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonClose.SmartImage")));
            this.uiButtonClose.TabIndex = 4;
            this.uiButtonClose.Text = "Close";
            this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
            // 
            // lblDescription
            // 
            this.lblDescription.Font = new System.Drawing.Font("Roboto Medium", 12F, System.Drawing.FontStyle.Regular);
            this.lblDescription.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 25);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.TabIndex = 16;
            this.lblDescription.Text = "Choose";
            this.lblDescription.TextAlignment = Renvaren.Drawing.Alignment.BottomLeft;
            this.lblDescription.TextPadding = new Renvaren.UIElements.Thickness(10, 0, 0, 0);
            // 
            // uiStackPanel
            // 
            this.uiStackPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(199)))), ((int)(((byte)(199)))));
            this.uiStackPanel.BorderThickness = 1;
            this.uiStackPanel.BounceMode = Renvaren.UIElements.BounceMode.Disabled;
            this.uiStackPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 5, 5, 5, 630, 345);
            this.uiStackPanel.Name = "uiStackPanel";
            this.uiStackPanel.Padding = new Renvaren.UIElements.Thickness(1);
            this.uiStackPanel.RoundedCornerRadius = 3;
            this.uiStackPanel.TabIndex = 17;
            // 
            // ExclusionsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ExclusionsForm";
            this.Text = "Export CSV";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((Renvaren.UIElements.Controls.UIElementControl)(this.uiElementPanelControl)).ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private AdvUIControls.AdvUICaption uiCaption;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private AccessLvl.AdvUIButton uiButtonSave;
        private AccessLvl.AdvUIButton uiButtonClose;
        private AdvUIControls.AdvUILabel lblDescription;
        private Renvaren.UIElements.UIStackPanel uiStackPanel;
    }
}
