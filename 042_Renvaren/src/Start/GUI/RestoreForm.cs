/*
 * A full-screen wizard that restores a configuration backup in three steps, driven by _pStatus and
 * advanced only by the Next button. The first press can delete the customized directory, depending
 * on the yes/no panel. It then shows the restore panel and has it search for restore sources. The
 * second press takes the file and directory picked on that panel and runs
 * UpdateManager.BackupRestore on the checked items, with progress and the result shown on the
 * message panel. The third press closes the form.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Ionic.Zip;
using Renvaren.UIElements;

#endregion

namespace Start.GUI
{
    public class RestoreForm : Form
    {
        private readonly IContainer _components = null;
        /// <summary>
        /// Current wizard step; it starts at CustomizedDelete (the enum's default value) and only
        /// pBtnNext_Click changes it.
        /// </summary>
        private ProcedureStatus _pStatus;
        private UIButton pBtnBack;
        private UIButton pBtnNext;
        private Panel.UIMessagePanel pPnlMsg;
        private Panel.UIRestorePanel pPnlRestore;
        private Panel.UIYesNoPanel pPnlYesNo;
        private Renvaren.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private UIGridPanel uiGridPanel1;
        private UIGridPanel uiGridPanel2;

        public RestoreForm()
        {
            InitializeComponent();

            Bounds = Screen.PrimaryScreen.WorkingArea;

            pPnlMsg.Title = StartResourceManager.Instance.GetString("Restore");
            pPnlRestore.Title = StartResourceManager.Instance.GetString("Restore");
            pPnlYesNo.Title = StartResourceManager.Instance.GetString("Restore");

            pBtnBack.Text = StartResourceManager.Instance.GetString("Back");
            pBtnNext.Text = StartResourceManager.Instance.GetString("Next");

            pPnlYesNo.ChoiceText = StartResourceManager.Instance.GetString("Customized_delete");
            // The three panels share grid cell (0,0), so only one of them is made visible at a
            // time; the yes/no panel comes first to match the CustomizedDelete step.
            pPnlYesNo.Visible = true;
            pPnlMsg.Visible = false;
            pPnlRestore.Visible = false;
        }

        private void pBtnNext_Click(object sender, UIMouseEventArgs e)
        {
            switch (_pStatus)
            {
                case ProcedureStatus.CustomizedDelete:
                {
                    // A failed delete is only logged, and the wizard moves on to the restore step
                    // whatever the user chose.
                    if (pPnlYesNo.GetChoice())
                    {
                        try
                        {
                            FileSystemManager.DeleteDirectory("\\FlashDisk\\extern\\customized");
                        }
                        catch(Exception ex)
                        {
                            ApplicationLogger.WriteLog("Customize delete error: " + ex.Message);
                        }
                    }
                    _pStatus = ProcedureStatus.Restore;
                    pPnlRestore.Visible = true;
                    pPnlMsg.Visible = false;
                    pPnlYesNo.Visible = false;
                    // Next is hidden and the form repainted before SearchRestore, so the warning
                    // is on screen and Next can't be pressed while the search runs; Next is shown
                    // again after it returns.
                    pBtnNext.Visible = false;
                    pPnlRestore.DetailText = StartResourceManager.Instance.GetString("Warning");
                    Refresh();
                    pPnlRestore.SearchRestore();
                    pBtnNext.Visible = true;
                    Refresh();
                    break;
                }
                case ProcedureStatus.Restore:
                {
                    String fileName = pPnlRestore.GetFileName();
                    string dirInto = pPnlRestore.GetDirName();
                    // If either selection is empty, nothing changes and the step stays at Restore,
                    // so the user can pick again and press Next.
                    if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(dirInto)) break;
                    pBtnBack.Visible = false;
                    pPnlRestore.Visible = false;
                    pPnlMsg.Visible = true;
                    pPnlMsg.Message = StartResourceManager.Instance.GetString("Restore_progress");
                    pBtnNext.Visible = false;
                    Refresh();
                    try
                    {
                        // The message panel's ProgressDelegate is passed in so the restore can
                        // report progress into that panel.
                        UpdateManager.BackupRestore(pPnlRestore.GetCheckedItems(), fileName, dirInto, pPnlMsg.ProgressDelegate);
                        pPnlMsg.Message = StartResourceManager.Instance.GetString("Restore_ok");
                        ConfigurationLogger.WriteLog("Configuration restored",true);
                    }
                    catch(Exception ex)
                    {
                        pPnlMsg.Message = StartResourceManager.Instance.GetString("Restore_err") + ex.Message;
                        ApplicationLogger.WriteLog("Configuration restored error: " + ex.Message);
                    }
                    finally
                    {
                        // Runs on success and on failure, so after one restore attempt the next
                        // press always closes the form.
                        pBtnNext.Visible = true;
                        _pStatus = ProcedureStatus.End;
                    }
                    break;
                }
                case ProcedureStatus.End:
                {
                    Close();
                    break;
                }
            }
        }

        /// <summary>
        /// Closes without doing anything; this button is hidden once the restore starts.
        /// </summary>
        private void pBtnBack_Click(object sender, UIMouseEventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _components != null)
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestoreForm));
            this.uiElementPanelControl1 = new Renvaren.UIElements.Controls.UIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pPnlMsg = new Start.GUI.Panel.UIMessagePanel();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.pBtnBack = new Renvaren.UIElements.UIButton();
            this.pBtnNext = new Renvaren.UIElements.UIButton();
            this.pPnlRestore = new Start.GUI.Panel.UIRestorePanel();
            this.pPnlYesNo = new Start.GUI.Panel.UIYesNoPanel();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.pPnlMsg.SuspendLayout();
            this.pPnlRestore.SuspendLayout();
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
            this.uiElementPanelControl1.TabIndex = 1;
            //
            // uiGridPanel1
            //
            this.uiGridPanel1.Children.Add(this.pPnlMsg, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 1);
            this.uiGridPanel1.Children.Add(this.pPnlRestore, 0, 0);
            this.uiGridPanel1.Children.Add(this.pPnlYesNo, 0, 0);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60D, Renvaren.UIElements.GridLineValueType.Absolute));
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
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200D, Renvaren.UIElements.GridLineValueType.Absolute));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200D, Renvaren.UIElements.GridLineValueType.Absolute));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percentage));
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
            // pPnlRestore
            //
            this.pPnlRestore.DetailText = "";
            this.pPnlRestore.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
            this.pPnlRestore.Name = "pPnlRestore";
            this.pPnlRestore.TabIndex = 4;
            this.pPnlRestore.Title = "pLblTitle";
            //
            // pPnlYesNo
            //
            this.pPnlYesNo.ChoiceText = "pLblText";
            this.pPnlYesNo.DetailText = "";
            this.pPnlYesNo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
            this.pPnlYesNo.Name = "pPnlYesNo";
            this.pPnlYesNo.TabIndex = 5;
            this.pPnlYesNo.Title = "Scelta";
            //
            // RestoreForm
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
            this.Name = "RestoreForm";
            this.Text = "UpdateForm";
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.pPnlMsg.ResumeLayout();
            this.pPnlRestore.ResumeLayout();
            this.pPnlYesNo.ResumeLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Nested type: ProcedureStatus

        /// <summary>
        /// Wizard steps in the order pBtnNext_Click moves through them.
        /// </summary>
        private enum ProcedureStatus
        {
            CustomizedDelete,
            Restore,
            End
        }

        #endregion
    }
}
