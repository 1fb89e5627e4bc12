/*
 * Full-screen borderless form that hosts the scale list panel above a single row of close, add,
 * delete, configuration and seal controls. The constructor marks the configuration window as open
 * and subscribes to seal changes. Init loads the list, applies the current legal-instrument state
 * and starts seal monitoring. Add and delete stop monitoring, run their dialog, and then call
 * Init, which restarts it. The close button clears the open flag, unsubscribes, stops monitoring
 * and reloads the weight view resources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using CbWeightViewer.Graphic;
using CbWeightViewer.GraphicControls;
using DorteTor.AdvUIControls;
using DorteTor.AdvUIControls.Messagebox;
using CbWeightViewer;
using Log;
using CbScaleCommunication;
using DorteTor.AdvUIControls.Drawing;

namespace CbScaleConfiguration
{
    class ScaleListForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private AdvUIElementPanelControl uiElementPanelControl1;
        private Renvaren.UIElements.UIUniformGrid pGrid;
        private AdvUIButton pBtnClose;
        private CbScaleConfiguration.Panel.ScaleListPanel pPnlScaleList;
        private AdvUIButton pBtnAdd;
        private AdvUIButton pBtnDel;
        private UISeal pUiSeal;
        private AdvUIButton pBtnCfg;

        /// <summary>
        /// Defaults to Maintener. Init disables the configuration button for Metrologist, and
        /// pBtnCfg_Click passes the backing field by ref so the year/password form can change it.
        /// </summary>
        public CbWeightViewer.GraphicCommand.Login LoginType
        {
            get { return loginType; }
            set { loginType = value; }
        }
        private CbWeightViewer.GraphicCommand.Login loginType = CbWeightViewer.GraphicCommand.Login.Maintener;

        public ScaleListForm()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            pUiSeal.SealChanged += new UISeal.SealChangedHandler(pUiSeal_SealChanged);
            // Only the close button sets this back to false.
            EVDELIX.ConfigWindowOpen = true;
        }

        #region intiialisation

        public void Init()
        {
            pPnlScaleList.Init();
            // Applies the seal state once directly, so the buttons and background are correct
            // before the monitor raises any event.
            pUiSeal_SealChanged(CbWeightViewer.MetroVersionManager.IsLegalInstrument);
	        pUiSeal.Start();
            // This only ever disables the button. Nothing in this form enables it again.
            if (loginType == CbWeightViewer.GraphicCommand.Login.Metrologist)
            {
                pBtnCfg.Enabled = false;
            }
        }
        #endregion

        #region close
        private void ScaleListForm_Closed(object sender, EventArgs e)
        {
            // Runs on the Closed event, however the form gets closed.
            CbWeightViewer.MetroVersionManager.SetUserProtection("---");
        }

        private void pBtnClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            EVDELIX.ConfigWindowOpen = false;
            // Removing a fresh delegate works because delegate equality compares target and
            // method.
            pUiSeal.SealChanged -= new UISeal.SealChangedHandler(pUiSeal_SealChanged);

            pUiSeal.Stop();

            //redisplay scale in weight window inthe event unit has changed
            WeightViewerFunction.ForceReloadResources();
            this.Close();
        }
        #endregion

        #region ADD/DEL scale

        private void pBtnAdd_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            try
            {
                // Monitoring is stopped during the modal dialog. The Init call afterwards restarts
                // it and refreshes the list and button states.
                pUiSeal.Stop();
                CbScaleConfiguration.Form.Scale.NewScaleForm frmNewTerm = new CbScaleConfiguration.Form.Scale.NewScaleForm();
                frmNewTerm.ShowDialog();
                Init();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }


        private void pBtnDel_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            try
            {
                pUiSeal.Stop();
                List<String> lScale = CbWeightViewer.Scale.GetScaleList();
                if (lScale.Count > 0)
                {
                    // Only the name that sorts last under the default string comparer is offered.
                    // For example, from Scale1, Scale2 and Scale10 it picks Scale2, because '2'
                    // sorts after '1'.
                    String lTermName = lScale.OrderByDescending(delegate(String value) { return value; }).First();
                    if (YesNoMessage.ShowDialog(String.Format("{0} {1}?", CbScaleConfiguration.Resource.Resource.msg_ask_deleteScaleSpec, lTermName)) == DialogResult.Yes)
                    {
                        ScaleManager.Instance.DeleteScale(lTermName);
                    }
                }

                // Runs whether or not anything was deleted, restarting seal monitoring and
                // re-evaluating the Delete button.
                Init();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
        #endregion

        #region Dongle Control
        private void pUiSeal_SealChanged(bool isSealed)
        {
            pBtnAdd.Enabled = !isSealed;
            // Delete stays disabled when unsealed if no scales exist, so an empty list never
            // reaches the deletion prompt.
            pBtnDel.Enabled = !isSealed && CbWeightViewer.Scale.GetScaleList().Count > 0;

            if (isSealed)
            {
                // A sealed state is shown by a red background, pure red for the light theme and
                // dark red otherwise.
                uiElementPanelControl1.BackColor = (DefaultColorSet.Theme == ColorSet.ThemeShade.Light) ? Color.Red : Color.DarkRed;
            }
            else
            {
                uiElementPanelControl1.BackColor = DefaultColorSet.ThemeBackColor;
            }
        }
        #endregion

        #region Password
        private void pBtnCfg_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // If there is no validity mode form requesting the year of the log is displayed and password
            if (!CbWeightViewer.VersionManager.ConfigurationPasswordEnabled) 
            {
                // The year/password step runs only when configuration passwords are disabled. A
                // false result cancels before PasswordForm opens.
                if (!CbWeightViewer.GraphicCommand.ShowYearPwdForm(ref loginType, CbWeightViewer.GraphicCommand.ModeForm.usualConfSetup))
                {
                    return;
                }
            }

            //create password form
            PasswordForm frmPassword = new PasswordForm();
            frmPassword.ShowDialog();
        }
        #endregion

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
        /// Designer layout: a 5-column, 1-row grid holds the four buttons and the seal indicator in
        /// a 90-pixel bottom band. The list panel fills the space above it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScaleListForm));
            this.uiElementPanelControl1 = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.pGrid = new Renvaren.UIElements.UIUniformGrid();
            this.pBtnClose = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnAdd = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnDel = new DorteTor.AdvUIControls.AdvUIButton();
            this.pBtnCfg = new DorteTor.AdvUIControls.AdvUIButton();
            this.pUiSeal = new CbWeightViewer.Graphic.UISeal();
            this.pPnlScaleList = new CbScaleConfiguration.Panel.ScaleListPanel();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.pUiSeal.SuspendLayout();
            this.pPnlScaleList.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.pGrid);
            this.uiElementPanelControl1.Children.Add(this.pPnlScaleList);
            resources.ApplyResources(this.uiElementPanelControl1, "uiElementPanelControl1");
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            // 
            // pGrid
            // 
            this.pGrid.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.pGrid.Children.Add(this.pBtnClose);
            this.pGrid.Children.Add(this.pBtnAdd);
            this.pGrid.Children.Add(this.pBtnDel);
            this.pGrid.Children.Add(this.pBtnCfg);
            this.pGrid.Children.Add(this.pUiSeal);
            this.pGrid.Columns = 5;
            this.pGrid.EnableScroll = false;
            this.pGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Bottom, 5, 0, 5, 0, 630, 90);
            this.pGrid.Name = "pGrid";
            this.pGrid.Rows = 1;
            this.pGrid.TabIndex = 1;
            // 
            // pBtnClose
            // 
            this.pBtnClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 116, 80);
            this.pBtnClose.Name = "pBtnClose";
            this.pBtnClose.Padding = new Renvaren.UIElements.Thickness(0);
            this.pBtnClose.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnClose.SmartImage")));
            resources.ApplyResources(this.pBtnClose, "pBtnClose");
            this.pBtnClose.TextImageRelation = ((Renvaren.UIElements.TextImageRelation)(3));
            this.pBtnClose.TextImageSpacing = 0;
            this.pBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnClose_Click);
            // 
            // pBtnAdd
            // 
            this.pBtnAdd.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 116, 80);
            this.pBtnAdd.Name = "pBtnAdd";
            this.pBtnAdd.Padding = new Renvaren.UIElements.Thickness(0);
            this.pBtnAdd.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnAdd.SmartImage")));
            this.pBtnAdd.TabIndex = 1;
            resources.ApplyResources(this.pBtnAdd, "pBtnAdd");
            this.pBtnAdd.TextImageRelation = ((Renvaren.UIElements.TextImageRelation)(3));
            this.pBtnAdd.TextImageSpacing = 0;
            this.pBtnAdd.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnAdd_Click);
            // 
            // pBtnDel
            // 
            this.pBtnDel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 116, 80);
            this.pBtnDel.Name = "pBtnDel";
            this.pBtnDel.Padding = new Renvaren.UIElements.Thickness(0);
            this.pBtnDel.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnDel.SmartImage")));
            this.pBtnDel.TabIndex = 1;
            resources.ApplyResources(this.pBtnDel, "pBtnDel");
            this.pBtnDel.TextImageRelation = ((Renvaren.UIElements.TextImageRelation)(3));
            this.pBtnDel.TextImageSpacing = 0;
            this.pBtnDel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnDel_Click);
            // 
            // pBtnCfg
            // 
            this.pBtnCfg.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 116, 80);
            this.pBtnCfg.Name = "pBtnCfg";
            this.pBtnCfg.Padding = new Renvaren.UIElements.Thickness(0);
            this.pBtnCfg.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnCfg.SmartImage")));
            this.pBtnCfg.TabIndex = 1;
            resources.ApplyResources(this.pBtnCfg, "pBtnCfg");
            this.pBtnCfg.TextImageRelation = ((Renvaren.UIElements.TextImageRelation)(3));
            this.pBtnCfg.TextImageSpacing = 0;
            this.pBtnCfg.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnCfg_Click);
            // 
            // pUiSeal
            // 
            this.pUiSeal.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 116, 80);
            this.pUiSeal.Name = "pUiSeal";
            this.pUiSeal.TabIndex = 2;
            // 
            // pPnlScaleList
            // 
            this.pPnlScaleList.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 90, 640, 390);
            this.pPnlScaleList.Name = "pPnlScaleList";
            this.pPnlScaleList.TabIndex = 2;
            // 
            // ScaleListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ScaleListForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closed += new System.EventHandler(this.ScaleListForm_Closed);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.pUiSeal.ResumeLayout();
            this.pPnlScaleList.ResumeLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
