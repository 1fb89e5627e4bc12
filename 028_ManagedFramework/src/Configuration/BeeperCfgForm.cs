/*
 * Shows one switch that turns the buzzer on or off, with Save and Close buttons. The constructor
 * builds the controls, replaces their texts with localized resources, then binds the switch to a
 * configuration object freshly loaded by BeeperCfgManager. Save hands that object back to the
 * manager and closes; Close discards it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ManagedFramework;
using AdvUIControls.Media;
using Renvaren.UIElements;


namespace ManagedFramework.Configuration
{
    internal class BeeperCfgForm : AdvUIControls.AdvUIForm
    {
        private System.ComponentModel.IContainer components;
        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl1;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
        private AccessLvl.AdvUIButton pBtnCancel;
        private AccessLvl.AdvUIButton pBtnSave;
        private AdvUIControls.AdvUISwitchButton pSwitchBeep;
        private AdvUIControls.AdvUICaption pLblTitle;

        public BeeperCfgForm()
        {
            InitializeComponent();
            initResources();

            // Load returns a new BeeperCfg rather than the manager's CurrentCfg. Toggling the
            // switch writes into that object on every change through the Checked-to-Enabled
            // binding, but nothing shared changes until Save.
            pSwitchBeep.DataContext = BeeperCfgManager.Instance.Load();
        }

        private void initResources()
        {
            pBtnCancel.Text = ManagedFramework.Localization.Resources.Resource.pBtnCancel;
            pBtnSave.Text = ManagedFramework.Localization.Resources.Resource.pBtnSave;
            pLblTitle.Text = ManagedFramework.Localization.Resources.Resource.pLblTitleFrameworkForm;
            pSwitchBeep.Text = ManagedFramework.Localization.Resources.Resource.pSwitchBeep;
        }

        private void uiButton1_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }

        private void pBtnSave_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                BeeperCfgManager.Instance.Save(pSwitchBeep.DataContext as BeeperCfg);
                this.Close();
            }
            catch (System.Exception ex)
            {
                // On failure the error is logged and the form stays open, so the user can retry or
                // close it.
                Log.LogFile.ReportError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManagedFramework.Configuration.BeeperCfgForm));
            this.uiElementPanelControl1 = new AdvUIControls.AdvUIElementPanelControl();
            this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
            this.pBtnCancel = new AccessLvl.AdvUIButton();
            this.pBtnSave = new AccessLvl.AdvUIButton();
            this.pSwitchBeep = new AdvUIControls.AdvUISwitchButton();
            this.pLblTitle = new AdvUIControls.AdvUICaption();
            ((Renvaren.UIElements.Controls.UIElementControl)(this.uiElementPanelControl1)).SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            ((Renvaren.UIElements.Controls.UIElementControl)(this.uiElementPanelControl1)).BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Zoom;
            ((Renvaren.UIElements.Controls.UIElementPanelControl)(this.uiElementPanelControl1)).Children.Add(this.uiUniformGrid1);
            ((Renvaren.UIElements.Controls.UIElementPanelControl)(this.uiElementPanelControl1)).Children.Add(this.pSwitchBeep);
            ((Renvaren.UIElements.Controls.UIElementPanelControl)(this.uiElementPanelControl1)).Children.Add(this.pLblTitle);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
            // 
            // uiUniformGrid1
            // 
            this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5, 5, 5, 5);
            ((Renvaren.UIElements.UIPanel)(this.uiUniformGrid1)).Children.Add(this.pBtnCancel);
            ((Renvaren.UIElements.UIPanel)(this.uiUniformGrid1)).Children.Add(this.pBtnSave);
            this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 60);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            this.uiUniformGrid1.Rows = 1;
            this.uiUniformGrid1.TabIndex = 1;
            // 
            // pBtnCancel
            // 
            this.pBtnCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 50);
            this.pBtnCancel.Name = "pBtnCancel";
            this.pBtnCancel.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnCancel.SmartImage")));
            this.pBtnCancel.Text = "Close";
            this.pBtnCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButton1_Click);
            // 
            // pBtnSave
            // 
            this.pBtnSave.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 50);
            this.pBtnSave.Name = "pBtnSave";
            this.pBtnSave.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnSave.SmartImage")));
            this.pBtnSave.TabIndex = 1;
            this.pBtnSave.Text = "Save";
            this.pBtnSave.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnSave_Click);
            // 
            // pSwitchBeep
            // 
            this.pSwitchBeep.CheckAlign = Renvaren.Drawing.Alignment.Left;
            this.pSwitchBeep.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Checked", "Enabled", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pSwitchBeep.Font = new System.Drawing.Font("Roboto Medium", 14F, System.Drawing.FontStyle.Regular);
            this.pSwitchBeep.IsFocusable = false;
            this.pSwitchBeep.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 10, 50, 10, 0, 620, 50);
            this.pSwitchBeep.Name = "pSwitchBeep";
            this.pSwitchBeep.TabIndex = 3;
            this.pSwitchBeep.Text = "Enable buzzer";
            this.pSwitchBeep.TextPadding = new Renvaren.UIElements.Thickness(10, 10, 10, 10);
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 3;
            this.pLblTitle.Text = "SYSTEM > BUZZER";
            // 
            // BeeperCfgForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BeeperCfgForm";
            this.Text = "BeeperCfgForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((Renvaren.UIElements.Controls.UIElementControl)(this.uiElementPanelControl1)).ResumeElementLayout(false);
            this.ResumeLayout(false);

        }
    }
}
