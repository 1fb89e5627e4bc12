namespace DoubleWeighing.UI.FourScales
{
    using System;
    using System.Windows.Forms;
    using CbWeightViewer.GraphicControls;
    using Renvaren.UIElements;
    using ScaleManager;

    /// <summary>
    /// Visualizzazione dei dati di pesatura su quattro distinte UIWeightViewer.
    /// </summary>
    public class FourScales : UIUserPanel, Main.IWeightViewer
    {
        /// <summary>
        /// the components present in this form
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// the scale A weight viewer;
        /// </summary>
        private UIWeightViewer uiWeightViewer1;

        /// <summary>
        /// the scale B weight viewer;
        /// </summary>
        private UIWeightViewer uiWeightViewer2;

        /// <summary>
        /// the scale C weight viewer;
        /// </summary>
        private UIWeightViewer uiWeightViewer3;

        /// <summary>
        /// the weight viewers main container;
        /// </summary>
        private UIUniformGrid uiUniformGrid;

        /// <summary>
        /// the scale D weight viewer
        /// </summary>
        private UIWeightViewer uiWeightViewer4;

        /// <summary>
        /// Initializes a new instance of the <see cref="FourScales"/> class.
        /// </summary>
        /// <param name="fourth">the name of the backup load cell</param>
        public FourScales(string fourth)
        {
            this.InitializeComponent();
            this.uiWeightViewer4.ScaleInstanceName = fourth;
            // If enough space available, wider ScaleLabels
            System.Drawing.Rectangle r = Screen.PrimaryScreen.Bounds;
            if (r.Width >= 800)
            {
                this.uiWeightViewer1.ScaleLabelLocation = new System.Drawing.Point(this.uiWeightViewer1.ScaleLabelLocation.X + (Screen.PrimaryScreen.Bounds.Width - 640), this.uiWeightViewer1.ScaleLabelLocation.Y);
                this.uiWeightViewer2.ScaleLabelLocation = this.uiWeightViewer1.ScaleLabelLocation;
                this.uiWeightViewer3.ScaleLabelLocation = this.uiWeightViewer1.ScaleLabelLocation;
                this.uiWeightViewer4.ScaleLabelLocation = this.uiWeightViewer1.ScaleLabelLocation;
            }
        }

        /// <summary>
        /// notifies <see cref="ScaleManager.ScaleManager"/> when the current scale was changed
        /// </summary>
        /// <param name="sender">object that generated the event</param>
        /// <param name="e">information on the emitted event</param>
        private void currentScaleChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(this.currentScaleChanged), new object[] { sender, e });
            }
            else
            {
                switch (ScaleManager.Current)
                {
                    case "A":
                        {
                            this.uiWeightViewer1.SetCurrentWeightViewerColors();
                            this.uiWeightViewer2.ResetWeightViewerColors();
                            this.uiWeightViewer3.ResetWeightViewerColors();
                            this.uiWeightViewer4.ResetWeightViewerColors();
                            break;
                        }

                    case "B":
                        {
                            this.uiWeightViewer2.SetCurrentWeightViewerColors();
                            this.uiWeightViewer1.ResetWeightViewerColors();
                            this.uiWeightViewer3.ResetWeightViewerColors();
                            this.uiWeightViewer4.ResetWeightViewerColors();
                            break;
                        }

                    case "C":
                        {
                            this.uiWeightViewer3.SetCurrentWeightViewerColors();
                            this.uiWeightViewer1.ResetWeightViewerColors();
                            this.uiWeightViewer2.ResetWeightViewerColors();
                            this.uiWeightViewer4.ResetWeightViewerColors();
                            break;
                        }

                    case "D":
                    case "S":
                        {
                            this.uiWeightViewer4.SetCurrentWeightViewerColors();
                            this.uiWeightViewer1.ResetWeightViewerColors();
                            this.uiWeightViewer2.ResetWeightViewerColors();
                            this.uiWeightViewer3.ResetWeightViewerColors();
                            break;
                        }

                    default:
                        {
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Start weigth viewer
        /// </summary>
        public void Start()
        {
            this.uiWeightViewer1.Start();
            this.uiWeightViewer2.Start();
            this.uiWeightViewer3.Start();
            this.uiWeightViewer4.Start();
        }

        /// <summary>
        /// Stop weight viewer
        /// </summary>
        public void Stop()
        {
            this.uiWeightViewer1.Stop();
            this.uiWeightViewer2.Stop();
            this.uiWeightViewer3.Stop();
            this.uiWeightViewer4.Stop();
        }

        /// <summary>
        /// handle the user click on a weight viewer and set the newly selected one as current
        /// </summary>
        /// <param name="sender">object that generated the event</param>
        /// <param name="e">information on the emitted event</param>
        private void uiWeightViewer_Click(object sender, UIMouseEventArgs e)
        {
            if (global::ScaleManager.Configuration.ScaleCfgDbManager.ScaleCfgDbMgr.Configuration.SelectionScale == true)
            {
                ScaleManager.Current = ((UIWeightViewer)sender).ScaleInstanceName;
            }
        }

        /// <summary>
        /// Attach current scale changed event
        /// </summary>
        /// <param name="sender">object that generated the event</param>
        /// <param name="e">information on the emitted event</param>
        private void FourScales_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent == null)
            {
                return;
            }

            if (this.Site == null || (this.Site != null && !this.Site.DesignMode))
            {
                ScaleManager.CurrentChanged += this.currentScaleChanged;
                this.currentScaleChanged(this, null);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            ScaleManager.CurrentChanged -= this.currentScaleChanged;
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.uiWeightViewer1.BorderThickness = 2;
            this.uiWeightViewer1.CenterZeroLabelLocation = new System.Drawing.Point(126, 10);
            this.uiWeightViewer1.CenterZeroLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer1.DisplayTara = true;
            this.uiWeightViewer1.EnableScroll = false;
            this.uiWeightViewer1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 624, 56);
            this.uiWeightViewer1.MinWeightLabelLocation = new System.Drawing.Point(168, 10);
            this.uiWeightViewer1.MinWeightLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer1.Name = "uiWeightViewer1";
            this.uiWeightViewer1.NetWeightLabelFont = new System.Drawing.Font("Roboto", 32F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.NetWeightLabelLocation = new System.Drawing.Point(270, 0);
            this.uiWeightViewer1.NetWeightLabelSize = new System.Drawing.Size(250, 50);
            this.uiWeightViewer1.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.NetWeightUnitLabelLocation = new System.Drawing.Point(500, 4);
            this.uiWeightViewer1.NetWeightUnitLabelSize = new System.Drawing.Size(50, 48);
            this.uiWeightViewer1.ScaleInstanceName = "A";
            this.uiWeightViewer1.ScaleLabelLocation = new System.Drawing.Point(555, 10);
            this.uiWeightViewer1.ScaleLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer1.StandstillLabelLocation = new System.Drawing.Point(42, 10);
            this.uiWeightViewer1.StandstillLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer1.TabIndex = 5;
            this.uiWeightViewer1.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.Tare1WeightLabelLocation = new System.Drawing.Point(440, 22);
            this.uiWeightViewer1.Tare1WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer1.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.Tare2WeightLabelLocation = new System.Drawing.Point(440, 44);
            this.uiWeightViewer1.Tare2WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer1.TareTypeLabelLocation = new System.Drawing.Point(210, 10);
            this.uiWeightViewer1.TareTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer1.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.TareWeightLabelLocation = new System.Drawing.Point(440, 0);
            this.uiWeightViewer1.TareWeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer1.WeightTypeLabelLocation = new System.Drawing.Point(84, 10);
            this.uiWeightViewer1.WeightTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer1.WRangeLabelLocation = new System.Drawing.Point(0, 10);
            this.uiWeightViewer1.WRangeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer1.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);
            // 
            // uiWeightViewer2
            // 
            this.uiWeightViewer2.BorderThickness = 2;
            this.uiWeightViewer2.CenterZeroLabelLocation = new System.Drawing.Point(126, 10);
            this.uiWeightViewer2.CenterZeroLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer2.DisplayTara = true;
            this.uiWeightViewer2.EnableScroll = false;
            this.uiWeightViewer2.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 624, 56);
            this.uiWeightViewer2.MinWeightLabelLocation = new System.Drawing.Point(168, 10);
            this.uiWeightViewer2.MinWeightLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer2.Name = "uiWeightViewer2";
            this.uiWeightViewer2.NetWeightLabelFont = new System.Drawing.Font("Roboto", 32F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.NetWeightLabelLocation = new System.Drawing.Point(270, 0);
            this.uiWeightViewer2.NetWeightLabelSize = new System.Drawing.Size(250, 50);
            this.uiWeightViewer2.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.NetWeightUnitLabelLocation = new System.Drawing.Point(500, 4);
            this.uiWeightViewer2.NetWeightUnitLabelSize = new System.Drawing.Size(50, 48);
            this.uiWeightViewer2.ScaleInstanceName = "B";
            this.uiWeightViewer2.ScaleLabelLocation = new System.Drawing.Point(555, 10);
            this.uiWeightViewer2.ScaleLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer2.StandstillLabelLocation = new System.Drawing.Point(42, 10);
            this.uiWeightViewer2.StandstillLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer2.TabIndex = 5;
            this.uiWeightViewer2.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.Tare1WeightLabelLocation = new System.Drawing.Point(440, 22);
            this.uiWeightViewer2.Tare1WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer2.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.Tare2WeightLabelLocation = new System.Drawing.Point(440, 44);
            this.uiWeightViewer2.Tare2WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer2.TareTypeLabelLocation = new System.Drawing.Point(210, 10);
            this.uiWeightViewer2.TareTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer2.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.TareWeightLabelLocation = new System.Drawing.Point(440, 0);
            this.uiWeightViewer2.TareWeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer2.WeightTypeLabelLocation = new System.Drawing.Point(84, 10);
            this.uiWeightViewer2.WeightTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer2.WRangeLabelLocation = new System.Drawing.Point(0, 10);
            this.uiWeightViewer2.WRangeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer2.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);
            // 
            // uiWeightViewer3
            // 
            this.uiWeightViewer3.BorderThickness = 2;
            this.uiWeightViewer3.CenterZeroLabelLocation = new System.Drawing.Point(126, 10);
            this.uiWeightViewer3.CenterZeroLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer3.DisplayTara = true;
            this.uiWeightViewer3.EnableScroll = false;
            this.uiWeightViewer3.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 624, 56);
            this.uiWeightViewer3.MinWeightLabelLocation = new System.Drawing.Point(168, 10);
            this.uiWeightViewer3.MinWeightLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer3.Name = "uiWeightViewer3";
            this.uiWeightViewer3.NetWeightLabelFont = new System.Drawing.Font("Roboto", 32F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.NetWeightLabelLocation = new System.Drawing.Point(270, 0);
            this.uiWeightViewer3.NetWeightLabelSize = new System.Drawing.Size(250, 50);
            this.uiWeightViewer3.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.NetWeightUnitLabelLocation = new System.Drawing.Point(500, 4);
            this.uiWeightViewer3.NetWeightUnitLabelSize = new System.Drawing.Size(50, 48);
            this.uiWeightViewer3.ScaleInstanceName = "C";
            this.uiWeightViewer3.ScaleLabelLocation = new System.Drawing.Point(555, 10);
            this.uiWeightViewer3.ScaleLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer3.StandstillLabelLocation = new System.Drawing.Point(42, 10);
            this.uiWeightViewer3.StandstillLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer3.TabIndex = 5;
            this.uiWeightViewer3.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.Tare1WeightLabelLocation = new System.Drawing.Point(440, 22);
            this.uiWeightViewer3.Tare1WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer3.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.Tare2WeightLabelLocation = new System.Drawing.Point(440, 44);
            this.uiWeightViewer3.Tare2WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer3.TareTypeLabelLocation = new System.Drawing.Point(210, 10);
            this.uiWeightViewer3.TareTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer3.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.TareWeightLabelLocation = new System.Drawing.Point(440, 0);
            this.uiWeightViewer3.TareWeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer3.WeightTypeLabelLocation = new System.Drawing.Point(84, 10);
            this.uiWeightViewer3.WeightTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer3.WRangeLabelLocation = new System.Drawing.Point(0, 10);
            this.uiWeightViewer3.WRangeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer3.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);
            // 
            // uiUniformGrid
            // 
            this.uiUniformGrid.Children.Add(this.uiWeightViewer1);
            this.uiUniformGrid.Children.Add(this.uiWeightViewer2);
            this.uiUniformGrid.Children.Add(this.uiWeightViewer3);
            this.uiUniformGrid.Children.Add(this.uiWeightViewer4);
            this.uiUniformGrid.Columns = 1;
            this.uiUniformGrid.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 624, 224);
            this.uiUniformGrid.Name = "uiUniformGrid";
            this.uiUniformGrid.Rows = 4;
            // 
            // uiWeightViewer4
            // 
            this.uiWeightViewer4.BorderThickness = 2;
            this.uiWeightViewer4.CenterZeroLabelLocation = new System.Drawing.Point(126, 10);
            this.uiWeightViewer4.CenterZeroLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer4.DisplayTara = true;
            this.uiWeightViewer4.EnableScroll = false;
            this.uiWeightViewer4.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 624, 56);
            this.uiWeightViewer4.MinWeightLabelLocation = new System.Drawing.Point(168, 10);
            this.uiWeightViewer4.MinWeightLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer4.Name = "uiWeightViewer4";
            this.uiWeightViewer4.NetWeightLabelFont = new System.Drawing.Font("Roboto", 32F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer4.NetWeightLabelLocation = new System.Drawing.Point(270, 0);
            this.uiWeightViewer4.NetWeightLabelSize = new System.Drawing.Size(250, 50);
            this.uiWeightViewer4.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer4.NetWeightUnitLabelLocation = new System.Drawing.Point(500, 4);
            this.uiWeightViewer4.NetWeightUnitLabelSize = new System.Drawing.Size(50, 48);
            this.uiWeightViewer4.ScaleInstanceName = "D";
            this.uiWeightViewer4.ScaleLabelLocation = new System.Drawing.Point(555, 10);
            this.uiWeightViewer4.ScaleLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer4.StandstillLabelLocation = new System.Drawing.Point(42, 10);
            this.uiWeightViewer4.StandstillLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer4.TabIndex = 5;
            this.uiWeightViewer4.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer4.Tare1WeightLabelLocation = new System.Drawing.Point(440, 22);
            this.uiWeightViewer4.Tare1WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer4.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer4.Tare2WeightLabelLocation = new System.Drawing.Point(440, 44);
            this.uiWeightViewer4.Tare2WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer4.TareTypeLabelLocation = new System.Drawing.Point(210, 10);
            this.uiWeightViewer4.TareTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer4.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer4.TareWeightLabelLocation = new System.Drawing.Point(440, 0);
            this.uiWeightViewer4.TareWeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer4.WeightTypeLabelLocation = new System.Drawing.Point(84, 10);
            this.uiWeightViewer4.WeightTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer4.WRangeLabelLocation = new System.Drawing.Point(0, 10);
            this.uiWeightViewer4.WRangeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer4.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);
            // 
            // FourScales
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiUniformGrid);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(630, 230);
            // 
            // Registro gli eventi custom
            // 
            this.ParentChanged += new System.EventHandler(this.FourScales_ParentChanged);
            this.uiWeightViewer1.ResumeLayout();
            this.uiWeightViewer2.ResumeLayout();
            this.uiWeightViewer3.ResumeLayout();
            this.uiWeightViewer4.ResumeLayout();
            this.ResumeLayout();
        }
        #endregion
    }
}
