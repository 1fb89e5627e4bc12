/*
 * Shows readouts for scales "A" and "B" stacked in one panel and highlights the one matching
 * ScaleManager.ScaleManager.Current. Construction subscribes to the static CurrentChanged event
 * and applies the first highlight. A click can set Current when SelectionScale is enabled, and
 * Dispose removes the subscription.
 */
using System;

using System.Collections.Generic;
using Renvaren.UIElements;
using ScaleManager;

namespace DoubleWeighing.UI.Evdelix
{
    public class TwoScales : UIUserPanel, Main.IWeightViewer
    {
        /*<remarks>
        * Splošen tip Skupine kontrolnikov.
        *<remarks>
        */
        private System.ComponentModel.IContainer components;
        private CbWeightViewer.GraphicControls.UIWeightViewer uiWeightViewer1;
        private CbWeightViewer.GraphicControls.UIWeightViewer uiWeightViewer2;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;


        /*<remarks>
        * TwoScales konstruktor, v katerem se ustvari obrazec
        * in dodeli zastopnik.
        *</remarks>
        */
        public TwoScales()
        {
            InitializeComponent();

            //--> Delegates/Events
            ScaleManager.ScaleManager.CurrentChanged += new EventHandler(currenteScaleChanged);
            // Applies the highlight for the Current value already set, because subscribing does
            // not replay it.
            currenteScaleChanged(this, null);
        }


