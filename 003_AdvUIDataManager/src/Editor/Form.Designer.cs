namespace AdvUIDataManager.Editor
{
    partial class Form
    {
        protected abstract void uiButtonClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e);

        protected abstract void uiButtonSaveClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e);

        protected abstract void uiButtonSaveNewItem_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e);

        protected abstract void uiButtonEmptyItem_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e);

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Renvaren.UIElements.UIGridPanel uiGridPanelBack;
        private AdvUIControls.AdvUILabel uiLabelHelp;
        private Renvaren.UIElements.UIGridPanel uiGridPanelCmd;
        private AdvUIControls.AdvUIButton uiButtonClose;
        private AdvUIControls.AdvUIButton uiButtonSaveClose;
        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private AdvUIControls.AdvUIButton uiButtonSaveNewItem;
        private Renvaren.UIElements.UIGridPanel uiGridPanelData;
        private AdvUIControls.AdvUIButton uiButtonPrev;
        private AdvUIControls.AdvUIButton uiButtonNext;
        private Renvaren.UIElements.UIPagePanel uiPagePanelData;
        private AdvUIControls.AdvUIButton uiButtonEmptyItem;
        private Renvaren.UIElements.UIGridPanel uiGridPanelCaption;
        private AdvUIControls.AdvUICaption uiCaption;
        private Renvaren.Controls.ImageListEx imageListEx;
        private AdvUIControls.AdvUILabel uiCaptionPage;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form));
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanelBack = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelHelp = new AdvUIControls.AdvUILabel();
            this.uiGridPanelCmd = new Renvaren.UIElements.UIGridPanel();
            this.uiButtonClose = new AdvUIControls.AdvUIButton();
            this.uiButtonSaveClose = new AdvUIControls.AdvUIButton();
            this.uiButtonEmptyItem = new AdvUIControls.AdvUIButton();
            this.uiButtonSaveNewItem = new AdvUIControls.AdvUIButton();
            this.uiGridPanelData = new Renvaren.UIElements.UIGridPanel();
            this.uiButtonPrev = new AdvUIControls.AdvUIButton();
            this.uiButtonNext = new AdvUIControls.AdvUIButton();
            this.uiPagePanelData = new Renvaren.UIElements.UIPagePanel();
            this.uiGridPanelCaption = new Renvaren.UIElements.UIGridPanel();
            this.uiCaption = new AdvUIControls.AdvUICaption();
            this.uiCaptionPage = new AdvUIControls.AdvUILabel();
            this.imageListEx = new Renvaren.Controls.ImageListEx();
            this.uiElementPanelControl.SuspendElementLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageListEx)).BeginInit();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Tile;
            this.uiElementPanelControl.Children.Add(this.uiGridPanelBack);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // uiGridPanelBack
            // 
            this.uiGridPanelBack.Children.Add(this.uiLabelHelp, 0, 2);
            this.uiGridPanelBack.Children.Add(this.uiGridPanelCmd, 0, 3);
            this.uiGridPanelBack.Children.Add(this.uiGridPanelData, 0, 1);
            this.uiGridPanelBack.Children.Add(this.uiGridPanelCaption, 0, 0);
            this.uiGridPanelBack.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanelBack.Name = "uiGridPanelBack";
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(80D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelBack.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            // 
            // uiLabelHelp
            // 
            this.uiLabelHelp.BorderThickness = 1;
            this.uiLabelHelp.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 80);
            this.uiLabelHelp.Margin = new Renvaren.UIElements.Thickness(5, 5, 5, 5);
            this.uiLabelHelp.Name = "uiLabelHelp";
            this.uiLabelHelp.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // uiGridPanelCmd
            // 
            this.uiGridPanelCmd.CellPadding = new Renvaren.UIElements.Thickness(5, 5, 5, 5);
            this.uiGridPanelCmd.Children.Add(this.uiButtonClose, 0, 0);
            this.uiGridPanelCmd.Children.Add(this.uiButtonSaveClose, 3, 0);
            this.uiGridPanelCmd.Children.Add(this.uiButtonSaveNewItem, 2, 0);
            this.uiGridPanelCmd.Children.Add(this.uiButtonEmptyItem, 1, 0);
            this.uiGridPanelCmd.Columns.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelCmd.Columns.Add(new Renvaren.UIElements.GridLinePosition(80D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelCmd.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelCmd.Columns.Add(new Renvaren.UIElements.GridLinePosition(120D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelCmd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            this.uiGridPanelCmd.Name = "uiGridPanelCmd";
            this.uiGridPanelCmd.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelCmd.TabIndex = 1;
            // 
            // uiButtonClose
            // 
            this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 150, 50);
            this.uiButtonClose.Name = "DMFORMuiButtonClose";
            this.uiButtonClose.Padding = new Renvaren.UIElements.Thickness(0, 0, 0, 0);
            this.uiButtonClose.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonClose.SmartImage")));
            this.uiButtonClose.TabIndex = 4;
            this.uiButtonClose.Text = "Close";
            this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
            // 
            // uiButtonSaveClose
            // 
            this.uiButtonSaveClose.DisableSmartImageCaching = true;
            this.uiButtonSaveClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 203, 50);
            this.uiButtonSaveClose.Name = "DMFORMuiButtonSaveClose";
            this.uiButtonSaveClose.Padding = new Renvaren.UIElements.Thickness(0, 0, 0, 0);
            this.uiButtonSaveClose.TabIndex = 4;
            this.uiButtonSaveClose.Text = "Save and close";
            this.uiButtonSaveClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonSaveClose_Click);
            // 
            // uiButtonSaveNewItem
            // 
            this.uiButtonSaveNewItem.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 256, 50);
            this.uiButtonSaveNewItem.Name = "DMFORMuiButtonSaveNewItem";
            this.uiButtonSaveNewItem.Padding = new Renvaren.UIElements.Thickness(0, 0, 0, 0);
            this.uiButtonSaveNewItem.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonSaveNewItem.SmartImage")));
            this.uiButtonSaveNewItem.TabIndex = 4;
            this.uiButtonSaveNewItem.Text = "Save + Set new item";
            this.uiButtonSaveNewItem.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonSaveNewItem_Click);
            // 
            // uiButtonEmptyItem
            // 
            this.uiButtonEmptyItem.SmartImage = ((System.Drawing.Image)(resources.GetObject("imageListEx.Images4")));
            this.uiButtonEmptyItem.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 309, 50);
            this.uiButtonEmptyItem.Name = "DMFORMuiButtonEmptyItem";
            this.uiButtonEmptyItem.Padding = new Renvaren.UIElements.Thickness(0, 0, 0, 0);
            this.uiButtonEmptyItem.TabIndex = 4;
            this.uiButtonEmptyItem.Text = "Save + Empty item";
            this.uiButtonEmptyItem.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonEmptyItem_Click);
            // 
            // uiGridPanelData
            // 
            this.uiGridPanelData.Children.Add(this.uiButtonPrev, 0, 0);
            this.uiGridPanelData.Children.Add(this.uiButtonNext, 2, 0);
            this.uiGridPanelData.Children.Add(this.uiPagePanelData, 1, 0);
            this.uiGridPanelData.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelData.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelData.Columns.Add(new Renvaren.UIElements.GridLinePosition(50D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelData.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 280);
            this.uiGridPanelData.Name = "uiGridPanelData";
            this.uiGridPanelData.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelData.TabIndex = 2;
            // 
            // uiButtonPrev
            // 
            this.uiButtonPrev.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonPrev.Flat = true;
            this.uiButtonPrev.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 280);
            this.uiButtonPrev.Name = "DMFORMuiButtonPrev";
            this.uiButtonPrev.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonPrev.SmartImage")));
            this.uiButtonPrev.TabIndex = 4;
            this.uiButtonPrev.Visible = false;
            this.uiButtonPrev.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPrev_Click);
            // 
            // uiButtonNext
            // 
            this.uiButtonNext.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonNext.Flat = true;
            this.uiButtonNext.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 50, 280);
            this.uiButtonNext.Name = "DMFORMuiButtonNext";
            this.uiButtonNext.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonNext.SmartImage")));
            this.uiButtonNext.TabIndex = 4;
            this.uiButtonNext.Visible = false;
            this.uiButtonNext.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonNext_Click);
            // 
            // uiPagePanelData
            // 
            this.uiPagePanelData.EnableScroll = false;
            this.uiPagePanelData.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 540, 280);
            this.uiPagePanelData.Name = "uiPagePanelData";
            this.uiPagePanelData.Padding = new Renvaren.UIElements.Thickness(0, 0, 0, 0);
            this.uiPagePanelData.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
            this.uiPagePanelData.TabIndex = 5;
            this.uiPagePanelData.SelectedPageIndexChanged += new Renvaren.UIElements.SelectedIndexChangedEventHandler(this.uiPagePanelData_SelectedPageIndexChanged);
            // 
            // uiGridPanelCaption
            // 
            this.uiGridPanelCaption.Children.Add(this.uiCaption, 0, 0);
            this.uiGridPanelCaption.Children.Add(this.uiCaptionPage, 0, 0);
            this.uiGridPanelCaption.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiGridPanelCaption.Name = "uiGridPanelCaption";
            this.uiGridPanelCaption.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanelCaption.TabIndex = 3;
            // 
            // uiCaption
            // 
            this.uiCaption.IsHitTestVisible = true;
            this.uiCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.uiCaption.Name = "uiCaption";
            this.uiCaption.TabIndex = 15;
            this.uiCaption.TextPadding = new Renvaren.UIElements.Thickness(10, 10, 180, 10);
            // 
            // uiCaptionPage
            // 
            this.uiCaptionPage.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 40, 0, 130, 40);
            this.uiCaptionPage.Name = "uiCaptionPage";
            this.uiCaptionPage.TabIndex = 15;
            this.uiCaptionPage.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // imageListEx
            // 
            this.imageListEx.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.imageListEx.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListEx.Images"))));
            this.imageListEx.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListEx.Images1"))));
            this.imageListEx.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListEx.Images2"))));
            this.imageListEx.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListEx.Images3"))));
            this.imageListEx.Images.Add(((System.Drawing.Image)(resources.GetObject("imageListEx.Images4"))));
            this.imageListEx.ImageSize = new System.Drawing.Size(48, 48);
            // 
            // Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form";
            this.Text = "SetDataForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.form_Load);
            this.uiElementPanelControl.ResumeElementLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageListEx)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
