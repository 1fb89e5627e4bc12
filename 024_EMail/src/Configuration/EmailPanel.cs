/*
 * Shows the e-mail settings and binds each text box and the security combo to the shared client
 * configuration. The constructor builds and localizes the controls and sets their limits, then
 * assigns the configuration as the data context last. Edits go straight into that object, and Save
 * then asks the service to apply it.
 */
using System;
using AdvUIControls;
using EMail.Localization;

namespace EMail.Configuration
{
    internal partial class EmailPanel : Renvaren.UIElements.UIUserPanel
    {
        public EmailPanel()
        {
            InitializeComponent();
            initResources();
 
            // Choosing an entry writes that string to param_Security through the SelectedItem
            // binding.
            this.pComboSecurity.DataSource = new string[] { "None", "SSL/TLS", "STARTTLS"};

            this.pTxtUser.MaxLength = 100;
            this.pTxtHost.MaxLength = 100;
            this.pTxtPwd.MaxLength = 100;
            this.pTxtSender.MaxLength = 100;
            this.pTxtSenderMail.MaxLength = 100;

            this.uiGridPanel1.DataContext = EMail.Client.Service.Instance.Config;
        }

        private void initResources()
        {
            this.pLblUser.Text = Resource.pLblUser;
            this.pLblHost.Text = Resource.pLblHost;
            this.pLblParam_Ssl.Text = Resource.pLblParam_Ssl;
            this.pLblPort.Text = Resource.pLblPort;
            this.pLblPwd4.Text = Resource.pLblPwd4;
            this.pLblSender.Text = Resource.pLblSender;
            this.pLblSenderMail.Text = Resource.pLblSenderMail;
            this.pLblTitle.Text = Resource.pLblTitle;
            // 65535 is the highest TCP/UDP port number.
            this.pTxtPort.MaxValue = 65535;
            this.pTxtPort.LostFocus += new EventHandler(pTxtPort_LostFocus);
        }

        /// <summary>
        /// Write-only: the same keyboard is attached to all six text boxes.
        /// </summary>
        public AdvKeyboard Keyboard {
            set {
                 this.pTxtUser.SetVirtualKeyboard(value);
                 this.pTxtHost.SetVirtualKeyboard(value);
                 this.pTxtPort.SetVirtualKeyboard(value);
                 this.pTxtPwd.SetVirtualKeyboard(value);
                 this.pTxtSender.SetVirtualKeyboard(value);
                 this.pTxtSenderMail.SetVirtualKeyboard(value);
            }
        }

        /// <summary>
        /// A port listed in NetInfo.PortList is refused: the box goes back to its default text and
        /// a blocked-port message is shown.
        /// </summary>
        private void pTxtPort_LostFocus(object sender, EventArgs e)
        {
            if (Network.NetInfo.PortList.Contains(pTxtPort.Text))
            {
                this.pTxtPort.Text = this.pTxtPort.DefaultText;
                AdvUIControls.Messagebox.OkMessage.ShowDialog(Resource.msg_BlockPort);
            }
        }

        /// <summary>
        /// Update failures are logged and not rethrown, so the caller sees no error.
        /// </summary>
        internal void Save() {
            try {
                EMail.Client.Service.Instance.Update();
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }
    }
}
