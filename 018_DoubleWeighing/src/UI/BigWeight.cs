/*
 * Shows the large weight display panel, which hosts one weight viewer sized 630 by 215. It binds
 * the viewer to the current scale at construction and again on every scale change, marshalling to
 * the UI thread when needed. A click opens scale selection only if that option is configured.
 */
using Renvaren.UIElements;
using System.Drawing;
using System.Windows.Forms;
using DoubleWeighing.UI.Main;
using System;

namespace DoubleWeighing.UI
{
	public class BigWeight : UIUserPanel, IWeightViewer
	{
		System.ComponentModel.IContainer components;
		private CbWeightViewer.GraphicControls.UIWeightViewer uiWeightViewer;

		public BigWeight()
		{
			InitializeComponent();

			SetCurrentScale();

			// On screens at least 800 pixels wide, the scale label moves right by the width beyond
			// 640; at 1024 wide, X goes from 570 to 954.
			Rectangle wRectangle = Screen.PrimaryScreen.Bounds;
			if (wRectangle.Width >= 800)
			{
				uiWeightViewer.ScaleLabelLocation = new Point(uiWeightViewer.ScaleLabelLocation.X + (Screen.PrimaryScreen.Bounds.Width - 640), uiWeightViewer.ScaleLabelLocation.Y);
			}

			// Subscribed here and removed in Dispose, so a disposed panel is no longer called.
			ScaleManager.ScaleManager.CurrentChanged += currentScaleChanged;
		}

        private void currentScaleChanged(object sender, EventArgs e)
        {
            // The event can arrive off the UI thread, so the call is re-invoked on the control's
            // thread.
            if (InvokeRequired)
            {
                Invoke(new EventHandler(currentScaleChanged), sender, e);
                return;
            }
            SetCurrentScale();
        }

        private void SetCurrentScale()
        {
            string _activeScale = ScaleManager.ScaleManager.Current;
            // An invalid current scale leaves the viewer on its previous scale.
            if (ScaleManager.ScaleManager.CurrentIsValid)
            {
                uiWeightViewer.ScaleInstanceName = _activeScale;
            }
        }


		#region METHODS

		public void Start()
		{
            uiWeightViewer.Start();
		}
		public void Stop()
		{
            uiWeightViewer.Stop();
		}

		private void uiWeightViewer_Click(object sender, UIMouseEventArgs e)
		{
			if ((ScaleManager.Configuration.ScaleCfgDbManager.ScaleCfgDbMgr.Configuration.SelectionScale ?? false) == true)
			{
				Command.Manager.Instance.ChangeSelScale.Execute(null);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			ScaleManager.ScaleManager.CurrentChanged -= currentScaleChanged;
			base.Dispose(disposing);
		}

		#endregion METHODS

		private void InitializeComponent()
		{
			this.uiWeightViewer = new CbWeightViewer.GraphicControls.UIWeightViewer();
			((Renvaren.UIElements.UIElement)this.uiWeightViewer).SuspendLayout();
			this.SuspendLayout();
			// 
			// uiWeightViewer
			// 
			this.uiWeightViewer.CenterZeroLabelLocation = new System.Drawing.Point(0, 165);
			this.uiWeightViewer.DisplayTara = true;
			((Renvaren.UIElements.UIRectangle)this.uiWeightViewer).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 630, 215);
			this.uiWeightViewer.MinWeightLabelLocation = new System.Drawing.Point(42, 165);
			((Renvaren.UIElements.UIRectangle)this.uiWeightViewer).Name = "uiWeightViewer";
			this.uiWeightViewer.NetWeightLabelFont = new System.Drawing.Font("Roboto", 72F, System.Drawing.FontStyle.Bold);
			this.uiWeightViewer.NetWeightLabelLocation = new System.Drawing.Point(0, 45);
			this.uiWeightViewer.NetWeightLabelSize = new System.Drawing.Size(510, 120);
			this.uiWeightViewer.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 36F, System.Drawing.FontStyle.Bold);
			this.uiWeightViewer.NetWeightUnitLabelLocation = new System.Drawing.Point(510, 88);
			this.uiWeightViewer.NetWeightUnitLabelSize = new System.Drawing.Size(80, 70);
			this.uiWeightViewer.ScaleInstanceName = null;
			this.uiWeightViewer.ScaleLabelLocation = new System.Drawing.Point(570, 0);
			((Renvaren.UIElements.UIElement)this.uiWeightViewer).TabIndex = 5;
			this.uiWeightViewer.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
			this.uiWeightViewer.Tare1WeightLabelLocation = new System.Drawing.Point(150, 170);
			this.uiWeightViewer.Tare1WeightLabelSize = new System.Drawing.Size(210, 30);
			this.uiWeightViewer.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
			this.uiWeightViewer.Tare2WeightLabelLocation = new System.Drawing.Point(370, 170);
			this.uiWeightViewer.Tare2WeightLabelSize = new System.Drawing.Size(210, 30);
			this.uiWeightViewer.TareTypeLabelLocation = new System.Drawing.Point(84, 165);
			this.uiWeightViewer.TareWeightLabelLocation = new System.Drawing.Point(160, 0);
			this.uiWeightViewer.TareWeightLabelSize = new System.Drawing.Size(300, 40);
			this.uiWeightViewer.WeightTypeLabelFont = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
			this.uiWeightViewer.WeightTypeLabelLocation = new System.Drawing.Point(84, 0);
			this.uiWeightViewer.WRangeLabelFont = new System.Drawing.Font("Roboto", 14F, System.Drawing.FontStyle.Bold);
			((Renvaren.UIElements.UIElement)this.uiWeightViewer).Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);
			// 
			// BigWeight
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			base.Children.Add(this.uiWeightViewer);
			this.EnableScroll = false;
			this.Size = new System.Drawing.Size(630, 215);
			((Renvaren.UIElements.UIElement)this.uiWeightViewer).ResumeLayout();
			this.ResumeLayout();

		}
	}
}
