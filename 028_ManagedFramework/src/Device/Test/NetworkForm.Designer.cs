using System;
using Renvaren.UIElements;
using AdvUIControls;
using Renvaren.Drawing;
using OpenNETCF.Net.NetworkInformation;

namespace ManagedFramework.Device.Test
{
    public class NetworkForm : AdvUIForm
    {
        private System.ComponentModel.IContainer components;
        private AdvUIElementPanelControl advUIElementPanelControl1;
        private UIGridPanel uiMainGridPanel;
        private AdvUICaption advUICaption;
        private AccessLvl.AdvUIButton uiButtonClose;
        private UIGridPanel uiGridPanel1;
        private UIGridPanel uiGridPanel2;
        private AdvUILabel lblTextIP;
        private AdvUILabel lblTextSubnet;
        private AdvUILabel lblTextGateway;
        private AdvUILabel lblTextMAC;
        private AdvUILabel lblIP;
        private AdvUILabel lblSubnet;
        private AdvUILabel lblGateway;
        private AdvUILabel lblMAC;
        private UIGridPanel uiGridPanel3;
        private AdvUIControls.AdvUIButton pBtnPing;
        private AdvUILabel lblPingInfo;
        private AdvUITextBox txtPingIP;
        private UITextBoxButton uiTextBoxButton1;

        #region Konstruktor und public methods

        public NetworkForm()
        {
            InitializeComponent();
            initResources();

            AdvKeyboard kbd = new AdvKeyboard(this);

            txtPingIP.SetVirtualKeyboard(kbd);

            INetworkInterface[] allNetIfs = NetworkInterface.GetAllNetworkInterfaces();
            if (allNetIfs.Length > 0)
            {
                lblIP.Text = allNetIfs[0].CurrentIpAddress.ToString();
                lblSubnet.Text = allNetIfs[0].CurrentSubnetMask.ToString();
                lblGateway.Text = allNetIfs[0].CurrentDefaultGateway.ToString();
                lblMAC.Text = allNetIfs[0].GetPhysicalAddress().ToString();

                txtPingIP.Text = lblIP.Text;
            }
        }

        #endregion

        #region Methods

        private void initResources()
        {
            advUICaption.Text = ManagedFramework.Localization.Resources.Resource.uiButtonNetwork;
            uiButtonClose.Text = ManagedFramework.Localization.Resources.Resource.uiButtonClose;

            lblTextIP.Text = "IP";
            lblTextSubnet.Text = "Subnet Mask";
            lblTextGateway.Text = "Default Gateway";
            lblTextMAC.Text = "MAC";
        }

        #endregion

        #region EventHandler UI

        private void uiButtonClose_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }

        private void pBtnPing_Click(object sender, UIMouseEventArgs e)
        {
            Ping ping;
            PingReply pingReply;

            lblPingInfo.Text = string.Empty;

            uiButtonClose.Enabled = false;
            this.Update();

            for (int i = 0; i < 4; i++)
            {
                try
                {
                    ping = new Ping();
                    pingReply = ping.Send(txtPingIP.Text);

                    if (pingReply.Status == IPStatus.Success)
                        lblPingInfo.Text += string.Format("Reply from {0}: {1}     Bytes={2}     Elapsed={3}ms\n",
                                                        pingReply.Address.ToString(), pingReply.Status.ToString(),
                                                        pingReply.Buffer.Length, pingReply.RoundTripTime);
                    else
                        lblPingInfo.Text += string.Format("Error from {0}: {1}\n", pingReply.Address.ToString(),
                                                        pingReply.Status.ToString());
                }
                catch (Exception ex)
                {
                    lblPingInfo.Text += ex.Message;
                    lblPingInfo.Text += "\n";
                }

                lblPingInfo.Update();
            }

            uiButtonClose.Enabled = true;
        }
        #endregion

