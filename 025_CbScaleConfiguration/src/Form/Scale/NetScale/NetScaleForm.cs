/*
 * Shows a full-screen, borderless form for adding or editing a network scale's IP address, port,
 * alias and the value bound to PARAM_TEMPOLET. Init binds an existing scale as the data context of
 * the field grid, so edits go straight into that scale's properties. Without Init, pScale stays
 * null and Save takes the add path, reading the text boxes and passing them to
 * ScaleManager.AddNetScale. Close first asks whether to save unsaved changes.
 */
using System;
using Renvaren.UIElements;
using DorteTor.AdvUIControls;
using Log;
using CbWeightViewer;
namespace CbScaleConfiguration.Form.Scale.NetScale
{
    class NetScaleForm : System.Windows.Forms.Form
    {
        #region Properties
        /// <summary>
        /// Scale being edited; null means the form adds a new scale, which decides which branch
        /// pSave_Click takes.
        /// </summary>
        private CbScaleCommunication.Scale pScale = null;
        private System.ComponentModel.IContainer components = null;
        private AdvUIElementPanelControl uiElementPanelControl1;
        private UITextBoxButton uiTextBoxButton1;
        private UIUniformGrid pGrid;
        private AdvUIButton pBtnClose;
        private AdvUIButton pSave;
        private UIGridPanel uiGridPanel1;
        public AdvUICaption pLblTitle;
        private UIGridPanel pGridFeautures;
        private AdvUILabel pLbPort;
        private AdvUILabel pLblProtocol;
        private AdvUIComboBox pComboProtocol;
        private AdvUILabel pLblIP;
        private AdvUITextBox pTxtIP;
        private UITextBoxButton uiTextBoxButton2;
        private AdvUILabel pLblAlias;
        private AdvUITextBox pTxtPort;
        private UITextBoxButton uiTextBoxButton3;
        private AdvUITextBox pTxtAlias;
        private UITextBoxButton uiTextBoxButton4;
        private AdvUIButton pProtocolConfig;
        private AdvUILabel pLblTLet;
        private AdvUITextBox pTxtTLet;
        private UITextBoxButton uiTextBoxButton12;
        #endregion

        #region Constructor & Destructor
        internal NetScaleForm()
        {
            InitializeComponent();

            // One on-screen keyboard instance is shared by all four text boxes.
            AdvKeyboard keyboard = new AdvKeyboard(this);
            pTxtAlias.SetVirtualKeyboard(keyboard);
            pTxtIP.SetVirtualKeyboard(keyboard);
            pTxtPort.SetVirtualKeyboard(keyboard);
            pTxtTLet.SetVirtualKeyboard(keyboard);

            pProtocolConfig.Visible = false;
            pComboProtocol.Enabled = false;

            // The combo's SelectedItem is bound to PARAM_PROTOCOL, and pProtocolConfig_Click opens
            // a settings dialog only when the combo text is ESTESA.
            pComboProtocol.StringData = new[]{"XML", "ESTESA"};
        }
        #endregion

        #region Methods
        /// <summary>
        /// Call before showing the form to edit an existing scale. It appends the instance name to
        /// the current title, so a title "Scale" with instance "S1" becomes "Scale &gt; S1", and a
        /// second call would append again. Setting DataContext last binds the fields to the scale's
        /// PARAM_* properties.
        /// </summary>
        public void Init(CbScaleCommunication.Scale scale)
        {
            pScale = scale;
            pLblTitle.Text = pLblTitle.Text + " > " + scale.InstanceName;

            // When the legal-instrument flag is set, the alias, IP and PARAM_TEMPOLET boxes become
            // read-only; port and protocol stay disabled either way.
            bool isMetro = MetroVersionManager.IsLegalInstrument;
            pTxtAlias.Enabled = !isMetro;
            pTxtIP.Enabled = !isMetro;
            pTxtPort.Enabled = false;
            pTxtTLet.Enabled = !isMetro;
            pProtocolConfig.Visible = false;
            pComboProtocol.Enabled = false;
            uiGridPanel1.DataContext = scale;
        }
        #endregion

