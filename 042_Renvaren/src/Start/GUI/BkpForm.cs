/*
 * Runs a full-screen backup step. The backup panel collects the checked items and a storage
 * device. Next passes them to UpdateManager.BackupCreation, and the message panel's
 * ProgressDelegate handles both the zip add and save progress events. Both panels sit in the same
 * grid cell, so the form switches between them by visibility. While Back is visible, Next starts a
 * backup; Back stays hidden afterwards, so a later Next click closes the form.
 */
using Ionic.Zip;
using Renvaren.UIElements;
using Start.GUI.Panel;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Start.GUI
{
	public class BkpForm : Form
	{
		private IContainer components;

		private Renvaren.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;

		private Renvaren.UIElements.UIGridPanel uiGridPanel1;

		private UIMessagePanel pPnlMsg;

		private Renvaren.UIElements.UIGridPanel uiGridPanel2;

		private Renvaren.UIElements.UIButton pBtnBack;

		private Renvaren.UIElements.UIButton pBtnNext;

		private UIBackupPanel pPnlBkp;

		public BkpForm()
		{
			this.InitializeComponent();
			base.Bounds = Screen.PrimaryScreen.WorkingArea;
			this.pPnlBkp.Title = StartResourceManager.Instance.GetString("Bkp");
			this.pPnlMsg.Title = StartResourceManager.Instance.GetString("Bkp");
			this.pPnlBkp.Visible = true;
			this.pPnlBkp.DetailText = StartResourceManager.Instance.GetString("Warning");
			this.pPnlMsg.Visible = false;
			this.pBtnBack.Text = StartResourceManager.Instance.GetString("Back");
			this.pBtnNext.Text = StartResourceManager.Instance.GetString("Next");
		}

		private void pBtnNext_Click(object sender, UIMouseEventArgs e)
		{
			if (this.pBtnBack.Visible)
			{
				// With no checked items and CSV backup off there is nothing to back up, so the
				// click is ignored and the selection screen stays.
				if (this.pPnlBkp.GetCheckedItems().Count <= 0 && !UpdateManager.backupCSV)
				{
					return;
				}
				this.pBtnBack.Visible = false;
				this.pBtnNext.Visible = false;
				this.pPnlBkp.Visible = false;
				this.pPnlMsg.Visible = true;
				this.pPnlMsg.Message = StartResourceManager.Instance.GetString("Bkp_progress");
				// Repaints now so the progress message shows before BackupCreation runs
				// synchronously inside this click handler.
				this.Refresh();
				try
				{
					// Counts one step per checked item plus one, plus one more for CSV; for
					// example, 3 checked items give 5 with CSV and 4 without.
					int total = UpdateManager.backupCSV ? (this.pPnlBkp.GetCheckedItems().Count + 2) : (this.pPnlBkp.GetCheckedItems().Count + 1);
					string message;
					int done = UpdateManager.BackupCreation(this.pPnlBkp.GetCheckedItems(), this.pPnlBkp.GetStorageDevice(), new EventHandler<AddProgressEventArgs>(this.pPnlMsg.ProgressDelegate), new EventHandler<SaveProgressEventArgs>(this.pPnlMsg.ProgressDelegate), out message);
					// Adds the CSV step so done is measured against the same total; a result of 4
					// with CSV on becomes 5 of 5.
					done = (UpdateManager.backupCSV ? (done + 1) : done);
					this.pPnlMsg.Message = string.Format("[{0}/{1}] {2}", done, total, StartResourceManager.Instance.GetString("Bkp_ok"));
					ApplicationLogger.WriteLog(string.Format("Configuration backup [BkpForm - {0}/{1}]", done, total));
				}
				catch (Exception ex)
				{
					this.pPnlMsg.Message = StartResourceManager.Instance.GetString("Bkp_err") + ex.Message;
					ApplicationLogger.WriteLog("Configuration backup error: " + ex.Message);
				}
				finally
				{
					// Runs on success and failure alike; with Back still hidden, the next Next
					// click reaches Close.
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
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(BkpForm));
			this.uiElementPanelControl1 = new Renvaren.UIElements.Controls.UIElementPanelControl();
			this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
			this.pPnlMsg = new Start.GUI.Panel.UIMessagePanel();
			this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
			this.pBtnBack = new Renvaren.UIElements.UIButton();
			this.pBtnNext = new Renvaren.UIElements.UIButton();
			this.pPnlBkp = new Start.GUI.Panel.UIBackupPanel();
			this.uiElementPanelControl1.SuspendElementLayout();
			this.pPnlMsg.SuspendLayout();
			this.pPnlBkp.SuspendLayout();
			base.SuspendLayout();
			this.uiElementPanelControl1.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
			this.uiElementPanelControl1.Children.Add(this.uiGridPanel1);
			this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiElementPanelControl1.Name = "uiElementPanelControl1";
			this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
			this.uiGridPanel1.Children.Add(this.pPnlMsg, 0, 0);
			this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 1);
			this.uiGridPanel1.Children.Add(this.pPnlBkp, 0, 0);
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
			this.pPnlBkp.DetailText = "";
			this.pPnlBkp.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
			this.pPnlBkp.Name = "pPnlBkp";
			this.pPnlBkp.TabIndex = 4;
			this.pPnlBkp.Title = "pLblTitle";
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.Window;
			base.ClientSize = new System.Drawing.Size(640, 480);
			base.ControlBox = false;
			base.Controls.Add(this.uiElementPanelControl1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.MinimizeBox = false;
			base.Name = "BkpForm";
			this.Text = "UpdateForm";
			this.uiElementPanelControl1.ResumeElementLayout(false);
			this.pPnlMsg.ResumeLayout();
			this.pPnlBkp.ResumeLayout();
			base.ResumeLayout(false);
		}
	}
}
