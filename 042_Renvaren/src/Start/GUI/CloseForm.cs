/*
 * Asks the user to confirm a close. On a yes choice it calls ProcessManager.AccessManager(false)
 * and shows the result in the message panel, which shares the choice panel's grid cell. ShowForm
 * shows the form modally and returns pReboot. While Back is visible, Next acts on the choice; Back
 * stays hidden afterwards, so a later Next click closes the form.
 */
using Renvaren.UIElements;
using Start.GUI.Panel;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Start.GUI
{
	public class CloseForm : Form
	{
		/// <summary>
		/// Becomes true only when AccessManager returns without throwing; ShowForm reads it after
		/// the dialog closes.
		/// </summary>
		private bool pReboot;

		private IContainer components;

		private Renvaren.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;

		private Renvaren.UIElements.UIGridPanel uiGridPanel1;

		private UIMessagePanel pPnlMsg;

		private Renvaren.UIElements.UIGridPanel uiGridPanel2;

		private Renvaren.UIElements.UIButton pBtnBack;

		private Renvaren.UIElements.UIButton pBtnNext;

		private UIYesNoPanel pPnlYesNo;

		public CloseForm()
		{
			this.InitializeComponent();
			base.Bounds = Screen.PrimaryScreen.WorkingArea;
			this.pPnlYesNo.Title = StartResourceManager.Instance.GetString("Close_title");
			this.pPnlYesNo.ChoiceText = StartResourceManager.Instance.GetString("Close_request");
			this.pPnlYesNo.Visible = true;
			this.pPnlMsg.Visible = false;
			this.pBtnBack.Text = StartResourceManager.Instance.GetString("Back");
			this.pBtnNext.Text = StartResourceManager.Instance.GetString("Next");
			this.pReboot = false;
		}

		private void pBtnNext_Click(object sender, UIMouseEventArgs e)
		{
			// A "no" choice skips AccessManager and just closes the form, leaving pReboot false.
			if (this.pBtnBack.Visible && this.pPnlYesNo.GetChoice())
			{
				this.pBtnBack.Visible = false;
				try
				{
					this.pBtnNext.Visible = false;
					ProcessManager.AccessManager(false);
					this.pPnlMsg.Message = StartResourceManager.Instance.GetString("Close_ok");
					this.pPnlYesNo.Visible = false;
					this.pPnlMsg.Visible = true;
					this.Refresh();
					// Set last, so an exception from AccessManager leaves it false and the error
					// path is taken instead.
					this.pReboot = true;
				}
				catch (Exception ex)
				{
					this.pPnlMsg.Message = StartResourceManager.Instance.GetString("Close_err") + ex.Message;
					this.pPnlYesNo.Visible = false;
					this.pPnlMsg.Visible = true;
					ApplicationLogger.WriteLog("System lock error: " + ex.Message);
				}
				finally
				{
					// Restores Next on both paths while Back stays hidden, so the next click
					// closes the form.
					this.pBtnNext.Visible = true;
				}
				return;
			}
			base.Close();
		}

		private void pBtnBack_Click(object sender, UIMouseEventArgs e)
		{
			base.Close();
		}

		public bool ShowForm()
		{
			// ShowDialog blocks until Close is called, so the returned flag reflects the final
			// outcome.
			base.ShowDialog();
			return this.pReboot;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(CloseForm));
			this.uiElementPanelControl1 = new Renvaren.UIElements.Controls.UIElementPanelControl();
			this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
			this.pPnlMsg = new Start.GUI.Panel.UIMessagePanel();
			this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
			this.pBtnBack = new Renvaren.UIElements.UIButton();
			this.pBtnNext = new Renvaren.UIElements.UIButton();
			this.pPnlYesNo = new Start.GUI.Panel.UIYesNoPanel();
			this.uiElementPanelControl1.SuspendElementLayout();
			this.pPnlMsg.SuspendLayout();
			this.pPnlYesNo.SuspendLayout();
			base.SuspendLayout();
			this.uiElementPanelControl1.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
			this.uiElementPanelControl1.Children.Add(this.uiGridPanel1);
			this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiElementPanelControl1.Name = "uiElementPanelControl1";
			this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
			this.uiGridPanel1.Children.Add(this.pPnlMsg, 0, 0);
			this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 1);
			this.uiGridPanel1.Children.Add(this.pPnlYesNo, 0, 0);
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100.0, Renvaren.UIElements.GridLineValueType.Percentage, true));
			this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
			this.uiGridPanel1.Name = "uiGridPanel1";
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100.0, Renvaren.UIElements.GridLineValueType.Percentage, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60.0, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.pPnlMsg.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 420);
			this.pPnlMsg.Message = "pLblMessage";
			this.pPnlMsg.Name = "pPnlMsg";
			this.pPnlMsg.TabIndex = 2;
			this.pPnlMsg.Title = "Message";
			this.uiGridPanel2.Children.Add(this.pBtnBack, 0, 0);
			this.uiGridPanel2.Children.Add(this.pBtnNext, 2, 0);
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200.0, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100.0, Renvaren.UIElements.GridLineValueType.Percentage, true));
			this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200.0, Renvaren.UIElements.GridLineValueType.Absolute, true));
			this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
			this.uiGridPanel2.Name = "uiGridPanel2";
			this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100.0, Renvaren.UIElements.GridLineValueType.Percentage, true));
			this.uiGridPanel2.TabIndex = 3;
			this.pBtnBack.BackColor = System.Drawing.Color.Transparent;
			this.pBtnBack.BorderColor = System.Drawing.Color.Transparent;
			this.pBtnBack.BorderThickness = 0;
			this.pBtnBack.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
			this.pBtnBack.FocusedBackground.BorderThickness = 0;
			this.pBtnBack.Font = new System.Drawing.Font("Roboto", 12f, System.Drawing.FontStyle.Bold);
			this.pBtnBack.ForeColor = System.Drawing.Color.LightSteelBlue;
			this.pBtnBack.Image = (System.Drawing.Image)componentResourceManager.GetObject("pBtnBack.Image");
			this.pBtnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pBtnBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 60);
			this.pBtnBack.Name = "pBtnBack";
			this.pBtnBack.PressedBackground.BackColor = System.Drawing.Color.Transparent;
			this.pBtnBack.Text = "Indietro";
			this.pBtnBack.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
			this.pBtnBack.TextImageSpacing = 5;
			this.pBtnBack.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnBack_Click);
			this.pBtnNext.BackColor = System.Drawing.Color.Transparent;
			this.pBtnNext.BorderColor = System.Drawing.Color.Transparent;
			this.pBtnNext.BorderThickness = 0;
			this.pBtnNext.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
			this.pBtnNext.FocusedBackground.BorderThickness = 0;
			this.pBtnNext.Font = new System.Drawing.Font("Roboto", 12f, System.Drawing.FontStyle.Bold);
			this.pBtnNext.ForeColor = System.Drawing.Color.LightSteelBlue;
			this.pBtnNext.Image = (System.Drawing.Image)componentResourceManager.GetObject("pBtnNext.Image");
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
			this.pPnlYesNo.ChoiceText = "pLblText";
			this.pPnlYesNo.DetailText = "";
			this.pPnlYesNo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
			this.pPnlYesNo.Name = "pPnlYesNo";
			this.pPnlYesNo.TabIndex = 4;
			this.pPnlYesNo.Title = "Scelta";
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.Window;
			base.ClientSize = new System.Drawing.Size(640, 480);
			base.ControlBox = false;
			base.Controls.Add(this.uiElementPanelControl1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.MinimizeBox = false;
			base.Name = "CloseForm";
			this.Text = "UpdateForm";
			this.uiElementPanelControl1.ResumeElementLayout(false);
			this.pPnlMsg.ResumeLayout();
			this.pPnlYesNo.ResumeLayout();
			base.ResumeLayout(false);
		}
	}
}
