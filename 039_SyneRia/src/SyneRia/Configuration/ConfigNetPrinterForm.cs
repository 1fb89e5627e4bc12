/*
 * Shows a borderless, maximized 640x480 dialog for editing one network printer instance. A
 * ConfigNetPrinterPanel does the editing, with Close and Save buttons in a one-row grid beneath
 * it. NetPrinterListForm calls Init with the instance name before showing this form modally. Save
 * hands the work to the panel. Both buttons end by closing the form, and Close first calls
 * StartPlugin.AddNetPrinterDevices.
 */
using AdvUIControls;
using Log;
using SyneRia.Resource;
using SyneRia.Configuration;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyneRia.Configuration
{
    class ConfigNetPrinterForm : AdvUIForm
    {
        private System.ComponentModel.IContainer components;
        private ConfigNetPrinterPanel pPnlNetPrinterPanel;
        private AdvUIElementPanelControl uiElementPanelControl1;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
        private AccessLvl.AdvUIButton pBtnCancel;
        private AccessLvl.AdvUIButton pBtnSave;

        private void InitKeyboard()
        {
            // The keyboard is attached to the panel with this form as its owner. The constructor
            // calls this after InitializeComponent, because the panel field is only created there.
            this.pPnlNetPrinterPanel.Keyboard = new AdvKeyboard(this);
        }

        public ConfigNetPrinterForm()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so the resource texts replace the designer's
            // literal "Close" and "Save".
            initResources();
            InitKeyboard();
        }

        private void initResources()
        {
            pBtnCancel.Text = Resource.Resource.pBtnCancel;
            pBtnSave.Text = Resource.Resource.pBtnSave;
        }

        public void Init(string instance)
        {
            this.pPnlNetPrinterPanel.Init(instance);
        }

        private void uiButton1_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // The Close button does not save the panel. It only calls AddNetPrinterDevices before
            // closing.
            StartPlugin.AddNetPrinterDevices();
            this.Close();
        }

        private void pBtnSave_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            try
            {
                // If Save throws, Close is skipped and the form stays open, with the exception
                // passed to LogFile.ReportError.
                this.pPnlNetPrinterPanel.Save();
                this.Close();
            }
            catch (Exception ex)
            {
                LogFile.ReportError(ex);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigNetPrinterForm));
            this.pPnlNetPrinterPanel = new SyneRia.Configuration.ConfigNetPrinterPanel();
            this.uiElementPanelControl1 = new AdvUIControls.AdvUIElementPanelControl();
            this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
            this.pBtnCancel = new AccessLvl.AdvUIButton();
            this.pBtnSave = new AccessLvl.AdvUIButton();
            this.pPnlNetPrinterPanel.SuspendLayout();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // pPnlNetPrinterPanel
            // 
            this.pPnlNetPrinterPanel.BorderColor = System.Drawing.Color.Black;
            this.pPnlNetPrinterPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 60, 640, 420);
            this.pPnlNetPrinterPanel.Name = "pPnlNetPrinterPanel";
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.pPnlNetPrinterPanel);
            this.uiElementPanelControl1.Children.Add(this.uiUniformGrid1);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
            // 
            // uiUniformGrid1
            // 
            this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGrid1.Children.Add(this.pBtnCancel);
            this.uiUniformGrid1.Children.Add(this.pBtnSave);
            this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 60);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            this.uiUniformGrid1.Rows = 1;
            this.uiUniformGrid1.TabIndex = 1;
            // 
            // pBtnCancel
            // 
            this.pBtnCancel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 50);
            this.pBtnCancel.Name = "pBtnCancel";
            this.pBtnCancel.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnCancel.SmartImage")));
            this.pBtnCancel.Text = "Close";
            this.pBtnCancel.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButton1_Click);
            // 
            // pBtnSave
            // 
            this.pBtnSave.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 310, 50);
            this.pBtnSave.Name = "pBtnSave";
            this.pBtnSave.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnSave.SmartImage")));
            this.pBtnSave.TabIndex = 1;
            this.pBtnSave.Text = "Save";
            this.pBtnSave.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnSave_Click);
            // 
            // ConfigNetPrinterForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigNetPrinterForm";
            this.Text = "FrameworkForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.pPnlNetPrinterPanel.ResumeLayout();
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }
    }
}
