/*
 * A full-screen dialog that lets the user clear the customized elements held by its panel. The
 * Next button is hidden when the panel reports nothing customized. Otherwise Next asks for
 * confirmation, hides both buttons, has the panel delete its elements, shows a completion message
 * and closes. Back closes without deleting anything.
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
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Start.GUI
{
	public class FoldersForm : Form
	{
		private System.ComponentModel.IContainer components;
		private Renvaren.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
		private UIGridPanel uiGridPanel1;
		private Renvaren.UIElements.UIGridPanel uiGridPanel2;
		private Renvaren.UIElements.UIButton pBtnBack;
		private Renvaren.UIElements.UIButton pBtnNext;
		private Start.GUI.Panel.UIClearCustomizedPanel pClearCustomizedPanel;
		public FoldersForm()
		{

			InitializeComponent();

			Bounds = Screen.PrimaryScreen.WorkingArea;
			// With nothing to clear, only Back stays visible, so deletion can never start.
			if (pClearCustomizedPanel.IsCustomizedNullOrEmpty)

			{
				pBtnNext.Visible = false;
			}
		}
		private void ClearCustomized()
		{
			try
			{
				// Errors are logged and not rethrown, so pBtnNext_Click still goes on to the
				// Del_Ok message.
				pClearCustomizedPanel.DeleteElements();
			}
			catch (Exception ex)
			{
				ApplicationLogger.WriteLog("Delete Customized error: " + ex.Message);
			}
		}
		private void DisableButton()
		{
			pBtnBack.Visible = false;
			pBtnNext.Visible = false;
		}
		private void pBtnBack_Click(object sender, UIMouseEventArgs e)
		{
			this.Close();
		}

		private void pBtnNext_Click(object sender, UIMouseEventArgs e)
		{
			try
			{

				// Answering no returns before any button is hidden or anything is deleted.
				if (Message.ShowYesNo(StartResourceManager.Instance.GetString("Del_Warning_Customized")) == false) return;
				DisableButton();
				ClearCustomized();
				Message.ShowMessage(StartResourceManager.Instance.GetString("Del_Ok"));
				Close();
			}
			catch (Exception err)
			{
				// Any exception in the sequence is logged and Close is skipped, which leaves the
				// form open.
				ApplicationLogger.WriteLog("Delete error: " + err.Message);
			}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FoldersForm));
			this.uiElementPanelControl1 = new Renvaren.UIElements.Controls.UIElementPanelControl();
			this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
			this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
			this.pBtnBack = new Renvaren.UIElements.UIButton();
			this.pBtnNext = new Renvaren.UIElements.UIButton();
			this.pClearCustomizedPanel = new Start.GUI.Panel.UIClearCustomizedPanel();
			this.uiElementPanelControl1.SuspendElementLayout();
			this.pClearCustomizedPanel.SuspendLayout();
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
			this.uiGridPanel1.Children.Add(this.pClearCustomizedPanel, 0, 0);

			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
			this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
			this.uiGridPanel1.Name = "uiGridPanel1";
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60, Renvaren.UIElements.GridLineValueType.Absolute, true));
			// 
			// uiGridPanel2
			// 
			this.uiGridPanel2.Children.Add(this.pBtnBack, 0, 0);
			this.uiGridPanel2.Children.Add(this.pBtnNext, 2, 0);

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
			this.pBtnBack.Text = "Indietro";
			this.pBtnBack.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
			this.pBtnBack.TextImageSpacing = 5;
			this.pBtnBack.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnBack_Click);
			// 
			// pBtnNext
			// 
			this.pBtnNext.BackColor = System.Drawing.Color.Transparent;
			this.pBtnNext.BorderColor = System.Drawing.Color.Transparent;
			this.pBtnNext.BorderThickness = 0;
			this.pBtnNext.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
			this.pBtnNext.FocusedBackground.BorderThickness = 0;
			this.pBtnNext.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
			this.pBtnNext.ForeColor = System.Drawing.Color.LightSteelBlue;
			this.pBtnNext.Image = ((System.Drawing.Image)(resources.GetObject("pBtnNext.Image")));
			this.pBtnNext.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pBtnNext.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 60);
			this.pBtnNext.Name = "pBtnNext";
			this.pBtnNext.PressedBackground.BackColor = System.Drawing.Color.Transparent;
			this.pBtnNext.TabIndex = 1;
			this.pBtnNext.Text = "Avanti";
			this.pBtnNext.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
			this.pBtnNext.TextImageRelation = Renvaren.UIElements.TextImageRelation.TextBeforeImage;
			this.pBtnNext.TextImageSpacing = 5;
			this.pBtnNext.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnNext_Click);
			// 
			// pClearCustomizedPanel
			// 
			this.pClearCustomizedPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
			this.pClearCustomizedPanel.Name = "pClearCustomizedPanel";
			this.pClearCustomizedPanel.TabIndex = 8;
			// 
			// FoldersForm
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
			this.Name = "FoldersForm";
			this.Text = "FoldersForm";
			this.uiElementPanelControl1.ResumeElementLayout(false);
			this.pClearCustomizedPanel.ResumeLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
