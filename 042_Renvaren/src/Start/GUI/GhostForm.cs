/*
 * Presents a two-step wizard screen that runs one of three storage operations, picked by the
 * Actions value passed in: creating a software image, exporting logs or exporting the EVDELIX
 * folder. The first step shows the device panel, where the target storage device is chosen. Next
 * then hides that panel, shows the message panel in the same grid cell, and passes the device and
 * progress handlers to UpdateManager. Whether the Back button is visible doubles as the step flag:
 * it is visible only before the operation runs, so a second Next press closes the form.
 */
using System;
using System.Windows.Forms;
using Renvaren.UIElements;
using Start.GUI.Panel;
using Ionic.Zip;

namespace Start.GUI {
	/// <summary>
	/// Summary description for GhostForm.
	/// </summary>
	public class GhostForm : Form {
		/// <summary>
		/// The chosen operation, fixed at construction. Both the constructor and the Next handler
		/// read it to pick the panel titles and the routine to run.
		/// </summary>
		private readonly Actions pType;
		private System.ComponentModel.IContainer components;
        private Renvaren.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private UIGridPanel uiGridPanel1;
        private UIMessagePanel pPnlMsg;
        private UIDevicePanel pPnlDevice;
        private UIGridPanel uiGridPanel2;
        private UIButton pBtnBack;
        private UIButton pBtnNext;

		/// <summary>
		/// The form fills the whole primary-screen working area rather than the designer's 640x480.
		/// If type matches none of the three cases, the panel titles keep their designer text and
		/// Next does nothing on the first step.
		/// </summary>
		public GhostForm(Actions type) {
			InitializeComponent();

			Bounds = Screen.PrimaryScreen.WorkingArea;					//Size

			pType = type;
			pPnlDevice.Visible = true;
			pPnlDevice.DetailText = StartResourceManager.Instance.GetString("Warning");
			pPnlMsg.Visible = false;

			pBtnBack.Text = StartResourceManager.Instance.GetString("Back");
			pBtnNext.Text = StartResourceManager.Instance.GetString("Next");

			switch(pType) {
				case Actions.GHOST_BKP: 
					pPnlDevice.Title = StartResourceManager.Instance.GetString("Ghost");
					pPnlMsg.Title = StartResourceManager.Instance.GetString("Ghost");
					break;
				case Actions.EXP_LOG:
					pPnlDevice.Title = StartResourceManager.Instance.GetString("Export_Log");
					pPnlMsg.Title = StartResourceManager.Instance.GetString("Export_Log");
					break;
				case Actions.EXP_EVDELIX:
					pPnlDevice.Title = StartResourceManager.Instance.GetString("Export_EVDELIX");
					pPnlMsg.Title = StartResourceManager.Instance.GetString("Export_EVDELIX");
					break;
			}
		}

		//chiusura
		private void pBtnBack_Click(Object sender, UIMouseEventArgs e) {
			Close();
		}

        private void pBtnNext_Click(Object sender, UIMouseEventArgs e) {
			// Back is hidden as soon as an operation starts and is never shown again. A visible
			// Back therefore means the operation has not yet run.
			if(pBtnBack.Visible) {
				switch(pType) {
					case Actions.GHOST_BKP: 
						CreateGhost();
						break;
					case Actions.EXP_LOG:
						ExportLog();
						break;
					case Actions.EXP_EVDELIX:
						ExportEVDELIX();
						break;
				}
			} else {
				Close();
			}
		}

