namespace DoubleWeighing.Configuration
{
	partial class CfgDataPanel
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
            this.uiCaption = new AdvUIControls.AdvUICaption();
            this.uiUniformGrid = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonProduct = new AccessLvl.AdvUIButton();
            this.uiButtonCustomer = new AccessLvl.AdvUIButton();
            this.uiButtonPlate = new AccessLvl.AdvUIButton();
            this.uiButtonADR = new AccessLvl.AdvUIButton();
            this.uiButtonQUALETRO = new AccessLvl.AdvUIButton();
            this.uiButtonPDR = new AccessLvl.AdvUIButton();
            this.uiButtonPresetWeight = new AccessLvl.AdvUIButton();
            this.uiButtonCoefficient = new AccessLvl.AdvUIButton();
            this.SuspendLayout();
            // 
            // uiCaption
            // 
            this.uiCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiCaption.Name = "uiCaption";
            this.uiCaption.TabIndex = 8;
            this.uiCaption.Text = "ARCHIVES CONFIGURATION";
            // 
            // uiUniformGrid
            // 
            this.uiUniformGrid.CellPadding = new Renvaren.UIElements.Thickness(5, 5, 5, 5);
            this.uiUniformGrid.Children.Add(this.uiButtonProduct);
            this.uiUniformGrid.Children.Add(this.uiButtonCustomer);
            this.uiUniformGrid.Children.Add(this.uiButtonPlate);
            this.uiUniformGrid.Children.Add(this.uiButtonADR);
            this.uiUniformGrid.Children.Add(this.uiButtonQUALETRO);
            this.uiUniformGrid.Children.Add(this.uiButtonPDR);
            this.uiUniformGrid.Children.Add(this.uiButtonPresetWeight);
            this.uiUniformGrid.Children.Add(this.uiButtonCoefficient);
            this.uiUniformGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 5, 45, 5, 5, 630, 330);
            this.uiUniformGrid.Name = "uiUniformGrid";
            this.uiUniformGrid.Rows = 4;
            this.uiUniformGrid.TabIndex = 9;
            // 
            // uiButtonProduct
            // 
            this.uiButtonProduct.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 72);
            this.uiButtonProduct.Name = "uiButtonProduct";
            this.uiButtonProduct.Text = "Product";
            this.uiButtonProduct.TextAlignment = Renvaren.Drawing.Alignment.Left;
            this.uiButtonProduct.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonProduct_Click);
            // 
            // uiButtonCustomer
            // 
            this.uiButtonCustomer.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 72);
            this.uiButtonCustomer.Name = "uiButtonCustomer";
            this.uiButtonCustomer.Text = "Customer";
            this.uiButtonCustomer.TextAlignment = Renvaren.Drawing.Alignment.Left;
            this.uiButtonCustomer.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCustomer_Click);
            // 
            // uiButtonPlate
            // 
            this.uiButtonPlate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 72);
            this.uiButtonPlate.Name = "uiButtonPlate";
            this.uiButtonPlate.Text = "Plate";
            this.uiButtonPlate.TextAlignment = Renvaren.Drawing.Alignment.Left;
            this.uiButtonPlate.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPlate_Click);
            // 
            // uiButtonADR
            // 
            this.uiButtonADR.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 72);
            this.uiButtonADR.Name = "uiButtonADR";
            this.uiButtonADR.Text = "Automatic code data recall";
            this.uiButtonADR.TextAlignment = Renvaren.Drawing.Alignment.Left;
            this.uiButtonADR.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonADR_Click);
            // 
            // uiButtonQUALETRO
            // 
            this.uiButtonQUALETRO.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 72);
            this.uiButtonQUALETRO.Name = "uiButtonQUALETRO";
            this.uiButtonQUALETRO.Text = "Registry data recall";
            this.uiButtonQUALETRO.TextAlignment = Renvaren.Drawing.Alignment.Left;
            this.uiButtonQUALETRO.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonQUALETRO_Click);
            // 
            // uiButtonPDR
            // 
            this.uiButtonPDR.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 72);
            this.uiButtonPDR.Name = "uiButtonPDR";
            this.uiButtonPDR.Text = "Preset data recall";
            this.uiButtonPDR.TextAlignment = Renvaren.Drawing.Alignment.Left;
            this.uiButtonPDR.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPDR_Click);
            // 
            // uiButtonPresetWeight
            // 
            this.uiButtonPresetWeight.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 72);
            this.uiButtonPresetWeight.Name = "uiButtonPresetWeight";
            this.uiButtonPresetWeight.Text = "Manual tare";
            this.uiButtonPresetWeight.TextAlignment = Renvaren.Drawing.Alignment.Left;
            this.uiButtonPresetWeight.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPresetWeight_Click);
            // 
            // uiButtonCoefficient
            // 
            this.uiButtonCoefficient.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 72);
            this.uiButtonCoefficient.Name = "uiButtonCoefficient";
            this.uiButtonCoefficient.Text = "Coefficient";
            this.uiButtonCoefficient.TextAlignment = Renvaren.Drawing.Alignment.Left;
            this.uiButtonCoefficient.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCoefficient_Click);
            // 
            // CfgDataPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Children.Add(this.uiCaption);
            this.Children.Add(this.uiUniformGrid);
            this.EnableScroll = false;
            this.Size = new System.Drawing.Size(640, 380);
            this.ParentChanged += new System.EventHandler(this.CfgDataPanel_ParentChanged);
            this.ResumeLayout();

		}

		#endregion

        private AdvUIControls.AdvUICaption uiCaption;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid;
        private AccessLvl.AdvUIButton uiButtonProduct;
        private AccessLvl.AdvUIButton uiButtonCustomer;
        private AccessLvl.AdvUIButton uiButtonPlate;
        private AccessLvl.AdvUIButton uiButtonADR;
        private AccessLvl.AdvUIButton uiButtonQUALETRO;
        private AccessLvl.AdvUIButton uiButtonPDR;
        private AccessLvl.AdvUIButton uiButtonPresetWeight;
        private AccessLvl.AdvUIButton uiButtonCoefficient;
        

    }
}
