/*
 * Shows the live weight of the scale currently selected in ScaleManager, using one embedded
 * UIWeightViewer that fills the panel. The viewer is bound to the current scale at construction
 * and rebound whenever ScaleManager raises CurrentChanged, with the handler moved onto the UI
 * thread when needed. Start and Stop are passed straight to the viewer. A click on the viewer runs
 * the scale-selection command only when the configuration allows it. Dispose removes the handler
 * from the static event.
 */
namespace DoubleWeighing.UI.Evdelix
{
    using CbWeightViewer;
    using CbWeightViewer.GraphicControls;
    using System;
    using System.Drawing;

    using Renvaren.UIElements;

    using DoubleWeighing.UI.Main;

    using CbScale;

    //============================================================================================//
    public class BigWeight : UIUserPanel, DoubleWeighing.UI.Main.IWeightViewer
    {
        //----------------------------------------------------------------------------------------//
        public BigWeight()
        {
            // InitializeComponent must run first, because SetCurrentScale writes to
            // uiWeightViewer, which only exists after it.
            InitializeComponent();

            this.SetCurrentScale();

            // The event is static, so it keeps this panel reachable until Dispose removes the
            // handler.
            ScaleManager.ScaleManager.CurrentChanged += new EventHandler(this.currenteScaleChanged);
        }

        //----------------------------------------------------------------------------------------//
        void currenteScaleChanged(object sender, EventArgs e)
        {
            // The event may be raised on a worker thread. Invoke runs this same method
            // synchronously on the UI thread, and the return stops a second, cross-thread run.
            if (this.InvokeRequired == true)
            {
                this.Invoke(new EventHandler(this.currenteScaleChanged), new object[] { sender, e });

                return;
            }

            this.SetCurrentScale();
        }

        //----------------------------------------------------------------------------------------//
        private void SetCurrentScale()
        {
            String pInstanceName = ScaleManager.ScaleManager.Current;

            // When the current scale is not valid, the viewer keeps its previous instance name,
            // which at startup is the null set by InitializeComponent.
            if (ScaleManager.ScaleManager.CurrentIsValid) { this.uiWeightViewer.ScaleInstanceName = pInstanceName; }
        }

        //----------------------------------------------------------------------------------------//
        public void Start(){ this.uiWeightViewer.Start(); }

        //----------------------------------------------------------------------------------------//
        public void Stop(){ this.uiWeightViewer.Stop(); }

        //----------------------------------------------------------------------------------------//
        private void uiWeightViewer_Click(object sender, UIMouseEventArgs e)
        {
            bool? pOpenScaleList = ScaleManager.Configuration.ScaleCfgDbManager.ScaleCfgDbMgr.Configuration.SelectionScale;

            // The nullable flag passes only when it holds true; both null (unset) and false leave
            // the click ignored.
            if (pOpenScaleList != false && pOpenScaleList != null)
            {
                DoubleWeighing.Command.Manager.Instance.ChangeSelScale.Execute(null);
            }
        }

        //----------------------------------------------------------------------------------------//
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if disposing, false otherwise.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // A new delegate instance can remove the handler because delegate equality compares
            // target and method. This runs whether or not disposing is true.
            ScaleManager.ScaleManager.CurrentChanged -= new EventHandler(this.currenteScaleChanged);
            base.Dispose(disposing);
        }
        
        //----------------------------------------------------------------------------------------//
        #region Component Designer generated code
        
        //----------------------------------------------------------------------------------------//
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiWeightViewer = new CbWeightViewer.GraphicControls.UIWeightViewer();
            this.uiWeightViewer.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiWeightViewer
            // 
            this.uiWeightViewer.CenterZeroLabelLocation = new System.Drawing.Point(0, 42);
            this.uiWeightViewer.DisplayTara = true;
            this.uiWeightViewer.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 624, 154);
            this.uiWeightViewer.MinWeightLabelLocation = new System.Drawing.Point(42, 42);
            this.uiWeightViewer.Name = "uiWeightViewer";
            this.uiWeightViewer.NetWeightLabelFont = new System.Drawing.Font("Roboto", 50F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer.NetWeightLabelLocation = new System.Drawing.Point(120, 30);
            this.uiWeightViewer.NetWeightLabelSize = new System.Drawing.Size(400, 80);
            this.uiWeightViewer.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 30F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer.NetWeightUnitLabelLocation = new System.Drawing.Point(530, 25);
            this.uiWeightViewer.NetWeightUnitLabelSize = new System.Drawing.Size(60, 110);
            this.uiWeightViewer.ScaleInstanceName = null;
            this.uiWeightViewer.ScaleLabelFont = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer.ScaleLabelLocation = new System.Drawing.Point(575, 0);
            this.uiWeightViewer.TabIndex = 5;
            this.uiWeightViewer.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer.Tare1WeightLabelLocation = new System.Drawing.Point(150, 115);
            this.uiWeightViewer.Tare1WeightLabelSize = new System.Drawing.Size(190, 25);
            this.uiWeightViewer.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer.Tare2WeightLabelLocation = new System.Drawing.Point(370, 115);
            this.uiWeightViewer.Tare2WeightLabelSize = new System.Drawing.Size(190, 25);
            this.uiWeightViewer.TareTypeLabelLocation = new System.Drawing.Point(84, 42);
            this.uiWeightViewer.TareWeightLabelFont = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Bold);
            this.uiWeightViewer.TareWeightLabelLocation = new System.Drawing.Point(160, 0);
            this.uiWeightViewer.TareWeightLabelSize = new System.Drawing.Size(300, 40);
            this.uiWeightViewer.WeightTypeLabelLocation = new System.Drawing.Point(84, 0);
            this.uiWeightViewer.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);

            // 
            // BigWeight
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Children.Add(this.uiWeightViewer);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(630, 160);
            this.uiWeightViewer.ResumeLayout();
            this.ResumeLayout();

        }

        //----------------------------------------------------------------------------------------//
        #endregion

        //----------------------------------------------------------------------------------------//
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// This is the panel's only child; scale binding and Start/Stop all go through it.
        /// </summary>
        private CbWeightViewer.GraphicControls.UIWeightViewer uiWeightViewer;
    }
        
    //============================================================================================//
}
