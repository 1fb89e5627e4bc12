/*
 * Shows five weight viewers stacked in a one-column, five-row grid, each bound to the scale name
 * A, B, C, D or S, and highlights the viewer whose name matches ScaleManager.Current. Once the
 * panel gets a parent outside design mode, it subscribes to the static CurrentChanged event and
 * colors the viewers at once, and Dispose removes that subscription. Clicking a viewer sets
 * ScaleManager.Current to that viewer's name, but only when the configured SelectionScale is true.
 * Start and Stop forward to each of the five viewers.
 */
using CbWeightViewer.GraphicControls;
using DoubleWeighing.UI.Main;
using Renvaren.UIElements;
using ScaleManager;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DoubleWeighing.UI.FourScales
{
    public class FiveScales : UIUserPanel, IWeightViewer
    {
        private System.ComponentModel.IContainer components;
        private UIWeightViewer uiWeightViewer1;
        private UIWeightViewer uiWeightViewer2;
        private UIWeightViewer uiWeightViewer3;
        private UIUniformGrid uiUniformGrid;
        private UIWeightViewer uiWeightViewer4;
        private UIWeightViewer uiWeightViewer5;

        public FiveScales()
        {
            InitializeComponent();

            Rectangle primaryScreen = Screen.PrimaryScreen.Bounds;
            if (primaryScreen.Width >= 800)
            {
                // On screens 800 or more pixels wide, the scale label moves right by the extra
                // width beyond 640: at 1024 wide, X goes from 555 to 555 + 384 = 939. The other
                // four viewers then copy this point, since the designer gives all five the same
                // starting location.
                uiWeightViewer1.ScaleLabelLocation = new Point(uiWeightViewer1.ScaleLabelLocation.X
                    + (Screen.PrimaryScreen.Bounds.Width - 640),
                    uiWeightViewer1.ScaleLabelLocation.Y);
                uiWeightViewer2.ScaleLabelLocation = uiWeightViewer1.ScaleLabelLocation;
                uiWeightViewer3.ScaleLabelLocation = uiWeightViewer1.ScaleLabelLocation;
                uiWeightViewer4.ScaleLabelLocation = uiWeightViewer1.ScaleLabelLocation;
                uiWeightViewer5.ScaleLabelLocation = uiWeightViewer1.ScaleLabelLocation;
            }
        }

        private void currentScaleChanged(object sender, EventArgs e)
        {
            // Invoke reruns this handler on the control's own thread when it is called from
            // another one, because WinForms controls must only be changed on the thread that
            // created them.
            if (InvokeRequired)
            {
                Invoke(new EventHandler(currentScaleChanged), new Object[] { sender, e });
                return;
            }

            // Each case highlights one viewer and resets the other four. Any other name falls to
            // the default case, so the colors stay as they were.
            switch (ScaleManager.ScaleManager.Current)
            {
                case "A":
                    {
                        Utility.SetCurrentWeightViewerColors(uiWeightViewer1);
                        Utility.ResetWeightViewerColors(uiWeightViewer2);
                        Utility.ResetWeightViewerColors(uiWeightViewer3);
                        Utility.ResetWeightViewerColors(uiWeightViewer4);
                        Utility.ResetWeightViewerColors(uiWeightViewer5);
                        break;
                    }
                case "B":
                    {
                        Utility.SetCurrentWeightViewerColors(uiWeightViewer2);
                        Utility.ResetWeightViewerColors(uiWeightViewer1);
                        Utility.ResetWeightViewerColors(uiWeightViewer3);
                        Utility.ResetWeightViewerColors(uiWeightViewer4);
                        Utility.ResetWeightViewerColors(uiWeightViewer5);
                        break;
                    }
                case "C":
                    {
                        Utility.SetCurrentWeightViewerColors(uiWeightViewer3);
                        Utility.ResetWeightViewerColors(uiWeightViewer1);
                        Utility.ResetWeightViewerColors(uiWeightViewer2);
                        Utility.ResetWeightViewerColors(uiWeightViewer4);
                        Utility.ResetWeightViewerColors(uiWeightViewer5);
                        break;
                    }
                case "D":
                    {
                        Utility.SetCurrentWeightViewerColors(uiWeightViewer4);
                        Utility.ResetWeightViewerColors(uiWeightViewer1);
                        Utility.ResetWeightViewerColors(uiWeightViewer2);
                        Utility.ResetWeightViewerColors(uiWeightViewer3);
                        Utility.ResetWeightViewerColors(uiWeightViewer5);
                        break;
                    }
                case "S":
                    {
                        Utility.SetCurrentWeightViewerColors(uiWeightViewer5);
                        Utility.ResetWeightViewerColors(uiWeightViewer1);
                        Utility.ResetWeightViewerColors(uiWeightViewer2);
                        Utility.ResetWeightViewerColors(uiWeightViewer3);
                        Utility.ResetWeightViewerColors(uiWeightViewer4);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Starts the viewers in grid order, one to five.
        /// </summary>
        public void Start()
        {
            uiWeightViewer1.Start();
            uiWeightViewer2.Start();
            uiWeightViewer3.Start();
            uiWeightViewer4.Start();
            uiWeightViewer5.Start();
        }

        public void Stop()
        {
            uiWeightViewer1.Stop();
            uiWeightViewer2.Stop();
            uiWeightViewer3.Stop();
            uiWeightViewer4.Stop();
            uiWeightViewer5.Stop();
        }

        private void uiWeightViewer_Click(object sender, UIMouseEventArgs e)
        {
            // A null SelectionScale compares unequal to true, so a click is ignored unless the
            // setting is explicitly true.
            if (ScaleManager.Configuration.ScaleCfgDbManager.ScaleCfgDbMgr.Configuration.SelectionScale == true &&
                ScaleManager.Configuration.ScaleCfgDbManager.ScaleCfgDbMgr.Configuration.SelectionScale.HasValue)
            {
                // The sender is cast to UIWeightViewer because this handler is wired only to the
                // five viewers' Click events.
                ScaleManager.ScaleManager.Current = ((UIWeightViewer)sender).ScaleInstanceName;
            }
        }

        private void FiveScales_ParentChanged(object sender, EventArgs e)
        {
            if (Parent == null)
            {
                return;
            }

            // The condition reduces to Site being null or not in design mode, so the designer
            // never subscribes to the live scale manager.
            if (Site == null || (Site != null && !Site.DesignMode))
            {
                ScaleManager.ScaleManager.CurrentChanged += new EventHandler(currentScaleChanged);
                // Null arguments are passed because the handler reads only ScaleManager.Current,
                // and this call shows the current selection without waiting for the next change.
                currentScaleChanged(this, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // A new delegate still removes the earlier subscription, because delegates with the
            // same target and method compare equal.
            ScaleManager.ScaleManager.CurrentChanged -= new EventHandler(currentScaleChanged);

            base.Dispose(disposing);
        }

        /// <summary>
        /// Each viewer is 624 by 44, and the grid is 624 by 224, giving five rows of about 44. A
        /// 3-pixel padding on each side makes the panel 630 by 230.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiWeightViewer1 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.uiWeightViewer2 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.uiWeightViewer3 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.uiUniformGrid = new Renvaren.UIElements.UIUniformGrid();
            this.uiWeightViewer4 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.uiWeightViewer5 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.uiWeightViewer1.SuspendLayout();
            this.uiWeightViewer2.SuspendLayout();
            this.uiWeightViewer3.SuspendLayout();
            this.uiWeightViewer4.SuspendLayout();
            this.uiWeightViewer5.SuspendLayout();
            this.SuspendLayout();
            //
            // uiWeightViewer1
            //
            this.uiWeightViewer1.BorderThickness = 2;
            this.uiWeightViewer1.CenterZeroLabelLocation = new System.Drawing.Point(126, 2);
            this.uiWeightViewer1.CenterZeroLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer1.DisplayTara = true;
            this.uiWeightViewer1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 624, 44);
            this.uiWeightViewer1.MinWeightLabelLocation = new System.Drawing.Point(168, 2);
            this.uiWeightViewer1.MinWeightLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer1.Name = "uiWeightViewer1";
            this.uiWeightViewer1.NetWeightLabelFont = new System.Drawing.Font("Roboto", 28F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.NetWeightLabelLocation = new System.Drawing.Point(260, 0);
            this.uiWeightViewer1.NetWeightLabelSize = new System.Drawing.Size(250, 36);
            this.uiWeightViewer1.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.NetWeightUnitLabelLocation = new System.Drawing.Point(500, 3);
            this.uiWeightViewer1.NetWeightUnitLabelSize = new System.Drawing.Size(50, 30);
            this.uiWeightViewer1.ScaleInstanceName = "A";
            this.uiWeightViewer1.ScaleLabelLocation = new System.Drawing.Point(555, 2);
            this.uiWeightViewer1.ScaleLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer1.StandstillLabelLocation = new System.Drawing.Point(42, 2);
            this.uiWeightViewer1.StandstillLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer1.TabIndex = 5;
            this.uiWeightViewer1.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.Tare1WeightLabelLocation = new System.Drawing.Point(440, 22);
            this.uiWeightViewer1.Tare1WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer1.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.Tare2WeightLabelLocation = new System.Drawing.Point(440, 44);
            this.uiWeightViewer1.Tare2WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer1.TareTypeLabelLocation = new System.Drawing.Point(210, 2);
            this.uiWeightViewer1.TareTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer1.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.TareWeightLabelLocation = new System.Drawing.Point(440, 0);
            this.uiWeightViewer1.TareWeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer1.WeightTypeLabelLocation = new System.Drawing.Point(84, 2);
            this.uiWeightViewer1.WeightTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer1.WRangeLabelLocation = new System.Drawing.Point(0, 2);
            this.uiWeightViewer1.WRangeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer1.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);
            //
            // uiWeightViewer2
            //
            this.uiWeightViewer2.BorderThickness = 2;
            this.uiWeightViewer2.CenterZeroLabelLocation = new System.Drawing.Point(126, 2);
            this.uiWeightViewer2.CenterZeroLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer2.DisplayTara = true;
            this.uiWeightViewer2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 624, 44);
            this.uiWeightViewer2.MinWeightLabelLocation = new System.Drawing.Point(168, 2);
            this.uiWeightViewer2.MinWeightLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer2.Name = "uiWeightViewer2";
            this.uiWeightViewer2.NetWeightLabelFont = new System.Drawing.Font("Roboto", 28F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.NetWeightLabelLocation = new System.Drawing.Point(260, 0);
            this.uiWeightViewer2.NetWeightLabelSize = new System.Drawing.Size(250, 36);
            this.uiWeightViewer2.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.NetWeightUnitLabelLocation = new System.Drawing.Point(500, 3);
            this.uiWeightViewer2.NetWeightUnitLabelSize = new System.Drawing.Size(50, 30);
            this.uiWeightViewer2.ScaleInstanceName = "B";
            this.uiWeightViewer2.ScaleLabelLocation = new System.Drawing.Point(555, 2);
            this.uiWeightViewer2.ScaleLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer2.StandstillLabelLocation = new System.Drawing.Point(42, 2);
            this.uiWeightViewer2.StandstillLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer2.TabIndex = 5;
            this.uiWeightViewer2.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.Tare1WeightLabelLocation = new System.Drawing.Point(440, 22);
            this.uiWeightViewer2.Tare1WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer2.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.Tare2WeightLabelLocation = new System.Drawing.Point(440, 44);
            this.uiWeightViewer2.Tare2WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer2.TareTypeLabelLocation = new System.Drawing.Point(210, 2);
            this.uiWeightViewer2.TareTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer2.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.TareWeightLabelLocation = new System.Drawing.Point(440, 0);
            this.uiWeightViewer2.TareWeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer2.WeightTypeLabelLocation = new System.Drawing.Point(84, 2);
            this.uiWeightViewer2.WeightTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer2.WRangeLabelLocation = new System.Drawing.Point(0, 2);
            this.uiWeightViewer2.WRangeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer2.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);
            //
            // uiWeightViewer3
            //
            this.uiWeightViewer3.BorderThickness = 2;
            this.uiWeightViewer3.CenterZeroLabelLocation = new System.Drawing.Point(126, 2);
            this.uiWeightViewer3.CenterZeroLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer3.DisplayTara = true;
            this.uiWeightViewer3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 624, 44);

            this.uiWeightViewer3.MinWeightLabelLocation = new System.Drawing.Point(168, 2);
            this.uiWeightViewer3.MinWeightLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer3.Name = "uiWeightViewer3";
            this.uiWeightViewer3.NetWeightLabelFont = new System.Drawing.Font("Roboto", 28F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.NetWeightLabelLocation = new System.Drawing.Point(260, 0);
            this.uiWeightViewer3.NetWeightLabelSize = new System.Drawing.Size(250, 36);
            this.uiWeightViewer3.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.NetWeightUnitLabelLocation = new System.Drawing.Point(500, 3);
            this.uiWeightViewer3.NetWeightUnitLabelSize = new System.Drawing.Size(50, 30);
            this.uiWeightViewer3.ScaleInstanceName = "C";
            this.uiWeightViewer3.ScaleLabelLocation = new System.Drawing.Point(555, 2);
            this.uiWeightViewer3.ScaleLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer3.StandstillLabelLocation = new System.Drawing.Point(42, 2);
            this.uiWeightViewer3.StandstillLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer3.TabIndex = 5;
            this.uiWeightViewer3.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.Tare1WeightLabelLocation = new System.Drawing.Point(440, 22);
            this.uiWeightViewer3.Tare1WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer3.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.Tare2WeightLabelLocation = new System.Drawing.Point(440, 44);
            this.uiWeightViewer3.Tare2WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer3.TareTypeLabelLocation = new System.Drawing.Point(210, 2);
            this.uiWeightViewer3.TareTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer3.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.TareWeightLabelLocation = new System.Drawing.Point(440, 0);
            this.uiWeightViewer3.TareWeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer3.WeightTypeLabelLocation = new System.Drawing.Point(84, 2);
            this.uiWeightViewer3.WeightTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer3.WRangeLabelLocation = new System.Drawing.Point(0, 2);
            this.uiWeightViewer3.WRangeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer3.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);
            //
            // uiUniformGrid
            //
            this.uiUniformGrid.Children.Add(this.uiWeightViewer1);
            this.uiUniformGrid.Children.Add(this.uiWeightViewer2);
            this.uiUniformGrid.Children.Add(this.uiWeightViewer3);
            this.uiUniformGrid.Children.Add(this.uiWeightViewer4);
            this.uiUniformGrid.Children.Add(this.uiWeightViewer5);
            this.uiUniformGrid.Columns = 1;
            this.uiUniformGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 624, 224);
            this.uiUniformGrid.Name = "uiUniformGrid";
            this.uiUniformGrid.Rows = 5;
            //
            // uiWeightViewer4
            //
            this.uiWeightViewer4.BorderThickness = 2;
            this.uiWeightViewer4.CenterZeroLabelLocation = new System.Drawing.Point(126, 2);
            this.uiWeightViewer4.CenterZeroLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer4.DisplayTara = true;
            this.uiWeightViewer4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 624, 44);
            this.uiWeightViewer4.MinWeightLabelLocation = new System.Drawing.Point(168, 2);
            this.uiWeightViewer4.MinWeightLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer4.Name = "uiWeightViewer4";
            this.uiWeightViewer4.NetWeightLabelFont = new System.Drawing.Font("Roboto", 28F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer4.NetWeightLabelLocation = new System.Drawing.Point(260, 0);
            this.uiWeightViewer4.NetWeightLabelSize = new System.Drawing.Size(250, 36);
            this.uiWeightViewer4.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer4.NetWeightUnitLabelLocation = new System.Drawing.Point(500, 3);
            this.uiWeightViewer4.NetWeightUnitLabelSize = new System.Drawing.Size(50, 30);
            this.uiWeightViewer4.ScaleInstanceName = "D";
            this.uiWeightViewer4.ScaleLabelLocation = new System.Drawing.Point(555, 2);
            this.uiWeightViewer4.ScaleLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer4.StandstillLabelLocation = new System.Drawing.Point(42, 2);
            this.uiWeightViewer4.StandstillLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer4.TabIndex = 5;
            this.uiWeightViewer4.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer4.Tare1WeightLabelLocation = new System.Drawing.Point(440, 22);
            this.uiWeightViewer4.Tare1WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer4.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer4.Tare2WeightLabelLocation = new System.Drawing.Point(440, 44);
            this.uiWeightViewer4.Tare2WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer4.TareTypeLabelLocation = new System.Drawing.Point(210, 2);
            this.uiWeightViewer4.TareTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer4.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer4.TareWeightLabelLocation = new System.Drawing.Point(440, 0);
            this.uiWeightViewer4.TareWeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer4.WeightTypeLabelLocation = new System.Drawing.Point(84, 2);
            this.uiWeightViewer4.WeightTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer4.WRangeLabelLocation = new System.Drawing.Point(0, 2);
            this.uiWeightViewer4.WRangeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer4.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);
            //
            // uiWeightViewer5
            //
            this.uiWeightViewer5.BorderThickness = 2;
            this.uiWeightViewer5.CenterZeroLabelLocation = new System.Drawing.Point(126, 2);
            this.uiWeightViewer5.CenterZeroLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer5.DisplayTara = true;
            this.uiWeightViewer5.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 624, 44);
            this.uiWeightViewer5.MinWeightLabelLocation = new System.Drawing.Point(168, 2);
            this.uiWeightViewer5.MinWeightLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer5.Name = "uiWeightViewer5";
            this.uiWeightViewer5.NetWeightLabelFont = new System.Drawing.Font("Roboto", 28F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer5.NetWeightLabelLocation = new System.Drawing.Point(260, 0);
            this.uiWeightViewer5.NetWeightLabelSize = new System.Drawing.Size(250, 36);
            this.uiWeightViewer5.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer5.NetWeightUnitLabelLocation = new System.Drawing.Point(500, 3);
            this.uiWeightViewer5.NetWeightUnitLabelSize = new System.Drawing.Size(50, 30);
            this.uiWeightViewer5.ScaleInstanceName = "S";
            this.uiWeightViewer5.ScaleLabelLocation = new System.Drawing.Point(555, 2);
            this.uiWeightViewer5.ScaleLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer5.StandstillLabelLocation = new System.Drawing.Point(42, 2);
            this.uiWeightViewer5.StandstillLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer5.TabIndex = 5;
            this.uiWeightViewer5.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer5.Tare1WeightLabelLocation = new System.Drawing.Point(440, 22);
            this.uiWeightViewer5.Tare1WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer5.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer5.Tare2WeightLabelLocation = new System.Drawing.Point(440, 44);
            this.uiWeightViewer5.Tare2WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer5.TareTypeLabelLocation = new System.Drawing.Point(210, 2);
            this.uiWeightViewer5.TareTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer5.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer5.TareWeightLabelLocation = new System.Drawing.Point(440, 0);
            this.uiWeightViewer5.TareWeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer5.WeightTypeLabelLocation = new System.Drawing.Point(84, 2);
            this.uiWeightViewer5.WeightTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer5.WRangeLabelLocation = new System.Drawing.Point(0, 2);
            this.uiWeightViewer5.WRangeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer5.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);
            //
            // FiveScales
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiUniformGrid);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(630, 230);
            this.ParentChanged += new EventHandler(FiveScales_ParentChanged);
            this.uiWeightViewer1.ResumeLayout();
            this.uiWeightViewer2.ResumeLayout();
            this.uiWeightViewer3.ResumeLayout();
            this.uiWeightViewer4.ResumeLayout();
            this.uiWeightViewer5.ResumeLayout();
            this.ResumeLayout();
        }
    }
}
