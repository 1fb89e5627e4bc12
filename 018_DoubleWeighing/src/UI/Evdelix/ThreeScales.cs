/*
 * Shows three scale weight readouts in one panel and highlights the one matching
 * ScaleManager.ScaleManager.Current. The constructor builds the controls, subscribes to the static
 * CurrentChanged event and applies the first highlight. Clicking a readout may set Current, and
 * the event then recolors the viewers.
 */
using System;

using System.Collections.Generic;
using Renvaren.UIElements;
using ScaleManager;

namespace DoubleWeighing.UI.Evdelix
{
    public class ThreeScales : UIUserPanel, Main.IWeightViewer
    {
        /*<remarks>
        * Splošen tip Skupine kontrolnikov.
        *<remarks>
        */
        private System.ComponentModel.IContainer components;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private CbWeightViewer.GraphicControls.UIWeightViewer uiWeightViewer1;
        private CbWeightViewer.GraphicControls.UIWeightViewer uiWeightViewer2;
        private CbWeightViewer.GraphicControls.UIWeightViewer uiWeightViewer3;


        /*<remarks>
        * ThreeScales konstruktor, v katerem se ustvari obrazec
        * in dodeli zastopnik.
        *</remarks>
        */
        public ThreeScales(string thirdScaleName)
        {
            InitializeComponent();

            //--> Delegates/Events
            ScaleManager.ScaleManager.CurrentChanged += new EventHandler(currenteScaleChanged);
            // Calling the handler directly applies the highlight for the Current value already
            // set, because subscribing does not replay earlier changes.
            currenteScaleChanged(this, null);
            // InitializeComponent leaves this name null. The handler above does not read it, so
            // setting it after that call is harmless.
            uiWeightViewer3.ScaleInstanceName = thirdScaleName;
        }


        /*<remarks>
        * V primeru dogodka spremeniCurrent, se izvede ta metod.
        *</remarks>
        */
        private void currenteScaleChanged(object sender, EventArgs e)
        {
            // The event may be raised off the UI thread. Invoke reruns this handler synchronously
            // on the control's thread with the same arguments.
            if (InvokeRequired)
                Invoke(new EventHandler(currenteScaleChanged), new object[] { sender, e });
            else
            {
                // Utility class od catalogue
                switch (ScaleManager.ScaleManager.Current)
                {
                    case "A":
                        Utility.SetCurrentWeightViewerColors(uiWeightViewer1);
                        Utility.ResetWeightViewerColors(uiWeightViewer2);
                        Utility.ResetWeightViewerColors(uiWeightViewer3);
                        break;
                    case "B":
                        Utility.SetCurrentWeightViewerColors(uiWeightViewer2);
                        Utility.ResetWeightViewerColors(uiWeightViewer1);
                        Utility.ResetWeightViewerColors(uiWeightViewer3);
                        break;
                    // Viewer 3 is highlighted for these two literals, not for its
                    // ScaleInstanceName, so a different thirdScaleName still lights up only when
                    // Current is "S" or "C".
                    case "S":
                    case "C":
                        Utility.SetCurrentWeightViewerColors(uiWeightViewer3);
                        Utility.ResetWeightViewerColors(uiWeightViewer1);
                        Utility.ResetWeightViewerColors(uiWeightViewer2);
                        break;
                    // Any other Current value, including null, leaves all colors as they were.
                    default:
                        break;
                }
            } //if (invokeRequired)
        }//currenteScaleChanged


        /*<remarks>
        * Metoda je klicana iz Main form. Metoda pred teptanjem timerja, požene Start() (UIWeightViewer and ScaleManager)
        * trenutno trikrat, enkrat za vsako krmilo.
        *</remarks>
        */
        public void Start()
        {
            uiWeightViewer1.Start();
            uiWeightViewer2.Start();
            uiWeightViewer3.Start();
        }


        /*<remarks>
        * Metoda požene Stop() (UIWeightViewer and ScaleManager)
        *</remarks>
        */
        public void Stop()
        {
            uiWeightViewer1.Stop();
            uiWeightViewer2.Stop();
            uiWeightViewer3.Stop();
        }





