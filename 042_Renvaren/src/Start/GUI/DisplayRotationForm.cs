/*
 * A full-screen modal dialog that hosts a display rotation panel with Back and Save buttons.
 * ShowForm opens it with ShowDialog and, once it closes, returns true only when Save has applied
 * the panel's settings.
 */
using Renvaren;
using Renvaren.Controls.CommonControls;
using Renvaren.Controls.SmartGrid;
using Renvaren.Controls.SmoothListbox;
using Renvaren.Controls.OutlookControls;
using Renvaren.Drawing;
using Renvaren.UIElements;
using Renvaren.UIElements.Controls;
using Renvaren.XmlSerializer;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Start.GUI
{
	public class DisplayRotationForm : Form
	{
		/// <summary>
		/// Stays false unless Save completes ApplyDisplayProps; ShowForm returns it after the
		/// dialog closes.
		/// </summary>
		private bool pReboot;
		private System.ComponentModel.IContainer components;
		private Renvaren.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
		private Renvaren.UIElements.UIGridPanel uiGridPanel1;
		private Renvaren.UIElements.UIGridPanel uiGridPanel2;
		private Renvaren.UIElements.UIButton pBtnBack;
		private Renvaren.UIElements.UIButton pBtnSave;
		private UIDisplayRotationPanel pDisplayRotationPanel;
		public DisplayRotationForm()
		{

			InitializeComponent();
			// Replaces the designer's 640x480 size with the primary screen's working area, and the
			// stretched layout grids fill it.
			Bounds = Screen.PrimaryScreen.WorkingArea;
			pDisplayRotationPanel.Visible = true;
			// Overwrites the designer's fixed captions with strings from the resource manager.
			pDisplayRotationPanel.Title = StartResourceManager.Instance.GetString("DisplayRotationTitle");
			pBtnBack.Text = StartResourceManager.Instance.GetString("Back");
			pBtnSave.Text = StartResourceManager.Instance.GetString("Save");
			pReboot = false;
		}
	
		private void pBtnBack_Click(object sender, UIMouseEventArgs e)
		{
			this.Close();
		}

		private void pBtnSave_Click(object sender, UIMouseEventArgs e)
		{
			// Settings are applied before the flag is set, so if ApplyDisplayProps throws, pReboot
			// stays false and the form stays open.
			pDisplayRotationPanel.ApplyDisplayProps();
			pReboot = true;
			Close();
		}

		public bool ShowForm()
		{
			ShowDialog();
			return pReboot;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayRotationForm));
			this.uiElementPanelControl1 = new Renvaren.UIElements.Controls.UIElementPanelControl();
			this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
			this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
			this.pBtnBack = new Renvaren.UIElements.UIButton();
			this.pBtnSave = new Renvaren.UIElements.UIButton();
			this.pDisplayRotationPanel = new Start.GUI.UIDisplayRotationPanel();
			this.uiElementPanelControl1.SuspendElementLayout();
			this.pDisplayRotationPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiElementPanelControl1
			// 
			this.uiElementPanelControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
			this.uiElementPanelControl1.Children.Add(this.uiGridPanel1);
			this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiElementPanelControl1.Name = "uiElementPanelControl1";
			this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
			// 
			// uiGridPanel1
			// 
			this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 1);
			this.uiGridPanel1.Children.Add(this.pDisplayRotationPanel, 0, 0);

			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));

			this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
			this.uiGridPanel1.Name = "uiGridPanel1";
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60, Renvaren.UIElements.GridLineValueType.Absolute, true));
			// 
			// uiGridPanel2
			// 
			this.uiGridPanel2.Children.Add(this.pBtnBack, 0, 0);
			this.uiGridPanel2.Children.Add(this.pBtnSave, 2, 0);

			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
			this.uiGridPanel2.Name = "uiGridPanel2";
			this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
			this.uiGridPanel2.TabIndex = 3;
			// 
			// pBtnBack
			// 
			this.pBtnBack.BackColor = System.Drawing.Color.Transparent;
			this.pBtnBack.BorderColor = System.Drawing.Color.Transparent;
			this.pBtnBack.BorderThickness = 0;
			this.pBtnBack.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
			this.pBtnBack.FocusedBackground.BorderThickness = 0;
			this.pBtnBack.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
			this.pBtnBack.ForeColor = System.Drawing.Color.LightSteelBlue;
			this.pBtnBack.Image = ((System.Drawing.Image)(resources.GetObject("pBtnBack.Image")));
			this.pBtnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pBtnBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 60);
			this.pBtnBack.Name = "pBtnBack";
			this.pBtnBack.PressedBackground.BackColor = System.Drawing.Color.Transparent;
			this.pBtnBack.TabIndex = 2;
			this.pBtnBack.Text = "Indietro";
			this.pBtnBack.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
			this.pBtnBack.TextImageSpacing = 5;
			this.pBtnBack.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnBack_Click);
			// 
			// pBtnSave
			// 
			this.pBtnSave.BackColor = System.Drawing.Color.Transparent;
			this.pBtnSave.BorderColor = System.Drawing.Color.Transparent;
			this.pBtnSave.BorderThickness = 0;
			this.pBtnSave.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
			this.pBtnSave.FocusedBackground.BorderThickness = 0;
			this.pBtnSave.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
			this.pBtnSave.ForeColor = System.Drawing.Color.LightSteelBlue;
			this.pBtnSave.Image = ((System.Drawing.Image)(resources.GetObject("pBtnSave.Image")));
			this.pBtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pBtnSave.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 60);
			this.pBtnSave.Name = "pBtnSave";
			this.pBtnSave.Padding = new Renvaren.UIElements.Thickness(0, 0, 10, 0);
			this.pBtnSave.PressedBackground.BackColor = System.Drawing.Color.Transparent;
			this.pBtnSave.TabIndex = 1;
			this.pBtnSave.Text = "Salva";
			this.pBtnSave.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
			this.pBtnSave.TextImageRelation = Renvaren.UIElements.TextImageRelation.TextBeforeImage;
			this.pBtnSave.TextImageSpacing = 5;
			this.pBtnSave.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnSave_Click);
			// 
			// pDisplayRotationPanel
			// 
			this.pDisplayRotationPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
			this.pDisplayRotationPanel.Name = "pDisplayRotationPanel";
			this.pDisplayRotationPanel.Title = "Rotazione Display";
			// 
			// DisplayRotationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.ControlBox = false;
			this.Controls.Add(this.uiElementPanelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MinimizeBox = false;
			this.Name = "DisplayRotationForm";
			this.Text = "NetworkForm";
			this.uiElementPanelControl1.ResumeElementLayout(false);
			this.pDisplayRotationPanel.ResumeLayout();
			this.ResumeLayout(false);

		}
		#endregion
	
	}
}