		//Metodi legati alle funzioni
		private void CreateGhost() {

			// Back and Next are hidden before the long call so the user cannot start it twice or
			// close mid-run. Refresh forces the swapped panels and message to paint, because the
			// call runs synchronously on the UI thread.
			pBtnBack.Visible = false;
			pPnlDevice.Visible = false;
			pBtnNext.Visible = false;
			pPnlMsg.Visible = true;
			pPnlMsg.Message = StartResourceManager.Instance.GetString("Clone_progress");

			Refresh();
			try {
				// Both progress handlers feed the same message panel: one fires as entries are
				// added to the zip archive, the other while the archive is saved.
				UpdateManager.GhostCreation(pPnlDevice.GetStorageDevice(), new EventHandler<AddProgressEventArgs>(pPnlMsg.ProgressDelegate), new EventHandler<SaveProgressEventArgs>(pPnlMsg.ProgressDelegate));
				pPnlMsg.Message = StartResourceManager.Instance.GetString("Clone_ok");
				ApplicationLogger.WriteLog("Create software image");
			} catch(Exception e) {
				pPnlMsg.Message = StartResourceManager.Instance.GetString("Clone_err") + e.Message;
				ApplicationLogger.WriteLog("Create software image error: " + e.Message);
			} finally {
				// Next is restored whatever the outcome. With Back now hidden, pressing it closes
				// the form.
				pBtnNext.Visible = true;
			}
		}

		private void ExportEVDELIX() {
			pBtnBack.Visible = false;
			pPnlDevice.Visible = false;
			pBtnNext.Visible = false;
			pPnlMsg.Visible = true;
			pPnlMsg.Message = StartResourceManager.Instance.GetString("Export_progress");

			Refresh();
			try {
				UpdateManager.ExportEVDELIX(pPnlDevice.GetStorageDevice(), new EventHandler<AddProgressEventArgs>(pPnlMsg.ProgressDelegate), new EventHandler<SaveProgressEventArgs>(pPnlMsg.ProgressDelegate));
				// Forces the progress display into its finished state before the success message
				// replaces the progress text.
				pPnlMsg.ForceCompleteView();
				pPnlMsg.Message = StartResourceManager.Instance.GetString("Export_ok");
				ConfigurationLogger.WriteLog("EVDELIX folder exported!", false);
			} catch(Exception e) {
				pPnlMsg.Message = StartResourceManager.Instance.GetString("Export_err") + e.Message;
				ApplicationLogger.WriteLog("EVDELIX folder export failed: " + e.Message);
			} finally {
				pBtnNext.Visible = true;
			}
		}

		private void ExportLog() {
			pBtnBack.Visible = false;
			pPnlDevice.Visible = false;
			pBtnNext.Visible = false;
			pPnlMsg.Visible = true;
			pPnlMsg.Message = StartResourceManager.Instance.GetString("Export_progress");

			Refresh();
			try {
				UpdateManager.ExportLog(pPnlDevice.GetStorageDevice(), new EventHandler<AddProgressEventArgs>(pPnlMsg.ProgressDelegate), new EventHandler<SaveProgressEventArgs>(pPnlMsg.ProgressDelegate));
				pPnlMsg.ForceCompleteView();
				pPnlMsg.Message = StartResourceManager.Instance.GetString("Export_ok");
			} catch(Exception e) {
				pPnlMsg.Message = StartResourceManager.Instance.GetString("Export_err") + e.Message;
			} finally {
				pBtnNext.Visible = true;
			}
		}

		#region Codice generato da Progettazione Windows Form

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Only designer-created components are released here; base.Dispose then disposes the
			// child controls.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GhostForm));
            this.uiElementPanelControl1 = new Renvaren.UIElements.Controls.UIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pPnlMsg = new Start.GUI.Panel.UIMessagePanel();
            this.pPnlDevice = new Start.GUI.Panel.UIDevicePanel();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.pBtnBack = new Renvaren.UIElements.UIButton();
            this.pBtnNext = new Renvaren.UIElements.UIButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.pPnlMsg.SuspendLayout();
            this.pPnlDevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // GhostForm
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
            this.Name = "GhostForm";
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
            this.uiGridPanel1.Children.Add(this.pPnlDevice, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 1);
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
            // pPnlDevice
            // 
            this.pPnlDevice.DetailText = "";
            this.pPnlDevice.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 420);
            this.pPnlDevice.Name = "pPnlDevice";
            this.pPnlDevice.TabIndex = 2;
            this.pPnlDevice.Title = "pLblTitle";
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
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.pPnlMsg.ResumeLayout();
            this.pPnlDevice.ResumeLayout();
            this.ResumeLayout(false);

        }
		#endregion
		#endregion

	}
}
