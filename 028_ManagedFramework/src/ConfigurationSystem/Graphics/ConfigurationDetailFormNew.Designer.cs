using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AdvUIControls;
using Renvaren.UIElements;

namespace ManagedFramework.ConfigurationSystem.Graphics
{
	partial class ConfigurationDetailFormNew
	{
		private IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			DetailView.Dispose();
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
            this.advUIElementPanelControl1 = new AdvUIControls.AdvUIElementPanelControl();
            this.pGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.pBtnClose = new AdvUIControls.AdvUIButton();
            this.pCaption = new AdvUIControls.AdvUICaption();
            this.advUIElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // advUIElementPanelControl1
            // 
            this.advUIElementPanelControl1.Children.Add(this.pGridPanel);
            this.advUIElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advUIElementPanelControl1.Name = "advUIElementPanelControl1";
            this.advUIElementPanelControl1.Size = new System.Drawing.Size(640, 480);
            // 
            // pGridPanel
            // 
            this.pGridPanel.Children.Add(this.pBtnClose, 0, 2);
            this.pGridPanel.Children.Add(this.pCaption, 0, 0);
            this.pGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.pGridPanel.Name = "pGridPanel";
            this.pGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.pGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Star, true));
            this.pGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            // 
            // pBtnClose
            // 
            this.pBtnClose.BackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.Flat = true;
            this.pBtnClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Bottom, 5, 0, 5, 0, 200, 50);
            this.pBtnClose.Name = "pBtnClose";
            this.pBtnClose.Text = "CLOSE";
            this.pBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.btnEsc_Click);
            // 
            // pCaption
            // 
            this.pCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 40);
            this.pCaption.Name = "pCaption";
            this.pCaption.TabIndex = 1;
            // 
            // ConfigurationDetailFormNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.advUIElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigurationDetailFormNew";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.advUIElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
		}

		private AdvUIElementPanelControl advUIElementPanelControl1;
        private Renvaren.UIElements.UIGridPanel pGridPanel;
		private AdvUIButton pBtnClose;
        private AdvUICaption pCaption;
	}
}
