using CbWeightViewer.GraphicControls;

namespace DoubleWeighing.UI
{
    partial class ThreeScales
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UIWeightViewer uiWeightViewer1;
        private UIWeightViewer uiWeightViewer2;
        private UIWeightViewer uiWeightViewer3;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;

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
            this.uiWeightViewer3 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiWeightViewer1.SuspendLayout();
            this.uiWeightViewer2.SuspendLayout();
            this.uiWeightViewer3.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiWeightViewer1
            // 
            this.uiWeightViewer1.BorderThickness = 2;
            this.uiWeightViewer1.CenterZeroLabelLocation = new System.Drawing.Point(32, 30);
            this.uiWeightViewer1.CenterZeroLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer1.DisplayTara = true;
            this.uiWeightViewer1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 620, 68);
            this.uiWeightViewer1.MinWeightLabelFont = new System.Drawing.Font("Roboto", 10F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer1.MinWeightLabelLocation = new System.Drawing.Point(64, 30);
            this.uiWeightViewer1.MinWeightLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer1.Name = "uiWeightViewer1";
            this.uiWeightViewer1.NetWeightLabelFont = new System.Drawing.Font("Roboto", 38F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer1.NetWeightLabelLocation = new System.Drawing.Point(240, 0);
            this.uiWeightViewer1.NetWeightLabelSize = new System.Drawing.Size(320, 70);
            this.uiWeightViewer1.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 19F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer1.NetWeightUnitLabelLocation = new System.Drawing.Point(550, 25);
            this.uiWeightViewer1.NetWeightUnitLabelSize = new System.Drawing.Size(60, 40);
            this.uiWeightViewer1.Padding = new Renvaren.UIElements.Thickness(2);
            this.uiWeightViewer1.ScaleInstanceName = "A";
            this.uiWeightViewer1.ScaleLabelLocation = new System.Drawing.Point(570, 0);
            this.uiWeightViewer1.ScaleLabelSize = new System.Drawing.Size(40, 25);
            this.uiWeightViewer1.StandstillLabelLocation = new System.Drawing.Point(32, 0);
            this.uiWeightViewer1.StandstillLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer1.TabIndex = 1;
            this.uiWeightViewer1.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer1.Tare1WeightLabelLocation = new System.Drawing.Point(100, 22);
            this.uiWeightViewer1.Tare1WeightLabelSize = new System.Drawing.Size(150, 16);
            this.uiWeightViewer1.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer1.Tare2WeightLabelLocation = new System.Drawing.Point(100, 44);
            this.uiWeightViewer1.Tare2WeightLabelSize = new System.Drawing.Size(150, 16);
            this.uiWeightViewer1.TareTypeLabelLocation = new System.Drawing.Point(0, 30);
            this.uiWeightViewer1.TareTypeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer1.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer1.TareWeightLabelLocation = new System.Drawing.Point(100, 0);
            this.uiWeightViewer1.TareWeightLabelSize = new System.Drawing.Size(150, 16);
            this.uiWeightViewer1.WeightTypeLabelFont = new System.Drawing.Font("Roboto", 10F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer1.WeightTypeLabelLocation = new System.Drawing.Point(64, 0);
            this.uiWeightViewer1.WeightTypeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer1.WRangeLabelFont = new System.Drawing.Font("Roboto", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer1.WRangeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer1.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);
            // 
            // uiWeightViewer2
            // 
            this.uiWeightViewer2.BorderThickness = 2;
            this.uiWeightViewer2.CenterZeroLabelLocation = new System.Drawing.Point(32, 30);
            this.uiWeightViewer2.CenterZeroLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer2.DisplayTara = true;
            this.uiWeightViewer2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 620, 68);
            this.uiWeightViewer2.MinWeightLabelFont = new System.Drawing.Font("Roboto", 10F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer2.MinWeightLabelLocation = new System.Drawing.Point(64, 30);
            this.uiWeightViewer2.MinWeightLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer2.Name = "uiWeightViewer2";
            this.uiWeightViewer2.NetWeightLabelFont = new System.Drawing.Font("Roboto", 38F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer2.NetWeightLabelLocation = new System.Drawing.Point(240, 0);
            this.uiWeightViewer2.NetWeightLabelSize = new System.Drawing.Size(320, 70);
            this.uiWeightViewer2.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 19F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer2.NetWeightUnitLabelLocation = new System.Drawing.Point(550, 25);
            this.uiWeightViewer2.NetWeightUnitLabelSize = new System.Drawing.Size(60, 40);
            this.uiWeightViewer2.Padding = new Renvaren.UIElements.Thickness(2);
            this.uiWeightViewer2.ScaleInstanceName = "B";
            this.uiWeightViewer2.ScaleLabelLocation = new System.Drawing.Point(570, 0);
            this.uiWeightViewer2.ScaleLabelSize = new System.Drawing.Size(40, 25);
            this.uiWeightViewer2.StandstillLabelLocation = new System.Drawing.Point(32, 0);
            this.uiWeightViewer2.StandstillLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer2.TabIndex = 2;
            this.uiWeightViewer2.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer2.Tare1WeightLabelLocation = new System.Drawing.Point(100, 22);
            this.uiWeightViewer2.Tare1WeightLabelSize = new System.Drawing.Size(150, 16);
            this.uiWeightViewer2.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer2.Tare2WeightLabelLocation = new System.Drawing.Point(100, 44);
            this.uiWeightViewer2.Tare2WeightLabelSize = new System.Drawing.Size(150, 16);
            this.uiWeightViewer2.TareTypeLabelLocation = new System.Drawing.Point(0, 30);
            this.uiWeightViewer2.TareTypeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer2.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer2.TareWeightLabelLocation = new System.Drawing.Point(100, 0);
            this.uiWeightViewer2.TareWeightLabelSize = new System.Drawing.Size(150, 16);
            this.uiWeightViewer2.WeightTypeLabelFont = new System.Drawing.Font("Roboto", 10F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer2.WeightTypeLabelLocation = new System.Drawing.Point(64, 0);
            this.uiWeightViewer2.WeightTypeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer2.WRangeLabelFont = new System.Drawing.Font("Roboto", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer2.WRangeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer2.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);
            // 
            // uiWeightViewer3
            // 
            this.uiWeightViewer3.BorderThickness = 2;
            this.uiWeightViewer3.CenterZeroLabelLocation = new System.Drawing.Point(32, 30);
            this.uiWeightViewer3.CenterZeroLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer3.DisplayTara = true;
            this.uiWeightViewer3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 620, 68);
            this.uiWeightViewer3.MinWeightLabelFont = new System.Drawing.Font("Roboto", 10F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer3.MinWeightLabelLocation = new System.Drawing.Point(64, 30);
            this.uiWeightViewer3.MinWeightLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer3.Name = "uiWeightViewer3";
            this.uiWeightViewer3.NetWeightLabelFont = new System.Drawing.Font("Roboto", 38F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer3.NetWeightLabelLocation = new System.Drawing.Point(240, 0);
            this.uiWeightViewer3.NetWeightLabelSize = new System.Drawing.Size(320, 70);
            this.uiWeightViewer3.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 19F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer3.NetWeightUnitLabelLocation = new System.Drawing.Point(550, 25);
            this.uiWeightViewer3.NetWeightUnitLabelSize = new System.Drawing.Size(60, 40);
            this.uiWeightViewer3.Padding = new Renvaren.UIElements.Thickness(2);
            this.uiWeightViewer3.ScaleInstanceName = "S";
            this.uiWeightViewer3.ScaleLabelLocation = new System.Drawing.Point(570, 0);
            this.uiWeightViewer3.ScaleLabelSize = new System.Drawing.Size(40, 25);
            this.uiWeightViewer3.StandstillLabelLocation = new System.Drawing.Point(32, 0);
            this.uiWeightViewer3.StandstillLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer3.TabIndex = 3;
            this.uiWeightViewer3.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer3.Tare1WeightLabelLocation = new System.Drawing.Point(100, 22);
            this.uiWeightViewer3.Tare1WeightLabelSize = new System.Drawing.Size(150, 16);
            this.uiWeightViewer3.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer3.Tare2WeightLabelLocation = new System.Drawing.Point(100, 44);
            this.uiWeightViewer3.Tare2WeightLabelSize = new System.Drawing.Size(150, 16);
            this.uiWeightViewer3.TareTypeLabelLocation = new System.Drawing.Point(0, 30);
            this.uiWeightViewer3.TareTypeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer3.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer3.TareWeightLabelLocation = new System.Drawing.Point(100, 0);
            this.uiWeightViewer3.TareWeightLabelSize = new System.Drawing.Size(150, 20);
            this.uiWeightViewer3.WeightTypeLabelFont = new System.Drawing.Font("Roboto", 10F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer3.WeightTypeLabelLocation = new System.Drawing.Point(64, 0);
            this.uiWeightViewer3.WeightTypeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer3.WRangeLabelFont = new System.Drawing.Font("Roboto", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
            this.uiWeightViewer3.WRangeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer3.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(2);
            this.uiGridPanel1.Children.Add(this.uiWeightViewer1, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiWeightViewer2, 0, 1);
            this.uiGridPanel1.Children.Add(this.uiWeightViewer3, 0, 2);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 624, 224);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            // 
            // ThreeScales
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel1);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(630, 230);
            this.uiWeightViewer1.ResumeLayout();
            this.uiWeightViewer2.ResumeLayout();
            this.uiWeightViewer3.ResumeLayout();
            this.ResumeLayout();

        }

        #endregion
    }
}
