namespace DoubleWeighing.Configuration
{
    partial class ConfigCmd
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigCmd));
            this.uiUniformGrid = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonData = new AccessLvl.AdvUIButton();
            this.uiButtonOther = new AccessLvl.AdvUIButton();
            this.uiButtonInput = new AccessLvl.AdvUIButton();
            this.uiButtonOutput = new AccessLvl.AdvUIButton();
            this.uiButtonBack = new AccessLvl.AdvUIButton();
            this.SuspendLayout();
            // 
            // uiUniformGrid
            // 
            this.uiUniformGrid.CellPadding = new Renvaren.UIElements.Thickness(3);
            this.uiUniformGrid.Children.Add(this.uiButtonData);
            this.uiUniformGrid.Children.Add(this.uiButtonOther);
            this.uiUniformGrid.Children.Add(this.uiButtonInput);
            this.uiUniformGrid.Children.Add(this.uiButtonOutput);
            this.uiUniformGrid.Children.Add(this.uiButtonBack);
            this.uiUniformGrid.Columns = 5;
            this.uiUniformGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 4, 0, 4, 0, 632, 80);
            this.uiUniformGrid.Name = "uiUniformGrid";
            this.uiUniformGrid.Rows = 1;
            // 
            // uiButtonData
            // 
            this.uiButtonData.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonData.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 120, 74);
            this.uiButtonData.Name = "uiButtonData";
            this.uiButtonData.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonData.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonData.SmartImage")));
            this.uiButtonData.TabIndex = 1;
            this.uiButtonData.Text = "Archives";
            this.uiButtonData.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonData.TextImageSpacing = 3;
            this.uiButtonData.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonData_Click);
            // 
            // uiButtonOther
            // 
            this.uiButtonOther.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonOther.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 120, 74);
            this.uiButtonOther.Name = "uiButtonOther";
            this.uiButtonOther.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonOther.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonOther.SmartImage")));
            this.uiButtonOther.TabIndex = 1;
            this.uiButtonOther.Text = "Other";
            this.uiButtonOther.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonOther.TextImageSpacing = 3;
            this.uiButtonOther.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonOther_Click);
            // 
            // uiButtonInput
            // 
            this.uiButtonInput.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonInput.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 120, 74);
            this.uiButtonInput.Name = "uiButtonInput";
            this.uiButtonInput.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonInput.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonInput.SmartImage")));
            this.uiButtonInput.TabIndex = 1;
            this.uiButtonInput.Text = "Input";
            this.uiButtonInput.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonInput.TextImageSpacing = 3;
            this.uiButtonInput.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonInput_Click);
            // 
            // uiButtonOutput
            // 
            this.uiButtonOutput.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonOutput.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 120, 74);
            this.uiButtonOutput.Name = "uiButtonOutput";
            this.uiButtonOutput.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonOutput.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonOutput.SmartImage")));
            this.uiButtonOutput.TabIndex = 1;
            this.uiButtonOutput.Text = "Output";
            this.uiButtonOutput.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonOutput.TextImageSpacing = 3;
            this.uiButtonOutput.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonOutput_Click);
            // 
            // uiButtonBack
            // 
            this.uiButtonBack.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiButtonBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 120, 74);
            this.uiButtonBack.Name = "uiButtonBack";
            this.uiButtonBack.Padding = new Renvaren.UIElements.Thickness(0);
            this.uiButtonBack.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonBack.SmartImage")));
            this.uiButtonBack.TabIndex = 1;
            this.uiButtonBack.Text = "Back";
            this.uiButtonBack.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.uiButtonBack.TextImageSpacing = 3;
            this.uiButtonBack.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonBack_Click);
            // 
            // ConfigCmd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Children.Add(this.uiUniformGrid);
            this.EnableScroll = false;
            this.Size = new System.Drawing.Size(640, 80);
            this.ResumeLayout();

        }

        #endregion

        private Renvaren.UIElements.UIUniformGrid uiUniformGrid;
        private AccessLvl.AdvUIButton uiButtonData;
        private AccessLvl.AdvUIButton uiButtonOther;
        private AccessLvl.AdvUIButton uiButtonInput;
        private AccessLvl.AdvUIButton uiButtonOutput;
        private AccessLvl.AdvUIButton uiButtonBack;



    }
}
