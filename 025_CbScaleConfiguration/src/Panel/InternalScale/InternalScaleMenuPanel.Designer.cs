namespace CbScaleConfiguration.Panel.InternalScale
{
	partial class InternalScaleMenuPanel
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InternalScaleMenuPanel));
            this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
            this.pBtnFeautures = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnSpecific = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnTare = new DorteTor.AdvUIControls.AdvUIButton();
            this.pZero = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnStability = new DorteTor.AdvUIControls.AdvUIButton();
            this.pSecondary = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnFields = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnCalibrationData = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnCalibrationProcedure = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnSyncronization = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnCMA = new DorteTor.AdvUIControls.AdvUIButton();
            this.pLblTitle = new DorteTor.AdvUIControls.AdvUICaption();
            this.pBtnPrint = new DorteTor.AdvUIControls.AdvUIButton();
            this.SuspendLayout();
            // 
            // uiUniformGrid1
            // 
            this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGrid1.Children.Add(this.pBtnFeautures);
            this.uiUniformGrid1.Children.Add(this.pBtnSpecific);
            this.uiUniformGrid1.Children.Add(this.pBtnTare);
            this.uiUniformGrid1.Children.Add(this.pZero);
            this.uiUniformGrid1.Children.Add(this.pBtnStability);
            this.uiUniformGrid1.Children.Add(this.pSecondary);
            this.uiUniformGrid1.Children.Add(this.pBtnFields);
            this.uiUniformGrid1.Children.Add(this.pBtnCalibrationData);
            this.uiUniformGrid1.Children.Add(this.pBtnCalibrationProcedure);
            this.uiUniformGrid1.Children.Add(this.pBtnSyncronization);
            this.uiUniformGrid1.Children.Add(this.pBtnPrint);
            this.uiUniformGrid1.Children.Add(this.pBtnCMA);
            this.uiUniformGrid1.Columns = 4;
            this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 45, 5, 5, 630, 430);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            this.uiUniformGrid1.Rows = 3;
            // 
            // pBtnFeautures
            // 
            this.pBtnFeautures.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 147, 133);
            this.pBtnFeautures.Name = "pBtnFeautures";
            resources.ApplyResources(this.pBtnFeautures, "pBtnFeautures");
            this.pBtnFeautures.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnFeautures_Click);
            // 
            // pBtnSpecific
            // 
            this.pBtnSpecific.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 147, 133);
            this.pBtnSpecific.Name = "pBtnSpecific";
            this.pBtnSpecific.TabIndex = 1;
            resources.ApplyResources(this.pBtnSpecific, "pBtnSpecific");
            this.pBtnSpecific.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnSpecific_Click);
            // 
            // pBtnTare
            // 
            this.pBtnTare.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 147, 133);
            this.pBtnTare.Name = "pBtnTare";
            this.pBtnTare.TabIndex = 2;
            resources.ApplyResources(this.pBtnTare, "pBtnTare");
            this.pBtnTare.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnTare_Click);
            // 
            // pZero
            // 
            this.pZero.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 147, 133);
            this.pZero.Name = "pZero";
            this.pZero.TabIndex = 3;
            resources.ApplyResources(this.pZero, "pZero");
            this.pZero.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pZero_Click);
            // 
            // pBtnStability
            // 
            this.pBtnStability.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 147, 133);
            this.pBtnStability.Name = "pBtnStability";
            this.pBtnStability.TabIndex = 4;
            resources.ApplyResources(this.pBtnStability, "pBtnStability");
            this.pBtnStability.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnStability_Click);
            // 
            // pSecondary
            // 
            this.pSecondary.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 147, 133);
            this.pSecondary.Name = "pSecondary";
            this.pSecondary.TabIndex = 5;
            resources.ApplyResources(this.pSecondary, "pSecondary");
            this.pSecondary.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pSecondary_Click);
            // 
            // pBtnFields
            // 
            this.pBtnFields.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 147, 133);
            this.pBtnFields.Name = "pBtnFields";
            this.pBtnFields.TabIndex = 7;
            resources.ApplyResources(this.pBtnFields, "pBtnFields");
            this.pBtnFields.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnFields_Click);
            // 
            // pBtnCalibrationData
            // 
            this.pBtnCalibrationData.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 147, 133);
            this.pBtnCalibrationData.Name = "pBtnCalibrationData";
            this.pBtnCalibrationData.TabIndex = 7;
            resources.ApplyResources(this.pBtnCalibrationData, "pBtnCalibrationData");
            this.pBtnCalibrationData.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnCalibrationData_Click);
            // 
            // pBtnCalibrationProcedure
            // 
            this.pBtnCalibrationProcedure.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 147, 133);
            this.pBtnCalibrationProcedure.Name = "pBtnCalibrationProcedure";
            this.pBtnCalibrationProcedure.TabIndex = 7;
            resources.ApplyResources(this.pBtnCalibrationProcedure, "pBtnCalibrationProcedure");
            this.pBtnCalibrationProcedure.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pCalibrationProcedure_Click);
            // 
            // pBtnSyncronization
            // 
            this.pBtnSyncronization.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 147, 133);
            this.pBtnSyncronization.Name = "pBtnSyncronization";
            this.pBtnSyncronization.TabIndex = 6;
            resources.ApplyResources(this.pBtnSyncronization, "pBtnSyncronization");
            this.pBtnSyncronization.TextPadding = new Renvaren.UIElements.Thickness(5);
            this.pBtnSyncronization.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnSyncroMenu_Click);
            // 
            // pBtnCMA
            // 
            this.pBtnCMA.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 147, 133);
            this.pBtnCMA.Name = "pBtnCMA";
            this.pBtnCMA.TabIndex = 6;
            resources.ApplyResources(this.pBtnCMA, "pBtnCMA");
            this.pBtnCMA.TextPadding = new Renvaren.UIElements.Thickness(5);
            this.pBtnCMA.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnCMA_Click);
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 1;
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            // 
            // pBtnPrint
            // 
            this.pBtnPrint.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 147, 133);
            this.pBtnPrint.Name = "pBtnPrint";
            this.pBtnPrint.TabIndex = 6;
            resources.ApplyResources(this.pBtnPrint, "pBtnPrint");
            this.pBtnPrint.TextPadding = new Renvaren.UIElements.Thickness(5);
            this.pBtnPrint.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnPrint_Click);
            // 
            // InternalScaleMenuPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiUniformGrid1);
            this.Children.Add(this.pLblTitle);
            this.Size = new System.Drawing.Size(640, 480);
            this.ResumeLayout();

		}
		#endregion
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
        private DorteTor.AdvUIControls.AdvUICaption pLblTitle;
        private DorteTor.AdvUIControls.AdvUIButton pBtnFeautures;
        private DorteTor.AdvUIControls.AdvUIButton pBtnSpecific;
        private DorteTor.AdvUIControls.AdvUIButton pBtnTare;
        private DorteTor.AdvUIControls.AdvUIButton pZero;
        private DorteTor.AdvUIControls.AdvUIButton pBtnStability;
        private DorteTor.AdvUIControls.AdvUIButton pSecondary;
        private DorteTor.AdvUIControls.AdvUIButton pBtnSyncronization;
        private DorteTor.AdvUIControls.AdvUIButton pBtnCalibrationProcedure;
        private DorteTor.AdvUIControls.AdvUIButton pBtnFields;
        private DorteTor.AdvUIControls.AdvUIButton pBtnCalibrationData;
        private DorteTor.AdvUIControls.AdvUIButton pBtnCMA;
        private DorteTor.AdvUIControls.AdvUIButton pBtnPrint;
	}
}