        /*<remarks>
        * V primeru dogodka spremeniCurrent, se izvede ta metod.
        *</remarks>
        */
        private void currenteScaleChanged(object sender, EventArgs e)
        {
            // When the event comes from another thread, this marshals the call synchronously onto
            // the control's thread.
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
                        break;
                    case "B":
                        Utility.SetCurrentWeightViewerColors(uiWeightViewer2);
                        Utility.ResetWeightViewerColors(uiWeightViewer1);
                        break;
                    // Any other value, including "C" or null, leaves both viewers' colors
                    // unchanged.
                    default:
                        break;
                }
            } //if (invokeRequired)
        }//currenteScaleChanged


        /*<remarks>
        * Metoda je klicana iz Main form. Metoda pred teptanjem timerja, požene Start() (UIWeightViewer and ScaleManager)
        * trenutno dvakrat, enkrat za vsako krmilo.
        *</remarks>
        */
        public void Start()
        {
            uiWeightViewer1.Start();
            uiWeightViewer2.Start();
        }


        /*<remarks>
        * Metoda požene Stop() (UIWeightViewer and ScaleManager)
        *</remarks>
        */
        public void Stop()
        {
            uiWeightViewer1.Stop();
            uiWeightViewer2.Stop();
        }





        private void uiWeightViewer_Click(object sender, UIMouseEventArgs e)
        {
            // A null SelectionScale counts as false. The cast holds because only the two viewers
            // use this handler.
            if (ScaleManager.Configuration.ScaleCfgDbManager.ScaleCfgDbMgr.Configuration.SelectionScale.GetValueOrDefault() == true)
                ScaleManager.ScaleManager.Current = ((CbWeightViewer.GraphicControls.UIWeightViewer)sender).ScaleInstanceName;

        }//uiWeightViewer_Click





        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Removes the static subscription, which would otherwise keep this panel reachable and
            // keep calling the handler after disposal.
            ScaleManager.ScaleManager.CurrentChanged -= currenteScaleChanged;
            base.Dispose(disposing);
        }//Dispose


        /// <summary>
        /// The 160-high panel minus padding 3 at top and bottom leaves the 154-pixel grid. Two
        /// equal rows split it into 77 each, and each viewer spans the full 624 width.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiWeightViewer1 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.uiWeightViewer2 = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.uiWeightViewer1.SuspendLayout();
            this.uiWeightViewer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiWeightViewer1, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiWeightViewer2, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.RelativeSpace, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 624, 154);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.RelativeSpace, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.RelativeSpace, true));
            // 
            // uiWeightViewer1
            // 
            this.uiWeightViewer1.CenterZeroLabelLocation = new System.Drawing.Point(0, 32);
            this.uiWeightViewer1.CenterZeroLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer1.DisplayTara = true;
            this.uiWeightViewer1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 624, 77);
            this.uiWeightViewer1.MinWeightLabelFont = new System.Drawing.Font("Roboto", 9F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.MinWeightLabelLocation = new System.Drawing.Point(32, 32);
            this.uiWeightViewer1.MinWeightLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer1.Name = "uiWeightViewer1";
            this.uiWeightViewer1.NetWeightLabelFont = new System.Drawing.Font("Roboto", 36F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.NetWeightLabelLocation = new System.Drawing.Point(130, 0);
            this.uiWeightViewer1.NetWeightLabelSize = new System.Drawing.Size(350, 50);
            this.uiWeightViewer1.NetWeightUnitLabelLocation = new System.Drawing.Point(475, 20);
            this.uiWeightViewer1.NetWeightUnitLabelSize = new System.Drawing.Size(48, 30);
            this.uiWeightViewer1.ScaleInstanceName = "A";
            this.uiWeightViewer1.ScaleLabelLocation = new System.Drawing.Point(575, 0);
            this.uiWeightViewer1.ScaleLabelSize = new System.Drawing.Size(35, 35);
            this.uiWeightViewer1.StandstillLabelLocation = new System.Drawing.Point(32, 0);
            this.uiWeightViewer1.StandstillLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer1.TabIndex = 5;
            this.uiWeightViewer1.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.Tare1WeightLabelLocation = new System.Drawing.Point(150, 70);
            this.uiWeightViewer1.Tare1WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer1.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.Tare2WeightLabelLocation = new System.Drawing.Point(370, 70);
            this.uiWeightViewer1.Tare2WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer1.TareTypeLabelLocation = new System.Drawing.Point(64, 32);
            this.uiWeightViewer1.TareTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer1.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer1.TareWeightLabelLocation = new System.Drawing.Point(250, 50);
            this.uiWeightViewer1.TareWeightLabelSize = new System.Drawing.Size(190, 20);
            this.uiWeightViewer1.WeightTypeLabelLocation = new System.Drawing.Point(64, 0);
            this.uiWeightViewer1.WeightTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer1.WRangeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer1.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);
            // 
            // uiWeightViewer2
            // 
            this.uiWeightViewer2.CenterZeroLabelLocation = new System.Drawing.Point(0, 32);
            this.uiWeightViewer2.CenterZeroLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer2.DisplayTara = true;
            this.uiWeightViewer2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 624, 77);
            this.uiWeightViewer2.MinWeightLabelFont = new System.Drawing.Font("Roboto", 9F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.MinWeightLabelLocation = new System.Drawing.Point(32, 32);
            this.uiWeightViewer2.MinWeightLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer2.Name = "uiWeightViewer2";
            this.uiWeightViewer2.NetWeightLabelFont = new System.Drawing.Font("Roboto", 36F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.NetWeightLabelLocation = new System.Drawing.Point(130, 0);
            this.uiWeightViewer2.NetWeightLabelSize = new System.Drawing.Size(350, 50);
            this.uiWeightViewer2.NetWeightUnitLabelLocation = new System.Drawing.Point(475, 20);
            this.uiWeightViewer2.NetWeightUnitLabelSize = new System.Drawing.Size(48, 30);
            this.uiWeightViewer2.ScaleInstanceName = "B";
            this.uiWeightViewer2.ScaleLabelLocation = new System.Drawing.Point(575, 0);
            this.uiWeightViewer2.ScaleLabelSize = new System.Drawing.Size(35, 35);
            this.uiWeightViewer2.StandstillLabelLocation = new System.Drawing.Point(32, 0);
            this.uiWeightViewer2.StandstillLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer2.TabIndex = 5;
            this.uiWeightViewer2.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.Tare1WeightLabelLocation = new System.Drawing.Point(150, 70);
            this.uiWeightViewer2.Tare1WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer2.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.Tare2WeightLabelLocation = new System.Drawing.Point(370, 70);
            this.uiWeightViewer2.Tare2WeightLabelSize = new System.Drawing.Size(0, 0);
            this.uiWeightViewer2.TareTypeLabelLocation = new System.Drawing.Point(64, 32);
            this.uiWeightViewer2.TareTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer2.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer2.TareWeightLabelLocation = new System.Drawing.Point(250, 50);
            this.uiWeightViewer2.TareWeightLabelSize = new System.Drawing.Size(190, 20);
            this.uiWeightViewer2.WeightTypeLabelLocation = new System.Drawing.Point(64, 0);
            this.uiWeightViewer2.WeightTypeLabelSize = new System.Drawing.Size(40, 30);
            this.uiWeightViewer2.WRangeLabelSize = new System.Drawing.Size(30, 30);
            this.uiWeightViewer2.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);
            // 
            // TwoScales
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiGridPanel1);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(630, 160);
            this.uiWeightViewer1.ResumeLayout();
            this.uiWeightViewer2.ResumeLayout();
            this.ResumeLayout();
        }
    }//Class TwoScales

}//namespace DoubleWeighing.UI.Evdelix
