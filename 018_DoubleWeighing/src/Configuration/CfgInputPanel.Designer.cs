namespace DoubleWeighing.Configuration
{
	partial class CfgInputPanel
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfgInputPanel));
            this.uiCaption = new AdvUIControls.AdvUICaption();
            this.uiUniformGrid = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonEnableWeighingOperation = new AccessLvl.AdvUIButton();
            this.uiButtonResetWeight = new AccessLvl.AdvUIButton();
            this.uiButtonWeighingOp = new AccessLvl.AdvUIButton();
            this.uiButtonRequestTx = new AccessLvl.AdvUIButton();
            this.uiButtonSelectScale = new AccessLvl.AdvUIButton();
            this.SuspendLayout();
            // 
            // uiCaption
            // 
            this.uiCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiCaption.Name = "uiCaption";
            this.uiCaption.TabIndex = 8;
            this.uiCaption.Text = "INPUT CONFIGURATION";
            // 
            // uiUniformGrid
            // 
            this.uiUniformGrid.CellPadding = new Renvaren.UIElements.Thickness(5, 5, 5, 5);
            this.uiUniformGrid.Children.Add(this.uiButtonEnableWeighingOperation);
            this.uiUniformGrid.Children.Add(this.uiButtonResetWeight);
            this.uiUniformGrid.Children.Add(this.uiButtonWeighingOp);
            this.uiUniformGrid.Children.Add(this.uiButtonRequestTx);
            this.uiUniformGrid.Children.Add(this.uiButtonSelectScale);
            this.uiUniformGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 5, 45, 5, 5, 630, 330);
            this.uiUniformGrid.Name = "uiUniformGrid";
            this.uiUniformGrid.Rows = 4;
            this.uiUniformGrid.TabIndex = 9;
            // 
            // uiButtonEnableWeighingOperation
            // 
            this.uiButtonEnableWeighingOperation.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 72);
            this.uiButtonEnableWeighingOperation.Name = "uiButtonEnableWeighingOperation";
            this.uiButtonEnableWeighingOperation.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonEnableWeighingOperation.SmartImage")));
            this.uiButtonEnableWeighingOperation.TabIndex = 1;
            this.uiButtonEnableWeighingOperation.Text = "Enable weighing op.";
            this.uiButtonEnableWeighingOperation.TextAlignment = Renvaren.Drawing.Alignment.Left;
            this.uiButtonEnableWeighingOperation.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonEnableWeighingOperation_Click);
            // 
            // uiButtonResetWeight
            // 
            this.uiButtonResetWeight.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 72);
            this.uiButtonResetWeight.Name = "uiButtonResetWeight";
            this.uiButtonResetWeight.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonResetWeight.SmartImage")));
            this.uiButtonResetWeight.TabIndex = 1;
            this.uiButtonResetWeight.Text = "Reset weight";
            this.uiButtonResetWeight.TextAlignment = Renvaren.Drawing.Alignment.Left;
            this.uiButtonResetWeight.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonResetWeight_Click);
            // 
            // uiButtonWeighingOp
            // 
            this.uiButtonWeighingOp.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 72);
            this.uiButtonWeighingOp.Name = "uiButtonWeighingOp";
            this.uiButtonWeighingOp.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonWeighingOp.SmartImage")));
            this.uiButtonWeighingOp.TabIndex = 1;
            this.uiButtonWeighingOp.Text = "Weighing operation";
            this.uiButtonWeighingOp.TextAlignment = Renvaren.Drawing.Alignment.Left;
            this.uiButtonWeighingOp.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonWeighingOp_Click);
            // 
            // uiButtonRequestTx
            // 
            this.uiButtonRequestTx.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 72);
            this.uiButtonRequestTx.Name = "uiButtonRequestTx";
            this.uiButtonRequestTx.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonRequestTx.SmartImage")));
            this.uiButtonRequestTx.TabIndex = 1;
            this.uiButtonRequestTx.Text = "Tx request";
            this.uiButtonRequestTx.TextAlignment = Renvaren.Drawing.Alignment.Left;
            this.uiButtonRequestTx.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonRequestTx_Click);
            // 
            // uiButtonSelectScale
            // 
            this.uiButtonSelectScale.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 72);
            this.uiButtonSelectScale.Name = "uiButtonSelectScale";
            this.uiButtonSelectScale.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonSelectScale.SmartImage")));
            this.uiButtonSelectScale.TabIndex = 1;
            this.uiButtonSelectScale.Text = "Select scale";
            this.uiButtonSelectScale.TextAlignment = Renvaren.Drawing.Alignment.Left;
            this.uiButtonSelectScale.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonSelectScale_Click);
            // 
            // CfgInputPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Children.Add(this.uiCaption);
            this.Children.Add(this.uiUniformGrid);
            this.EnableScroll = false;
            this.Size = new System.Drawing.Size(640, 380);
            this.ResumeLayout();

		}

		#endregion

        private AdvUIControls.AdvUICaption uiCaption;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid;
        private AccessLvl.AdvUIButton uiButtonEnableWeighingOperation;
        private AccessLvl.AdvUIButton uiButtonResetWeight;
        private AccessLvl.AdvUIButton uiButtonWeighingOp;
        private AccessLvl.AdvUIButton uiButtonRequestTx;
        private AccessLvl.AdvUIButton uiButtonSelectScale;

    }
}
