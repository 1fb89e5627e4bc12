namespace CbScaleConfiguration.Form.Scale
{
    partial class SumSettingForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose(); 
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SumSettingForm));
            this.checkScalePanel1 = new CbScaleConfiguration.Panel.CheckScalePanel();
            this.uiElementPanelControl1 = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
            this.pBtnCancel = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnConfirm = new DorteTor.AdvUIControls.AdvUIButton();
            this.checkScalePanel1.SuspendLayout();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // checkScalePanel1
            // 
            this.checkScalePanel1.AllowedScrollDirection = Renvaren.UIElements.ScrollDirection.Vertical;
            this.checkScalePanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 60, 640, 420);
            this.checkScalePanel1.Name = "checkScalePanel1";
            this.checkScalePanel1.TitleLabel = "SUM SETTINGS";
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.checkScalePanel1);
            this.uiElementPanelControl1.Children.Add(this.uiUniformGrid1);
            resources.ApplyResources(this.uiElementPanelControl1, "uiElementPanelControl1");
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            // 
            // uiUniformGrid1
            // 
            this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5, 5, 5, 5);
            this.uiUniformGrid1.Children.Add(this.pBtnCancel);
            this.uiUniformGrid1.Children.Add(this.pBtnConfirm);
            this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 60);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            this.uiUniformGrid1.Rows = 1;
            this.uiUniformGrid1.TabIndex = 1;
            // 
            // pBtnCancel
            // 
            this.pBtnCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 50);
            this.pBtnCancel.Name = "pBtnCancel";
            this.pBtnCancel.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnCancel.SmartImage")));
            resources.ApplyResources(this.pBtnCancel, "pBtnCancel");
            this.pBtnCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnCancel_Click);
            // 
            // pBtnConfirm
            // 
            this.pBtnConfirm.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 50);
            this.pBtnConfirm.Name = "pBtnConfirm";
            this.pBtnConfirm.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnConfirm.SmartImage")));
            this.pBtnConfirm.TabIndex = 1;
            resources.ApplyResources(this.pBtnConfirm, "pBtnConfirm");
            this.pBtnConfirm.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnConfirm_Click);
            // 
            // SumSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SumSettingForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.checkScalePanel1.ResumeLayout();
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Panel.CheckScalePanel checkScalePanel1;

        private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControl1;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
        private DorteTor.AdvUIControls.AdvUIButton pBtnCancel;
        private DorteTor.AdvUIControls.AdvUIButton pBtnConfirm;
    }
}
