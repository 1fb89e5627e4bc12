/*
 * Runs a one-screen patch installer. The form fills the primary screen's working area and first
 * shows an update panel where a patch file is chosen, with localized Back and Next buttons. The
 * first Next click swaps in a message panel and extracts the chosen archive into \FlashDisk\bkp\.
 * It then picks an .exe from that folder, checks it against checksum.txt from the same archive,
 * and runs it from \FlashDisk, blocking until it exits. On success or failure the extraction
 * folder is deleted and the attempt is logged. Back stays hidden afterwards, so the next Next
 * click closes the form.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;

namespace Start.GUI
{
    public class DeviceStartUpForm : System.Windows.Forms.Form
    {
        private Container components = null;
        private Renvaren.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private Renvaren.UIElements.UIButton pBtnBack;
        private Renvaren.UIElements.UIButton pBtnNext;
        private UIUpdatePanel pPnlUpdate;
        private Start.GUI.Panel.UIMessagePanel pPnlMsg;

        ///Costructor
        //----------------------------------------------------------------------

        public DeviceStartUpForm()
        {
            // InitializeComponent must run first because every panel and button set below is
            // created there.
            InitializeComponent();

            //set location
            Bounds = Screen.PrimaryScreen.WorkingArea;

            //panel
            this.pPnlUpdate.Visible = true;
            this.pPnlUpdate.Title = StartResourceManager.Instance.GetString("Startup");

            //buttons
            this.pBtnBack.Text = StartResourceManager.Instance.GetString("Back");
            this.pBtnNext.Text = StartResourceManager.Instance.GetString("Next");

            //panel
            this.pPnlMsg.Visible = false;
        }



        #region --- EVENT ---
        //----------------------------------------------------------------------

        private void pBtnNext_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Back's visibility is the only phase flag: it is visible only before the first Next
            // click, since this branch hides it and nothing shows it again, so a second click
            // falls to the else branch and closes the form.
            if (this.pBtnBack.Visible == true)
            {
                this.pBtnBack.Visible = false;
                this.pPnlUpdate.Visible = false;
                this.pPnlMsg.Visible = true;
                this.pPnlMsg.Message = StartResourceManager.Instance.GetString("Startup_progress");
                // The whole install runs synchronously on the UI thread, so the panel swap must be
                // painted here or it would not appear until the handler returns.
                Refresh();

                // Starts empty rather than unassigned so the finally block can log it even when
                // GetFileName throws; with no file chosen the log line reads Patch [].
                String pathPatch = String.Empty;

                try
                {
                    //disable button
                    this.pBtnNext.Visible = false;

                    // 1. verify patch presence
                    pathPatch = pPnlUpdate.GetFileName();

                    if (String.IsNullOrEmpty(pathPatch) == true)
                    {
                        throw new Exception("Patch filename not specified!");
                    }

                    // 2. unzip patch
                    this.pPnlMsg.Message = StartResourceManager.Instance.GetString("Startup_progress");
                    UpdateManager.ExtractZip(pathPatch, "\\FlashDisk\\bkp\\", this.pPnlMsg.ProgressDelegate);

                    // 3. verify application presence
                    String[] exePathArray = Directory.GetFiles("\\FlashDisk\\bkp\\", "*.exe");
                    // GetFiles returns an empty array when no .exe was extracted, which gives null
                    // here and the FileNotExist error below; with several .exe files, whichever
                    // GetFiles lists first is taken.
                    String exePath = exePathArray.Length > 0 ? exePathArray[0] : null;
                    if (String.IsNullOrEmpty(exePath) || File.Exists(exePath) == false)
                    {
                        throw new Exception(String.Format(StartResourceManager.Instance.GetString("FileNotExist"), exePath));
                    }

                    // 4. verify checksum
                    if (UpdateManager.VerifyStartChecksum(exePath, "\\FlashDisk\\bkp\\checksum.txt") == false)
                    {
                        throw new Exception(StartResourceManager.Instance.GetString("Checksum_err"));
                    }

                    // 5. exec new configuration
                    Process proc = new Process();
                    proc.StartInfo.FileName = exePath;
                    proc.StartInfo.WorkingDirectory = "\\FlashDisk";
                    proc.StartInfo.UseShellExecute = true;
                    proc.Start();
                    // Blocks until the launched program exits, so the completion message appears
                    // only after it ends.
                    proc.WaitForExit();

                    //view complete
                    this.pPnlMsg.Message = StartResourceManager.Instance.GetString("Startup_complete");
                    this.pPnlMsg.ForceCompleteView();
                    Refresh();
                }
                catch (Exception ex)
                {
                    // Any failure in steps 1 to 5 lands here and leaves the message panel visible,
                    // showing the localized error prefix followed by the exception text.
                    this.pPnlMsg.Message = StartResourceManager.Instance.GetString("Startup_err") + ex.Message;
                    ApplicationLogger.WriteLog("Patch error: " + ex.Message);
                }
                finally
                {
                    // Runs on success and on failure, so extracted files do not remain in
                    // \FlashDisk\bkp\ after a click; Next is then restored so the user can close
                    // the form.
                    FileSystemManager.DeleteDirectory("\\FlashDisk\\bkp\\");
                    ConfigurationLogger.WriteLog(String.Format("Patch [{0}]",pathPatch), true);
                    //restore button
                    this.pBtnNext.Visible = true;
                }
            }
            else
            {
                //close form
                Close();
            }
        }

        private void pBtnBack_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            //close form
            Close();
        }

        #endregion



        #region --- Windows Form Designer generated code ---
        //----------------------------------------------------------------------

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }


		/// <summary>
		/// The update and message panels share cell (0,0) of the outer grid above a 60-pixel button
		/// row, so only their visibility decides which one shows. The button grid places Back and
		/// Next in the two 200-pixel side columns around a stretching middle column.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(DeviceStartUpForm));
			this.uiElementPanelControl1 = new Renvaren.UIElements.Controls.UIElementPanelControl();
			this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
			this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
			this.pBtnBack = new Renvaren.UIElements.UIButton();
			this.pBtnNext = new Renvaren.UIElements.UIButton();
			this.pPnlMsg = new Start.GUI.Panel.UIMessagePanel();
			this.pPnlUpdate = new Start.GUI.UIUpdatePanel();
			this.uiElementPanelControl1.SuspendElementLayout();
			this.pPnlMsg.SuspendLayout();
			this.pPnlUpdate.SuspendLayout();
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
			this.uiGridPanel1.Children.Add(this.pPnlMsg, 0, 0);
			this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 1);
			this.uiGridPanel1.Children.Add(this.pPnlUpdate, 0, 0);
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
			this.pBtnBack.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("pBtnBack.Image")));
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
			this.pBtnNext.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("pBtnNext.Image")));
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
			// pPnlMsg
			// 
			this.pPnlMsg.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 420);
			this.pPnlMsg.Message = "pLblMessage";
			this.pPnlMsg.Name = "pPnlMsg";
			this.pPnlMsg.TabIndex = 2;
			this.pPnlMsg.Title = "Message";
			// 
			// pPnlUpdate
			// 
			this.pPnlUpdate.DetailText = "";
			this.pPnlUpdate.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 420);
			this.pPnlUpdate.Name = "pPnlUpdate";
			this.pPnlUpdate.TabIndex = 1;
			this.pPnlUpdate.Title = "Aggiornamento applicazione";
			// 
			// DeviceStartUpForm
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
			this.Name = "DeviceStartUpForm";
			this.Text = "UpdateForm";
			this.uiElementPanelControl1.ResumeElementLayout(false);
			this.pPnlMsg.ResumeLayout();
			this.pPnlUpdate.ResumeLayout();
			this.ResumeLayout(false);

		}
		#endregion

        //----------------------------------------------------------------------
    }
}
