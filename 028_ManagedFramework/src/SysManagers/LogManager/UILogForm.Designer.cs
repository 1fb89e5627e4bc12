namespace ManagedFramework.SysManagers.LogManager
{
    partial class UILogForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UILogForm));
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.advUICaption = new AdvUIControls.AdvUICaption();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiButtonClose = new AccessLvl.AdvUIButton();
            this.uiButtonDelete = new AccessLvl.AdvUIButton();
            this.uiButtonExport = new AccessLvl.AdvUIButton();
            this.uiButtonExportAll = new AccessLvl.AdvUIButton();
            this.advUIComboBox = new AdvUIControls.AdvUIComboBox();
            this.advUITextBox = new AdvUIControls.AdvUITextBox();
            this.uiLabelLogSelect = new AdvUIControls.AdvUILabel();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Stretch;
            this.uiElementPanelControl.Children.Add(this.uiGridPanel2);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.Children.Add(this.advUICaption, 0, 0);
            this.uiGridPanel2.Children.Add(this.uiGridPanel1, 0, 4);
            this.uiGridPanel2.Children.Add(this.advUIComboBox, 0, 2);
            this.uiGridPanel2.Children.Add(this.advUITextBox, 0, 3);
            this.uiGridPanel2.Children.Add(this.uiLabelLogSelect, 0, 1);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weighted, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(30D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weighted, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            // 
            // advUICaption
            // 
            this.advUICaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.advUICaption.Name = "advUICaption";
            this.advUICaption.TabIndex = 7;
            this.advUICaption.Text = "LOG";
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel1.Children.Add(this.uiButtonClose, 4, 0);
            this.uiGridPanel1.Children.Add(this.uiButtonDelete, 2, 0);
            this.uiGridPanel1.Children.Add(this.uiButtonExport, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiButtonExportAll, 1, 0);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weighted, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weighted, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weighted, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(10D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(210D, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 60);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Weighted, true));
            this.uiGridPanel1.TabIndex = 8;
            // 
            // uiButtonClose
            // 
            this.uiButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonClose.Flat = true;
            this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 200, 50);
            this.uiButtonClose.Name = "uiButtonClose";
            this.uiButtonClose.TabIndex = 4;
            this.uiButtonClose.Text = "CLOSE";
            this.uiButtonClose.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonClose.TextImageSpacing = 2;
            this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
            // 
            // uiButtonDelete
            // 
            this.uiButtonDelete.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 130, 50);
            this.uiButtonDelete.Name = "uiButtonDelete";
            this.uiButtonDelete.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonDelete.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonDelete.SmartImage")));
            this.uiButtonDelete.TabIndex = 4;
            this.uiButtonDelete.Text = "Delete";
            this.uiButtonDelete.TextImageSpacing = 5;
            this.uiButtonDelete.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonDelete_Click);
            // 
            // uiButtonExport
            // 
            this.uiButtonExport.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 130, 50);
            this.uiButtonExport.Name = "uiButtonExport";
            this.uiButtonExport.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonExport.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonExport.SmartImage")));
            this.uiButtonExport.TabIndex = 4;
            this.uiButtonExport.Text = "Export";
            this.uiButtonExport.TextImageSpacing = 5;
            this.uiButtonExport.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonExport_Click);
            // 
            // uiButtonExportAll
            // 
            this.uiButtonExportAll.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 130, 50);
            this.uiButtonExportAll.Name = "uiButtonExportAll";
            this.uiButtonExportAll.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonExportAll.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonExportAll.SmartImage")));
            this.uiButtonExportAll.TabIndex = 4;
            this.uiButtonExportAll.Text = "Export All";
            this.uiButtonExportAll.TextImageSpacing = 5;
            this.uiButtonExportAll.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonExportAll_Click);
            // 
            // advUIComboBox
            // 
            this.advUIComboBox.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 5, 5, 5, 5, 630, 50);
            this.advUIComboBox.Name = "advUIComboBox";
            this.advUIComboBox.TabIndex = 9;
            this.advUIComboBox.SelectedItemChanged += new System.EventHandler(this.advUIComboBox_SelectedItemChanged);
            // 
            // advUITextBox
            // 
            this.advUITextBox.AllowedScrollDirection = Renvaren.UIElements.ScrollDirection.Vertical;
            this.advUITextBox.Font = new System.Drawing.Font("Roboto Medium", 11F, System.Drawing.FontStyle.Regular);
            this.advUITextBox.IsFocusable = false;
            this.advUITextBox.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 5, 5, 5, 5, 630, 280);
            this.advUITextBox.Multiline = true;
            this.advUITextBox.Name = "advUITextBox";
            this.advUITextBox.ReadOnly = true;
            this.advUITextBox.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.Vertical;
            this.advUITextBox.TabIndex = 10;
            this.advUITextBox.TextSelectionMode = Renvaren.UIElements.UITextBoxSelectionMode.None;
            this.advUITextBox.VerticalScrollBarSize = 25;
            // 
            // uiLabelLogSelect
            // 
            this.uiLabelLogSelect.Font = new System.Drawing.Font("Roboto Medium", 13F, System.Drawing.FontStyle.Regular);
            this.uiLabelLogSelect.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 30);
            this.uiLabelLogSelect.Name = "uiLabelLogSelect";
            this.uiLabelLogSelect.TabIndex = 11;
            this.uiLabelLogSelect.Text = "uiLabelLogSelect";
            this.uiLabelLogSelect.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.uiLabelLogSelect.TextPadding = new Renvaren.UIElements.Thickness(5, 0, 5, 0);
            // 
            // UILogForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UILogForm";
            this.Text = "UILogForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private AdvUIControls.AdvUICaption advUICaption;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private AccessLvl.AdvUIButton uiButtonClose;
        private AccessLvl.AdvUIButton uiButtonDelete;
        private AccessLvl.AdvUIButton uiButtonExport;
        private AdvUIControls.AdvUIComboBox advUIComboBox;
        private AdvUIControls.AdvUITextBox advUITextBox;
        private AccessLvl.AdvUIButton uiButtonExportAll;
        private AdvUIControls.AdvUILabel uiLabelLogSelect;

    }
}
