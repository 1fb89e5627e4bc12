namespace CbWeightViewer.Graphic
{
    partial class ConfigLogForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigLogForm));
            this.uiElementPanelControl = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelCaption = new DorteTor.AdvUIControls.AdvUICaption();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.advUILblDetatils = new DorteTor.AdvUIControls.AdvUILabel();
            this.advUIListHeader = new DorteTor.AdvUIControls.AdvUIListView();
            this.logRowTemplate = new CbWeightViewer.Graphic.Template.LogRowTemplate();
            this.selectedLogRowTemplate = new CbWeightViewer.Graphic.Template.SelectedLogRowTemplate();
            this.advUICheckMetro = new DorteTor.AdvUIControls.AdvUICheckBox();
            this.uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
            this.advUILblParam = new DorteTor.AdvUIControls.AdvUILabel();
            this.advUILblPrec = new DorteTor.AdvUIControls.AdvUILabel();
            this.advUILblParamValue = new DorteTor.AdvUIControls.AdvUILabel();
            this.advUILblPrecValue = new DorteTor.AdvUIControls.AdvUILabel();
            this.advUILblCurrentValue = new DorteTor.AdvUIControls.AdvUILabel();
            this.advUILblCurrent = new DorteTor.AdvUIControls.AdvUILabel();
            this.pBtnClose = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnPrint = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiElementPanelControl.SuspendElementLayout();
            this.logRowTemplate.SuspendLayout();
            this.selectedLogRowTemplate.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            // 
            // uiElementPanelControl.Children
            // 
            this.uiElementPanelControl.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl.Children.Add(this.pBtnClose);
            this.uiElementPanelControl.Children.Add(this.pBtnPrint);
            resources.ApplyResources(this.uiElementPanelControl, "uiElementPanelControl");
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            // 
            // uiGridPanel1
            // 
            // 
            // uiGridPanel1.Children
            // 
            this.uiGridPanel1.Children.Add(this.uiLabelCaption, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 1);
            // 
            // uiGridPanel1.Columns
            // 
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Parts, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 60, 640, 420);
            this.uiGridPanel1.Name = "uiGridPanel1";
            // 
            // uiGridPanel1.Rows
            // 
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Parts, true));
            this.uiGridPanel1.TabIndex = 6;
            // 
            // uiLabelCaption
            // 
            this.uiLabelCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 640, 40);
            this.uiLabelCaption.Name = "uiLabelCaption";
            this.uiLabelCaption.TabIndex = 5;
            resources.ApplyResources(this.uiLabelCaption, "uiLabelCaption");
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.CellPadding = new Renvaren.UIElements.Thickness(5);
            // 
            // uiGridPanel2.Children
            // 
            this.uiGridPanel2.Children.Add(this.advUILblDetatils, 0, 2);
            this.uiGridPanel2.Children.Add(this.advUIListHeader, 0, 1);
            this.uiGridPanel2.Children.Add(this.advUICheckMetro, 0, 0);
            this.uiGridPanel2.Children.Add(this.uiGridPanel3, 0, 3);
            // 
            // uiGridPanel2.Columns
            // 
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Parts, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 640, 380);
            this.uiGridPanel2.Name = "uiGridPanel2";
            // 
            // uiGridPanel2.Rows
            // 
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(35, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Parts, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(25, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(80, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel2.TabIndex = 6;
            // 
            // advUILblDetatils
            // 
            resources.ApplyResources(this.advUILblDetatils, "advUILblDetatils");
            this.advUILblDetatils.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 630, 15);
            this.advUILblDetatils.Name = "advUILblDetatils";
            this.advUILblDetatils.TabIndex = 9;
            // 
            // advUIListHeader
            // 
            this.advUIListHeader.BounceMode = Renvaren.UIElements.BounceMode.Forbidden;
            this.advUIListHeader.DataTemplate = this.logRowTemplate;
            this.advUIListHeader.EnableScroll = true;
            this.advUIListHeader.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 630, 230);
            this.advUIListHeader.Name = "advUIListHeader";
            this.advUIListHeader.SelectedDataTemplate = this.selectedLogRowTemplate;
            this.advUIListHeader.TabIndex = 7;
            this.advUIListHeader.SelectedIndexChanged += new Renvaren.UIElements.SelectedIndexChangedEventHandler(this.advUIListHeader_SelectedIndexChanged);
            // 
            // logRowTemplate
            // 
            this.logRowTemplate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.logRowTemplate.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.logRowTemplate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.logRowTemplate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 628, 70);
            this.logRowTemplate.Name = "logRowTemplate";
            // 
            // selectedLogRowTemplate
            // 
            this.selectedLogRowTemplate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.selectedLogRowTemplate.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.selectedLogRowTemplate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(71)))), ((int)(((byte)(161)))));
            this.selectedLogRowTemplate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 628, 70);
            this.selectedLogRowTemplate.Name = "selectedLogRowTemplate";
            // 
            // advUICheckMetro
            // 
            this.advUICheckMetro.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 630, 25);
            this.advUICheckMetro.Name = "advUICheckMetro";
            this.advUICheckMetro.TabIndex = 1;
            resources.ApplyResources(this.advUICheckMetro, "advUICheckMetro");
            this.advUICheckMetro.CheckedChanged += new System.EventHandler(this.advUICheckMetro_CheckedChanged);
            // 
            // uiGridPanel3
            // 
            // 
            // uiGridPanel3.Children
            // 
            this.uiGridPanel3.Children.Add(this.advUILblParam, 0, 0);
            this.uiGridPanel3.Children.Add(this.advUILblPrec, 1, 0);
            this.uiGridPanel3.Children.Add(this.advUILblParamValue, 0, 1);
            this.uiGridPanel3.Children.Add(this.advUILblPrecValue, 1, 1);
            this.uiGridPanel3.Children.Add(this.advUILblCurrentValue, 2, 1);
            this.uiGridPanel3.Children.Add(this.advUILblCurrent, 2, 0);
            // 
            // uiGridPanel3.Columns
            // 
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Parts, true));
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Parts, true));
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Parts, true));
            this.uiGridPanel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 630, 70);
            this.uiGridPanel3.Name = "uiGridPanel3";
            // 
            // uiGridPanel3.Rows
            // 
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(25, Renvaren.UIElements.GridLineValueType.Pixels, true));
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Parts, true));
            this.uiGridPanel3.TabIndex = 6;
            // 
            // advUILblParam
            // 
            resources.ApplyResources(this.advUILblParam, "advUILblParam");
            this.advUILblParam.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 210, 25);
            this.advUILblParam.Name = "advUILblParam";
            this.advUILblParam.TabIndex = 1;
            this.advUILblParam.TextAlignment = Renvaren.Drawing.Alignment.BottomCenter;
            // 
            // advUILblPrec
            // 
            resources.ApplyResources(this.advUILblPrec, "advUILblPrec");
            this.advUILblPrec.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 210, 25);
            this.advUILblPrec.Name = "advUILblPrec";
            this.advUILblPrec.TabIndex = 2;
            this.advUILblPrec.TextAlignment = Renvaren.Drawing.Alignment.BottomCenter;
            // 
            // advUILblParamValue
            // 
            this.advUILblParamValue.BorderThickness = 1;
            resources.ApplyResources(this.advUILblParamValue, "advUILblParamValue");
            this.advUILblParamValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 3, 3, 3, 3, 204, 39);
            this.advUILblParamValue.Name = "advUILblParamValue";
            this.advUILblParamValue.TabIndex = 5;
            this.advUILblParamValue.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // advUILblPrecValue
            // 
            this.advUILblPrecValue.BorderThickness = 1;
            resources.ApplyResources(this.advUILblPrecValue, "advUILblPrecValue");
            this.advUILblPrecValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 3, 3, 3, 3, 204, 39);
            this.advUILblPrecValue.Name = "advUILblPrecValue";
            this.advUILblPrecValue.TabIndex = 6;
            this.advUILblPrecValue.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // advUILblCurrentValue
            // 
            this.advUILblCurrentValue.BorderThickness = 1;
            resources.ApplyResources(this.advUILblCurrentValue, "advUILblCurrentValue");
            this.advUILblCurrentValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 3, 3, 3, 3, 204, 39);
            this.advUILblCurrentValue.Name = "advUILblCurrentValue";
            this.advUILblCurrentValue.TabIndex = 7;
            this.advUILblCurrentValue.TextAlignment = Renvaren.Drawing.Alignment.TopLeft;
            // 
            // advUILblCurrent
            // 
            resources.ApplyResources(this.advUILblCurrent, "advUILblCurrent");
            this.advUILblCurrent.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 210, 25);
            this.advUILblCurrent.Name = "advUILblCurrent";
            this.advUILblCurrent.TabIndex = 3;
            this.advUILblCurrent.TextAlignment = Renvaren.Drawing.Alignment.BottomCenter;
            // 
            // pBtnClose
            // 
            this.pBtnClose.BackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.Flat = true;
            this.pBtnClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(33)))), ((int)(((byte)(113)))));
            this.pBtnClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
            this.pBtnClose.MaterialBackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.Name = "pBtnClose";
            this.pBtnClose.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.TabIndex = 7;
            resources.ApplyResources(this.pBtnClose, "pBtnClose");
            this.pBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnClose_Click);
            // 
            // pBtnPrint
            // 
            this.pBtnPrint.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
            this.pBtnPrint.Name = "pBtnPrint";
            this.pBtnPrint.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnPrint.SmartImage")));
            this.pBtnPrint.TabIndex = 7;
            resources.ApplyResources(this.pBtnPrint, "pBtnPrint");
            this.pBtnPrint.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnPrint_Click);
            // 
            // ConfigLogForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigLogForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.logRowTemplate.ResumeLayout();
            this.selectedLogRowTemplate.ResumeLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private DorteTor.AdvUIControls.AdvUICaption uiLabelCaption;
        private DorteTor.AdvUIControls.AdvUIButton pBtnClose;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private DorteTor.AdvUIControls.AdvUILabel advUILblDetatils;
        private DorteTor.AdvUIControls.AdvUICheckBox advUICheckMetro;
        private DorteTor.AdvUIControls.AdvUIListView advUIListHeader;
        private Template.LogRowTemplate logRowTemplate;
        private Template.SelectedLogRowTemplate selectedLogRowTemplate;
        private Renvaren.UIElements.UIGridPanel uiGridPanel3;
        private DorteTor.AdvUIControls.AdvUILabel advUILblParam;
        private DorteTor.AdvUIControls.AdvUILabel advUILblPrec;
        private DorteTor.AdvUIControls.AdvUILabel advUILblParamValue;
        private DorteTor.AdvUIControls.AdvUILabel advUILblPrecValue;
        private DorteTor.AdvUIControls.AdvUILabel advUILblCurrentValue;
        private DorteTor.AdvUIControls.AdvUILabel advUILblCurrent;
        private DorteTor.AdvUIControls.AdvUIButton pBtnPrint;
    }
}
