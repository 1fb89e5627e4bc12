using System;
using System.Drawing;
using Microsoft.Win32;
using Renvaren.UIElements;

namespace Start.GUI
{
    /// <summary>
    /// Network settings of NetworkForm: DHCP or a fixed address (IP, mask, gateway, two DNS
    /// servers) of the Ethernet card, and the FTP server switch. The fields start from what the
    /// registry holds (Comm\AX88772B1\Parms\Tcpip, Comm\FTPD), the keys NetworkForm writes.
    /// </summary>
    public class UINetworkPanel : UIUserPanel
    {
        /// <summary>
        /// Both paths are relative to HKEY_LOCAL_MACHINE.
        /// </summary>
        private const string TCPIP_REG = @"Comm\AX88772B1\Parms\Tcpip";
        private const string FTP_REG = @"Comm\FTPD";

        private UIGridPanel uiGridPanel1;
        private UILabel pLblTitle;
        private UICheckBox pChkDHCP;
        private UICheckBox pChkFTP;
        private UITextBox pTxtIP, pTxtMask, pTxtGateway, pTxtDNS1, pTxtDNS2;
        private static readonly ElementLayout Fill = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 100, 40);

        public UINetworkPanel()
        {
            InitializeComponent();
            // The key is opened read-only. If the key is missing, the text boxes stay empty and
            // the check boxes stay unchecked.
            RegistryKey tcpip = Registry.LocalMachine.OpenSubKey(TCPIP_REG);
            if (tcpip != null)
            {
                // A missing value counts as 0, meaning off. Convert.ToInt32 accepts a DWORD or a
                // numeric string.
                pChkDHCP.Checked = Convert.ToInt32(tcpip.GetValue("EnableDHCP", 0)) != 0;
                pTxtIP.Text = First(tcpip.GetValue("IpAddress"), 0);
                pTxtMask.Text = First(tcpip.GetValue("SubnetMask"), 0);
                pTxtGateway.Text = First(tcpip.GetValue("DefaultGateway"), 0);
                // DNS is a single value holding both servers. Entry 0 is the primary and entry 1
                // the secondary; a plain string fills only the primary.
                pTxtDNS1.Text = First(tcpip.GetValue("DNS"), 0);
                pTxtDNS2.Text = First(tcpip.GetValue("DNS"), 1);
                tcpip.Close();
            }
            RegistryKey ftp = Registry.LocalMachine.OpenSubKey(FTP_REG);
            if (ftp != null)
            {
                pChkFTP.Checked = Convert.ToInt32(ftp.GetValue("IsEnabled", 0)) != 0;
                ftp.Close();
            }
        }

        /// <summary>
        /// Entry index of a registry value that is a string or a list of strings.
        /// </summary>
        private static string First(object value, int index)
        {
            string[] list = value as string[] ?? (value == null ? new string[0] : new[] { value.ToString() });
            return list.Length > index ? list[index] ?? string.Empty : string.Empty;
        }

        public string Title
        {
            get { return pLblTitle.Text; }
            set { pLblTitle.Text = value; }
        }

        public bool IsDHCPEnabled() { return pChkDHCP.Checked; }
        /// <summary>
        /// The getters only trim the text; the address format is not checked here.
        /// </summary>
        public string GetIPAddress() { return pTxtIP.Text.Trim(); }
        public string GetSubnetMask() { return pTxtMask.Text.Trim(); }
        public string GetDefaultGateway() { return pTxtGateway.Text.Trim(); }
        public string GetPrimaryDNS() { return pTxtDNS1.Text.Trim(); }
        public string GetSecondaryDNS() { return pTxtDNS2.Text.Trim(); }
        public bool IsFTPEnabled() { return pChkFTP.Checked; }

        private UICheckBox NewCheckBox(string key, int row)
        {
            // The name is built from the resource key, so "DHCP" gives "pChkDHCP".
            var box = new UICheckBox { Text = StartResourceManager.Instance.GetString(key), Name = "pChk" + key, Layout = Fill };
            box.Font = new Font("Roboto", 12F, FontStyle.Bold);
            box.ForeColor = Color.LightSteelBlue;
            uiGridPanel1.Children.Add(box, 1, row);
            return box;
        }

        private UITextBox NewTextBox(string key, int row)
        {
            var label = new UILabel { AutoSize = false, Text = StartResourceManager.Instance.GetString(key), Name = "pLbl" + key, Layout = Fill };
            label.Font = new Font("Roboto", 12F, FontStyle.Bold);
            label.ForeColor = Color.LightSteelBlue;
            label.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            label.TextPadding = new Thickness(0, 0, 10, 0);
            var box = new UITextBox { Name = "pTxt" + key, MaxLength = 15, Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 3, 20, 3, 100, 40) };
            box.Font = new Font("Roboto", 14F, FontStyle.Bold);
            box.ForeColor = Color.FromArgb(33, 60, 89);
            box.BackColor = Color.White;
            uiGridPanel1.Children.Add(label, 0, row);
            uiGridPanel1.Children.Add(box, 1, row);
            return box;
        }

        /// <summary>
        /// There are eight rows: a 60 px title and seven 45 px rows, 60 + 7 × 45 = 375 px, which
        /// fits within the 420 px panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanel1 = new UIGridPanel();
            this.pLblTitle = new UILabel { Layout = Fill };
            this.SuspendLayout();
            this.uiGridPanel1.Columns.Add(new GridLinePosition(40, GridLineValueType.Percentage, true));
            this.uiGridPanel1.Columns.Add(new GridLinePosition(60, GridLineValueType.Percentage, true));
            for (int i = 0; i < 8; i++)
                this.uiGridPanel1.Rows.Add(new GridLinePosition(i == 0 ? 60 : 45, GridLineValueType.Absolute, true));
            this.uiGridPanel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.pLblTitle.AutoSize = false;
            this.pLblTitle.BackColor = Color.FromArgb(48, 105, 161);
            this.pLblTitle.Font = new Font("Roboto", 14F, FontStyle.Regular);
            this.pLblTitle.ForeColor = Color.LightSteelBlue;
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            this.pLblTitle.TextPadding = new Thickness(10, 0, 0, 0);
            this.uiGridPanel1.Children.Add(this.pLblTitle, 0, 0, 2, 1);
            this.pChkDHCP = NewCheckBox("DHCP", 1);
            this.pTxtIP = NewTextBox("IPAddress", 2);
            this.pTxtMask = NewTextBox("SubnetMask", 3);
            this.pTxtGateway = NewTextBox("Gateway", 4);
            this.pTxtDNS1 = NewTextBox("PrimaryDNS", 5);
            this.pTxtDNS2 = NewTextBox("SecondaryDNS", 6);
            this.pChkFTP = NewCheckBox("FTPSwitch", 7);
            this.BackColor = Color.FromArgb(33, 60, 89);
            this.Children.Add(this.uiGridPanel1);
            this.Size = new Size(640, 420);
            this.ResumeLayout();
        }
    }
}
