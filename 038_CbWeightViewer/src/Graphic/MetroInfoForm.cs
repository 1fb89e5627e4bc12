/*
 * Full-screen, borderless form that shows scale information on four pages (serial number,
 * firmware, modules and seal status), switched by a row of five buttons above a page panel. On
 * load it initialises every page and turns the scale indicator off. The Close button offers to
 * save an edited serial number and then closes the form. The Closed handler turns the indicator
 * back on and resets user protection. pBtnLast records the page button chosen most recently.
 */
using DorteTor;
using DorteTor.AdvUIControls;
using DorteTor.AdvUIControls.Messagebox;
using Log;
using CbWeightViewer.Graphic.MetroInfo;
using CbWeightViewer.LanguageResources;
using Renvaren.UIElements;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CbWeightViewer.Graphic
{
    internal class MetroInfoForm : Form
    {
        private UIButton pBtnLast;

        private AdvKeyboard pKeyboard;

        private IContainer components;

        private AdvUIElementPanelControl uiElementPanelControl1;

        private UIUniformGrid pGrid;

        private AdvUIButton pBtnClose;

        private AdvUIButton pBtnSerial;

        private AdvUIButton pBtnSealStatus;

        private AdvUIButton pBtnModules;

        private AdvUIButton pBtnFirmware;

        private UIPagePanel pPagePanel;

        private SerialNumberPanel serialNumber1;

        private FirmwarePanel firmwarePanel1;

        private ModulesPanel modulesPanel1;

        private SealStatusPanel sealStatusPanel1;

        public MetroInfoForm()
        {
            this.InitializeComponent();
            // Created after InitializeComponent and handed to the serial page in init, so it must
            // exist before Load fires.
            this.pKeyboard = new AdvKeyboard(this);
        }

        private void init()
        {
            this.serialNumber1.PKeyboard = this.pKeyboard;
            this.serialNumber1.Init();
            this.sealStatusPanel1.Init();
            this.modulesPanel1.Init();
            this.firmwarePanel1.Init();
            // Starts at the serial button so that Close always has a button to reset, even if no
            // page button was pressed.
            this.pBtnLast = this.pBtnSerial;
            this.pBtnClose.Focus();
        }

        private void pBtnClose_Click(object sender, UIMouseEventArgs e)
        {
            // Clears the highlight colour only on the last page button chosen.
            this.pBtnLast.BackgroundGradient.StartColor = Color.Transparent;
            this.serialNumber1.Close();
            try
            {
                try
                {
                    // Prompts only when the text differs from the stored serial number. If the
                    // user answers No, or the text is unchanged, nothing is saved. Any exception
                    // from the prompt or the save is logged, and the finally block still closes
                    // the form.
                    if (this.serialNumber1.pTxtSerial.Text != MetroVersionManager.SerialNumber && YesNoMessage.ShowDialog(Resource.str_SaveCurrentChanges) == DialogResult.Yes)
                    {
                        MetroVersionManager.SerialNumber = this.serialNumber1.pTxtSerial.Text;
                        OkMessage.ShowDialog(Resource.str_SaveSuccess);
                    }
                }
                catch (Exception exception)
                {
                    LogFile.ShowError(exception);
                }
            }
            finally
            {
                base.Close();
            }
        }

        private void pBtnFirmware_Click(object sender, UIMouseEventArgs e)
        {
            // Page indices follow the order the pages were added to pPagePanel: 0 serial, 1
            // firmware, 2 modules, 3 seal status.
            this.pPagePanel.ShowPage(1);
            this.pBtnLast = this.pBtnFirmware;
        }

        private void pBtnModules_Click(object sender, UIMouseEventArgs e)
        {
            this.pPagePanel.ShowPage(2);
            this.pBtnLast = this.pBtnModules;
        }

        private void pBtnSealStatus_Click(object sender, UIMouseEventArgs e)
        {
            this.pPagePanel.ShowPage(3);
            this.pBtnLast = this.pBtnSealStatus;
        }

        private void pBtnSerial_Click(object sender, UIMouseEventArgs e)
        {
            this.pPagePanel.ShowPage(0);
            this.pBtnLast = this.pBtnSerial;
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
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MetroInfoForm));
            this.uiElementPanelControl1 = new AdvUIElementPanelControl();
            this.pGrid = new UIUniformGrid();
            this.pBtnClose = new AdvUIButton();
            this.pBtnSerial = new AdvUIButton();
            this.pBtnFirmware = new AdvUIButton();
            this.pBtnModules = new AdvUIButton();
            this.pBtnSealStatus = new AdvUIButton();
            this.pPagePanel = new UIPagePanel();
            this.serialNumber1 = new SerialNumberPanel();
            this.firmwarePanel1 = new FirmwarePanel();
            this.modulesPanel1 = new ModulesPanel();
            this.sealStatusPanel1 = new SealStatusPanel();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.serialNumber1.SuspendLayout();
            this.firmwarePanel1.SuspendLayout();
            this.modulesPanel1.SuspendLayout();
            this.sealStatusPanel1.SuspendLayout();
            base.SuspendLayout();
            this.uiElementPanelControl1.Children.Add(this.pGrid);
            this.uiElementPanelControl1.Children.Add(this.pPagePanel);
            componentResourceManager.ApplyResources(this.uiElementPanelControl1, "uiElementPanelControl1");
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.pGrid.CellPadding = new Thickness(5);
            this.pGrid.Children.Add(this.pBtnClose);
            this.pGrid.Children.Add(this.pBtnSerial);
            this.pGrid.Children.Add(this.pBtnFirmware);
            this.pGrid.Children.Add(this.pBtnModules);
            this.pGrid.Children.Add(this.pBtnSealStatus);
            this.pGrid.Columns = 5;
            this.pGrid.EnableScroll = false;
            this.pGrid.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Top, 0, 0, 0, 0, 640, 90);
            this.pGrid.Name = "pGrid";
            this.pGrid.Rows = 1;
            this.pGrid.TabIndex = 1;
            this.pBtnClose.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 118, 80);
            this.pBtnClose.Name = "pBtnClose";
            this.pBtnClose.Padding = new Thickness(0);
            this.pBtnClose.SmartImage = (Image)componentResourceManager.GetObject("pBtnClose.SmartImage");
            componentResourceManager.ApplyResources(this.pBtnClose, "pBtnClose");
            this.pBtnClose.TextImageRelation = Renvaren.UIElements.TextImageRelation.ImageAboveText;
            this.pBtnClose.TextImageSpacing = 3;
            this.pBtnClose.Click += new UIMouseEventHandler(this.pBtnClose_Click);
            this.pBtnSerial.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 118, 80);
            this.pBtnSerial.Name = "pBtnSerial";
            this.pBtnSerial.Padding = new Thickness(0);
            this.pBtnSerial.TabIndex = 1;
            componentResourceManager.ApplyResources(this.pBtnSerial, "pBtnSerial");
            this.pBtnSerial.Click += new UIMouseEventHandler(this.pBtnSerial_Click);
            this.pBtnFirmware.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 118, 80);
            this.pBtnFirmware.Name = "pBtnFirmware";
            this.pBtnFirmware.Padding = new Thickness(0);
            this.pBtnFirmware.TabIndex = 2;
            componentResourceManager.ApplyResources(this.pBtnFirmware, "pBtnFirmware");
            this.pBtnFirmware.Click += new UIMouseEventHandler(this.pBtnFirmware_Click);
            this.pBtnModules.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 118, 80);
            this.pBtnModules.Name = "pBtnModules";
            this.pBtnModules.Padding = new Thickness(0);
            this.pBtnModules.TabIndex = 3;
            componentResourceManager.ApplyResources(this.pBtnModules, "pBtnModules");
            this.pBtnModules.Click += new UIMouseEventHandler(this.pBtnModules_Click);
            this.pBtnSealStatus.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 118, 80);
            this.pBtnSealStatus.Name = "pBtnSealStatus";
            this.pBtnSealStatus.Padding = new Thickness(0);
            this.pBtnSealStatus.TabIndex = 4;
            componentResourceManager.ApplyResources(this.pBtnSealStatus, "pBtnSealStatus");
            this.pBtnSealStatus.Click += new UIMouseEventHandler(this.pBtnSealStatus_Click);
            this.pPagePanel.Children.Add(this.serialNumber1);
            this.pPagePanel.Children.Add(this.firmwarePanel1);
            this.pPagePanel.Children.Add(this.modulesPanel1);
            this.pPagePanel.Children.Add(this.sealStatusPanel1);
            this.pPagePanel.EnableScroll = false;
            this.pPagePanel.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 90, 640, 390);
            this.pPagePanel.Name = "pPagePanel";
            this.pPagePanel.Padding = new Thickness(0);
            this.pPagePanel.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
            this.pPagePanel.TabIndex = 2;
            this.serialNumber1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 390);
            this.serialNumber1.Name = "serialNumber1";
            this.firmwarePanel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 390);
            this.firmwarePanel1.Name = "firmwarePanel1";
            this.firmwarePanel1.TabIndex = 1;
            this.modulesPanel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 390);
            this.modulesPanel1.Name = "modulesPanel1";
            this.modulesPanel1.TabIndex = 2;
            this.sealStatusPanel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 390);
            this.sealStatusPanel1.Name = "sealStatusPanel1";
            this.sealStatusPanel1.TabIndex = 3;
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            componentResourceManager.ApplyResources(this, "$this");
            base.ControlBox = false;
            base.Controls.Add(this.uiElementPanelControl1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "MetroInfoForm";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.MetroInfoForm_Load);
            base.Closed += new EventHandler(this.MetroInfoForm_Closed);
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.serialNumber1.ResumeLayout();
            this.firmwarePanel1.ResumeLayout();
            this.modulesPanel1.ResumeLayout();
            this.sealStatusPanel1.ResumeLayout();
            base.ResumeLayout(false);
        }

        private void MetroInfoForm_Load(object sender, EventArgs e)
        {
            this.init();
            // The indicator stays disabled while this form is open; MetroInfoForm_Closed
            // re-enables it.
            ScaleManager.Instance.SetIndicatorEnabled(false);
        }

        private void MetroInfoForm_Closed(object sender, EventArgs e)
        {
            ScaleManager.Instance.SetIndicatorEnabled(true);
            // Runs on every close, so user protection is reset whether or not the serial number
            // was saved.
            MetroVersionManager.SetUserProtection("---");
        }
    }
}
