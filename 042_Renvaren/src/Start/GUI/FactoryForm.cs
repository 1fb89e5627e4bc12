/*
 * Walks the user through a three-question factory reset on a full-screen form, using one yes/no
 * panel whose text changes per step. The private pStatus field records which question is on
 * screen. Each Next click acts on the current answer, loads the next question and advances the
 * state. The first answer can remove \FlashDisk\extern\customized and the second the folder named
 * by UpdateManager.SYSTEM_FOLDER. The third calls UpdateManager.DeleteConfigurationFolders,
 * reports the outcome on a message panel and in a pop-up, and closes the form. Back closes the
 * form at any step, and folders removed in earlier steps are not restored.
 */
using System;
using System.Text;
using System.Drawing;
using System.Data;
using System.Security;
using System.Windows.Forms;
using System.ComponentModel;
using Renvaren.UIElements;
using Renvaren.ObjectModel;

namespace Start.GUI
{
    /// <summary>
    /// Factory Form
    /// </summary>
    /// <remarks>Restore factory configuration<br />
    /// 
    /// </remarks>
    public class FactoryForm : System.Windows.Forms.Form
    {
        #region --- Variable ---
        //----------------------------------------------------------------------

        private ProcedureStatus pStatus;
        
        private Container components = null;

        private Renvaren.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private Start.GUI.Panel.UIMessagePanel pPnlMsg;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private Renvaren.UIElements.UIButton pBtnBack;
        private Renvaren.UIElements.UIButton pBtnNext;
        private Start.GUI.Panel.UIYesNoPanel pPnlYesNo;


        //----------------------------------------------------------------------
        #endregion



        #region --- Enum ---
        //----------------------------------------------------------------------

        private enum ProcedureStatus
        {
            /// <summary>
            /// As the first member this is the value pStatus holds before any assignment, so the
            /// wizard starts at this step.
            /// </summary>
            CustomizedDelete,
            SystemDelete,
            Delete
        }

        //----------------------------------------------------------------------
        #endregion



        #region --- Costructor ---
        //----------------------------------------------------------------------

        public FactoryForm()
        {
            InitializeComponent();

            //set location
            Bounds = Screen.PrimaryScreen.WorkingArea;

            //panel
            this.pPnlYesNo.Title = StartResourceManager.Instance.GetString("Factory");
            // The first question is set here rather than in the click handler, so it has to match
            // the CustomizedDelete step that pStatus starts in.
            this.pPnlYesNo.ChoiceText = StartResourceManager.Instance.GetString("Customized_delete");
            this.pPnlYesNo.Visible = true;

            // The message panel shares the yes/no panel's grid cell, so it is hidden until the
            // final step has a result to show.
            this.pPnlMsg.Visible = false;

            //buttons
            this.pBtnBack.Text = StartResourceManager.Instance.GetString("Back");
            this.pBtnNext.Text = StartResourceManager.Instance.GetString("Next");
        }

        //----------------------------------------------------------------------
        #endregion        



        #region --- EVENT ---
        //----------------------------------------------------------------------

        private void pBtnBack_Click(object sender, UIMouseEventArgs e)
        {
            // Closing does not undo deletions already made by earlier Next clicks.
            Close();
        }

