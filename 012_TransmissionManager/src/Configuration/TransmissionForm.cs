/*
 * A menu of transmission settings that opens the network, serial, Evdelix and device parameter
 * forms, each without blocking, through Show. The plugin is stopped when the form is constructed,
 * then restarted and set up again when the form closes, so changes are made while it is stopped.
 * Errors during the restart are logged and shown rather than thrown, so the form still closes.
 */
using System.ComponentModel;
using System;
using TransmissionManager.Localization;
using AdvUIControls;

namespace TransmissionManager.Configuration
{
    public class TransmissionForm : AdvUIForm
    {
        private IContainer components;
        private AdvUIControls.AdvUIElementPanelControl uiElementPanelControl;
        private AccessLvl.AdvUIButton pBtnClose;
        private AdvUIControls.AdvUICaption pLblTitle;
        private Renvaren.UIElements.UIUniformGrid uiUniformGridBack;
        private AccessLvl.AdvUIButton uiButtonNetwork;
        private AccessLvl.AdvUIButton uiButtonSerial;
        private AccessLvl.AdvUIButton uiButtonEvdelix;
        private AccessLvl.AdvUIButton uiButtonDeviceNumber;

        public TransmissionForm()
        {
            this.InitializeComponent();
            this.initResources();

            // Because it is hooked to Closing, this handler runs on every close, including the one
            // from pBtnClose_Click, which only calls Close.
            this.Closing += new CancelEventHandler(TransmissionForm_Closing);

            // Stopping happens at construction, before the form is shown, so the plugin is already
            // stopped while the menu is open.
            StartPlugin.StopPlugin();
        }

