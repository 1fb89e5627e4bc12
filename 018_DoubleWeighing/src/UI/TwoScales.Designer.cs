using CbWeightViewer.GraphicControls;

namespace DoubleWeighing.UI
{
    partial class TwoScales
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UIWeightViewer uiWeightViewer1;
        private UIWeightViewer uiWeightViewer2;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;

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
            ScaleManager.ScaleManager.CurrentChanged -= currentScaleChanged;
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiWeightViewer1 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.uiWeightViewer2 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
            this.uiWeightViewer1.SuspendLayout();
            this.uiWeightViewer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiWeightViewer1
            // 
            this.uiWeightViewer1.BorderThickness = 3;
            this.uiWeightViewer1.CenterZeroLabelLocation = new System.Drawing.Point(0, 45);
            this.uiWeightViewer1.DisplayTara = true;
            this.uiWeightViewer1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 620, 108);
            this.uiWeightViewer1.MinWeightLabelLocation = new System.Drawing.Point(42, 45);
            this.uiWeightViewer1.Name = "uiWeightViewer1";
            this.uiWeightViewer1.NetWeightLabelFont = new System.Drawing.Font("Roboto", 48F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer1.NetWeightLabelLocation = new System.Drawing.Point(100, 0);
            this.uiWeightViewer1.NetWeightLabelSize = new System.Drawing.Size(400, 70);
            this.uiWeightViewer1.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 28F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer1.NetWeightUnitLabelLocation = new System.Drawing.Point(490, 20);
            this.uiWeightViewer1.NetWeightUnitLabelSize = new System.Drawing.Size(70, 50);
            this.uiWeightViewer1.Padding = new Renvaren.UIElements.Thickness(2);
            this.uiWeightViewer1.ScaleInstanceName = "A";
            this.uiWeightViewer1.ScaleLabelLocation = new System.Drawing.Point(570, 0);
            this.uiWeightViewer1.ScrollBarsMode = Renvaren.UIElements.ScrollBarsMode.Disabled;
            this.uiWeightViewer1.TabIndex = 5;
            this.uiWeightViewer1.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer1.Tare1WeightLabelLocation = new System.Drawing.Point(150, 65);
            this.uiWeightViewer1.Tare1WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer1.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer1.Tare2WeightLabelLocation = new System.Drawing.Point(370, 65);
            this.uiWeightViewer1.Tare2WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer1.TareTypeLabelLocation = new System.Drawing.Point(84, 45);
            this.uiWeightViewer1.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer1.TareWeightLabelLocation = new System.Drawing.Point(250, 65);
            this.uiWeightViewer1.TareWeightLabelSize = new System.Drawing.Size(190, 30);
            this.uiWeightViewer1.WeightTypeLabelLocation = new System.Drawing.Point(84, 0);
            this.uiWeightViewer1.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);
            // 
            // uiWeightViewer2
            // 
            this.uiWeightViewer2.BorderThickness = 3;
            this.uiWeightViewer2.CenterZeroLabelLocation = new System.Drawing.Point(0, 45);
            this.uiWeightViewer2.DisplayTara = true;
            this.uiWeightViewer2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 620, 108);
            this.uiWeightViewer2.MinWeightLabelLocation = new System.Drawing.Point(42, 45);
            this.uiWeightViewer2.Name = "uiWeightViewer2";
            this.uiWeightViewer2.NetWeightLabelFont = new System.Drawing.Font("Roboto", 48F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer2.NetWeightLabelLocation = new System.Drawing.Point(100, 0);
            this.uiWeightViewer2.NetWeightLabelSize = new System.Drawing.Size(400, 70);
            this.uiWeightViewer2.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 28F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer2.NetWeightUnitLabelLocation = new System.Drawing.Point(490, 20);
            this.uiWeightViewer2.NetWeightUnitLabelSize = new System.Drawing.Size(70, 50);
            this.uiWeightViewer2.Padding = new Renvaren.UIElements.Thickness(2);
            this.uiWeightViewer2.ScaleInstanceName = "B";
            this.uiWeightViewer2.ScaleLabelLocation = new System.Drawing.Point(570, 0);
            this.uiWeightViewer2.ScrollBarsMode = Renvaren.UIElements.ScrollBarsMode.Disabled;
            this.uiWeightViewer2.TabIndex = 5;
            this.uiWeightViewer2.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer2.Tare1WeightLabelLocation = new System.Drawing.Point(150, 65);
            this.uiWeightViewer2.Tare1WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer2.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer2.Tare2WeightLabelLocation = new System.Drawing.Point(370, 65);
            this.uiWeightViewer2.Tare2WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer2.TareTypeLabelLocation = new System.Drawing.Point(84, 45);
            this.uiWeightViewer2.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer2.TareWeightLabelLocation = new System.Drawing.Point(250, 65);
            this.uiWeightViewer2.TareWeightLabelSize = new System.Drawing.Size(190, 30);
            this.uiWeightViewer2.WeightTypeLabelLocation = new System.Drawing.Point(84, 0);
            this.uiWeightViewer2.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);
            // 
            // uiUniformGrid1
            // 
            this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(2);
            this.uiUniformGrid1.Children.Add(this.uiWeightViewer1);
            this.uiUniformGrid1.Children.Add(this.uiWeightViewer2);
            this.uiUniformGrid1.Columns = 1;
            this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 624, 224);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            // 
            // TwoScales
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiUniformGrid1);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(630, 230);
            this.uiWeightViewer1.ResumeLayout();
            this.uiWeightViewer2.ResumeLayout();
            this.ResumeLayout();

        }

        #endregion
    }
}
