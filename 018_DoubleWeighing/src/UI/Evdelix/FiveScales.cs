/*
 * Shows five weight viewers stacked in a one-column, five-row grid, each bound to one of the scale
 * instance names A, B, C, D or S. The constructor subscribes to the static
 * ScaleManager.CurrentChanged event and runs the handler once, so the viewer for the current scale
 * is highlighted from the start. Dispose removes that subscription. Clicking a viewer writes its
 * instance name to ScaleManager.Current when scale selection is enabled. Start and Stop forward to
 * each of the five viewers.
 */
using ScaleManager;
using System;
using System.ComponentModel;
using System.Drawing;
using CbWeightViewer.GraphicControls;

namespace DoubleWeighing.UI.Evdelix
{
    public class FiveScales : Renvaren.UIElements.UIUserPanel, Main.IWeightViewer
    {
        private IContainer components;
        private UIWeightViewer uiWeightViewer1;
        private UIWeightViewer uiWeightViewer2;
        private UIWeightViewer uiWeightViewer3;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid;
        private UIWeightViewer uiWeightViewer4;
        private UIWeightViewer uiWeightViewer5;

        public FiveScales()
        {
            InitializeComponent();
            // A static event keeps a reference to this panel until Dispose removes the handler.
            ScaleManager.ScaleManager.CurrentChanged += currenteScaleChanged;
            // Called directly with null args to apply the initial highlight without waiting for a
            // change.
            currenteScaleChanged(this, null);
        }

        private void currenteScaleChanged(object sender, EventArgs e)
        {
            // The event can be raised off the UI thread, so the call is marshalled back to the
            // control's thread before any colors are touched.
            if (this.InvokeRequired)
            {
                Invoke(new EventHandler(currenteScaleChanged), new object[] { sender, e });
                return;
            }

            // Exactly one viewer gets the current colors and the other four are reset. A name
            // matching no case, such as null, leaves every color as it was.
            switch (ScaleManager.ScaleManager.Current)
            {
                case "A":
                    Utility.SetCurrentWeightViewerColors(uiWeightViewer1);
                    Utility.ResetWeightViewerColors(uiWeightViewer2);
                    Utility.ResetWeightViewerColors(uiWeightViewer3);
                    Utility.ResetWeightViewerColors(uiWeightViewer4);
                    Utility.ResetWeightViewerColors(uiWeightViewer5);
                    break;
                case "B":
                    Utility.SetCurrentWeightViewerColors(uiWeightViewer2);
                    Utility.ResetWeightViewerColors(uiWeightViewer1);
                    Utility.ResetWeightViewerColors(uiWeightViewer3);
                    Utility.ResetWeightViewerColors(uiWeightViewer4);
                    Utility.ResetWeightViewerColors(uiWeightViewer5);
                    break;

                case "C":
                    Utility.SetCurrentWeightViewerColors(uiWeightViewer3);
                    Utility.ResetWeightViewerColors(uiWeightViewer1);
                    Utility.ResetWeightViewerColors(uiWeightViewer2);
                    Utility.ResetWeightViewerColors(uiWeightViewer4);
                    Utility.ResetWeightViewerColors(uiWeightViewer5);
                    break;

                case "D":
                    Utility.SetCurrentWeightViewerColors(uiWeightViewer4);
                    Utility.ResetWeightViewerColors(uiWeightViewer1);
                    Utility.ResetWeightViewerColors(uiWeightViewer2);
                    Utility.ResetWeightViewerColors(uiWeightViewer3);
                    Utility.ResetWeightViewerColors(uiWeightViewer5);
                    break;
                case "S":
                    Utility.SetCurrentWeightViewerColors(uiWeightViewer5);
                    Utility.ResetWeightViewerColors(uiWeightViewer1);
                    Utility.ResetWeightViewerColors(uiWeightViewer2);
                    Utility.ResetWeightViewerColors(uiWeightViewer3);
                    Utility.ResetWeightViewerColors(uiWeightViewer4);
                    break;
            }
        }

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