        private void TransmissionForm_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                // RestartPlugin runs before SetUpPlugin; if RestartPlugin throws, SetUpPlugin is
                // skipped and only the error is reported.
                StartPlugin.RestartPlugin();
                StartPlugin.SetUpPlugin();
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
                System.Windows.Forms.MessageBox.Show(ex.Message, this.Text);
            }
        }

        private void initResources()
        {
            this.pBtnClose.Text = Resource.pBtnCancel;
            this.pLblTitle.Text = Resource.pLblTitleTransmissionForm;

            this.uiButtonDeviceNumber.Text = Resource.uiButtonDeviceNumber;
            this.uiButtonEvdelix.Text = Resource.uiButtonEvdelix;
            this.uiButtonNetwork.Text = Resource.uiButtonNetwork;
            this.uiButtonSerial.Text = Resource.uiButtonSerial;
        }

        private void pBtnClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            this.Close();
        }

        private void uiButtonEvdelix_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            ConfigEvdelixForm form = new ConfigEvdelixForm();
            // Show returns at once, so this menu stays usable while the sub-form is open.
            form.Show();
        }

        private void uiButtonNetwork_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Each click creates a new instance, so repeated clicks open several list forms at
            // once.
            NetworkListForm form = new NetworkListForm();
            form.Show();
        }

        private void uiButtonSerial_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            SerialListForm form = new SerialListForm();
            form.Show();
        }

        private void uiButtonDeviceNumber_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            TerminalNumberForm form = new TerminalNumberForm();
            form.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransmissionForm));
            this.uiElementPanelControl = new AdvUIControls.AdvUIElementPanelControl();
            this.pBtnClose = new AccessLvl.AdvUIButton();
            this.pLblTitle = new AdvUIControls.AdvUICaption();
            this.uiUniformGridBack = new Renvaren.UIElements.UIUniformGrid();
            this.uiButtonNetwork = new AccessLvl.AdvUIButton();
            this.uiButtonSerial = new AccessLvl.AdvUIButton();
            this.uiButtonEvdelix = new AccessLvl.AdvUIButton();
            this.uiButtonDeviceNumber = new AccessLvl.AdvUIButton();
            this.uiElementPanelControl.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl
            // 
            this.uiElementPanelControl.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Stretch;
            this.uiElementPanelControl.Children.Add(this.pBtnClose);
            this.uiElementPanelControl.Children.Add(this.pLblTitle);
            this.uiElementPanelControl.Children.Add(this.uiUniformGridBack);
            this.uiElementPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl.Name = "uiElementPanelControl";
            this.uiElementPanelControl.Size = new System.Drawing.Size(640, 480);
            // 
            // pBtnClose
            // 
            this.pBtnClose.BackColor = System.Drawing.Color.Transparent;
            this.pBtnClose.Flat = true;
            this.pBtnClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Bottom, 5, 5, 5, 5, 200, 50);
            this.pBtnClose.Name = "pBtnClose";
            this.pBtnClose.Text = "CLOSE";
            this.pBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnClose_Click);
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 2;
            this.pLblTitle.Text = "SERIAL AND NETWORK TRANSMISSIONS";
            // 
            // uiUniformGridBack
            // 
            this.uiUniformGridBack.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiUniformGridBack.Children.Add(this.uiButtonNetwork);
            this.uiUniformGridBack.Children.Add(this.uiButtonSerial);
            this.uiUniformGridBack.Children.Add(this.uiButtonEvdelix);
            this.uiUniformGridBack.Children.Add(this.uiButtonDeviceNumber);
            this.uiUniformGridBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 5, 45, 5, 60, 630, 375);
            this.uiUniformGridBack.Name = "uiUniformGridBack";
            this.uiUniformGridBack.Rows = 4;
            this.uiUniformGridBack.TabIndex = 3;
            // 
            // uiButtonNetwork
            // 
            this.uiButtonNetwork.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 83);
            this.uiButtonNetwork.Name = "uiButtonNetwork";
            this.uiButtonNetwork.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonNetwork.SmartImage")));
            this.uiButtonNetwork.TabIndex = 2;
            this.uiButtonNetwork.Text = "Network ";
            this.uiButtonNetwork.TextAlignment = Renvaren.Drawing.Alignment.Right;
            this.uiButtonNetwork.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonNetwork_Click);
            // 
            // uiButtonSerial
            // 
            this.uiButtonSerial.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 83);
            this.uiButtonSerial.Name = "uiButtonSerial";
            this.uiButtonSerial.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonSerial.SmartImage")));
            this.uiButtonSerial.TabIndex = 2;
            this.uiButtonSerial.Text = "Serial";
            this.uiButtonSerial.TextAlignment = Renvaren.Drawing.Alignment.Right;
            this.uiButtonSerial.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonSerial_Click);
            // 
            // uiButtonEvdelix
            // 
            this.uiButtonEvdelix.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 83);
            this.uiButtonEvdelix.Name = "uiButtonEvdelix";
            this.uiButtonEvdelix.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonEvdelix.SmartImage")));
            this.uiButtonEvdelix.TabIndex = 2;
            this.uiButtonEvdelix.Text = "Evdelix";
            this.uiButtonEvdelix.TextAlignment = Renvaren.Drawing.Alignment.Right;
            this.uiButtonEvdelix.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonEvdelix_Click);
            // 
            // uiButtonDeviceNumber
            // 
            this.uiButtonDeviceNumber.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Fill, Renvaren.UIElements.VAlignment.Fill, 0, 0, 0, 0, 305, 83);
            this.uiButtonDeviceNumber.Name = "uiButtonDeviceNumber";
            this.uiButtonDeviceNumber.SmartImage = ((System.Drawing.Image)(resources.GetObject("uiButtonDeviceNumber.SmartImage")));
            this.uiButtonDeviceNumber.TabIndex = 2;
            this.uiButtonDeviceNumber.Text = "Device parameters";
            this.uiButtonDeviceNumber.TextAlignment = Renvaren.Drawing.Alignment.Right;
            this.uiButtonDeviceNumber.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonDeviceNumber_Click);
            // 
            // TransmissionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TransmissionForm";
            this.Text = "Serial and network transmissions";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
