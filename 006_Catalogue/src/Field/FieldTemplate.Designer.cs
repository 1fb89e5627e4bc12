namespace Catalogue.Field
{
    partial class FieldTemplate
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiUniformGrid = new Renvaren.UIElements.UIUniformGrid();
            this.uiLabelText = new AdvUIControls.AdvUILabel();
            this.uiLabelValue = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiUniformGrid
            // 
            this.uiUniformGrid.Children.Add(this.uiLabelText);
            this.uiUniformGrid.Children.Add(this.uiLabelValue);
            this.uiUniformGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 360, 50);
            this.uiUniformGrid.Name = "uiUniformGrid";
            this.uiUniformGrid.Rows = 1;
            // 
            // uiLabelText
            // 
            this.uiLabelText.IsHitTestVisible = true;
            this.uiLabelText.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 180, 50);
            this.uiLabelText.Name = "uiLabelText";
            this.uiLabelText.TabIndex = 1;
            this.uiLabelText.TextPadding = new Renvaren.UIElements.Thickness(2);
            this.uiLabelText.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiLabelValue_Click);
            // 
            // uiLabelValue
            // 
            this.uiLabelValue.IsHitTestVisible = true;
            this.uiLabelValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 180, 50);
            this.uiLabelValue.Name = "uiLabelValue";
            this.uiLabelValue.TabIndex = 1;
            this.uiLabelValue.TextPadding = new Renvaren.UIElements.Thickness(2);
            this.uiLabelValue.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiLabelValue_Click);
            // 
            // FieldTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiUniformGrid);
            this.EnableScroll = false;
            this.Size = new System.Drawing.Size(360, 50);
            this.ResumeLayout();

        }

        #endregion
        Renvaren.UIElements.UIUniformGrid uiUniformGrid;
        AdvUIControls.AdvUILabel uiLabelText;
        AdvUIControls.AdvUILabel uiLabelValue;
    }
}
