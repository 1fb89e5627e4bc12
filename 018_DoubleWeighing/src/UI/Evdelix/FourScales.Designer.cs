namespace DoubleWeighing.UI.Evdelix
{
    partial class FourScales
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        private void InitializeComponent()
        {
            this.uiWeightViewer1 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.uiWeightViewer2 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.uiWeightViewer3 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.uiUniformGrid = new Renvaren.UIElements.UIUniformGrid();
            this.uiWeightViewer4 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.uiWeightViewer1.SuspendLayout();
            this.uiWeightViewer2.SuspendLayout();
            this.uiWeightViewer3.SuspendLayout();
            this.uiWeightViewer4.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiWeightViewer1
            // 
            this.uiWeightViewer1.CenterZeroLabelLocation = new System.Drawing.Point(106, 0);
            this.uiWeightViewer1.CenterZeroLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer1.DisplayTara = true;
            this.uiWeightViewer1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 624, 38);
            this.uiWeightViewer1.MinWeightLabelFont = new System.Drawing.Font("Roboto", 9F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.MinWeightLabelLocation = new System.Drawing.Point(138, 0);
            this.uiWeightViewer1.MinWeightLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer1.Name = "uiWeightViewer1";
            this.uiWeightViewer1.NetWeightLabelFont = new System.Drawing.Font("Roboto", 28F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.NetWeightLabelLocation = new System.Drawing.Point(200, 0);
            this.uiWeightViewer1.NetWeightLabelSize = new System.Drawing.Size(280, 30);
            this.uiWeightViewer1.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.NetWeightUnitLabelLocation = new System.Drawing.Point(470, 5);
            this.uiWeightViewer1.NetWeightUnitLabelSize = new System.Drawing.Size(50, 25);
            this.uiWeightViewer1.ScaleInstanceName = "A";
            this.uiWeightViewer1.ScaleLabelLocation = new System.Drawing.Point(580, 0);
            this.uiWeightViewer1.ScaleLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer1.StandstillLabelLocation = new System.Drawing.Point(32, 0);
            this.uiWeightViewer1.StandstillLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer1.TabIndex = 5;
            this.uiWeightViewer1.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.Tare1WeightLabelLocation = new System.Drawing.Point(440, 22);
            this.uiWeightViewer1.Tare1WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer1.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.Tare2WeightLabelLocation = new System.Drawing.Point(440, 44);
            this.uiWeightViewer1.Tare2WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer1.TareTypeLabelLocation = new System.Drawing.Point(170, 0);
            this.uiWeightViewer1.TareTypeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer1.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.TareWeightLabelLocation = new System.Drawing.Point(440, 0);
            this.uiWeightViewer1.TareWeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer1.WeightTypeLabelLocation = new System.Drawing.Point(64, 0);
            this.uiWeightViewer1.WeightTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer1.WRangeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer1.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);
            // 
            // uiWeightViewer2
            // 
            this.uiWeightViewer2.CenterZeroLabelLocation = new System.Drawing.Point(106, 0);
            this.uiWeightViewer2.CenterZeroLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer2.DisplayTara = true;
            this.uiWeightViewer2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 624, 38);
            this.uiWeightViewer2.MinWeightLabelFont = new System.Drawing.Font("Roboto", 9F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.MinWeightLabelLocation = new System.Drawing.Point(138, 0);
            this.uiWeightViewer2.MinWeightLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer2.Name = "uiWeightViewer2";
            this.uiWeightViewer2.NetWeightLabelFont = new System.Drawing.Font("Roboto", 28F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.NetWeightLabelLocation = new System.Drawing.Point(200, 0);
            this.uiWeightViewer2.NetWeightLabelSize = new System.Drawing.Size(280, 30);
            this.uiWeightViewer2.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.NetWeightUnitLabelLocation = new System.Drawing.Point(470, 5);
            this.uiWeightViewer2.NetWeightUnitLabelSize = new System.Drawing.Size(50, 25);
            this.uiWeightViewer2.ScaleInstanceName = "B";
            this.uiWeightViewer2.ScaleLabelLocation = new System.Drawing.Point(580, 0);
            this.uiWeightViewer2.ScaleLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer2.StandstillLabelLocation = new System.Drawing.Point(32, 0);
            this.uiWeightViewer2.StandstillLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer2.TabIndex = 5;
            this.uiWeightViewer2.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.Tare1WeightLabelLocation = new System.Drawing.Point(440, 22);
            this.uiWeightViewer2.Tare1WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer2.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.Tare2WeightLabelLocation = new System.Drawing.Point(440, 44);
            this.uiWeightViewer2.Tare2WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer2.TareTypeLabelLocation = new System.Drawing.Point(170, 0);
            this.uiWeightViewer2.TareTypeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer2.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.TareWeightLabelLocation = new System.Drawing.Point(440, 0);
            this.uiWeightViewer2.TareWeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer2.WeightTypeLabelLocation = new System.Drawing.Point(64, 0);
            this.uiWeightViewer2.WeightTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer2.WRangeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer2.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);
            // 
            // uiWeightViewer3
            // 
            this.uiWeightViewer3.CenterZeroLabelLocation = new System.Drawing.Point(106, 0);
            this.uiWeightViewer3.CenterZeroLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer3.DisplayTara = true;
            this.uiWeightViewer3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 624, 38);
            this.uiWeightViewer3.MinWeightLabelFont = new System.Drawing.Font("Roboto", 9F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.MinWeightLabelLocation = new System.Drawing.Point(138, 0);
            this.uiWeightViewer3.MinWeightLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer3.Name = "uiWeightViewer3";
            this.uiWeightViewer3.NetWeightLabelFont = new System.Drawing.Font("Roboto", 28F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.NetWeightLabelLocation = new System.Drawing.Point(200, 0);
            this.uiWeightViewer3.NetWeightLabelSize = new System.Drawing.Size(280, 30);
            this.uiWeightViewer3.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.NetWeightUnitLabelLocation = new System.Drawing.Point(470, 5);
            this.uiWeightViewer3.NetWeightUnitLabelSize = new System.Drawing.Size(50, 25);
            this.uiWeightViewer3.ScaleInstanceName = "C";
            this.uiWeightViewer3.ScaleLabelLocation = new System.Drawing.Point(580, 0);
            this.uiWeightViewer3.ScaleLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer3.StandstillLabelLocation = new System.Drawing.Point(32, 0);
            this.uiWeightViewer3.StandstillLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer3.TabIndex = 5;
            this.uiWeightViewer3.Tare1WeightForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.uiWeightViewer3.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.Tare1WeightLabelLocation = new System.Drawing.Point(440, 22);
            this.uiWeightViewer3.Tare1WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer3.Tare2WeightForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.uiWeightViewer3.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.Tare2WeightLabelLocation = new System.Drawing.Point(440, 44);
            this.uiWeightViewer3.Tare2WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer3.TareTypeLabelLocation = new System.Drawing.Point(170, 0);
            this.uiWeightViewer3.TareTypeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer3.TareWeightForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.uiWeightViewer3.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.TareWeightLabelLocation = new System.Drawing.Point(440, 0);
            this.uiWeightViewer3.TareWeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer3.WeightTypeLabelLocation = new System.Drawing.Point(64, 0);
            this.uiWeightViewer3.WeightTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer3.WRangeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer3.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);
            // 
            // uiUniformGrid
            // 
            this.uiUniformGrid.Children.Add(this.uiWeightViewer1);
            this.uiUniformGrid.Children.Add(this.uiWeightViewer2);
            this.uiUniformGrid.Children.Add(this.uiWeightViewer3);
            this.uiUniformGrid.Children.Add(this.uiWeightViewer4);
            this.uiUniformGrid.Columns = 1;
            this.uiUniformGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 624, 154);
            this.uiUniformGrid.Name = "uiUniformGrid";
            this.uiUniformGrid.Rows = 4;
            // 
            // uiWeightViewer4
            // 
            this.uiWeightViewer4.CenterZeroLabelLocation = new System.Drawing.Point(106, 0);
            this.uiWeightViewer4.CenterZeroLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer4.DisplayTara = true;
            this.uiWeightViewer4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 624, 38);
            this.uiWeightViewer4.MinWeightLabelFont = new System.Drawing.Font("Roboto", 9F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer4.MinWeightLabelLocation = new System.Drawing.Point(138, 0);
            this.uiWeightViewer4.MinWeightLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer4.Name = "uiWeightViewer4";
            this.uiWeightViewer4.NetWeightLabelFont = new System.Drawing.Font("Roboto", 28F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer4.NetWeightLabelLocation = new System.Drawing.Point(200, 0);
            this.uiWeightViewer4.NetWeightLabelSize = new System.Drawing.Size(280, 30);
            this.uiWeightViewer4.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer4.NetWeightUnitLabelLocation = new System.Drawing.Point(470, 5);
            this.uiWeightViewer4.NetWeightUnitLabelSize = new System.Drawing.Size(50, 25);
            this.uiWeightViewer4.ScaleInstanceName = null;
            this.uiWeightViewer4.ScaleLabelLocation = new System.Drawing.Point(580, 0);
            this.uiWeightViewer4.ScaleLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer4.StandstillLabelLocation = new System.Drawing.Point(32, 0);
            this.uiWeightViewer4.StandstillLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer4.TabIndex = 5;
            this.uiWeightViewer4.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer4.Tare1WeightLabelLocation = new System.Drawing.Point(440, 22);
            this.uiWeightViewer4.Tare1WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer4.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer4.Tare2WeightLabelLocation = new System.Drawing.Point(440, 44);
            this.uiWeightViewer4.Tare2WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer4.TareTypeLabelLocation = new System.Drawing.Point(170, 0);
            this.uiWeightViewer4.TareTypeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer4.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer4.TareWeightLabelLocation = new System.Drawing.Point(440, 0);
            this.uiWeightViewer4.TareWeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer4.WeightTypeLabelLocation = new System.Drawing.Point(64, 0);
            this.uiWeightViewer4.WeightTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer4.WRangeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer4.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);
            // 
            // FourScales
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiUniformGrid);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(630, 160);
            this.uiWeightViewer1.ResumeLayout();
            this.uiWeightViewer2.ResumeLayout();
            this.uiWeightViewer3.ResumeLayout();
            this.uiWeightViewer4.ResumeLayout();
            this.ResumeLayout();

        }

        private CbWeightViewer.GraphicControls.UIWeightViewer uiWeightViewer1;
        private CbWeightViewer.GraphicControls.UIWeightViewer uiWeightViewer2;
        private CbWeightViewer.GraphicControls.UIWeightViewer uiWeightViewer3;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid;
        private CbWeightViewer.GraphicControls.UIWeightViewer uiWeightViewer4;
    }
}
