/*
 * Shows a full-screen menu with a title, a Network printer button, a PDF button and a Close
 * button. Each printer button first checks a flag on EnvironmentInfo. If the flag is off, it shows
 * a message through LogFile and opens nothing. Otherwise it opens the matching list form with
 * Show, which is not modal. Each click therefore builds a new form, and the handler returns at
 * once.
 */
using AdvUIControls;
using Log;
using SyneRia.Resource;
using SyneRia.Configuration;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyneRia.Configuration
{
    public class SyneRiaerForm : AdvUIForm
    {
        private System.ComponentModel.IContainer components;
        private AdvUIElementPanelControl uiElementPanelControl1;
        private AccessLvl.AdvUIButton pBtnClose;
        private AdvUIControls.AdvUICaption pLblTitle;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
        private AccessLvl.AdvUIButton uiButtonNetworkPrinter;
        private AccessLvl.AdvUIButton uiButtonPDF;

        public SyneRiaerForm()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so the resource strings replace the English
            // designer texts for the title and buttons.
            initResources();
        }

        private void initResources()
        {
            pLblTitle.Text = Resource.Resource.pLblTitlePrinterForm;
            uiButtonNetworkPrinter.Text = Resource.Resource.uiButtonNetworkPrinter;
            uiButtonPDF.Text = Resource.Resource.uiButtonPDF;
            pBtnClose.Text = Resource.Resource.pBtnCancel;
        }

        private void pBtnClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            this.Close();
        }

        private void uiButtonNetworkPrinter_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
			
			// This check comes before any form is built. With NETisActive false,
			// NetPrinterListForm is never created.
			if (!EnvironmentInfo.NETisActive)
			{
				LogFile.ShowMessage(Resource.Resource.msg_NetNotActive);
				return;
			}
			
			NetPrinterListForm form = new NetPrinterListForm();
			// Show returns at once, so this menu does not wait for the list form or refresh after
			// it.
			form.Show(); 
        }

        private void uiButtonPDF_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
			// This works like the network branch, gated on PDFisActive instead, and it opens
			// ConfigPdfListForm.
			if (!EnvironmentInfo.PDFisActive)
			{
				LogFile.ShowMessage(Resource.Resource.msg_PdfNotActive);
				return;
			}
			
			ConfigPdfListForm form = new ConfigPdfListForm();
			form.Show(); 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyneRiaerForm));
            uiElementPanelControl1 = new AdvUIControls.AdvUIElementPanelControl();
            pBtnClose = new AccessLvl.AdvUIButton();
            pLblTitle = new AdvUIControls.AdvUICaption();
            uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
            uiButtonNetworkPrinter = new AccessLvl.AdvUIButton();
            uiButtonPDF = new AccessLvl.AdvUIButton();
            uiElementPanelControl1.SuspendElementLayout();
            SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            uiElementPanelControl1.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Center;
            uiElementPanelControl1.Children.Add(pBtnClose);
            uiElementPanelControl1.Children.Add(pLblTitle);
            uiElementPanelControl1.Children.Add(uiUniformGrid1);
            uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            uiElementPanelControl1.Name = "uiElementPanelControl1";
            uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
            // 
            // pBtnClose
            // 
            pBtnClose.BackColor = System.Drawing.Color.Transparent;
            pBtnClose.Flat = true;
            pBtnClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
            pBtnClose.Name = "pBtnClose";
            pBtnClose.TabIndex = 4;
            pBtnClose.Text = "CLOSE";
            pBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(pBtnClose_Click);
            // 
            // pLblTitle
            // 
            pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            pLblTitle.Name = "pLblTitle";
            pLblTitle.TabIndex = 2;
            pLblTitle.Text = "NETWORK AND PDF PRINTERS";
            // 
            // uiUniformGrid1
            // 
            uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5);
            uiUniformGrid1.Children.Add(uiButtonNetworkPrinter);
            uiUniformGrid1.Children.Add(uiButtonPDF);
            uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 45, 5, 60, 630, 375);
            uiUniformGrid1.Name = "uiUniformGrid1";
            uiUniformGrid1.Rows = 4;
            uiUniformGrid1.TabIndex = 3;
            // 
            // uiButtonNetworkPrinter
            // 
            uiButtonNetworkPrinter.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 83);
            uiButtonNetworkPrinter.Name = "uiButtonNetworkPrinter";
            uiButtonNetworkPrinter.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonNetworkPrinter.SmartImage")));
            uiButtonNetworkPrinter.TabIndex = 2;
            uiButtonNetworkPrinter.Text = "Network printer";
            uiButtonNetworkPrinter.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            uiButtonNetworkPrinter.Click += new Renvaren.UIElements.UIMouseEventHandler(uiButtonNetworkPrinter_Click);
            // 
            // uiButtonPDF
            // 
            uiButtonPDF.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 83);
            uiButtonPDF.Name = "uiButtonPDF";
            uiButtonPDF.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonPDF.SmartImage")));
            uiButtonPDF.TabIndex = 2;
            uiButtonPDF.Text = "PDF";
            uiButtonPDF.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            uiButtonPDF.Click += new Renvaren.UIElements.UIMouseEventHandler(uiButtonPDF_Click);
            // 
            // SyneRiaerForm
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(640, 480);
            ControlBox = false;
            Controls.Add(uiElementPanelControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "SyneRiaerForm";
            Text = "Network and PDF printers";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            uiElementPanelControl1.ResumeElementLayout(false);
            ResumeLayout(false);
        }
    }
}