        #region Handlers
        /// <summary>
        /// Cancel leaves the form open, No closes without saving, and Yes saves then closes. The
        /// save prompt appears only when a scale was bound through Init and reports modified
        /// configuration.
        /// </summary>
        private void pBtnClose_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                if (pScale != null && pScale.IsConfigurationModified)
                {
                    System.Windows.Forms.DialogResult dr = DorteTor.AdvUIControls.Messagebox.YesNoCancelMessage.ShowDialog(CbScaleConfiguration.Resource.Resource.msg_ask_savecfg);
                    if (dr == System.Windows.Forms.DialogResult.Cancel)
                        return;
                    else if (dr == System.Windows.Forms.DialogResult.Yes)
                    {
                        pScale.SaveParameters();
                        DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(CbScaleConfiguration.Resource.Resource.save_ok);
                    }
                }

                this.Close();
            }
            catch (Exception ex)
            {
                // The failure is logged and shown, and the form stays open because Close is
                // skipped.
                LogFile.ShowError(ex);
            }
        }

        private void pSave_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                if (pScale == null) //add
                {
                    if (pComboProtocol.SelectedIndex < 0
                        || pComboProtocol.SelectedIndex < 0)
                    {
                        DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(pLblProtocol.Text + ": " + CbScaleConfiguration.Resource.Resource.err_field);
                        return;
                    }

                    if (!IsIPv4(pTxtIP.Text))
                    {
                        DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(pLblIP.Text + ": " + CbScaleConfiguration.Resource.Resource.err_field);
                        return;
                    }

                    // An empty alias falls back to DefaultText "A". The first character must be a
                    // letter and the value is upper-cased, so "b" is sent as "B" and "1" is
                    // rejected.
                    string aliasVal = pTxtAlias.Text;
                    if (string.IsNullOrEmpty(pTxtAlias.Text))
                        aliasVal = pTxtAlias.DefaultText;
                    if (!Char.IsLetter(aliasVal[0]))
                    {
                        DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(pLblAlias.Text + ": " + CbScaleConfiguration.Resource.Resource.err_field);
                        return;
                    }
                    aliasVal = aliasVal.ToUpper();

                    // An empty port falls back to DefaultText "5001".
                    string portVal = pTxtPort.Text;
                    if (string.IsNullOrEmpty(pTxtPort.Text))
                        portVal = pTxtPort.DefaultText;

                    ScaleManager.Instance.AddNetScale(pTxtIP.Text, portVal, Convert.ToString(pComboProtocol.SelectedItem), aliasVal);
                }
                else //modify
                {
                    // In edit mode the fields are already bound to pScale, so validation reads its
                    // properties rather than the text boxes and writes defaults back into them
                    // before saving.
                    if (!IsIPv4(pScale.PARAM_NET_IP))
                    {
                        DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(pLblIP.Text + ": " + CbScaleConfiguration.Resource.Resource.err_field);
                        return;
                    }

                    if (string.IsNullOrEmpty(pScale.PARAM_NET_ALIAS))
                        pScale.PARAM_NET_ALIAS = pTxtAlias.DefaultText;
                    if (!Char.IsLetter(pScale.PARAM_NET_ALIAS[0]))
                    {
                        DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(pLblAlias.Text + ": " + CbScaleConfiguration.Resource.Resource.err_field);
                        return;
                    }
                    else
                    {
                        pScale.PARAM_NET_ALIAS = pScale.PARAM_NET_ALIAS.ToUpper();
                    }

                    if (string.IsNullOrEmpty(pScale.PARAM_NET_IP_PORT))
                        pScale.PARAM_NET_IP_PORT = pTxtPort.DefaultText;

                    pScale.SaveParameters();
                    DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(CbScaleConfiguration.Resource.Resource.save_ok);
                }
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }

            // Reached after a successful add or save and also after a logged exception; validation
            // failures return earlier and keep the form open.
            this.Close();
        }

        private static bool IsIPv4(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;
            try
            {
                // Try parse ip
                System.Net.IPAddress ip = System.Net.IPAddress.Parse(value);
                // Check if ip4
                if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    return true;
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Opens the ESTESA protocol dialog for the bound scale; any other combo text does nothing.
        /// </summary>
        private void pProtocolConfig_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                //Apro il form di configurazione del protocollo
                switch(pComboProtocol.Text)
                {
                    case "ESTESA":
                        CbScaleConfiguration.Form.Scale.SerialScale.EstesaForm protocolForm = new CbScaleConfiguration.Form.Scale.SerialScale.EstesaForm();
                        protocolForm.Init(pScale, true);
                        protocolForm.ShowDialog();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
                // Here the exception is rethrown to the caller after logging, unlike the other
                // handlers.
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer components only when called through Dispose(), not from the
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a 640-pixel-wide bottom row with Close and Save at 310 pixels each,
        /// and above it a title row over a two-column grid of IP, port, alias, protocol, config
        /// button and PARAM_TEMPOLET rows. Each input binds Text or SelectedItem to a PARAM_*
        /// property of the DataContext set in Init, updating on property change. The PARAM_TEMPOLET
        /// box is numeric, limited to 20–255, with default 50.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetScaleForm));
            this.uiElementPanelControl1 = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.pGrid = new Renvaren.UIElements.UIUniformGrid();
            this.pBtnClose = new DorteTor.AdvUIControls.AdvUIButton();
            this.pSave = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.pLblTitle = new DorteTor.AdvUIControls.AdvUICaption();
            this.pGridFeautures = new Renvaren.UIElements.UIGridPanel();
            this.pLbPort = new DorteTor.AdvUIControls.AdvUILabel();
            this.pLblProtocol = new DorteTor.AdvUIControls.AdvUILabel();
            this.pComboProtocol = new DorteTor.AdvUIControls.AdvUIComboBox();
            this.pLblIP = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtIP = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton2 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblAlias = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtPort = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton3 = new Renvaren.UIElements.UITextBoxButton();
            this.pTxtAlias = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton4 = new Renvaren.UIElements.UITextBoxButton();
            this.pProtocolConfig = new DorteTor.AdvUIControls.AdvUIButton();
            this.uiTextBoxButton1 = new Renvaren.UIElements.UITextBoxButton();
            this.pLblTLet = new DorteTor.AdvUIControls.AdvUILabel();
            this.pTxtTLet = new DorteTor.AdvUIControls.AdvUITextBox();
            this.uiTextBoxButton12 = new Renvaren.UIElements.UITextBoxButton();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.Children.Add(this.pGrid);
            this.uiElementPanelControl1.Children.Add(this.uiGridPanel1);
            resources.ApplyResources(this.uiElementPanelControl1, "uiElementPanelControl1");
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            // 
            // pGrid
            // 
            this.pGrid.CellPadding = new Renvaren.UIElements.Thickness(5D);
            this.pGrid.Children.Add(this.pBtnClose);
            this.pGrid.Children.Add(this.pSave);
            this.pGrid.EnableScroll = false;
            this.pGrid.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 640, 60);
            this.pGrid.Name = "pGrid";
            this.pGrid.Rows = 1;
            this.pGrid.TabIndex = 1;
            // 
            // pBtnClose
            // 
            this.pBtnClose.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 50);
            this.pBtnClose.Name = "pBtnClose";
            this.pBtnClose.SmartImage = ((System.Drawing.Image)(resources.GetObject("pBtnClose.SmartImage")));
            resources.ApplyResources(this.pBtnClose, "pBtnClose");
            this.pBtnClose.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pBtnClose_Click);
            // 
            // pSave
            // 
            this.pSave.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 50);
            this.pSave.Name = "pSave";
            this.pSave.SmartImage = ((System.Drawing.Image)(resources.GetObject("pSave.SmartImage")));
            this.pSave.TabIndex = 1;
            resources.ApplyResources(this.pSave, "pSave");
            this.pSave.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pSave_Click);
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.pLblTitle, 0, 0);
            this.uiGridPanel1.Children.Add(this.pGridFeautures, 0, 1);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 60, 640, 420);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40D, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.TabIndex = 1;
            // 
            // pLblTitle
            // 
            this.pLblTitle.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            resources.ApplyResources(this.pLblTitle, "pLblTitle");
            // 
            // pGridFeautures
            // 
            this.pGridFeautures.CellPadding = new Renvaren.UIElements.Thickness(5D);
            this.pGridFeautures.Children.Add(this.pLbPort, 0, 1);
            this.pGridFeautures.Children.Add(this.pLblProtocol, 0, 3);
            this.pGridFeautures.Children.Add(this.pComboProtocol, 1, 3);
            this.pGridFeautures.Children.Add(this.pLblIP, 0, 0);
            this.pGridFeautures.Children.Add(this.pTxtIP, 1, 0);
            this.pGridFeautures.Children.Add(this.pLblAlias, 0, 2);
            this.pGridFeautures.Children.Add(this.pTxtPort, 1, 1);
            this.pGridFeautures.Children.Add(this.pTxtAlias, 1, 2);
            this.pGridFeautures.Children.Add(this.pProtocolConfig, 1, 4);
            this.pGridFeautures.Children.Add(this.pLblTLet, 0, 5);
            this.pGridFeautures.Children.Add(this.pTxtTLet, 1, 5);
            this.pGridFeautures.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.pGridFeautures.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.pGridFeautures.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 640, 380);
            this.pGridFeautures.Name = "pGridFeautures";
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.pGridFeautures.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.pGridFeautures.TabIndex = 1;
            // 
            // pLbPort
            // 
            this.pLbPort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 53);
            this.pLbPort.Name = "pLbPort";
            resources.ApplyResources(this.pLbPort, "pLbPort");
            this.pLbPort.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pLblProtocol
            // 
            this.pLblProtocol.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 53);
            this.pLblProtocol.Name = "pLblProtocol";
            this.pLblProtocol.TabIndex = 2;
            resources.ApplyResources(this.pLblProtocol, "pLblProtocol");
            this.pLblProtocol.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pComboProtocol
            // 
            this.pComboProtocol.DataBindings.Add(new Renvaren.UIElements.ElementBinding("SelectedItem", "PARAM_PROTOCOL", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboProtocol.IsFocusable = false;
            this.pComboProtocol.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 53);
            this.pComboProtocol.Name = "pComboProtocol";
            this.pComboProtocol.TabIndex = 3;
            // 
            // pLblIP
            // 
            this.pLblIP.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 53);
            this.pLblIP.Name = "pLblIP";
            this.pLblIP.TabIndex = 8;
            resources.ApplyResources(this.pLblIP, "pLblIP");
            this.pLblIP.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pTxtIP
            // 
            this.pTxtIP.Buttons.Add(this.uiTextBoxButton2);
            this.pTxtIP.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_NET_IP", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtIP.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 53);
            this.pTxtIP.MaxLength = 15;
            this.pTxtIP.MinValue = 0;
            this.pTxtIP.Name = "pTxtIP";
            this.pTxtIP.TabIndex = 9;
            this.uiTextBoxButton2.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton2.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.BorderThickness = 0;
            this.uiTextBoxButton2.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton2.Name = "uiTextBoxButton2";
            this.uiTextBoxButton2.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton2.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton2.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton2.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.IfVisible;
            // 
            // pLblAlias
            // 
            this.pLblAlias.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 53);
            this.pLblAlias.Name = "pLblAlias";
            this.pLblAlias.TabIndex = 4;
            resources.ApplyResources(this.pLblAlias, "pLblAlias");
            this.pLblAlias.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pTxtPort
            // 
            this.pTxtPort.Buttons.Add(this.uiTextBoxButton3);
            this.pTxtPort.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_NET_IP_PORT", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtPort.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtPort.DefaultText = "5001";
            this.pTxtPort.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 53);
            this.pTxtPort.MaxLength = 6;
            this.pTxtPort.MinValue = 0;
            this.pTxtPort.Name = "pTxtPort";
            this.pTxtPort.TabIndex = 9;
            this.uiTextBoxButton3.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton3.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.BorderThickness = 0;
            this.uiTextBoxButton3.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton3.Name = "uiTextBoxButton3";
            this.uiTextBoxButton3.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton3.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton3.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton3.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.IfVisible;
            // 
            // pTxtAlias
            // 
            this.pTxtAlias.Buttons.Add(this.uiTextBoxButton4);
            this.pTxtAlias.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_NET_ALIAS", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtAlias.DefaultText = "A";
            this.pTxtAlias.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 53);
            this.pTxtAlias.MaxLength = 1;
            this.pTxtAlias.MinValue = 0;
            this.pTxtAlias.Name = "pTxtAlias";
            this.pTxtAlias.TabIndex = 9;
            this.uiTextBoxButton4.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton4.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.BorderThickness = 0;
            this.uiTextBoxButton4.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton4.Name = "uiTextBoxButton4";
            this.uiTextBoxButton4.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton4.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton4.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton4.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.IfVisible;

            // pProtocolConfig
            // 
            this.pProtocolConfig.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 53);
            this.pProtocolConfig.Name = "pProtocolConfig";
            this.pProtocolConfig.SmartImage = ((System.Drawing.Image)(resources.GetObject("pProtocolConfig.SmartImage")));
            this.pProtocolConfig.TabIndex = 1;
            resources.ApplyResources(this.pProtocolConfig, "pProtocolConfig");
            this.pProtocolConfig.Click += new Renvaren.UIElements.UIMouseEventHandler(this.pProtocolConfig_Click);

            this.uiTextBoxButton1.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton1.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.BorderThickness = 0;
            this.uiTextBoxButton1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Right, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 18, 18);
            this.uiTextBoxButton1.Name = "uiTextBoxButton1";
            this.uiTextBoxButton1.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton1.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton1.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.IfVisible;


            // pLblTLet
            // 
            this.pLblTLet.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 53);
            this.pLblTLet.Name = "pLblTLet";
            this.pLblTLet.TabIndex = 4;
            resources.ApplyResources(this.pLblTLet, "pLblTLet");
            this.pLblTLet.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // pTxtTLet
            // 
            this.pTxtTLet.Buttons.Add(this.uiTextBoxButton12);
            this.pTxtTLet.DataBindings.Add(new Renvaren.UIElements.ElementBinding("Text", "PARAM_TEMPOLET", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtTLet.DataType = DorteTor.AdvUIControls.AdvUITextBox.DataTypeEnum.NUMERIC;
            this.pTxtTLet.DefaultText = "50";
            this.pTxtTLet.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 310, 53);
            this.pTxtTLet.MaxLength = 3;
            this.pTxtTLet.MaxValue = 255;
            this.pTxtTLet.MinValue = 20;
            this.pTxtTLet.Name = "pTxtTLet";
            this.pTxtTLet.TabIndex = 5;
            this.uiTextBoxButton12.Action = Renvaren.UIElements.TextBoxAction.Clear;
            this.uiTextBoxButton12.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton12.BorderThickness = 0;
            this.uiTextBoxButton12.HorizontalAlignment = Renvaren.UIElements.HAlignment.Right;
            this.uiTextBoxButton12.Name = "uiTextBoxButton12";
            this.uiTextBoxButton12.PressedBackground.BackColor = System.Drawing.Color.Transparent;
            this.uiTextBoxButton12.Size = new System.Drawing.Size(18, 18);
            this.uiTextBoxButton12.StateIcon = Renvaren.UIElements.StateIcon.Clear;
            this.uiTextBoxButton12.VisibleMode = Renvaren.UIElements.UITextBoxButtonVisibleMode.IfVisible;

            // 
            // NetScaleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NetScaleForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }
    }
}
