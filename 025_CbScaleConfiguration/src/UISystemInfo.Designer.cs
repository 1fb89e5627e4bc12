namespace CbScaleConfiguration
{
    partial class UISystemInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UISystemInfo));
            this.uiElementPanelControl = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelCaption = new DorteTor.AdvUIControls.AdvUICaption();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelIP = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelIPValue = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelSoftware = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelSoftwareValue = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelPatch = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelPatchValue = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelBSP = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelBSPValue = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelMAC = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelMACValue = new DorteTor.AdvUIControls.AdvUILabel();
            this.pBtnClose = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiLabelType = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiLabelTypeValue = new DorteTor.AdvUIControls.AdvUILabel();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl.Children.Add(this.pBtnClose);
            resources.ApplyResources(this.uiElementPanelControl, "uiElementPanelControl");
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiLabelCaption, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 60, 640, 420);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel1.TabIndex = 6;
            // 
            // uiLabelCaption
            // 
            this.uiLabelCaption.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 0, 640, 40);
            this.uiLabelCaption.Name = "uiLabelCaption";
            this.uiLabelCaption.TabIndex = 5;
            resources.ApplyResources(this.uiLabelCaption, "uiLabelCaption");
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel2.Children.Add(this.uiLabelIP, 0, 0);
            this.uiGridPanel2.Children.Add(this.uiLabelIPValue, 1, 0);
            this.uiGridPanel2.Children.Add(this.uiLabelSoftware, 0, 1);
            this.uiGridPanel2.Children.Add(this.uiLabelSoftwareValue, 1, 1);
            this.uiGridPanel2.Children.Add(this.uiLabelPatch, 0, 2);
            this.uiGridPanel2.Children.Add(this.uiLabelPatchValue, 1, 2);
            this.uiGridPanel2.Children.Add(this.uiLabelBSP, 0, 3);
            this.uiGridPanel2.Children.Add(this.uiLabelBSPValue, 1, 3);
            this.uiGridPanel2.Children.Add(this.uiLabelMAC, 0, 4);
            this.uiGridPanel2.Children.Add(this.uiLabelMACValue, 1, 4);
            this.uiGridPanel2.Children.Add(this.uiLabelType, 0, 5);
            this.uiGridPanel2.Children.Add(this.uiLabelTypeValue, 1, 5);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(160D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 0, 640, 380);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.uiGridPanel2.TabIndex = 6;
            // 
            // uiLabelIP
            // 
            this.uiLabelIP.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 0, 150, 53);
            this.uiLabelIP.Name = "uiLabelIP";
            this.uiLabelIP.TabIndex = 6;
            this.uiLabelIP.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            resources.ApplyResources(this.uiLabelIP, "uiLabelIP");
            // 
            // uiLabelIPValue
            // 
            this.uiLabelIPValue.BorderThickness = 1;
            resources.ApplyResources(this.uiLabelIPValue, "uiLabelIPValue");
            this.uiLabelIPValue.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 0, 470, 53);
            this.uiLabelIPValue.Name = "uiLabelIPValue";
            this.uiLabelIPValue.TabIndex = 7;
            this.uiLabelIPValue.TextPadding = new Renvaren.UIElements.Thickness(10);
            // 
            // uiLabelSoftware
            // 
            this.uiLabelSoftware.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 0, 150, 53);
            this.uiLabelSoftware.Name = "uiLabelSoftware";
            this.uiLabelSoftware.TabIndex = 4;
            this.uiLabelSoftware.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            resources.ApplyResources(this.uiLabelSoftware, "uiLabelSoftware");
            // 
            // uiLabelSoftwareValue
            // 
            this.uiLabelSoftwareValue.BorderThickness = 1;
            resources.ApplyResources(this.uiLabelSoftwareValue, "uiLabelSoftwareValue");
            this.uiLabelSoftwareValue.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 0, 470, 53);
            this.uiLabelSoftwareValue.Name = "uiLabelSoftwareValue";
            this.uiLabelSoftwareValue.TabIndex = 5;
            this.uiLabelSoftwareValue.TextPadding = new Renvaren.UIElements.Thickness(10);
            // 
            // uiLabelPatch
            // 
            this.uiLabelPatch.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 0, 150, 53);
            this.uiLabelPatch.Name = "uiLabelPatch";
            this.uiLabelPatch.TabIndex = 2;
            this.uiLabelPatch.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            resources.ApplyResources(this.uiLabelPatch, "uiLabelPatch");
            // 
            // uiLabelPatchValue
            // 
            this.uiLabelPatchValue.BorderThickness = 1;
            resources.ApplyResources(this.uiLabelPatchValue, "uiLabelPatchValue");
            this.uiLabelPatchValue.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 0, 470, 53);
            this.uiLabelPatchValue.Name = "uiLabelPatchValue";
            this.uiLabelPatchValue.TabIndex = 3;
            this.uiLabelPatchValue.TextPadding = new Renvaren.UIElements.Thickness(10);
            // 
            // uiLabelBSP
            // 
            this.uiLabelBSP.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 0, 150, 53);
            this.uiLabelBSP.Name = "uiLabelBSP";
            this.uiLabelBSP.TabIndex = 8;
            this.uiLabelBSP.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            resources.ApplyResources(this.uiLabelBSP, "uiLabelBSP");
            // 
            // uiLabelBSPValue
            // 
            this.uiLabelBSPValue.BorderThickness = 1;
            resources.ApplyResources(this.uiLabelBSPValue, "uiLabelBSPValue");
            this.uiLabelBSPValue.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 0, 470, 53);
            this.uiLabelBSPValue.Name = "uiLabelBSPValue";
            this.uiLabelBSPValue.TabIndex = 1;
            this.uiLabelBSPValue.TextPadding = new Renvaren.UIElements.Thickness(10);
            // 
            // uiLabelMAC
            // 
            this.uiLabelMAC.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 0, 150, 53);
            this.uiLabelMAC.Name = "uiLabelMAC";
            this.uiLabelMAC.TabIndex = 6;
            this.uiLabelMAC.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            resources.ApplyResources(this.uiLabelMAC, "uiLabelMAC");
            // 
            // uiLabelMACValue
            // 
            this.uiLabelMACValue.BorderThickness = 1;
            resources.ApplyResources(this.uiLabelMACValue, "uiLabelMACValue");
            this.uiLabelMACValue.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 0, 470, 53);
            this.uiLabelMACValue.Name = "uiLabelMACValue";
            this.uiLabelMACValue.TabIndex = 6;
            this.uiLabelMACValue.TextPadding = new Renvaren.UIElements.Thickness(10);
            // 
            // pBtnClose
            // 
            this.pBtnClose.BackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.Flat = true;
            this.pBtnClose.ForeColor = System.Drawing.Color.FromArgb(26, 35, 126);
            this.pBtnClose.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Right)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Bottom)), 5, 5, 5, 5, 200, 50);
            this.pBtnClose.MaterialBackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.Name = "pBtnClose";
            this.pBtnClose.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.TabIndex = 7;
            resources.ApplyResources(this.pBtnClose, "pBtnClose");
            this.pBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnClose_Click);
            // 
            // uiLabelType
            // 
            this.uiLabelType.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 0, 150, 53);
            this.uiLabelType.Name = "uiLabelType";
            this.uiLabelType.TabIndex = 6;
            this.uiLabelType.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            resources.ApplyResources(this.uiLabelType, "uiLabelType");
            // 
            // uiLabelTypeValue
            // 
            this.uiLabelTypeValue.BorderThickness = 1;
            resources.ApplyResources(this.uiLabelTypeValue, "uiLabelTypeValue");
            this.uiLabelTypeValue.Layout = new Renvaren.UIElements.ElementLayout(((Renvaren.UIElements.HAlignment)(Renvaren.UIElements.HAlignment.Center)), ((Renvaren.UIElements.VAlignment)(Renvaren.UIElements.VAlignment.Center)), 0, 0, 0, 0, 470, 53);
            this.uiLabelTypeValue.Name = "uiLabelTypeValue";
            this.uiLabelTypeValue.TabIndex = 6;
            this.uiLabelTypeValue.TextPadding = new Renvaren.UIElements.Thickness(10);
            // 
            // UISystemInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "UISystemInfo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelBSP;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelMAC;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelPatch;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelSoftware;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelBSPValue;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelMACValue;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private DorteTor.AdvUIControls.AdvUICaption uiLabelCaption;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelIP;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelIPValue;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelSoftwareValue;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelPatchValue;
        private DorteTor.AdvUIControls.AdvUIButton pBtnClose;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelType;
        private DorteTor.AdvUIControls.AdvUILabel uiLabelTypeValue;
    }
}
