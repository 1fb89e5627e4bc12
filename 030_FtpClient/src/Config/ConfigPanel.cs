/*
 * Provides a panel for editing FTP or SFTP connection settings and for testing them. The designer
 * binds each field's Text to the Host, UserName, Password, Port and Protocol properties of
 * whatever object is assigned as DataContext, and the panel forwards that object to the grid that
 * holds the fields. The test button first validates the fields, then asks for one more value in an
 * input box. It then runs an FTP or SFTP test built from the typed host and port, and shows the
 * localized message for the returned Manager.EsitoTest value.
 */
using System;
using AdvUIControls;
using AdvUIControls.Messagebox;
using Renvaren.UIElements;
using JalroLor;

namespace FtpClient.Config
{
    internal partial class ConfigPanel : UIUserPanel
    {
        public ConfigPanel()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it overwrites the designer's fixed
            // English texts on controls that only exist once that call has created them.
            initResources();
        }

        private void initResources()
        {
            this.uiButtonTest.Text = Localization.Resource.uiButtonTest;
            this.uiLabelHost.Text = Localization.Resource.uiLabelHost;
            this.uiLabelPassword.Text = Localization.Resource.uiLabelPassword;
            this.uiLabelPort.Text = Localization.Resource.uiLabelPort;
            this.uiLabelUserName.Text = Localization.Resource.uiLabelUserName;
            this.uiLabelProtocol.Text = Localization.Resource.uiLabelProtocol;
            // These two strings are the only protocol choices, and uiButtonTest_Click compares
            // against them literally, so renaming one stops its test branch from running.
            this.uiComboProtocol.StringData = new string[]{"FTP", "SFTP"};
        }

        /// <summary>
        /// Write-only: the same keyboard is attached to the four text boxes, and the protocol combo
        /// gets none.
        /// </summary>
        public AdvKeyboard Keyboard
        {
            set
            {
                this.uiTextBoxHost.SetVirtualKeyboard(value);
                this.uiTextBoxPassword.SetVirtualKeyboard(value);
                this.uiTextBoxPort.SetVirtualKeyboard(value);
                this.uiTextBoxUserName.SetVirtualKeyboard(value);
            }
        }

        public override object DataContext
        {
            get { return base.DataContext; }
            set
            {
                base.DataContext = value;
                // Pushes the same object to the grid, so the bindings on its child controls read
                // from and write to it.
                this.uiGridPanelParameters.DataContext = value;              
            }
        }

        /// <summary>
        /// Checks the fields in a fixed order (protocol, host, username, port), shows a message for
        /// the first failure only, and stops there. The password may be empty. For example, a port
        /// of "abc" fails, while "-5" and "0021" both pass because int.TryParse accepts them.
        /// </summary>
        private bool CheckData()
        {
            if (this.uiComboProtocol.SelectedItem == null || string.IsNullOrEmpty(this.uiComboProtocol.SelectedItem.ToString()))
            {
                OkMessage.Show(Localization.Resource.txt_ValidProtocol);
                return false;
            }

            if (string.IsNullOrEmpty(this.uiTextBoxHost.Text))
            {
                OkMessage.Show(Localization.Resource.txt_ValidHostname);
                return false;
            }
            if (string.IsNullOrEmpty(this.uiTextBoxUserName.Text))
            {
                OkMessage.Show(Localization.Resource.txt_ValidUsername);
                return false;
            }

            int port;
            if (string.IsNullOrEmpty(this.uiTextBoxPort.Text) || !int.TryParse(this.uiTextBoxPort.Text, out port))
            {
                OkMessage.Show(Localization.Resource.txt_ValidPort);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Nothing is tested unless CheckData passes and the input box is confirmed with OK;
        /// cancelling the box returns silently.
        /// </summary>
        private void uiButtonTest_Click(object sender, UIMouseEventArgs e)
        {
            if (CheckData() == false)
                return;

            var inputForm = new AdvUIControls.Messagebox.UIInputBoxForm();
            inputForm.Label = Localization.Resource.txt_HostInputRequest;
            if (inputForm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            // This value goes to Test as its third argument and is separate from the host typed in
            // uiTextBoxHost, which is used to build the client.
            string Host = inputForm.Value;

            // The loading object is disposed when the using block ends, after both the test and
            // the result message.
            using (var loading = new AdvUIControls.LoadingObject())
            {
                var protocol = this.uiComboProtocol.SelectedItem.ToString();
                // Starts as Fallito, so a protocol other than "FTP" or "SFTP" skips both tests and
                // shows txt_TestFailed.
                Manager.EsitoTest Esito = Manager.EsitoTest.Fallito;

                //Esecuzioni Test
                if (protocol == "FTP")
                {
                    // Convert.ToInt32 gets text that CheckData has already parsed as an int.
                    FTP ftp_test = new FTP(this.uiTextBoxHost.Text, Convert.ToInt32(this.uiTextBoxPort.Text));
                    Esito = ftp_test.Test(this.uiTextBoxUserName.Text, this.uiTextBoxPassword.Text, Host);
                }

                if (protocol == "SFTP")
                {
                    SFTP sftp_test = new SFTP(this.uiTextBoxHost.Text, Convert.ToInt32(this.uiTextBoxPort.Text));
                    Esito = sftp_test.Test(this.uiTextBoxUserName.Text, this.uiTextBoxPassword.Text, Host);
                }

                // Any outcome without a case here shows no message.
                switch (Esito)
                {
                    case Manager.EsitoTest.ConnessioneFallita:
                        OkMessage.Show(Localization.Resource.txt_ConnectionFailed);
                        break;
                    case Manager.EsitoTest.Fallito:
                        OkMessage.Show(Localization.Resource.txt_TestFailed);
                        break;
                    case Manager.EsitoTest.Completato:
                        OkMessage.Show(Localization.Resource.txt_TestCompleted);
                        break;
                    case Manager.EsitoTest.PathErrato:
                        OkMessage.Show(Localization.Resource.txt_InvalidPath);
                        break;
                    case Manager.EsitoTest.TrasferimentoFallito:
                        OkMessage.Show(Localization.Resource.txt_TestCompletedFile);
                        break;
                    case Manager.EsitoTest.DeleteFallito:
                        OkMessage.Show(Localization.Resource.txt_DeleteFailed);
                        break;
                    default:
                        break;
                }
            }
        }


    }
}