        #region Windows Form Designer generated code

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
            this.advUIElementPanelControl1 = new AdvUIControls.AdvUIElementPanelControl();
            this.uiMainGridPanel = new Renvaren.UIElements.UIGridPanel();
            this.advUICaption = new AdvUIControls.AdvUICaption();
            this.uiButtonClose = new AccessLvl.AdvUIButton();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanel2 = new Renvaren.UIElements.UIGridPanel();
            this.lblTextIP = new AdvUIControls.AdvUILabel();
            this.lblTextSubnet = new AdvUIControls.AdvUILabel();
            this.lblTextGateway = new AdvUIControls.AdvUILabel();
            this.lblTextMAC = new AdvUIControls.AdvUILabel();
            this.lblIP = new AdvUIControls.AdvUILabel();
            this.lblSubnet = new AdvUIControls.AdvUILabel();
            this.lblGateway = new AdvUIControls.AdvUILabel();
            this.lblMAC = new AdvUIControls.AdvUILabel();
            this.uiGridPanel3 = new Renvaren.UIElements.UIGridPanel();
            this.pBtnPing = new AdvUIControls.AdvUIButton();
            this.lblPingInfo = new AdvUIControls.AdvUILabel();
            this.txtPingIP = new AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.advUIElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // advUIElementPanelControl1
            // 
            this.advUIElementPanelControl1.Children.Add(this.uiMainGridPanel);
            this.advUIElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advUIElementPanelControl1.Name = "advUIElementPanelControl1";
            this.advUIElementPanelControl1.Size = new System.Drawing.Size(640, 480);
            // 
            // uiMainGridPanel
            // 
            this.uiMainGridPanel.Children.Add(this.advUICaption, 0, 0);
            this.uiMainGridPanel.Children.Add(this.uiButtonClose, 0, 2);
            this.uiMainGridPanel.Children.Add(this.uiGridPanel1, 0, 1);
            this.uiMainGridPanel.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiMainGridPanel.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Bounds, Renvaren.UIElements.VAlignment.Bounds, 0, 0, 0, 0, 640, 480);
            this.uiMainGridPanel.Name = "uiMainGridPanel";
            this.uiMainGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(40, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiMainGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiMainGridPanel.Rows.Add(new Renvaren.UIElements.GridLinePosition(60, Renvaren.UIElements.GridLineValueType.Pixel, true));
            // 
            // advUICaption
            // 
            this.advUICaption.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Bounds, Renvaren.UIElements.VAlignment.Bounds, 0, 0, 0, 0, 640, 40);
            this.advUICaption.Name = "advUICaption";
            this.advUICaption.Text = "[TESTCONNECTION]";
            // 
            // uiButtonClose
            // 
            this.uiButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonClose.Flat = true;
            this.uiButtonClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Center, 5, 0, 5, 0, 200, 50);
            this.uiButtonClose.Name = "uiButtonClose";
            this.uiButtonClose.TabIndex = 1;
            this.uiButtonClose.Text = "CLOSE";
            this.uiButtonClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiButtonClose_Click);
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel1.Children.Add(this.uiGridPanel2, 0, 0);
            this.uiGridPanel1.Children.Add(this.uiGridPanel3, 0, 1);
            this.uiGridPanel1.Children.Add(this.lblPingInfo, 0, 2);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Bounds, Renvaren.UIElements.VAlignment.Bounds, 5, 5, 5, 5, 630, 370);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(130, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(60, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel1.TabIndex = 2;
            // 
            // uiGridPanel2
            // 
            this.uiGridPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(199)))), ((int)(((byte)(199)))));
            this.uiGridPanel2.BorderThickness = 1;
            this.uiGridPanel2.Children.Add(this.lblTextIP, 0, 0);
            this.uiGridPanel2.Children.Add(this.lblTextSubnet, 0, 1);
            this.uiGridPanel2.Children.Add(this.lblTextGateway, 0, 2);
            this.uiGridPanel2.Children.Add(this.lblTextMAC, 0, 3);
            this.uiGridPanel2.Children.Add(this.lblIP, 1, 0);
            this.uiGridPanel2.Children.Add(this.lblSubnet, 1, 1);
            this.uiGridPanel2.Children.Add(this.lblGateway, 1, 2);
            this.uiGridPanel2.Children.Add(this.lblMAC, 1, 3);
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(40, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel2.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Bounds, Renvaren.UIElements.VAlignment.Bounds, 0, 0, 0, 0, 620, 120);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Padding = new Renvaren.UIElements.Thickness(2);
            this.uiGridPanel2.RoundedCornerRadius = 3;
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel2.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Proportional, true));
            // 
            // lblTextIP
            // 
            this.lblTextIP.Font = new System.Drawing.Font("Roboto Medium", 13F, System.Drawing.FontStyle.Regular);
            this.lblTextIP.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Bounds, Renvaren.UIElements.VAlignment.Bounds, 0, 0, 0, 0, 175, 28);
            this.lblTextIP.Name = "lblTextIP";
            this.lblTextIP.Text = "lblTextIP";
            // 
            // lblTextSubnet
            // 
            this.lblTextSubnet.Font = new System.Drawing.Font("Roboto Medium", 13F, System.Drawing.FontStyle.Regular);
            this.lblTextSubnet.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Bounds, Renvaren.UIElements.VAlignment.Bounds, 0, 0, 0, 0, 175, 28);
            this.lblTextSubnet.Name = "lblTextSubnet";
            this.lblTextSubnet.TabIndex = 1;
            this.lblTextSubnet.Text = "lblTextSubnet";
            // 
            // lblTextGateway
            // 
            this.lblTextGateway.Font = new System.Drawing.Font("Roboto Medium", 13F, System.Drawing.FontStyle.Regular);
            this.lblTextGateway.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Bounds, Renvaren.UIElements.VAlignment.Bounds, 0, 0, 0, 0, 175, 28);
            this.lblTextGateway.Name = "lblTextGateway";
            this.lblTextGateway.TabIndex = 2;
            this.lblTextGateway.Text = "lblTextGateway";
            // 
            // lblTextMAC
            // 
            this.lblTextMAC.Font = new System.Drawing.Font("Roboto Medium", 13F, System.Drawing.FontStyle.Regular);
            this.lblTextMAC.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Bounds, Renvaren.UIElements.VAlignment.Bounds, 0, 0, 0, 0, 175, 28);
            this.lblTextMAC.Name = "lblTextMAC";
            this.lblTextMAC.TabIndex = 3;
            this.lblTextMAC.Text = "lblTextMAC";
            // 
            // lblIP
            // 
            this.lblIP.Font = new System.Drawing.Font("Roboto Medium", 13F, System.Drawing.FontStyle.Regular);
            this.lblIP.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Bounds, Renvaren.UIElements.VAlignment.Bounds, 0, 0, 0, 0, 438, 28);
            this.lblIP.Name = "lblIP";
            this.lblIP.TabIndex = 4;
            // 
            // lblSubnet
            // 
            this.lblSubnet.Font = new System.Drawing.Font("Roboto Medium", 13F, System.Drawing.FontStyle.Regular);
            this.lblSubnet.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Bounds, Renvaren.UIElements.VAlignment.Bounds, 0, 0, 0, 0, 438, 28);
            this.lblSubnet.Name = "lblSubnet";
            this.lblSubnet.TabIndex = 5;
            // 
            // lblGateway
            // 
            this.lblGateway.Font = new System.Drawing.Font("Roboto Medium", 13F, System.Drawing.FontStyle.Regular);
            this.lblGateway.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Bounds, Renvaren.UIElements.VAlignment.Bounds, 0, 0, 0, 0, 438, 28);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.TabIndex = 6;
            // 
            // lblMAC
            // 
            this.lblMAC.Font = new System.Drawing.Font("Roboto Medium", 13F, System.Drawing.FontStyle.Regular);
            this.lblMAC.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Bounds, Renvaren.UIElements.VAlignment.Bounds, 0, 0, 0, 0, 438, 28);
            this.lblMAC.Name = "lblMAC";
            this.lblMAC.TabIndex = 7;
            // 
            // uiGridPanel3
            // 
            this.uiGridPanel3.CellPadding = new Renvaren.UIElements.Thickness(5);
            this.uiGridPanel3.Children.Add(this.pBtnPing, 0, 0);
            this.uiGridPanel3.Children.Add(this.txtPingIP, 1, 0);
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel3.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Bounds, Renvaren.UIElements.VAlignment.Bounds, 0, 0, 0, 0, 620, 50);
            this.uiGridPanel3.Name = "uiGridPanel3";
            this.uiGridPanel3.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Proportional, true));
            this.uiGridPanel3.TabIndex = 1;
            // 
            // pBtnPing
            // 
            this.pBtnPing.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Bounds, Renvaren.UIElements.VAlignment.Bounds, 0, 0, 0, 0, 300, 40);
            this.pBtnPing.Name = "pBtnPing";
            this.pBtnPing.TabIndex = 1;
            this.pBtnPing.Text = "PING";
            this.pBtnPing.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnPing_Click);
            // 
            // lblPingInfo
            // 
            this.lblPingInfo.BorderThickness = 1;
            this.lblPingInfo.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.lblPingInfo.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Bounds, Renvaren.UIElements.VAlignment.Bounds, 0, 0, 0, 0, 620, 170);
            this.lblPingInfo.Name = "lblPingInfo";
            this.lblPingInfo.TabIndex = 2;
            this.lblPingInfo.TextAlignment = Renvaren.Drawing.Alignment.Bottom | Renvaren.Drawing.Alignment.Left;
            this.lblPingInfo.TextPadding = new Renvaren.UIElements.Thickness(5);
            // 
            // txtPingIP
            // 
            this.txtPingIP.Buttons.Add(this.uiTextBoxButton1);
            this.txtPingIP.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Bounds, Renvaren.UIElements.VAlignment.Bounds, 0, 0, 0, 0, 300, 40);
            this.txtPingIP.Name = "txtPingIP";
            // 
            // uiTextBoxButton1
            // 
            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.Delete;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Custom1;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.WhenFocusedOrHasText;
            // 
            // NetworkForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.advUIElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NetworkForm";
            this.Text = "ConnectionForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.advUIElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