        private void pBtnNext_Click(object sender, UIMouseEventArgs e)
        {
            // Each case handles the answer to the question currently shown, then either loads the
            // next question or, in the last step, closes the form.
            switch (pStatus)
            {
                // customized delete
                case ProcedureStatus.CustomizedDelete:
                    // A no answer skips the deletion but still advances, so every question is
                    // asked once and in this order.
                    if (pPnlYesNo.GetChoice() == true)
                    {
                        //delete folder
                        FileSystemManager.DeleteDirectory("\\FlashDisk\\extern\\customized");
                    }
                    //next procedure
                    pStatus = ProcedureStatus.SystemDelete;
                    // Re-applies the question view with Next visible and the message panel hidden
                    // before loading the next question's text and warning.
                    pBtnNext.Visible = true;
                    pPnlMsg.Visible = false;
                    pPnlYesNo.ChoiceText = StartResourceManager.Instance.GetString("System_Delete");
                    pPnlYesNo.Visible = true;
                    pPnlYesNo.DetailText = StartResourceManager.Instance.GetString("System_DeleteWarning");
                    break;

                // system delete
                case ProcedureStatus.SystemDelete:
                    // Same pattern as the previous step: a yes answer deletes, and either answer
                    // moves on to the final confirmation.
                    if (pPnlYesNo.GetChoice() == true)
                    {
                        //delete folder
                        FileSystemManager.DeleteDirectory(UpdateManager.SYSTEM_FOLDER);
                    }
                    //next procedure
                    pStatus = ProcedureStatus.Delete;
                    pBtnNext.Visible = true;
                    pPnlMsg.Visible = false;
                    pPnlYesNo.ChoiceText = StartResourceManager.Instance.GetString("Factory_request");
                    pPnlYesNo.Visible = true;
                    pPnlYesNo.DetailText = StartResourceManager.Instance.GetString("Warning");
                    break;

                //configuration delete
                case ProcedureStatus.Delete:
                    // With a no answer nothing is deleted and the form closes straight away; with
                    // yes, the form still closes after the outcome pop-up, whether the deletion
                    // succeeded or threw.
                    if (pPnlYesNo.GetChoice() == true)
                    {
                        try
                        {
                            //disable button
                            this.pBtnBack.Visible = false;
                            // Both buttons are hidden while the deletion runs and are not shown
                            // again, since the form closes at the end of this step.
                            this.pBtnNext.Visible = false;

                            // delete configuration
                            UpdateManager.DeleteConfigurationFolders();
                            this.pPnlMsg.Message = StartResourceManager.Instance.GetString("Factory_ok");

                            //view
                            this.pPnlMsg.ForceCompleteView();
                            this.pPnlYesNo.Visible = false;
                            this.pPnlMsg.Visible = true;
                            // Repaints so the result on the message panel is already visible
                            // before the pop-up call below.
                            Refresh();

                            //package info
                            ConfigurationLogger.WriteLog("Factory configuration restored!",true);

                            //factory message
                            Message.ShowMessage(StartResourceManager.Instance.GetString("Factory_ok"));
                        }
                        catch (Exception ex)
                        {
                            // The localized error prefix is followed by the exception text, and
                            // the same combined string is reused for the pop-up below.
                            this.pPnlMsg.Message = StartResourceManager.Instance.GetString("Factory_err") + ex.Message;
                            this.pPnlYesNo.Visible = false;
                            this.pPnlMsg.Visible = true;
                            Refresh();
                            ApplicationLogger.WriteLog("Factory configuration error: " + ex.Message);

                            //error message
                            Message.ShowMessage(this.pPnlMsg.Message);
                        }

                    }
                    //close
                    Close();
                    break;
            }
        }

        #endregion      



        #region --- Windows Form Designer generated code ---
        //----------------------------------------------------------------------

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // The null check lets Dispose run when no component container was created.
                if(components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
		
        //----------------------------------------------------------------------

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FoldersForm));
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
			this.uiGridPanel1.Children.Add(this.pPnlYesNo, 0, 0);
			this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
			this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
			this.uiGridPanel1.Name = "uiGridPanel1";
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percentage, true));
			this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60, Renvaren.UIElements.GridLineValueType.Absolute, true));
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
			// pPnlYesNo
			// 
			this.pPnlYesNo.ChoiceText = "pLblText";
			this.pPnlYesNo.DetailText = "";
			this.pPnlYesNo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
			this.pPnlYesNo.Name = "pPnlYesNo";
			this.pPnlYesNo.TabIndex = 4;
			this.pPnlYesNo.Title = "Scelta";
			// 
			// FactoryForm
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
			this.Text = "UpdateForm";
			this.uiElementPanelControl1.ResumeElementLayout(false);
			this.pPnlMsg.ResumeLayout();
			this.pPnlYesNo.ResumeLayout();
			this.ResumeLayout(false);

		}
		#endregion
    }
}
