/*
 * Shows the compact weight display panel, which hosts one weight viewer sized 625 by 70. Unlike
 * the large panel, it binds to the current scale when it gets a parent rather than in the
 * constructor. After that point, scale changes rebind it on the UI thread. A click opens scale
 * selection when that option is configured.
 */
using Renvaren.UIElements;
using System.Drawing;
using System.Windows.Forms;
using DoubleWeighing.UI.Main;
using System;

namespace DoubleWeighing.UI
{
	public class LittleWeight : UIUserPanel, IWeightViewer
	{
		System.ComponentModel.IContainer components;
		private CbWeightViewer.GraphicControls.UIWeightViewer uiWeightViewer;

		public LittleWeight()
		{
			InitializeComponent();

			Rectangle wRectangle = Screen.PrimaryScreen.Bounds;
			if (wRectangle.Width >= 800)
			{
				// Same shift as the large panel; at 1024 pixels wide the label X goes from 585 to
				// 969.
				uiWeightViewer.ScaleLabelLocation = new Point(uiWeightViewer.ScaleLabelLocation.X + (Screen.PrimaryScreen.Bounds.Width - 640), uiWeightViewer.ScaleLabelLocation.Y);
			}
		}

		private void currentScaleChanged(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new EventHandler(currentScaleChanged), new object[] { sender, e });
			}
			else
			{
				this.SetScale();
			}
		}

		private void SetScale()
		{
			string _activeScale = ScaleManager.ScaleManager.Current;
			// If the current scale is not valid, the viewer keeps whatever scale it had.
			if (ScaleManager.ScaleManager.CurrentIsValid)
			{
				this.uiWeightViewer.ScaleInstanceName = _activeScale;
			}
		}



		#region METHODS

		public void Start()
		{
            this.uiWeightViewer.Start();
		}

		public void Stop()
		{
            this.uiWeightViewer.Stop();
		}
		private void uiWeightViewer_Click(object sender, UIMouseEventArgs e)
		{
			if ((ScaleManager.Configuration.ScaleCfgDbManager.ScaleCfgDbMgr.Configuration.SelectionScale ?? false) == true)
			{
				Command.Manager.Instance.ChangeSelScale.Execute(null);
			}
		}

		private void LittleWeight_ParentChanged(object sender, EventArgs e)
		{
			// Binding waits until the panel has a parent; detaching does nothing here.
			if (this.Parent == null) return;
			// Equivalent to "no site or not in design mode", so the designer never binds to a live
			// scale.
			if ((this.Site == null) || ((this.Site != null) && (!this.Site.DesignMode)))
			{
				SetScale();
				ScaleManager.ScaleManager.CurrentChanged += currentScaleChanged;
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
			this.uiWeightViewer.CenterZeroLabelLocation = new System.Drawing.Point(42, 32);
			this.uiWeightViewer.CenterZeroLabelSize = new System.Drawing.Size(40, 30);
			this.uiWeightViewer.DisplayTara = true;
			((Renvaren.UIElements.UIRectangle)this.uiWeightViewer).Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 625, 70);
			this.uiWeightViewer.MinWeightLabelLocation = new System.Drawing.Point(84, 32);
			this.uiWeightViewer.MinWeightLabelSize = new System.Drawing.Size(40, 30);
			((Renvaren.UIElements.UIRectangle)this.uiWeightViewer).Name = "uiWeightViewer";
			this.uiWeightViewer.NetWeightLabelFont = new System.Drawing.Font("Roboto", 36F, System.Drawing.FontStyle.Bold);
			this.uiWeightViewer.NetWeightLabelLocation = new System.Drawing.Point(240, 0);
			this.uiWeightViewer.NetWeightLabelSize = new System.Drawing.Size(305, 65);
			this.uiWeightViewer.NetWeightUnitLabelFont = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
			this.uiWeightViewer.NetWeightUnitLabelLocation = new System.Drawing.Point(535, 23);
			this.uiWeightViewer.NetWeightUnitLabelSize = new System.Drawing.Size(50, 40);
			this.uiWeightViewer.ScaleInstanceName = null;
			this.uiWeightViewer.ScaleLabelLocation = new System.Drawing.Point(585, 0);
			this.uiWeightViewer.ScaleLabelSize = new System.Drawing.Size(30, 30);
			this.uiWeightViewer.StandstillLabelSize = new System.Drawing.Size(40, 30);
			((Renvaren.UIElements.UIElement)this.uiWeightViewer).TabIndex = 5;
			this.uiWeightViewer.Tare1WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
			this.uiWeightViewer.Tare1WeightLabelLocation = new System.Drawing.Point(130, 22);
			this.uiWeightViewer.Tare1WeightLabelSize = new System.Drawing.Size(140, 20);
			this.uiWeightViewer.Tare2WeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
			this.uiWeightViewer.Tare2WeightLabelLocation = new System.Drawing.Point(130, 44);
			this.uiWeightViewer.Tare2WeightLabelSize = new System.Drawing.Size(140, 20);
			this.uiWeightViewer.TareTypeLabelLocation = new System.Drawing.Point(0, 32);
			this.uiWeightViewer.TareTypeLabelSize = new System.Drawing.Size(40, 30);
			this.uiWeightViewer.TareWeightLabelFont = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
			this.uiWeightViewer.TareWeightLabelLocation = new System.Drawing.Point(130, 0);
			this.uiWeightViewer.TareWeightLabelSize = new System.Drawing.Size(140, 20);
			this.uiWeightViewer.WeightTypeLabelLocation = new System.Drawing.Point(84, 0);
			this.uiWeightViewer.WeightTypeLabelSize = new System.Drawing.Size(40, 30);
			this.uiWeightViewer.WRangeLabelSize = new System.Drawing.Size(40, 30);
			((Renvaren.UIElements.UIElement)this.uiWeightViewer).Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiWeightViewer_Click);
			// 
			// LittleWeight
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			base.Children.Add(this.uiWeightViewer);
			this.EnableScroll = false;
			this.Size = new System.Drawing.Size(625, 70);
			this.ParentChanged += new System.EventHandler(this.LittleWeight_ParentChanged);
			((Renvaren.UIElements.UIElement)this.uiWeightViewer).ResumeLayout();
			this.ResumeLayout();

		}
	}
}
