/*
 * Shows a full-screen, borderless test menu whose five grid buttons each open a separate test:
 * card reader, I/O, printer, e-mail and network. The constructor first builds the layout in
 * InitializeComponent. It then overwrites the designer's default texts of the caption and most
 * buttons with localized resource strings, and enables the print button only when the printer
 * service reports a local alias. Card reader, I/O and network open as new forms through Show,
 * which leaves the menu open behind them; print and e-mail go through static helpers of their own.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renvaren.UIElements;
using ManagedFramework.Localization.Resources;
using ManagedFramework.Device.Printer;
using AdvUIControls;
using AccessLvl;


namespace ManagedFramework.Device.Test
{
    internal class TestMenu : AdvUIForm
    {

        //#################################################################
        //############### Initialize Method Component #####################
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the five test buttons in a grid set to 4 rows with 5-pixel cell padding.
        /// </summary>
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
        private AdvUIElementPanelControl uiElementPanelControl;
        private AdvUIControls.AdvUICaption uiCaption;
        private AccessLvl.AdvUIButton uiButtonClose;
        private AccessLvl.AdvUIButton uiButtonPrint;
        private AccessLvl.AdvUIButton uiButtonCardReader;
        private AccessLvl.AdvUIButton uiButtonIO;
		private AccessLvl.AdvUIButton uiButtonMail;
        private AccessLvl.AdvUIButton uiButtonNetwork;


        // -> Constructor <- 
        public TestMenu()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since the buttons and caption it writes to are only
            // created there.
            initResources();

            List<string> list = PrinterService.Instance.GetLocalAliasList();
            // Checked once, at construction: a null or empty alias list disables printing, and one
            // or more aliases enable it; a printer added later is not seen until a new menu is
            // built.
            this.uiButtonPrint.Enabled = (list != null) && (list.Count > 0);
            this.uiButtonCardReader.Enabled = true;
            this.uiButtonIO.Enabled = true;
			this.uiButtonMail.Enabled = true;
        } // TestMenu

        // -> Initialize Resource <-
        void initResources()
        {
            uiButtonCardReader.Text = Resource.uiButtonCardReader;
            uiButtonClose.Text = Resource.uiButtonClose;
            uiButtonIO.Text = Resource.uiButtonIO;
            uiButtonPrint.Text = Resource.uiButtonPrint;
            uiButtonNetwork.Text = Resource.uiButtonNetwork;
            uiCaption.Text = Resource.uiCaptionTest;
        } // initResources

        //#################################################################
        //########################## Controls buttons #####################
        // -> Pressed Close button <-
        private void uiButtonClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Closes only this menu; the test windows opened with Show are given no owner and stay
            // open.
            this.Close();
        } // -> uiButtonClose_Click <-


        // -> Button Print procedure <-
        private void uiButtonPrint_Click(object sender, UIMouseEventArgs e)
        {
            PrinterTest.ShowPrinterTestDialog();
        } // -> uiButtonPrint_Click <-


        // -> Button CardReader Start procedure <-
        private void uiButtonCardReader_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            ReaderForm f = new ReaderForm();
            // A new form is created on every click, so repeated clicks open several card reader
            // windows.
            f.Show();
        } // -> uiButtonCardReader_Click <-


        // -> Button Start procedure <-
        private void uiButtonIO_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
             TestIOForm tiof = new TestIOForm();
             tiof.Show();
        } // -> uiButtonIO_Click <-


		// -> Button Mail procedure <-
		private void pBtnMail_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
		{
            EMail.Test.EmailTestForm.ShowEmailTestForm();
		} // -> pBtnMail_Click <-

        // -> Button Network procedure <-
        private void uiButtonNetwork_Click(object sender, UIMouseEventArgs e)
        {
            NetworkForm networkTestGUI = new NetworkForm();
            networkTestGUI.Show();
        } // -> uiButtonNetwork_Click <-

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true, that is on an explicit
            // Dispose and not on the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //#################################################################
        //########################## Initialize Method ####################
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestMenu));
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.uiButtonClose = new AccessLvl.AdvUIButton();
            this.uiUniformGrid1 = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonCardReader = new AccessLvl.AdvUIButton();
            this.uiButtonIO = new AccessLvl.AdvUIButton();
            this.uiButtonPrint = new AccessLvl.AdvUIButton();
            this.uiButtonMail = new AccessLvl.AdvUIButton();
            this.uiButtonNetwork = new AccessLvl.AdvUIButton();
            this.uiCaption = new AdvUIControls.AdvUICaption();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Stretch;
            this.uiElementPanelControl.Children.Add(this.uiButtonClose);
            this.uiElementPanelControl.Children.Add(this.uiUniformGrid1);
            this.uiElementPanelControl.Children.Add(this.uiCaption);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // uiButtonClose
            // 
            this.uiButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonClose.Flat = true;
            this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
            this.uiButtonClose.Name = "uiButtonClose";
            this.uiButtonClose.TabIndex = 1;
            this.uiButtonClose.Text = "CLOSE";
            this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
            // 
            // uiUniformGrid1
            // 
            this.uiUniformGrid1.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGrid1.Children.Add(this.uiButtonCardReader);
            this.uiUniformGrid1.Children.Add(this.uiButtonIO);
            this.uiUniformGrid1.Children.Add(this.uiButtonPrint);
            this.uiUniformGrid1.Children.Add(this.uiButtonMail);
            this.uiUniformGrid1.Children.Add(this.uiButtonNetwork);
            this.uiUniformGrid1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 5, 45, 5, 60, 630, 375);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            this.uiUniformGrid1.Rows = 4;
            this.uiUniformGrid1.TabIndex = 4;
            // 
            // uiButtonCardReader
            // 
            this.uiButtonCardReader.DisableSmartImageCaching = true;
            this.uiButtonCardReader.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 83);
            this.uiButtonCardReader.Name = "uiButtonCardReader";
            this.uiButtonCardReader.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonCardReader.SmartImage")));
            this.uiButtonCardReader.TabIndex = 1;
            this.uiButtonCardReader.Text = "Card reader";
            this.uiButtonCardReader.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonCardReader.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonCardReader_Click);
            // 
            // uiButtonIO
            // 
            this.uiButtonIO.DisableSmartImageCaching = true;
            this.uiButtonIO.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 83);
            this.uiButtonIO.Name = "uiButtonIO";
            this.uiButtonIO.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonIO.SmartImage")));
            this.uiButtonIO.TabIndex = 1;
            this.uiButtonIO.Text = "I/O";
            this.uiButtonIO.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonIO.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonIO_Click);
            // 
            // uiButtonPrint
            // 
            this.uiButtonPrint.DisableSmartImageCaching = true;
            this.uiButtonPrint.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 83);
            this.uiButtonPrint.Name = "uiButtonPrint";
            this.uiButtonPrint.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonPrint.SmartImage")));
            this.uiButtonPrint.TabIndex = 1;
            this.uiButtonPrint.Text = "Print";
            this.uiButtonPrint.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonPrint.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonPrint_Click);
            // 
            // uiButtonMail
            // 
            this.uiButtonMail.DisableSmartImageCaching = true;
            this.uiButtonMail.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 83);
            this.uiButtonMail.Name = "uiButtonMail";
            this.uiButtonMail.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonMail.SmartImage")));
            this.uiButtonMail.TabIndex = 1;
            this.uiButtonMail.Text = "E-mail";
            this.uiButtonMail.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonMail.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnMail_Click);
            // 
            // uiButtonNetwork
            // 
            this.uiButtonNetwork.DisableSmartImageCaching = true;
            this.uiButtonNetwork.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 305, 83);
            this.uiButtonNetwork.Name = "uiButtonNetwork";
            this.uiButtonNetwork.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonNetwork.SmartImage")));
            this.uiButtonNetwork.TabIndex = 1;
            this.uiButtonNetwork.Text = "Network";
            this.uiButtonNetwork.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            this.uiButtonNetwork.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonNetwork_Click);
            // 
            // uiCaption
            // 
            this.uiCaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiCaption.Name = "uiCaption";
            this.uiCaption.TabIndex = 8;
            this.uiCaption.Text = "TEST";
            // 
            // TestMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TestMenu";
            this.Text = "Tools";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.ResumeLayout(false);
        } // InitializeComponent

    } // class TestMenu

} // namespace ManagedFramework.Device.Test