        private void uiWeightViewer_Click(object sender, UIMouseEventArgs e)
        {
            // GetValueOrDefault treats an unset SelectionScale as false, so clicks do nothing
            // then. The cast holds because only the three viewers are wired to this handler.
            if (ScaleManager.Configuration.ScaleCfgDbManager.ScaleCfgDbMgr.Configuration.SelectionScale.GetValueOrDefault() == true)
                ScaleManager.ScaleManager.Current = ((CbWeightViewer.GraphicControls.UIWeightViewer)sender).ScaleInstanceName;

        }//uiWeightViewer_Click







        /*<remarks>
        * Tudi tukaj je generirana metoda Dispose, ko bi se predmetu to sprostilo, bi bil
        * od dogodkov, odstranjen podizobraževalni vtič.
        *</remarks>
        */
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The static event holds a delegate to this panel. Without removing it, the panel
            // stays reachable and the handler keeps running after disposal. This runs whatever the
            // disposing flag is.
            ScaleManager.ScaleManager.CurrentChanged -= currenteScaleChanged;
            base.Dispose(disposing);
        }//Dispose


        /// <summary>
        /// Viewers 1 and 2 sit side by side in the top row and viewer 3 spans the bottom row. The
        /// 630x160 panel minus padding 3 on each side gives the 624x154 grid, which is halved to 77
        /// per row and 312 per column.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.uiWeightViewer1 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.uiWeightViewer2 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.uiWeightViewer3 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.uiWeightViewer1.SuspendLayout();
            this.uiWeightViewer2.SuspendLayout();
            this.uiWeightViewer3.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiWeightViewer3, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.RelativeSpace, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 624, 154);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.RelativeSpace, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.RelativeSpace, true));
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.Children.Add(this.uiWeightViewer1, 0, 0);
            this.uiGridPanel2.Children.Add(this.uiWeightViewer2, 1, 0);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.RelativeSpace, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.RelativeSpace, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 624, 77);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.RelativeSpace, true));
            // 
            // uiWeightViewer1
            // 
            this.uiWeightViewer1.CenterZeroLabelLocation = new System.Drawing.Point(32, 32);
            this.uiWeightViewer1.CenterZeroLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer1.DisplayTara = true;
            this.uiWeightViewer1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 312, 77);
            this.uiWeightViewer1.MinWeightLabelFont = new System.Drawing.Font("Roboto", 9F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.MinWeightLabelLocation = new System.Drawing.Point(64, 32);
            this.uiWeightViewer1.MinWeightLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer1.Name = "uiWeightViewer1";
            this.uiWeightViewer1.NetWeightLabelFont = new System.Drawing.Font("Roboto", 22F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.NetWeightLabelLocation = new System.Drawing.Point(100, 20);
            this.uiWeightViewer1.NetWeightLabelSize = new System.Drawing.Size(150, 40);
            this.uiWeightViewer1.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.NetWeightUnitLabelLocation = new System.Drawing.Point(235, 20);
            this.uiWeightViewer1.NetWeightUnitLabelSize = new System.Drawing.Size(50, 48);
            this.uiWeightViewer1.ScaleInstanceName = "A";
            this.uiWeightViewer1.ScaleLabelLocation = new System.Drawing.Point(270, 0);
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
            this.uiWeightViewer1.TareTypeLabelLocation = new System.Drawing.Point(0, 32);
            this.uiWeightViewer1.TareTypeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer1.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.TareWeightLabelLocation = new System.Drawing.Point(100, 0);
            this.uiWeightViewer1.TareWeightLabelSize = new System.Drawing.Size(110, 22);
            this.uiWeightViewer1.WeightTypeLabelFont = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.WeightTypeLabelLocation = new System.Drawing.Point(64, 0);
            this.uiWeightViewer1.WeightTypeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer1.WRangeLabelFont = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.WRangeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer1.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);
            // 
            // uiWeightViewer2
            // 
            this.uiWeightViewer2.CenterZeroLabelLocation = new System.Drawing.Point(32, 32);
            this.uiWeightViewer2.CenterZeroLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer2.DisplayTara = true;
            this.uiWeightViewer2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 312, 77);
            this.uiWeightViewer2.MinWeightLabelFont = new System.Drawing.Font("Roboto", 9F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.MinWeightLabelLocation = new System.Drawing.Point(64, 32);
            this.uiWeightViewer2.MinWeightLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer2.Name = "uiWeightViewer2";
            this.uiWeightViewer2.NetWeightLabelFont = new System.Drawing.Font("Roboto", 22F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.NetWeightLabelLocation = new System.Drawing.Point(100, 20);
            this.uiWeightViewer2.NetWeightLabelSize = new System.Drawing.Size(150, 40);
            this.uiWeightViewer2.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.NetWeightUnitLabelLocation = new System.Drawing.Point(235, 20);
            this.uiWeightViewer2.NetWeightUnitLabelSize = new System.Drawing.Size(50, 48);
            this.uiWeightViewer2.ScaleInstanceName = "B";
            this.uiWeightViewer2.ScaleLabelLocation = new System.Drawing.Point(270, 0);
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
            this.uiWeightViewer2.TareTypeLabelLocation = new System.Drawing.Point(0, 32);
            this.uiWeightViewer2.TareTypeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer2.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.TareWeightLabelLocation = new System.Drawing.Point(100, 0);
            this.uiWeightViewer2.TareWeightLabelSize = new System.Drawing.Size(110, 22);
            this.uiWeightViewer2.WeightTypeLabelFont = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.WeightTypeLabelLocation = new System.Drawing.Point(64, 0);
            this.uiWeightViewer2.WeightTypeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer2.WRangeLabelFont = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.WRangeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer2.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);
            // 
            // uiWeightViewer3
            // 
            this.uiWeightViewer3.CenterZeroLabelLocation = new System.Drawing.Point(32, 32);
            this.uiWeightViewer3.CenterZeroLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer3.DisplayTara = true;
            this.uiWeightViewer3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 624, 77);
            this.uiWeightViewer3.MinWeightLabelFont = new System.Drawing.Font("Roboto", 9F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.MinWeightLabelLocation = new System.Drawing.Point(64, 32);
            this.uiWeightViewer3.MinWeightLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer3.Name = "uiWeightViewer3";
            this.uiWeightViewer3.NetWeightLabelFont = new System.Drawing.Font("Roboto", 36F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.NetWeightLabelLocation = new System.Drawing.Point(100, 25);
            this.uiWeightViewer3.NetWeightLabelSize = new System.Drawing.Size(350, 40);
            this.uiWeightViewer3.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.NetWeightUnitLabelLocation = new System.Drawing.Point(440, 30);
            this.uiWeightViewer3.NetWeightUnitLabelSize = new System.Drawing.Size(50, 48);
            this.uiWeightViewer3.ScaleInstanceName = null;
            this.uiWeightViewer3.ScaleLabelLocation = new System.Drawing.Point(580, 0);
            this.uiWeightViewer3.ScaleLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer3.StandstillLabelLocation = new System.Drawing.Point(32, 0);
            this.uiWeightViewer3.StandstillLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer3.TabIndex = 5;
            this.uiWeightViewer3.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.Tare1WeightLabelLocation = new System.Drawing.Point(440, 22);
            this.uiWeightViewer3.Tare1WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer3.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.Tare2WeightLabelLocation = new System.Drawing.Point(440, 44);
            this.uiWeightViewer3.Tare2WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer3.TareTypeLabelLocation = new System.Drawing.Point(0, 32);
            this.uiWeightViewer3.TareTypeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer3.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.TareWeightLabelLocation = new System.Drawing.Point(250, 0);
            this.uiWeightViewer3.TareWeightLabelSize = new System.Drawing.Size(110, 22);
            this.uiWeightViewer3.WeightTypeLabelFont = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.WeightTypeLabelLocation = new System.Drawing.Point(64, 0);
            this.uiWeightViewer3.WeightTypeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer3.WRangeLabelFont = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer3.WRangeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer3.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);
            // 
            // ThreeScales
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel1);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(630, 160);
            this.uiWeightViewer1.ResumeLayout();
            this.uiWeightViewer2.ResumeLayout();
            this.uiWeightViewer3.ResumeLayout();
            this.ResumeLayout();
        }
    }//Class ThreeScales

}//namespace DoubleWeighing.UI.Evdelix
