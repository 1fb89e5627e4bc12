/*
 * Drives a three-stage restore wizard whose current stage is held in pStatus, which only the Next
 * handler advances. The first stage asks whether to delete the customized directory on the flash
 * disk. The second collects an image file and directory from the restore panel. The third shows
 * the result of UpdateManager.GhostRestore, after which Next closes the form. The yes/no, restore
 * and message panels share one grid cell, and each stage shows exactly one of them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Renvaren.UIElements;
using Start.GUI.Panel;
using Ionic.Zip;

namespace Start.GUI {
	/// <summary>
	/// Summary description for GhostRestoreForm.
	/// </summary>
	/// 
	public class GhostRestoreForm : Form {
		private enum ProcedureStatus {
			CustomizedDelete,
			Restore,
			End
		}

		/// <summary>
		/// Starts at CustomizedDelete, the enum's first member and therefore the field's default
		/// value.
		/// </summary>
		private ProcedureStatus pStatus;

		private System.ComponentModel.IContainer components;
        private Renvaren.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private UIGridPanel uiGridPanel1;
        private UIMessagePanel pPnlMsg;
        private UIGridPanel uiGridPanel2;
        private UIButton pBtnNext;
        private UIButton pBtnBack;
        private UIYesNoPanel pPnlYesNo;
        private UIGhostRestorePanel pPnlRestore;


		public GhostRestoreForm() {
			InitializeComponent();

			Bounds = Screen.PrimaryScreen.WorkingArea;					//Size

			pPnlMsg.Title = StartResourceManager.Instance.GetString("GhostRestore");
			pPnlYesNo.Title = StartResourceManager.Instance.GetString("GhostRestore");
			pPnlRestore.Title = StartResourceManager.Instance.GetString("GhostRestore");
			pPnlYesNo.ChoiceText = StartResourceManager.Instance.GetString("Customized_delete");
			pPnlYesNo.Visible = true;
			pPnlMsg.Visible = false;
			pPnlRestore.Visible = false;

			pBtnBack.Text = StartResourceManager.Instance.GetString("Back");
			pBtnNext.Text = StartResourceManager.Instance.GetString("Next");
		}

		private void pBtnNext_Click(Object sender, UIMouseEventArgs e) {
			switch(pStatus) {
				case ProcedureStatus.CustomizedDelete:
					// A failed delete is only logged, and the wizard still moves on to the restore
					// stage. Back is hidden only when the delete was chosen, so answering no keeps
					// the way out open.
					if(pPnlYesNo.GetChoice()) {
						try {
							pBtnBack.Visible = false;
							pBtnNext.Visible = true;
							this.Refresh();
							FileSystemManager.DeleteDirectory("\\FlashDisk\\extern\\customized");
						} catch(Exception error) {
							ApplicationLogger.WriteLog("Customize delete error: " + error.Message);
						}
					}
					pBtnNext.Visible = true;
					pStatus = ProcedureStatus.Restore;
					pPnlRestore.Visible = true;
					// The message panel stays hidden while the restore panel is shown; both sit
					// in the same grid cell.
					pPnlMsg.Visible = false;
					pPnlYesNo.Visible = false;
					pPnlRestore.DetailText = StartResourceManager.Instance.GetString("Warning");
					break;
				case ProcedureStatus.Restore:
					string fileName = pPnlRestore.GetFileName();
					string dirName = pPnlRestore.GetDirName();
					// If either name is missing, the click is ignored and the stage stays at
					// Restore, so the user can pick again.
					if(String.IsNullOrEmpty(dirName) || String.IsNullOrEmpty(fileName)) 
						return;

					pPnlRestore.Visible = false;
					pPnlMsg.Visible = true;
					pPnlMsg.Message = StartResourceManager.Instance.GetString("Restore_progress");
					// Both buttons are hidden and the form repainted before the synchronous
					// restore call. This keeps the message panel visible while the restore runs
					// and stops the user from interrupting it.
					pBtnBack.Visible = false;
					pBtnNext.Visible = false;
					this.Refresh();
					
					try {
						UpdateManager.GhostRestore(dirName, fileName, new EventHandler<ExtractProgressEventArgs>(pPnlMsg.ProgressDelegate));
						pPnlMsg.Message = StartResourceManager.Instance.GetString("Restore_ok");
						ConfigurationLogger.WriteLog("System image restored", true);
					} catch(Exception errore) {
						pPnlMsg.Message = StartResourceManager.Instance.GetString("Restore_err") + errore.Message;
						ApplicationLogger.WriteLog("System image restored error: " + errore.Message);
					} finally {
						// Whether the restore succeeds or fails, Next reappears and the stage
						// becomes End. Back stays hidden, so the only way out is the closing Next
						// click.
						pBtnNext.Visible = true;
						pStatus = ProcedureStatus.End;
					}
					break;
				case ProcedureStatus.End:
					Close();
					break;
			}
		}

		//chiusura
		private void pBtnBack_Click(Object sender, UIMouseEventArgs e) {
			Close();
		}

		#region Codice generato da Progettazione Windows Form

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GhostRestoreForm));
            this.uiElementPanelControl1 = new Renvaren.UIElements.Controls.UIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pPnlMsg = new Start.GUI.Panel.UIMessagePanel();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.pBtnBack = new Renvaren.UIElements.UIButton();
            this.pBtnNext = new Renvaren.UIElements.UIButton();
            this.pPnlYesNo = new Start.GUI.Panel.UIYesNoPanel();
            this.pPnlRestore = new Start.GUI.UIGhostRestorePanel();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.pPnlMsg.SuspendLayout();
            this.pPnlYesNo.SuspendLayout();
            this.pPnlRestore.SuspendLayout();
            this.SuspendLayout();
            // 
            // GhostRestoreForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.AutoScroll = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "GhostRestoreForm";
            this.Text = "UpdateForm";
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(60)))), ((int)(((byte)(89)))));
            this.uiElementPanelControl1.Children.Add(this.uiGridPanel1);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
            this.uiElementPanelControl1.TabIndex = 1;
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.pPnlMsg, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 1);
            this.uiGridPanel1.Children.Add(this.pPnlYesNo, 0, 0);
            this.uiGridPanel1.Children.Add(this.pPnlRestore, 0, 0);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            // 
            // pPnlMsg
            // 
            this.pPnlMsg.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 420);
            this.pPnlMsg.Message = "pLblMessage";
            this.pPnlMsg.Name = "pPnlMsg";
            this.pPnlMsg.TabIndex = 2;
            this.pPnlMsg.Title = "Message";
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.Children.Add(this.pBtnBack, 0, 0);
            this.uiGridPanel2.Children.Add(this.pBtnNext, 2, 0);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200D, Renvaren.UIElements.GridLineValueType.Absolute, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage, true));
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
            this.pBtnBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 60);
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
            // pPnlYesNo
            // 
            this.pPnlYesNo.ChoiceText = "pLblText";
            this.pPnlYesNo.DetailText = "";
            this.pPnlYesNo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
            this.pPnlYesNo.Name = "pPnlYesNo";
            this.pPnlYesNo.TabIndex = 4;
            this.pPnlYesNo.Title = "Scelta";
            // 
            // pPnlRestore
            // 
            this.pPnlRestore.DetailText = "";
            this.pPnlRestore.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
            this.pPnlRestore.Name = "pPnlRestore";
            this.pPnlRestore.TabIndex = 5;
            this.pPnlRestore.Title = "pLblTitle";
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.pPnlMsg.ResumeLayout();
            this.pPnlYesNo.ResumeLayout();
            this.pPnlRestore.ResumeLayout();
            this.ResumeLayout(false);

        }
		#endregion
		#endregion
	}
}