        private void uiWeightViewer_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // A null SelectionScale counts as false, so the click is ignored unless the setting is
            // explicitly true.
            if (ScaleManager.Configuration.ScaleCfgDbManager.ScaleCfgDbMgr.Configuration.SelectionScale ?? false)
                if (ScaleManager.Configuration.ScaleCfgDbManager.ScaleCfgDbMgr.Configuration.SelectionScale.HasValue)
                    ScaleManager.ScaleManager.Current = ((UIWeightViewer)sender).ScaleInstanceName;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            
            // This runs whether or not disposing is true, so the static event stops calling into
            // this panel.
            ScaleManager.ScaleManager.CurrentChanged -= currenteScaleChanged;
            base.Dispose(disposing);
        }

        /// <summary>
        /// The viewers differ only in Name and ScaleInstanceName. The panel is 630x160 and its
        /// padding is 3 on each side, which gives the 624x154 grid size (630-6, 160-6).
        /// </summary>
        private void InitializeComponent()
        {
            this.uiWeightViewer1 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.uiWeightViewer2 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.uiWeightViewer3 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.uiUniformGrid = new Renvaren.UIElements.UIUniformGrid();
            this.uiWeightViewer4 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.uiWeightViewer5 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            ((Renvaren.UIElements.UIElement)(this.uiWeightViewer1)).SuspendLayout();
            ((Renvaren.UIElements.UIElement)(this.uiWeightViewer2)).SuspendLayout();
            ((Renvaren.UIElements.UIElement)(this.uiWeightViewer3)).SuspendLayout();
            ((Renvaren.UIElements.UIElement)(this.uiWeightViewer4)).SuspendLayout();
            ((Renvaren.UIElements.UIElement)(this.uiWeightViewer5)).SuspendLayout();
            this.SuspendLayout();
            // 
            // uiWeightViewer1
            // 
            this.uiWeightViewer1.CenterZeroLabelLocation = new Point(81, 0);
            this.uiWeightViewer1.CenterZeroLabelSize = new Size(25, 25);
            this.uiWeightViewer1.DisplayTara = true;
            ((Renvaren.UIElements.UIRectangle)(this.uiWeightViewer1)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 624, 30);
            this.uiWeightViewer1.MinWeightLabelFont = new Font("Roboto", 8F, FontStyle.Bold);
            this.uiWeightViewer1.MinWeightLabelLocation = new Point(108, 0);
            this.uiWeightViewer1.MinWeightLabelSize = new Size(25, 25);
            ((Renvaren.UIElements.UIRectangle)(this.uiWeightViewer1)).Name = "uiWeightViewer1";
            this.uiWeightViewer1.NetWeightLabelFont = new Font("Roboto", 20F, FontStyle.Bold);
            this.uiWeightViewer1.NetWeightLabelLocation = new Point(180, 0);
            this.uiWeightViewer1.NetWeightLabelSize = new Size(250, 25);
            this.uiWeightViewer1.NetWeightUnitLabelFont = new Font("Roboto", 14F, FontStyle.Bold);
            this.uiWeightViewer1.NetWeightUnitLabelLocation = new Point(410, 0);
            this.uiWeightViewer1.NetWeightUnitLabelSize = new Size(50, 25);
            this.uiWeightViewer1.ScaleInstanceName = "A";
            this.uiWeightViewer1.ScaleLabelLocation = new Point(590, 0);
            this.uiWeightViewer1.ScaleLabelSize = new Size(25, 25);
            this.uiWeightViewer1.StandstillLabelLocation = new Point(27, 0);
            this.uiWeightViewer1.StandstillLabelSize = new Size(25, 25);
            ((Renvaren.UIElements.UIElement)(this.uiWeightViewer1)).TabIndex = 5;
            this.uiWeightViewer1.Tare1WeightLabelFont = new Font("Roboto", 12F, FontStyle.Bold);
            this.uiWeightViewer1.Tare1WeightLabelLocation = new Point(440, 22);
            this.uiWeightViewer1.Tare1WeightLabelSize = new Size(0, 0);
            this.uiWeightViewer1.Tare2WeightLabelFont = new Font("Roboto", 12F, FontStyle.Bold);
            this.uiWeightViewer1.Tare2WeightLabelLocation = new Point(440, 44);
            this.uiWeightViewer1.Tare2WeightLabelSize = new Size(0, 0);
            this.uiWeightViewer1.TareTypeLabelLocation = new Point(135, 0);
            this.uiWeightViewer1.TareTypeLabelSize = new Size(25, 25);
            this.uiWeightViewer1.TareWeightLabelFont = new Font("Roboto", 12F, FontStyle.Bold);
            this.uiWeightViewer1.TareWeightLabelLocation = new Point(440, 0);
            this.uiWeightViewer1.TareWeightLabelSize = new Size(0, 0);
            this.uiWeightViewer1.WeightTypeLabelLocation = new Point(54, 0);
            this.uiWeightViewer1.WeightTypeLabelSize = new Size(25, 25);
            this.uiWeightViewer1.WRangeLabelFont = new Font("Roboto", 10F, FontStyle.Bold);
            this.uiWeightViewer1.WRangeLabelSize = new Size(25, 25);
            ((Renvaren.UIElements.UIElement)(this.uiWeightViewer1)).Click += new Renvaren.UIElements.UIMouseEventHandler(uiWeightViewer_Click);
            // 
            // uiWeightViewer2
            // 
            this.uiWeightViewer2.CenterZeroLabelLocation = new Point(81, 0);
            this.uiWeightViewer2.CenterZeroLabelSize = new Size(25, 25);
            this.uiWeightViewer2.DisplayTara = true;
            ((Renvaren.UIElements.UIRectangle)(this.uiWeightViewer2)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 624, 30);
            this.uiWeightViewer2.MinWeightLabelFont = new Font("Roboto", 8F, FontStyle.Bold);
            this.uiWeightViewer2.MinWeightLabelLocation = new Point(108, 0);
            this.uiWeightViewer2.MinWeightLabelSize = new Size(25, 25);
            ((Renvaren.UIElements.UIRectangle)(this.uiWeightViewer2)).Name = "uiWeightViewer2";
            this.uiWeightViewer2.NetWeightLabelFont = new Font("Roboto", 20F, FontStyle.Bold);
            this.uiWeightViewer2.NetWeightLabelLocation = new Point(180, 0);
            this.uiWeightViewer2.NetWeightLabelSize = new Size(250, 25);
            this.uiWeightViewer2.NetWeightUnitLabelFont = new Font("Roboto", 14F, FontStyle.Bold);
            this.uiWeightViewer2.NetWeightUnitLabelLocation = new Point(410, 0);
            this.uiWeightViewer2.NetWeightUnitLabelSize = new Size(50, 25);
            this.uiWeightViewer2.ScaleInstanceName = "B";
            this.uiWeightViewer2.ScaleLabelLocation = new Point(590, 0);
            this.uiWeightViewer2.ScaleLabelSize = new Size(25, 25);
            this.uiWeightViewer2.StandstillLabelLocation = new Point(27, 0);
            this.uiWeightViewer2.StandstillLabelSize = new Size(25, 25);
            ((Renvaren.UIElements.UIElement)(this.uiWeightViewer2)).TabIndex = 5;
            this.uiWeightViewer2.Tare1WeightLabelFont = new Font("Roboto", 12F, FontStyle.Bold);
            this.uiWeightViewer2.Tare1WeightLabelLocation = new Point(440, 22);
            this.uiWeightViewer2.Tare1WeightLabelSize = new Size(0, 0);
            this.uiWeightViewer2.Tare2WeightLabelFont = new Font("Roboto", 12F, FontStyle.Bold);
            this.uiWeightViewer2.Tare2WeightLabelLocation = new Point(440, 44);
            this.uiWeightViewer2.Tare2WeightLabelSize = new Size(0, 0);
            this.uiWeightViewer2.TareTypeLabelLocation = new Point(135, 0);
            this.uiWeightViewer2.TareTypeLabelSize = new Size(25, 25);
            this.uiWeightViewer2.TareWeightLabelFont = new Font("Roboto", 12F, FontStyle.Bold);
            this.uiWeightViewer2.TareWeightLabelLocation = new Point(440, 0);
            this.uiWeightViewer2.TareWeightLabelSize = new Size(0, 0);
            this.uiWeightViewer2.WeightTypeLabelLocation = new Point(54, 0);
            this.uiWeightViewer2.WeightTypeLabelSize = new Size(25, 25);
            this.uiWeightViewer2.WRangeLabelFont = new Font("Roboto", 10F, FontStyle.Bold);
            this.uiWeightViewer2.WRangeLabelSize = new Size(25, 25);
            ((Renvaren.UIElements.UIElement)(this.uiWeightViewer2)).Click += new Renvaren.UIElements.UIMouseEventHandler(uiWeightViewer_Click);
            // 
            // uiWeightViewer3
            // 
            this.uiWeightViewer3.CenterZeroLabelLocation = new Point(81, 0);
            this.uiWeightViewer3.CenterZeroLabelSize = new Size(25, 25);
            this.uiWeightViewer3.DisplayTara = true;
            ((Renvaren.UIElements.UIRectangle)(this.uiWeightViewer3)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 624, 30);
            this.uiWeightViewer3.MinWeightLabelFont = new Font("Roboto", 8F, FontStyle.Bold);
            this.uiWeightViewer3.MinWeightLabelLocation = new Point(108, 0);
            this.uiWeightViewer3.MinWeightLabelSize = new Size(25, 25);
            ((Renvaren.UIElements.UIRectangle)(this.uiWeightViewer3)).Name = "uiWeightViewer3";
            this.uiWeightViewer3.NetWeightLabelFont = new Font("Roboto", 20F, FontStyle.Bold);
            this.uiWeightViewer3.NetWeightLabelLocation = new Point(180, 0);
            this.uiWeightViewer3.NetWeightLabelSize = new Size(250, 25);
            this.uiWeightViewer3.NetWeightUnitLabelFont = new Font("Roboto", 14F, FontStyle.Bold);
            this.uiWeightViewer3.NetWeightUnitLabelLocation = new Point(410, 0);
            this.uiWeightViewer3.NetWeightUnitLabelSize = new Size(50, 25);
            this.uiWeightViewer3.ScaleInstanceName = "C";
            this.uiWeightViewer3.ScaleLabelLocation = new Point(590, 0);
            this.uiWeightViewer3.ScaleLabelSize = new Size(25, 25);
            this.uiWeightViewer3.StandstillLabelLocation = new Point(27, 0);
            this.uiWeightViewer3.StandstillLabelSize = new Size(25, 25);
            ((Renvaren.UIElements.UIElement)(this.uiWeightViewer3)).TabIndex = 5;
            this.uiWeightViewer3.Tare1WeightLabelFont = new Font("Roboto", 12F, FontStyle.Bold);
            this.uiWeightViewer3.Tare1WeightLabelLocation = new Point(440, 22);
            this.uiWeightViewer3.Tare1WeightLabelSize = new Size(0, 0);
            this.uiWeightViewer3.Tare2WeightLabelFont = new Font("Roboto", 12F, FontStyle.Bold);
            this.uiWeightViewer3.Tare2WeightLabelLocation = new Point(440, 44);
            this.uiWeightViewer3.Tare2WeightLabelSize = new Size(0, 0);
            this.uiWeightViewer3.TareTypeLabelLocation = new Point(135, 0);
            this.uiWeightViewer3.TareTypeLabelSize = new Size(25, 25);
            this.uiWeightViewer3.TareWeightLabelFont = new Font("Roboto", 12F, FontStyle.Bold);
            this.uiWeightViewer3.TareWeightLabelLocation = new Point(440, 0);
            this.uiWeightViewer3.TareWeightLabelSize = new Size(0, 0);
            this.uiWeightViewer3.WeightTypeLabelLocation = new Point(54, 0);
            this.uiWeightViewer3.WeightTypeLabelSize = new Size(25, 25);
            this.uiWeightViewer3.WRangeLabelFont = new Font("Roboto", 10F, FontStyle.Bold);
            this.uiWeightViewer3.WRangeLabelSize = new Size(25, 25);
            ((Renvaren.UIElements.UIElement)(this.uiWeightViewer3)).Click += new Renvaren.UIElements.UIMouseEventHandler(uiWeightViewer_Click);
            // 
            // uiUniformGrid
            // 
            this.uiUniformGrid.Children.Add(this.uiWeightViewer1);
            this.uiUniformGrid.Children.Add(this.uiWeightViewer2);
            this.uiUniformGrid.Children.Add(this.uiWeightViewer3);
            this.uiUniformGrid.Children.Add(this.uiWeightViewer4);
            this.uiUniformGrid.Children.Add(this.uiWeightViewer5);
            this.uiUniformGrid.Columns = 1;
            ((Renvaren.UIElements.UIRectangle)(this.uiUniformGrid)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 624, 154);
            ((Renvaren.UIElements.UIRectangle)(this.uiUniformGrid)).Name = "uiUniformGrid";
            this.uiUniformGrid.Rows = 5;
            // 
            // uiWeightViewer4
            // 
            this.uiWeightViewer4.CenterZeroLabelLocation = new Point(81, 0);
            this.uiWeightViewer4.CenterZeroLabelSize = new Size(25, 25);
            this.uiWeightViewer4.DisplayTara = true;
            ((Renvaren.UIElements.UIRectangle)(this.uiWeightViewer4)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 624, 30);
            this.uiWeightViewer4.MinWeightLabelFont = new Font("Roboto", 8F, FontStyle.Bold);
            this.uiWeightViewer4.MinWeightLabelLocation = new Point(108, 0);
            this.uiWeightViewer4.MinWeightLabelSize = new Size(25, 25);
            ((Renvaren.UIElements.UIRectangle)(this.uiWeightViewer4)).Name = "uiWeightViewer4";
            this.uiWeightViewer4.NetWeightLabelFont = new Font("Roboto", 20F, FontStyle.Bold);
            this.uiWeightViewer4.NetWeightLabelLocation = new Point(180, 0);
            this.uiWeightViewer4.NetWeightLabelSize = new Size(250, 25);
            this.uiWeightViewer4.NetWeightUnitLabelFont = new Font("Roboto", 14F, FontStyle.Bold);
            this.uiWeightViewer4.NetWeightUnitLabelLocation = new Point(410, 0);
            this.uiWeightViewer4.NetWeightUnitLabelSize = new Size(50, 25);
            this.uiWeightViewer4.ScaleInstanceName = "D";
            this.uiWeightViewer4.ScaleLabelLocation = new Point(590, 0);
            this.uiWeightViewer4.ScaleLabelSize = new Size(25, 25);
            this.uiWeightViewer4.StandstillLabelLocation = new Point(27, 0);
            this.uiWeightViewer4.StandstillLabelSize = new Size(25, 25);
            ((Renvaren.UIElements.UIElement)(this.uiWeightViewer4)).TabIndex = 5;
            this.uiWeightViewer4.Tare1WeightLabelFont = new Font("Roboto", 12F, FontStyle.Bold);
            this.uiWeightViewer4.Tare1WeightLabelLocation = new Point(440, 22);
            this.uiWeightViewer4.Tare1WeightLabelSize = new Size(0, 0);
            this.uiWeightViewer4.Tare2WeightLabelFont = new Font("Roboto", 12F, FontStyle.Bold);
            this.uiWeightViewer4.Tare2WeightLabelLocation = new Point(440, 44);
            this.uiWeightViewer4.Tare2WeightLabelSize = new Size(0, 0);
            this.uiWeightViewer4.TareTypeLabelLocation = new Point(135, 0);
            this.uiWeightViewer4.TareTypeLabelSize = new Size(25, 25);
            this.uiWeightViewer4.TareWeightLabelFont = new Font("Roboto", 12F, FontStyle.Bold);
            this.uiWeightViewer4.TareWeightLabelLocation = new Point(440, 0);
            this.uiWeightViewer4.TareWeightLabelSize = new Size(0, 0);
            this.uiWeightViewer4.WeightTypeLabelLocation = new Point(54, 0);
            this.uiWeightViewer4.WeightTypeLabelSize = new Size(25, 25);
            this.uiWeightViewer4.WRangeLabelFont = new Font("Roboto", 10F, FontStyle.Bold);
            this.uiWeightViewer4.WRangeLabelSize = new Size(25, 25);
            ((Renvaren.UIElements.UIElement)(this.uiWeightViewer4)).Click += new Renvaren.UIElements.UIMouseEventHandler(uiWeightViewer_Click);
            // 
            // uiWeightViewer5
            // 
            this.uiWeightViewer5.CenterZeroLabelLocation = new Point(81, 0);
            this.uiWeightViewer5.CenterZeroLabelSize = new Size(25, 25);
            this.uiWeightViewer5.DisplayTara = true;
            ((Renvaren.UIElements.UIRectangle)(this.uiWeightViewer5)).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 624, 30);
            this.uiWeightViewer5.MinWeightLabelFont = new Font("Roboto", 8F, FontStyle.Bold);
            this.uiWeightViewer5.MinWeightLabelLocation = new Point(108, 0);
            this.uiWeightViewer5.MinWeightLabelSize = new Size(25, 25);
            ((Renvaren.UIElements.UIRectangle)(this.uiWeightViewer5)).Name = "uiWeightViewer5";
            this.uiWeightViewer5.NetWeightLabelFont = new Font("Roboto", 20F, FontStyle.Bold);
            this.uiWeightViewer5.NetWeightLabelLocation = new Point(180, 0);
            this.uiWeightViewer5.NetWeightLabelSize = new Size(250, 25);
            this.uiWeightViewer5.NetWeightUnitLabelFont = new Font("Roboto", 14F, FontStyle.Bold);
            this.uiWeightViewer5.NetWeightUnitLabelLocation = new Point(410, 0);
            this.uiWeightViewer5.NetWeightUnitLabelSize = new Size(50, 25);
            this.uiWeightViewer5.ScaleInstanceName = "S";
            this.uiWeightViewer5.ScaleLabelLocation = new Point(590, 0);
            this.uiWeightViewer5.ScaleLabelSize = new Size(25, 25);
            this.uiWeightViewer5.StandstillLabelLocation = new Point(27, 0);
            this.uiWeightViewer5.StandstillLabelSize = new Size(25, 25);
            ((Renvaren.UIElements.UIElement)(this.uiWeightViewer5)).TabIndex = 5;
            this.uiWeightViewer5.Tare1WeightLabelFont = new Font("Roboto", 12F, FontStyle.Bold);
            this.uiWeightViewer5.Tare1WeightLabelLocation = new Point(440, 22);
            this.uiWeightViewer5.Tare1WeightLabelSize = new Size(0, 0);
            this.uiWeightViewer5.Tare2WeightLabelFont = new Font("Roboto", 12F, FontStyle.Bold);
            this.uiWeightViewer5.Tare2WeightLabelLocation = new Point(440, 44);
            this.uiWeightViewer5.Tare2WeightLabelSize = new Size(0, 0);
            this.uiWeightViewer5.TareTypeLabelLocation = new Point(135, 0);
            this.uiWeightViewer5.TareTypeLabelSize = new Size(25, 25);
            this.uiWeightViewer5.TareWeightLabelFont = new Font("Roboto", 12F, FontStyle.Bold);
            this.uiWeightViewer5.TareWeightLabelLocation = new Point(440, 0);
            this.uiWeightViewer5.TareWeightLabelSize = new Size(0, 0);
            this.uiWeightViewer5.WeightTypeLabelLocation = new Point(54, 0);
            this.uiWeightViewer5.WeightTypeLabelSize = new Size(25, 25);
            this.uiWeightViewer5.WRangeLabelFont = new Font("Roboto", 10F, FontStyle.Bold);
            this.uiWeightViewer5.WRangeLabelSize = new Size(25, 25);
            ((Renvaren.UIElements.UIElement)(this.uiWeightViewer5)).Click += new Renvaren.UIElements.UIMouseEventHandler(uiWeightViewer_Click);
            // 
            // FiveScales
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiUniformGrid);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new Size(630, 160);
            ((Renvaren.UIElements.UIElement)(this.uiWeightViewer1)).ResumeLayout();
            ((Renvaren.UIElements.UIElement)(this.uiWeightViewer2)).ResumeLayout();
            ((Renvaren.UIElements.UIElement)(this.uiWeightViewer3)).ResumeLayout();
            ((Renvaren.UIElements.UIElement)(this.uiWeightViewer4)).ResumeLayout();
            ((Renvaren.UIElements.UIElement)(this.uiWeightViewer5)).ResumeLayout();
            this.ResumeLayout();

        }

    }
}
