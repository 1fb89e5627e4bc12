/*
 * Shows four weight viewers in one column and highlights the one that belongs to ScaleManager's
 * current scale. The constructor subscribes to the static CurrentChanged event and Dispose removes
 * that subscription. Start and Stop are passed on to all four viewers. When the configuration
 * allows scale selection, clicking a viewer makes its scale the current one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renvaren.UIElements;
using CbWeightViewer;
using ScaleManager;
using static ScaleManager.Configuration.ScaleCfgDbManager;
using DoubleWeighing.UI.Main;
using DoubleWeighing;

namespace DoubleWeighing.UI.Evdelix
{
	public partial class FourScales : UIUserPanel,IWeightViewer
    {
        /// <summary>
        /// fourth becomes the fourth viewer's scale name; the designer leaves that name null.
        /// </summary>
        public FourScales(string fourth)
        {
            InitializeComponent();
            // The event is static, so this panel stays referenced until Dispose unsubscribes it.
            ScaleManager.ScaleManager.CurrentChanged += new EventHandler(currenteScaleChanged);
            // Runs the handler once so the highlight matches the scale already current before any
            // change event fires; the handler ignores the null EventArgs.
            this.currenteScaleChanged(this, null);
            this.uiWeightViewer4.ScaleInstanceName = fourth;
        }

        /// <summary>
        /// switch the colors of the weightviewer
        /// </summary>
        private void currenteScaleChanged(object sender, EventArgs e)
        {
            // The event may be raised off the UI thread, so the call is re-run on the control's
            // thread through Invoke.
            if (this.InvokeRequired)
            {
                base.Invoke(new EventHandler(currenteScaleChanged), sender, e);
                return;
            }
            // Both "S" and "D" highlight the fourth viewer; any other value, including null,
            // leaves all colors as they were.
            switch (ScaleManager.ScaleManager.Current)
            {
                case "A":
                    Utility.SetCurrentWeightViewerColors(uiWeightViewer1);
                    Utility.ResetWeightViewerColors(uiWeightViewer2);
                    Utility.ResetWeightViewerColors(uiWeightViewer3);
                    Utility.ResetWeightViewerColors(this.uiWeightViewer4);
                    break;
                case "B":
                    Utility.SetCurrentWeightViewerColors(uiWeightViewer2);
                    Utility.ResetWeightViewerColors(uiWeightViewer1);
                    Utility.ResetWeightViewerColors(uiWeightViewer3);
                    Utility.ResetWeightViewerColors(this.uiWeightViewer4);
                    break;
                case "C":
                    Utility.SetCurrentWeightViewerColors(uiWeightViewer3);
                    Utility.ResetWeightViewerColors(uiWeightViewer1);
                    Utility.ResetWeightViewerColors(uiWeightViewer2);
                    Utility.ResetWeightViewerColors(this.uiWeightViewer4);
                    break;
                case "S":
                case "D":
                    Utility.SetCurrentWeightViewerColors(this.uiWeightViewer4);
                    Utility.ResetWeightViewerColors(uiWeightViewer1);
                    Utility.ResetWeightViewerColors(uiWeightViewer2);
                    Utility.ResetWeightViewerColors(uiWeightViewer3);
                    break;
                default:
                    break;
            }
        }

        #region IWeightViewer Members

        public void Start()
        {
            uiWeightViewer1.Start();
            uiWeightViewer2.Start();
            uiWeightViewer3.Start();
            this.uiWeightViewer4.Start();
        }

        public void Stop()
        {
            uiWeightViewer1.Stop();
            uiWeightViewer2.Stop();
            uiWeightViewer3.Stop();
            this.uiWeightViewer4.Stop();
        }


        #endregion

        private void uiWeightViewer_Click(object sender, UIMouseEventArgs e)
        {
            
            // GetValueOrDefault yields false for null, so only an explicit true lets a click
            // change the scale.
            if (ScaleCfgDbMgr.Configuration.SelectionScale.GetValueOrDefault() && ScaleCfgDbMgr.Configuration.SelectionScale != null)
            {
                // The fourth viewer selects whatever name was passed to the constructor.
                ScaleManager.ScaleManager.Current = ((CbWeightViewer.GraphicControls.UIWeightViewer)sender).ScaleInstanceName;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // A new delegate with the same target and method compares equal, so this removes the
            // handler added in the constructor.
            ScaleManager.ScaleManager.CurrentChanged -= new EventHandler(currenteScaleChanged);
            base.Dispose(disposing);
        }
    }
}
