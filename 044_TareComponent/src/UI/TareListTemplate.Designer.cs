namespace TareComponent.UI
{
    partial class TareListTemplate : Renvaren.UIElements.UIUserPanel
    {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiUniformGrid = new Renvaren.UIElements.UIUniformGrid();
            this.uiLabelCode = new AdvUIControls.AdvUILabel();
            this.uiLabelDescription = new AdvUIControls.AdvUILabel();
            this.uiLabelValue = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiUniformGrid
            // 
            this.uiUniformGrid.Children.Add(this.uiLabelCode);
            this.uiUniformGrid.Children.Add(this.uiLabelDescription);
            this.uiUniformGrid.Children.Add(this.uiLabelValue);
            this.uiUniformGrid.Columns = 1;
            this.uiUniformGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 244, 104);
            this.uiUniformGrid.Name = "uiUniformGrid";
            this.uiUniformGrid.Rows = 3;
            this.uiUniformGrid.MouseDown += new Renvaren.UIElements.UIMouseEventHandler(this.uiUniformGrid_MouseDown);
            this.uiUniformGrid.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiUniformGrid_Click);
            this.uiUniformGrid.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.uiUniformGrid_MouseUp);
            // 
            // uiLabelCode
            // 
            this.uiLabelCode.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 244, 34);
            this.uiLabelCode.Name = "uiLabelCode";
            this.uiLabelCode.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            // 
            // uiLabelDescription
            // 
            this.uiLabelDescription.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 244, 34);
            this.uiLabelDescription.Name = "uiLabelDescription";
            this.uiLabelDescription.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.uiLabelDescription.TabIndex = 1;
            // 
            // uiLabelValue
            // 
            this.uiLabelValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 244, 34);
            this.uiLabelValue.Name = "uiLabelValue";
            this.uiLabelValue.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.uiLabelValue.TabIndex = 1;
            this.uiLabelValue.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // TareListTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiUniformGrid);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.RoundedCornerRadius = ((byte)(3));
            this.Size = new System.Drawing.Size(250, 110);
            this.ResumeLayout();
        }

        #endregion

        private Renvaren.UIElements.UIUniformGrid uiUniformGrid;
        private AdvUIControls.AdvUILabel uiLabelCode;
        private AdvUIControls.AdvUILabel uiLabelDescription;
        private AdvUIControls.AdvUILabel uiLabelValue;
    }
}
