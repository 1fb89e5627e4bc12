namespace CbWeightViewer.ScaleEventList
{
    internal partial class ScaleEventsList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScaleEventsList));
            this.uiElementPanelControl = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.uiLabelCaption = new DorteTor.AdvUIControls.AdvUICaption();
            this.uiUniformGrid = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonScaleA = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiButtonScaleB = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiButtonScaleC = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiButtonScaleD = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiButtonClose = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.Children.Add(this.uiLabelCaption);
            this.uiElementPanelControl.Children.Add(this.uiUniformGrid);
            this.uiElementPanelControl.Children.Add(this.uiButtonClose);
            resources.ApplyResources(this.uiElementPanelControl, "uiElementPanelControl");
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            // 
            // uiLabelCaption
            // 
            this.uiLabelCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiLabelCaption.Name = "uiLabelCaption";
            resources.ApplyResources(this.uiLabelCaption, "uiLabelCaption");
            // 
            // uiUniformGrid
            // 
            this.uiUniformGrid.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGrid.Children.Add(this.uiButtonScaleA);
            this.uiUniformGrid.Children.Add(this.uiButtonScaleB);
            this.uiUniformGrid.Children.Add(this.uiButtonScaleC);
            this.uiUniformGrid.Children.Add(this.uiButtonScaleD);
            this.uiUniformGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 45, 5, 60, 630, 375);
            this.uiUniformGrid.Name = "uiUniformGrid";
            this.uiUniformGrid.Rows = 4;
            this.uiUniformGrid.TabIndex = 2;
            // 
            // uiButtonScaleA
            // 
            this.uiButtonScaleA.DisabledImage.Image = ((System.Drawing.Image)(resources.GetObject("uiButtonScaleA.DisabledImage.Image")));
            this.uiButtonScaleA.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 83);
            this.uiButtonScaleA.Name = "uiButtonScaleA";
            this.uiButtonScaleA.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonScaleA.SmartImage")));
            this.uiButtonScaleA.TabIndex = 1;
            resources.ApplyResources(this.uiButtonScaleA, "uiButtonScaleA");
            this.uiButtonScaleA.TextAlignment = Renvaren.Drawing.Alignment.TopRight;
            this.uiButtonScaleA.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonScaleA_Click);
            // 
            // uiButtonScaleB
            // 
            this.uiButtonScaleB.DisabledImage.Image = ((System.Drawing.Image)(resources.GetObject("uiButtonScaleB.DisabledImage.Image")));
            this.uiButtonScaleB.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 83);
            this.uiButtonScaleB.Name = "uiButtonScaleB";
            this.uiButtonScaleB.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonScaleB.SmartImage")));
            this.uiButtonScaleB.TabIndex = 1;
            resources.ApplyResources(this.uiButtonScaleB, "uiButtonScaleB");
            this.uiButtonScaleB.TextAlignment = Renvaren.Drawing.Alignment.TopRight;
            this.uiButtonScaleB.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonScaleB_Click);
            // 
            // uiButtonScaleC
            // 
            this.uiButtonScaleC.DisabledImage.Image = ((System.Drawing.Image)(resources.GetObject("uiButtonScaleC.DisabledImage.Image")));
            this.uiButtonScaleC.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 83);
            this.uiButtonScaleC.Name = "uiButtonScaleC";
            this.uiButtonScaleC.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonScaleC.SmartImage")));
            this.uiButtonScaleC.TabIndex = 1;
            resources.ApplyResources(this.uiButtonScaleC, "uiButtonScaleC");
            this.uiButtonScaleC.TextAlignment = Renvaren.Drawing.Alignment.TopRight;
            this.uiButtonScaleC.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonScaleC_Click);
            // 
            // uiButtonScaleD
            // 
            this.uiButtonScaleD.DisabledImage.Image = ((System.Drawing.Image)(resources.GetObject("uiButtonScaleD.DisabledImage.Image")));
            this.uiButtonScaleD.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 83);
            this.uiButtonScaleD.Name = "uiButtonScaleD";
            this.uiButtonScaleD.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonScaleD.SmartImage")));
            this.uiButtonScaleD.TabIndex = 1;
            resources.ApplyResources(this.uiButtonScaleD, "uiButtonScaleD");
            this.uiButtonScaleD.TextAlignment = Renvaren.Drawing.Alignment.TopRight;
            this.uiButtonScaleD.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonScaleD_Click);
            // 
            // uiButtonClose
            // 
            this.uiButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonClose.Flat = true;
            this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
            this.uiButtonClose.Name = "uiButtonClose";
            this.uiButtonClose.TabIndex = 1;
            resources.ApplyResources(this.uiButtonClose, "uiButtonClose");
            this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
            // 
            // ScaleEventsList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ScaleEventsList";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }

        private DorteTor.AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private DorteTor.AdvUIControls.AdvUICaption uiLabelCaption;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid;
        private DorteTor.AdvUIControls.AdvUIButton uiButtonScaleA;
        private DorteTor.AdvUIControls.AdvUIButton uiButtonScaleB;
        private DorteTor.AdvUIControls.AdvUIButton uiButtonScaleC;
        private DorteTor.AdvUIControls.AdvUIButton uiButtonScaleD;
        private DorteTor.AdvUIControls.AdvUIButton uiButtonClose;
    }
}
