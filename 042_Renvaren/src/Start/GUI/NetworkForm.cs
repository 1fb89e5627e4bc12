/*
 * Full-screen dialog that edits TCP/IP and FTP settings and writes them to the registry. The
 * constructor builds the layout and then swaps in localized texts. ShowForm shows the form modally
 * and returns pReboot. Save validates the static-address fields, passes the panel's values to
 * WriteNetworkInfoToRegistry, reports the outcome and closes. Back closes without writing
 * anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
#region Using Directives
using System;
using System.Text;

using System.Reflection;
using System.Resources;
using System.Net.Sockets;
using System.Net.NetworkInformation;


using Renvaren.UIElements;
using Renvaren.UIElements.Controls;
using Renvaren.Controls.OutlookControls;
using Renvaren.Threading;
using Renvaren.Drawing;
using Renvaren.Licensing;

using Renvaren.Controls.Framework;
using Microsoft.Win32;
using Renvaren.Controls.MessageBox;

#endregion

namespace Start.GUI
{
    public sealed class NetworkForm : Form
    {
        /// <summary>
        /// Returned by ShowForm; only pBtnSave_Click sets it to true.
        /// </summary>
        private bool pReboot;
        private System.ComponentModel.IContainer components;
        private Renvaren.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private Renvaren.UIElements.UIGridPanel uiGridPanel2;
        private Renvaren.UIElements.UIButton pBtnBack;
        private Renvaren.UIElements.UIButton pBtnSave;
        private UINetworkPanel pNetworkPanel;

        public NetworkForm()
        {
            InitializeComponent();
            Bounds = Screen.PrimaryScreen.WorkingArea;

            pNetworkPanel.Visible = true;
            // Overwrites the design-time texts from InitializeComponent, so this must run after
            // that call.
            pNetworkPanel.Title = StartResourceManager.Instance.GetString("Network");
            pBtnBack.Text = StartResourceManager.Instance.GetString("Back");
            pBtnSave.Text = StartResourceManager.Instance.GetString("Save");

            Refresh();
        }

        /// <summary>
        /// Blocks until the form closes, then tells the caller whether Save was used.
        /// </summary>
        public bool ShowForm()
        {
            ShowDialog();
            return pReboot;
        }


        private void pBtnBack_Click(object sender, UIMouseEventArgs e)
        {
            Close();
        }

        private void pBtnSave_Click(object sender, UIMouseEventArgs e)
        {
            // Checking if there is some missing parameters
            bool enableDHCP = pNetworkPanel.IsDHCPEnabled();
            // With DHCP on, empty address fields are accepted and written as they are. With it
            // off, address, mask and gateway must all be non-empty, while the DNS fields stay
            // optional.
            if (!enableDHCP)
            {
                if (string.IsNullOrEmpty(pNetworkPanel.GetIPAddress())
                    || string.IsNullOrEmpty(pNetworkPanel.GetSubnetMask())
                    || string.IsNullOrEmpty(pNetworkPanel.GetDefaultGateway()))
                {
                    MessageBoxEx.Show(StartResourceManager.Instance.GetString("NetConfigMissParam"));
                    return; // Missing parameters :-(
                }
            }

            // Write to registry
            if (WriteNetworkInfoToRegistry(enableDHCP, pNetworkPanel.GetIPAddress()
                , pNetworkPanel.GetSubnetMask()
                , pNetworkPanel.GetDefaultGateway()
                , pNetworkPanel.GetPrimaryDNS()
                , pNetworkPanel.GetSecondaryDNS()
                , pNetworkPanel.IsFTPEnabled()))
            {
                MessageBoxEx.Show(StartResourceManager.Instance.GetString("NetConfigOK"));
            }
            else
            {
                MessageBoxEx.Show(StartResourceManager.Instance.GetString("NetConfigRegErr"));
            }

            // Reached after both the success and the failure message, so ShowForm returns true
            // whenever the missing-parameter check passed.
            pReboot = true;
            Close();
        }

        /// <summary>
        /// Returns true only if both keys open and every write completes; any exception is logged
        /// and turned into false.
        /// </summary>
        private bool WriteNetworkInfoToRegistry(bool enableDHCP, string ip, string subnet, string gateway, string dns1, string dns2, bool enableFTP)
        {
            try
            {
                RegistryKey regKey = Registry.LocalMachine;
                // Opened writable; a null result means the key is absent, and nothing gets
                // written.
                regKey = regKey.OpenSubKey(@"Comm\AX88772B1\Parms\Tcpip", true);

                if (regKey == null)
                {
                    return false;
                }

                // DHCP
                regKey.SetValue("EnableDHCP", Convert.ToInt32(enableDHCP), RegistryValueKind.DWord);

                // Written even when DHCP is on, so whatever the panel returns replaces the stored
                // static values.
                regKey.SetValue("IpAddress", ip);
                regKey.SetValue("SubnetMask", subnet);
                regKey.SetValue("DefaultGateway", gateway);

                // When both DNS fields are empty, any existing DNS value is left untouched. When
                // only one is filled, the list holds just that entry.
                if (!string.IsNullOrEmpty(dns1) || !string.IsNullOrEmpty(dns2))
                {
                    string[] dnsList = string.IsNullOrEmpty(dns1) ? new string[] { dns2 }
                        : string.IsNullOrEmpty(dns2) ? new string[] { dns1 } : new string[] { dns1, dns2 };
                    regKey.SetValue("DNS", dnsList, RegistryValueKind.MultiString);
                }

                regKey.Close();

                // For FTP
                regKey = Registry.LocalMachine;
                regKey = regKey.OpenSubKey(@"Comm\FTPD", true);

                // If this key is missing, the TCP/IP values above are already saved, yet the
                // method still returns false.
                if (regKey == null)
                {
                    return false;
                }

                regKey.SetValue("IsEnabled", Convert.ToInt32(enableFTP), RegistryValueKind.DWord);
                regKey.Close();

                return true;
            }
            catch (Exception exception)
            {
                ApplicationLogger.WriteLog(exception.Message);
                return false;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a full-size grid with the settings panel in a stretching row above a 60-pixel
        /// button row. In that row, Back sits in the left 200-pixel column and Save in the right
        /// 200-pixel column, and the middle column takes the rest.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkForm));
            uiElementPanelControl1 = new Renvaren.UIElements.Controls.UIElementPanelControl();
            uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            pBtnBack = new Renvaren.UIElements.UIButton();
            pBtnSave = new Renvaren.UIElements.UIButton();
            pNetworkPanel = new UINetworkPanel();
            uiElementPanelControl1.SuspendElementLayout();
            pNetworkPanel.SuspendLayout();
            SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            uiElementPanelControl1.BackColor = System.Drawing.Color.FromArgb(33, 60, 89);
            uiElementPanelControl1.Children.Add(uiGridPanel1);
            uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            uiElementPanelControl1.Name = "uiElementPanelControl1";
            uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);
            // 
            // uiGridPanel1
            // 
            uiGridPanel1.Children.Add(uiGridPanel2, 0, 1);
            uiGridPanel1.Children.Add(pNetworkPanel, 0, 0);
            uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 480);
            uiGridPanel1.Name = "uiGridPanel1";
            uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60d, Renvaren.UIElements.GridLineValueType.Absolute, true));
            // 
            // uiGridPanel2
            // 
            uiGridPanel2.Children.Add(pBtnBack, 0, 0);
            uiGridPanel2.Children.Add(pBtnSave, 2, 0);
            uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200d, Renvaren.UIElements.GridLineValueType.Absolute, true));
            uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(200d, Renvaren.UIElements.GridLineValueType.Absolute, true));
            uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 60);
            uiGridPanel2.Name = "uiGridPanel2";
            uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100d, Renvaren.UIElements.GridLineValueType.Percentage, true));
            uiGridPanel2.TabIndex = 3;
            // 
            // pBtnBack
            // 
            pBtnBack.BackColor = System.Drawing.Color.Transparent;
            pBtnBack.BorderColor = System.Drawing.Color.Transparent;
            pBtnBack.BorderThickness = 0;
            pBtnBack.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
            pBtnBack.FocusedBackground.BorderThickness = 0;
            pBtnBack.Font = new System.Drawing.Font("Roboto", 12f, System.Drawing.FontStyle.Bold);
            pBtnBack.ForeColor = System.Drawing.Color.LightSteelBlue;
            pBtnBack.Image = (System.Drawing.Image)resources.GetObject("pBtnBack.Image");
            pBtnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            pBtnBack.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 60);
            pBtnBack.Name = "pBtnBack";
            pBtnBack.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            pBtnBack.TabIndex = 2;
            pBtnBack.Text = "Indietro";
            pBtnBack.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            pBtnBack.TextImageSpacing = 5;
            pBtnBack.Click += new Renvaren.UIElements.UIMouseEventHandler(pBtnBack_Click);
            // 
            // pBtnSave
            // 
            pBtnSave.BackColor = System.Drawing.Color.Transparent;
            pBtnSave.BorderColor = System.Drawing.Color.Transparent;
            pBtnSave.BorderThickness = 0;
            pBtnSave.FocusedBackground.BorderColor = System.Drawing.Color.Transparent;
            pBtnSave.FocusedBackground.BorderThickness = 0;
            pBtnSave.Font = new System.Drawing.Font("Roboto", 12f, System.Drawing.FontStyle.Bold);
            pBtnSave.ForeColor = System.Drawing.Color.LightSteelBlue;
            pBtnSave.Image = (System.Drawing.Image)resources.GetObject("pBtnSave.Image");
            pBtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            pBtnSave.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 200, 60);
            pBtnSave.Name = "pBtnSave";
            pBtnSave.Padding = new Renvaren.UIElements.Thickness(0, 0, 10, 0);
            pBtnSave.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            pBtnSave.TabIndex = 1;
            pBtnSave.Text = "Salva";
            pBtnSave.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            pBtnSave.TextImageRelation = Renvaren.UIElements.TextImageRelation.TextBeforeImage;
            pBtnSave.TextImageSpacing = 5;
            pBtnSave.Click += new Renvaren.UIElements.UIMouseEventHandler(pBtnSave_Click);
            // 
            // pNetworkPanel
            // 
            pNetworkPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Stretch, Renvaren.UIElements.VAlignment.Stretch, 0, 0, 0, 0, 640, 420);
            pNetworkPanel.Name = "pNetworkPanel";
            pNetworkPanel.TabIndex = 4;
            pNetworkPanel.Title = "Impostazioni di rete";
            // 
            // NetworkForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoScroll = true;
            BackColor = System.Drawing.SystemColors.Window;
            ClientSize = new System.Drawing.Size(640, 480);
            ControlBox = false;
            Controls.Add(uiElementPanelControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MinimizeBox = false;
            Name = "NetworkForm";
            Text = "NetworkForm";
            uiElementPanelControl1.ResumeElementLayout(false);
            pNetworkPanel.ResumeLayout();
            ResumeLayout(false);
        }
	}
}
