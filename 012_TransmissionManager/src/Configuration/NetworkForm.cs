/*
 * Edits one network transmission configuration record, selected by instance name, in a full-screen
 * form with three pages. The constructor builds the controls and replaces placeholder texts with
 * localized ones. It then attaches a shared on-screen keyboard to the numeric boxes, loads the
 * stored record or a default one, fills the combo lists and binds the record as the page panel's
 * DataContext. The bindings write edits straight into pItem, so Check validates that object and
 * Save stores it through the Network repository of ConfigFunctions. refreshPage enables or
 * disables groups of fields from the chosen string name, and it runs again when the string or the
 * port changes.
 */
using AdvUIControls;
using Messagebox = AdvUIControls.Messagebox;
using Renvaren.UIElements;
using System;
using System.Linq;

namespace TransmissionManager.Configuration
{
    internal class NetworkForm : AdvUIForm
    {
        /// <summary>
        /// The record being edited, set once in init and shared by Check, Save and the event
        /// handlers. The OnPropertyChanged bindings keep it up to date with every edit, so nothing
        /// is copied back from the controls before saving.
        /// </summary>
        private global::TransmissionManager.DBStore.PluginTransmissionManager.NetworkObject pItem;

        private System.ComponentModel.IContainer components;
        private AdvUIElementPanelControl uiElementPanelControl1;
        private UIUniformGrid uiUniformGrid1;
        private AccessLvl.AdvUIButton pBtnCancel;
        private AccessLvl.AdvUIButton pBtnSave;
        private UIPagePanel uiPagePanel1;
        private UIGridPanel uiGridPanel2;
        private UIGridPanel uiGridPanel1;
        private AdvUILabel pLblPort;
        private AdvUITextBox pTxtPort;
        private AdvUILabel pLblScale;
        private AdvUIComboBox pComboScale;
        private AdvUILabel pLblSleep;
        private AdvUITextBox pTxtSleep;
        private AdvUILabel pLblStringName;
        private AdvUILabel pLblProtocol;
        private AdvUIComboBox pComboProtocol;
        private AdvUILabel pLblSeparator;
        private AdvUIComboBox pComboSeparator;
        private AdvUIComboBox pComboString;
        private AccessLvl.AdvUIButton uiButtonNextPage;
        private UIGridPanel uiGridPanel3;
        private UIGridPanel uiGridPanel4;
        private AdvUILabel uiLabelAttesaPS;
        private AdvUILabel uiLabelTempoAttesa;
        private AdvUICheckBox uiCheckStableWeight;
        private AdvUITextBox uiTextBoxTimeout;
        private AdvUILabel uiLabelInputNorsk;
        private AdvUIComboBox pComboInput;
        private AccessLvl.AdvUIButton uiButtonPrevPage;
        private AdvUICaption pLblTitle;
        private AdvUILabel uiLabelXI10resp;
        private AdvUIComboBox pComboXI10;
        private AdvUILabel uiLabelSuspendTxByIO;
        private AdvUICheckBox uiCheckSuspendTx;
        private AdvUILabel pLblChecksum;
        private AdvUICheckBox pSwitchChecksum;
        private AccessLvl.AdvUIButton uiButtonNextPage2;
        private UIGridPanel uiGridPanel5;
        private UIGridPanel uiGridPanel6;
        private AccessLvl.AdvUIButton uiButtonPrevPage2;
        private AdvUILabel pLblModbusSlaveId;
        private AdvUILabel pLblModbusFloatSwitch;
        private AdvUILabel pLblModbusLittleEndian;
        private AdvUITextBox pTxtModbusSlave;
        private AdvUICheckBox pCheckModbusLittleEndian;
        private AdvUICheckBox pCheckModbusFloatSwitch;
        private AdvUITextBox pTxtWeighVar;
        private AdvUILabel pLblWeighVar;
        private AdvUILabel pLblPfisterBrightness;
        private AdvUIComboBox pComboPfisterBrightness;
        private AdvUILabel pLblPfisterTimeout;
        private AdvUITextBox pTxtPfisterTimeout;

        /// <summary>
        /// The call order matters. init needs the controls created by InitializeComponent, and it
        /// must run after initResources because it appends the instance to the localized title
        /// text. For example, instance "NET2" gives the localized title followed by " NET2".
        /// </summary>
        public NetworkForm(string instance)
        {
            this.InitializeComponent();
            this.initResources();
            this.initKeyboard();
            this.init(instance);
        }

        /// <summary>
        /// Replaces designer placeholder texts such as "[modbusSlave]" or "Close" with resource
        /// strings. Check later reuses these label texts in its error messages.
        /// </summary>
        private void initResources()
        {
            this.pBtnCancel.Text = global::TransmissionManager.Localization.Resource.pBtnCancel;
            this.pBtnSave.Text = global::TransmissionManager.Localization.Resource.pBtnSave;

            this.pLblChecksum.Text = global::TransmissionManager.Localization.Resource.pLblChecksum;
            this.pLblPort.Text = global::TransmissionManager.Localization.Resource.pLblPort;
            this.pLblProtocol.Text = global::TransmissionManager.Localization.Resource.pLblProtocol;
            this.pLblScale.Text = global::TransmissionManager.Localization.Resource.pLblScale;
            this.pLblSeparator.Text = global::TransmissionManager.Localization.Resource.pLblSeparator;
            this.pLblSleep.Text = global::TransmissionManager.Localization.Resource.pLblSleep;
            this.pLblStringName.Text = global::TransmissionManager.Localization.Resource.pLblStringName;
            this.pLblTitle.Text = global::TransmissionManager.Localization.Resource.pLblTitleNetworkForm;

            this.uiLabelAttesaPS.Text = global::TransmissionManager.Localization.Resource.uiLabelAttesaPS;
            this.uiLabelInputNorsk.Text = global::TransmissionManager.Localization.Resource.uiLabelInputNorsk;
            this.uiLabelTempoAttesa.Text = global::TransmissionManager.Localization.Resource.uiLabelTempoAttesa;
            this.uiLabelXI10resp.Text = global::TransmissionManager.Localization.Resource.uiLabelXI10resp;
            this.uiLabelSuspendTxByIO.Text = global::TransmissionManager.Localization.Resource.uiLabelSuspendTxByIO;


            this.pLblModbusSlaveId.Text = global::TransmissionManager.Localization.Resource.pLblIdModbusSlave;
            this.pLblModbusLittleEndian.Text = global::TransmissionManager.Localization.Resource.pLblModbusLittleEndian;
            this.pLblModbusFloatSwitch.Text = global::TransmissionManager.Localization.Resource.pLblModbusFloatSwitch;
            this.pLblWeighVar.Text = global::TransmissionManager.Localization.Resource.pLblWeighVar;

            this.pLblPfisterBrightness.Text = global::TransmissionManager.Localization.Resource.pLblPfisterBrightness;
            this.pLblPfisterTimeout.Text = global::TransmissionManager.Localization.Resource.pLblPfisterTimeout;
        }

        private void initKeyboard()
        {
            // A single keyboard instance serves all six numeric boxes across the three pages.
            AdvKeyboard keyboard = new AdvKeyboard(this);
            this.pTxtPort.SetVirtualKeyboard(keyboard);
            this.pTxtSleep.SetVirtualKeyboard(keyboard);
            this.uiTextBoxTimeout.SetVirtualKeyboard(keyboard);

            this.pTxtModbusSlave.SetVirtualKeyboard(keyboard);
            this.pTxtWeighVar.SetVirtualKeyboard(keyboard);

            this.pTxtPfisterTimeout.SetVirtualKeyboard(keyboard);
        }

        private void init(string instance)
        {
            // When no row exists for the instance, a default object is edited instead; Save later
            // finds no stored row and creates one.
            var item = ConfigFunctions.Instance.ConfigRepository.Network.SelectByInstance(instance) ?? global::TransmissionManager.DBStore.PluginTransmissionManager.NetworkObject.CreateDefaultInstance(instance);

            this.pLblTitle.Text = this.pLblTitle.Text + " " + instance;

            // The lists are filled before DataContext is set, so the bound SelectedValue and
            // SelectedItem values can be matched against entries that already exist.
            pComboScale.DataSource = TransmissionManager.Instance.GetScaleList().ToArray();
            pComboString.DataSource = TransmissionManager.Instance.GetStringList().ToArray();
            pComboSeparator.DataSource = TransmissionManager.Instance.GetTransmissionSeparator();
            pComboInput.DataSource = TransmissionManager.Instance.GetInputList().ToArray();

            // The XI10 and brightness lists are fixed in code. Only their Value strings are
            // stored, while the Translated text is what the user sees.
            pComboXI10.DataSource = new[]
                  {
                     new global::TransmissionManager.DBStore.PluginTransmissionManager.TransmissionXI10response
                     {
                         Value = "val_XI10_SumScale",
                         Translated = global::TransmissionManager.Localization.Resource.val_XI10_SumScale
                     },

                     new global::TransmissionManager.DBStore.PluginTransmissionManager.TransmissionXI10response
                     {
                         Value = "val_XI10_Components",
                         Translated = global::TransmissionManager.Localization.Resource.val_XI10_Components
                     }
                 };

            pComboPfisterBrightness.DataSource = new[]
              {
                     new global::TransmissionManager.DBStore.PluginTransmissionManager.BrightnessType
                     {
                         Value = "AUTO",
                         Translated = global::TransmissionManager.Localization.Resource.val_Auto
                     },

                     new global::TransmissionManager.DBStore.PluginTransmissionManager.BrightnessType
                     {
                         Value = "HIGH",
                         Translated = global::TransmissionManager.Localization.Resource.val_High
                     },

                     new global::TransmissionManager.DBStore.PluginTransmissionManager.BrightnessType
                     {
                         Value = "LOW",
                         Translated = global::TransmissionManager.Localization.Resource.val_Low
                     }
                 };

            // Runs while pItem is still null, using the stored string name and protocol, so the
            // protocol list already matches the loaded string when the binding is applied.
            this.initProtocolDataSource(item.param_StringName, item.param_Protocol);

            // The same object becomes the DataContext of the page panel, which binds the fields on
            // all three pages to it.
            this.uiPagePanel1.DataContext = this.pItem = item;

            // The 500–65535 range for the port is set here rather than in the designer.
            this.pTxtPort.MinValue = 500;
            this.pTxtPort.MaxValue = 65535;


            // These handlers are attached only after the binding has filled the controls, so
            // loading the record does not fire them. refreshPage then sets the initial enabled
            // state once.
            this.pTxtPort.LostFocus += new EventHandler(this.pTxtPort_LostFocus);
            this.pComboString.SelectedItemChanged += new EventHandler(this.pComboString_SelectedItemChanged);

            this.refreshPage();
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, which shows one message box and
        /// returns false. For a port conflict, suppose instance "B" picks port 5000 while the
        /// repository already holds instance "A" on 5000: saving is refused. A row found with the
        /// same instance is the record itself, so it passes.
        /// </summary>
        private bool Check()
        {
            var tmp = ConfigFunctions.Instance.ConfigRepository.Network.SelectByPort(this.pItem.param_Port);
            if (tmp != null && tmp.Instance != this.pItem.Instance)
            {
                Messagebox.OkMessage.ShowDialog(global::TransmissionManager.Localization.Resource.msg_PortaOccupataDaTrasmissione);
                return false;
            }

            // A scale that is null or empty fails; the message is prefixed with the scale label
            // text.
            if (string.IsNullOrEmpty(pItem.param_Scale))
            {
                Messagebox.OkMessage.ShowDialog(pLblScale.Text + " - " + global::TransmissionManager.Localization.Resource.msg_ValoreNonValido);
                return false;
            }

            // The sleep value must be set and at least 100, so 99 fails and 100 passes.
            if (this.pItem.param_Sleep == null || this.pItem.param_Sleep < 100)
            {
                Messagebox.OkMessage.ShowDialog(pLblSleep.Text + " - " + global::TransmissionManager.Localization.Resource.msg_ValoreNonValido);
                return false;
            }

            if (this.pItem.param_Port == null)
            {
                Messagebox.OkMessage.ShowDialog(pLblPort.Text + " - " + global::TransmissionManager.Localization.Resource.msg_ValoreNonValido);
                return false;
            }

            if (string.IsNullOrEmpty(pItem.param_StringName))
            {
                Messagebox.OkMessage.ShowDialog(pLblStringName.Text + " - " + global::TransmissionManager.Localization.Resource.msg_ValoreNonValido);
                return false;
            }

            if (string.IsNullOrEmpty(pItem.param_Protocol))
            {
                Messagebox.OkMessage.ShowDialog(pLblProtocol.Text + " - " + global::TransmissionManager.Localization.Resource.msg_ValoreNonValido);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Errors while writing are logged and thrown on, so the caller keeps the form open when
        /// the row was not stored.
        /// </summary>
        private void Save()
        {
            try
            {
                // Whether to Create or Update is decided by a fresh lookup at save time, not by
                // whether init found a row.
                if (ConfigFunctions.Instance.ConfigRepository.Network.SelectByInstance(this.pItem.Instance) == null)
                {
                    ConfigFunctions.Instance.ConfigRepository.Network.Create(this.pItem);
                }
                else
                {
                    ConfigFunctions.Instance.ConfigRepository.Network.Update(this.pItem);
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
                throw;
            }
        }

        /// <summary>
        /// Close is reached only when Check passed and Save returned without throwing. On failure
        /// the error is reported, and the form stays open with the edits still in pItem.
        /// </summary>
        private void pBtnSave_Click(object sender, UIMouseEventArgs e)
        {
            if (!this.Check())
            {
                return;
            }

            try
            {
                this.Save();

                this.Close();
            }
            catch (Exception ex)
            {
                Log.LogFile.ReportError(ex);
            }
        }

        /// <summary>
        /// Closing without saving leaves the stored row as it was, because the edits exist only in
        /// pItem.
        /// </summary>
        private void pBtnCancel_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Both previous-page buttons share this handler; the two next-page buttons likewise share
        /// uiButtonNextPage_Click.
        /// </summary>
        private void uiButtonPrevPage_Click(object sender, UIMouseEventArgs e)
        {
            this.uiPagePanel1.ShowPreviousPage();
        }

        /// <summary>
        /// Links the timeout label and box to the checkbox, so the timeout can be edited only while
        /// waiting for stable weight is switched on.
        /// </summary>
        private void uiCheckStableWeight_CheckedChanged(object sender, EventArgs e)
        {
            this.uiLabelTempoAttesa.Enabled = this.uiTextBoxTimeout.Enabled = this.uiCheckStableWeight.Checked;
        }

        private void uiButtonNextPage_Click(object sender, UIMouseEventArgs e)
        {
            this.uiPagePanel1.ShowNextPage();
        }

        /// <summary>
        /// If the typed port appears in Network.NetInfo.PortList, the text reverts to the box's
        /// DefaultText and a message is shown. refreshPage then reapplies the enabled states.
        /// </summary>
        private void pTxtPort_LostFocus(object sender, EventArgs e)
        {
            if (Network.NetInfo.PortList.Contains(this.pTxtPort.Text))
            {
                this.pTxtPort.Text = this.pTxtPort.DefaultText;
                Messagebox.OkMessage.ShowDialog(global::TransmissionManager.Localization.Resource.msg_BlockPort);
                this.refreshPage();
            }
        }

        /// <summary>
        /// The bound param_StringName has already changed when this runs. The protocol list is
        /// therefore rebuilt for the new string, and the old protocol is kept if that string still
        /// allows it.
        /// </summary>
        private void pComboString_SelectedItemChanged(object sender, EventArgs e)
        {
            if (this.pItem != null)
            {
                this.initProtocolDataSource(this.pItem.param_StringName, this.pItem.param_Protocol);
            }

            this.refreshPage();
        }

        /// <summary>
        /// Enabled states depend only on pComboString.Text. It uses substring matches for
        /// "TrafficLight" and "Modbus" and an exact match for "BRAMETRO1". A string containing
        /// "TrafficLight" enables the input, weigh-variable and Pfister fields on the third page.
        /// </summary>
        private void refreshPage()
        {
            this.uiLabelInputNorsk.Enabled = this.pComboInput.Enabled = this.pLblWeighVar.Enabled = this.pTxtWeighVar.Enabled = this.pLblPfisterBrightness.Enabled = this.pLblPfisterTimeout.Enabled = this.pComboPfisterBrightness.Enabled = this.pTxtPfisterTimeout.Enabled = this.pComboString.Text.Contains("TrafficLight");

            // Stable-weight waiting applies only to the "BRAMETRO1" string; for any other string the
            // checkbox is also forced unchecked below, so a stored true value is cleared through
            // the binding as soon as the page is refreshed.
            this.uiLabelAttesaPS.Enabled = this.uiCheckStableWeight.Enabled = this.pComboString.Text == "BRAMETRO1";
            // Clearing the checkbox here fires uiCheckStableWeight_CheckedChanged when the state
            // actually changes, which also disables the timeout label and box.
            if (this.pComboString.Text != "BRAMETRO1")
            {
                this.uiCheckStableWeight.Checked = false;
            }

            // For strings containing "Modbus", the whole second-page grid is disabled along with
            // sleep, checksum and separator, and the Modbus fields on the third page are enabled.
            // Every other string gets the reverse. The checksum controls sit inside uiGridPanel4,
            // so they are disabled both directly and through their grid.
            bool modbus = this.pComboString.Text.Contains("Modbus");

            this.uiGridPanel4.Enabled = !modbus;
            this.pLblSleep.Enabled = this.pTxtSleep.Enabled = !modbus;
            this.pLblChecksum.Enabled = this.pSwitchChecksum.Enabled = !modbus;
            this.pLblSeparator.Enabled = this.pComboSeparator.Enabled = !modbus;

            this.pLblModbusSlaveId.Enabled = this.pTxtModbusSlave.Enabled = modbus;
            this.pLblModbusLittleEndian.Enabled = this.pCheckModbusLittleEndian.Enabled = modbus;
            this.pLblModbusFloatSwitch.Enabled = this.pCheckModbusFloatSwitch.Enabled = modbus;
        }

        private void initProtocolDataSource(string stringName, string protocol)
        {
            // Builds the protocol choices allowed for a string name and reselects the stored
            // protocol when it is still among them.
            global::TransmissionManager.DBStore.PluginTransmissionManager.TransmissionProtocol[] items = null;

            // Cases match the exact, case-sensitive string name, whereas refreshPage uses
            // substring matches. So only the name "Modbus" itself gets the single ModbusTCP entry.
            switch (stringName)
            {
                case "ZENDALIA":
                case "Cardinal":
                    items = new[]
                                {
                                    new global::TransmissionManager.DBStore.PluginTransmissionManager.TransmissionProtocol(Transmissions.Protocol.Ciclico, global::TransmissionManager.Localization.Resource.Ciclico),
                                    new global::TransmissionManager.DBStore.PluginTransmissionManager.TransmissionProtocol(Transmissions.Protocol.ARichiesta, global::TransmissionManager.Localization.Resource.ARichiesta),
                                };
                    break;
                case "CB":
                case "Cardinal 748P":
                    items = new[]
                                {
                                    new global::TransmissionManager.DBStore.PluginTransmissionManager.TransmissionProtocol(Transmissions.Protocol.Ciclico, global::TransmissionManager.Localization.Resource.Ciclico),
                                    new global::TransmissionManager.DBStore.PluginTransmissionManager.TransmissionProtocol(Transmissions.Protocol.ARichiesta, global::TransmissionManager.Localization.Resource.ARichiesta),
                                    new global::TransmissionManager.DBStore.PluginTransmissionManager.TransmissionProtocol(Transmissions.Protocol.AckNak, global::TransmissionManager.Localization.Resource.AckNak),
                                };
                    break;
                case "BRAMETRO1":
                    items = new[]
                                {
                                    new global::TransmissionManager.DBStore.PluginTransmissionManager.TransmissionProtocol(Transmissions.Protocol.ARichiesta, global::TransmissionManager.Localization.Resource.ARichiesta),
                                    new global::TransmissionManager.DBStore.PluginTransmissionManager.TransmissionProtocol(Transmissions.Protocol.ComandiRemoti, global::TransmissionManager.Localization.Resource.ComandiRemoti),
                                };
                    break;
                // The ModbusTCP entry is built without a translated text and is the only choice,
                // so SelectedIndex 0 selects it whatever protocol was stored.
                case "Modbus":
                    items = new[]
                                {
                                    new global::TransmissionManager.DBStore.PluginTransmissionManager.TransmissionProtocol(Transmissions.Protocol.ModbusTCP)
                                };
                    break;
                default:
                    // Strings not named above get the remote-commands protocol only when their
                    // entry in AvailableStrings accepts commands.
                    if (!string.IsNullOrEmpty(stringName) && TransmissionManager.Instance.AvailableStrings[stringName].ReceiveCommands)
                    {
                        items = new[]
                                {
                                    new global::TransmissionManager.DBStore.PluginTransmissionManager.TransmissionProtocol(Transmissions.Protocol.Ciclico, global::TransmissionManager.Localization.Resource.Ciclico),
                                    new global::TransmissionManager.DBStore.PluginTransmissionManager.TransmissionProtocol(Transmissions.Protocol.ARichiesta, global::TransmissionManager.Localization.Resource.ARichiesta),
                                    new global::TransmissionManager.DBStore.PluginTransmissionManager.TransmissionProtocol(Transmissions.Protocol.AckNak, global::TransmissionManager.Localization.Resource.AckNak),
                                    new global::TransmissionManager.DBStore.PluginTransmissionManager.TransmissionProtocol(Transmissions.Protocol.ComandiRemoti, global::TransmissionManager.Localization.Resource.ComandiRemoti),
                                };
                    }
                    else
                    {
                        items = new[]
                                {
                                    new global::TransmissionManager.DBStore.PluginTransmissionManager.TransmissionProtocol(Transmissions.Protocol.Ciclico, global::TransmissionManager.Localization.Resource.Ciclico),
                                    new global::TransmissionManager.DBStore.PluginTransmissionManager.TransmissionProtocol(Transmissions.Protocol.ARichiesta, global::TransmissionManager.Localization.Resource.ARichiesta),
                                    new global::TransmissionManager.DBStore.PluginTransmissionManager.TransmissionProtocol(Transmissions.Protocol.AckNak, global::TransmissionManager.Localization.Resource.AckNak),
                                };
                    }
                    break;
            }

            // Assigning a new DataSource replaces the old list, so a selection is set explicitly
            // right after.
            this.pComboProtocol.DataSource = items;

            // The previously stored protocol is kept only if the new string still offers it;
            // otherwise the first entry is selected, which through the binding overwrites
            // param_Protocol. Example: switching from "CB" with AckNak to "BRAMETRO1" falls back to
            // ARichiesta.
            if (items.Any(item => item.Value == protocol))
            {
                this.pComboProtocol.SelectedValue = protocol;
            }
            else
            {
                this.pComboProtocol.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// When disposing, frees the designer components container and then lets the base form
        /// release its own resources.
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
        /// Builds the control tree: a fill-docked element panel with the title caption at the top,
        /// the Cancel/Save row at the bottom and uiPagePanel1 between them holding three pages.
        /// Page one (uiGridPanel2) has scale, port, sleep, string, protocol and separator plus a
        /// next button. Page two (uiGridPanel3) places the options grid uiGridPanel4 between
        /// previous and next buttons. Page three (uiGridPanel5) has only a previous button, beside
        /// the Modbus, weigh-variable and Pfister fields. Every binding uses OnPropertyChanged.
        /// pComboString and pComboInput bind SelectedItem, so the list entry itself is stored,
        /// while the other combos store their Value member.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkForm));
            this.uiElementPanelControl1 = new AdvUIElementPanelControl();
            this.uiUniformGrid1 = new UIUniformGrid();
            this.pBtnCancel = new AccessLvl.AdvUIButton();
            this.pBtnSave = new AccessLvl.AdvUIButton();
            this.uiPagePanel1 = new UIPagePanel();
            this.uiGridPanel2 = new UIGridPanel();
            this.uiGridPanel1 = new UIGridPanel();
            this.pLblPort = new AdvUILabel();
            this.pTxtPort = new AdvUITextBox();
            this.pLblScale = new AdvUILabel();
            this.pComboScale = new AdvUIComboBox();
            this.pLblSleep = new AdvUILabel();
            this.pTxtSleep = new AdvUITextBox();
            this.pLblStringName = new AdvUILabel();
            this.pLblProtocol = new AdvUILabel();
            this.pComboProtocol = new AdvUIComboBox();
            this.pLblSeparator = new AdvUILabel();
            this.pComboSeparator = new AdvUIComboBox();
            this.pComboString = new AdvUIComboBox();
            this.uiButtonNextPage = new AccessLvl.AdvUIButton();
            this.uiGridPanel3 = new UIGridPanel();
            this.uiGridPanel4 = new UIGridPanel();
            this.uiLabelAttesaPS = new AdvUILabel();
            this.uiLabelTempoAttesa = new AdvUILabel();
            this.uiCheckStableWeight = new AdvUICheckBox();
            this.uiTextBoxTimeout = new AdvUITextBox();
            this.uiLabelInputNorsk = new AdvUILabel();
            this.pComboInput = new AdvUIComboBox();
            this.uiLabelXI10resp = new AdvUILabel();
            this.pComboXI10 = new AdvUIComboBox();
            this.uiLabelSuspendTxByIO = new AdvUILabel();
            this.uiCheckSuspendTx = new AdvUICheckBox();
            this.pLblChecksum = new AdvUILabel();
            this.pSwitchChecksum = new AdvUICheckBox();
            this.uiButtonPrevPage = new AccessLvl.AdvUIButton();
            this.uiButtonNextPage2 = new AccessLvl.AdvUIButton();
            this.uiGridPanel5 = new UIGridPanel();
            this.uiGridPanel6 = new UIGridPanel();
            this.pLblModbusSlaveId = new AdvUILabel();
            this.pLblModbusFloatSwitch = new AdvUILabel();
            this.pLblModbusLittleEndian = new AdvUILabel();
            this.pTxtModbusSlave = new AdvUITextBox();
            this.pCheckModbusLittleEndian = new AdvUICheckBox();
            this.pCheckModbusFloatSwitch = new AdvUICheckBox();
            this.pTxtWeighVar = new AdvUITextBox();
            this.pLblWeighVar = new AdvUILabel();
            this.pLblPfisterBrightness = new AdvUILabel();
            this.pComboPfisterBrightness = new AdvUIComboBox();
            this.pLblPfisterTimeout = new AdvUILabel();
            this.pTxtPfisterTimeout = new AdvUITextBox();
            this.uiButtonPrevPage2 = new AccessLvl.AdvUIButton();
            this.pLblTitle = new AdvUICaption();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();

            this.uiElementPanelControl1.BackgroundImageLayout = Renvaren.UIElements.ImageLayout.Center;
            this.uiElementPanelControl1.Children.Add(this.uiUniformGrid1);
            this.uiElementPanelControl1.Children.Add(this.uiPagePanel1);
            this.uiElementPanelControl1.Children.Add(this.pLblTitle);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(640, 480);

            this.uiUniformGrid1.CellPadding = new Thickness(5);
            this.uiUniformGrid1.Children.Add(this.pBtnCancel);
            this.uiUniformGrid1.Children.Add(this.pBtnSave);
            this.uiUniformGrid1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Bottom, 0, 0, 0, 0, 640, 60);
            this.uiUniformGrid1.Name = "uiUniformGrid1";
            this.uiUniformGrid1.Rows = 1;
            this.uiUniformGrid1.TabIndex = 1;

            this.pBtnCancel.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 310, 50);
            this.pBtnCancel.Name = "pBtnCancel";
            this.pBtnCancel.SmartImage = (System.Drawing.Image)resources.GetObject("pBtnCancel.SmartImage");
            this.pBtnCancel.Text = "Close";
            this.pBtnCancel.Click += new UIMouseEventHandler(this.pBtnCancel_Click);

            this.pBtnSave.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 310, 50);
            this.pBtnSave.Name = "pBtnSave";
            this.pBtnSave.SmartImage = (System.Drawing.Image)resources.GetObject("pBtnSave.SmartImage");
            this.pBtnSave.TabIndex = 1;
            this.pBtnSave.Text = "Save";
            this.pBtnSave.TextImageSpacing = 5;
            this.pBtnSave.Click += new UIMouseEventHandler(this.pBtnSave_Click);

            this.uiPagePanel1.Children.Add(this.uiGridPanel2);
            this.uiPagePanel1.Children.Add(this.uiGridPanel3);
            this.uiPagePanel1.Children.Add(this.uiGridPanel5);
            this.uiPagePanel1.EnableScroll = false;
            this.uiPagePanel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 5, 45, 5, 65, 630, 370);
            this.uiPagePanel1.Name = "uiPagePanel1";
            this.uiPagePanel1.Padding = new Thickness(0);
            this.uiPagePanel1.ScrollBarsVisibility = System.Windows.Forms.ScrollBars.None;
            this.uiPagePanel1.TabIndex = 4;

            this.uiGridPanel2.Children.Add(this.uiGridPanel1, 0, 0);
            this.uiGridPanel2.Children.Add(this.uiButtonNextPage, 1, 0);
            this.uiGridPanel2.Columns.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel2.Columns.Add(new GridLinePosition(60d, GridLineValueType.Pixel, true));
            this.uiGridPanel2.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 630, 370);
            this.uiGridPanel2.Name = "uiGridPanel2";
            this.uiGridPanel2.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel2.TabIndex = 15;

            this.uiGridPanel1.CellPadding = new Thickness(5);
            this.uiGridPanel1.Children.Add(this.pLblPort, 0, 1);
            this.uiGridPanel1.Children.Add(this.pTxtPort, 1, 1);
            this.uiGridPanel1.Children.Add(this.pLblScale, 0, 0);
            this.uiGridPanel1.Children.Add(this.pComboScale, 1, 0);
            this.uiGridPanel1.Children.Add(this.pLblSleep, 0, 2);
            this.uiGridPanel1.Children.Add(this.pTxtSleep, 1, 2);
            this.uiGridPanel1.Children.Add(this.pLblStringName, 0, 3);
            this.uiGridPanel1.Children.Add(this.pLblProtocol, 0, 4);
            this.uiGridPanel1.Children.Add(this.pComboProtocol, 1, 4);
            this.uiGridPanel1.Children.Add(this.pLblSeparator, 0, 5);
            this.uiGridPanel1.Children.Add(this.pComboSeparator, 1, 5);
            this.uiGridPanel1.Children.Add(this.pComboString, 1, 3);
            this.uiGridPanel1.Columns.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel1.Columns.Add(new GridLinePosition(80d, GridLineValueType.Percent, true));
            this.uiGridPanel1.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 570, 370);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel1.TabIndex = 2;

            this.pLblPort.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 306, 51);
            this.pLblPort.Name = "pLblPort";
            this.pLblPort.TabIndex = 1;
            this.pLblPort.Text = "Port";

            this.pTxtPort.DataBindings.Add(new ElementBinding("Text", "param_port", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtPort.DataType = AdvUITextBox.DataTypeEnum.Integer;
            this.pTxtPort.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 243, 51);
            this.pTxtPort.Name = "pTxtPort";
            this.pTxtPort.TabIndex = 5;

            this.pLblScale.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 306, 51);
            this.pLblScale.Name = "pLblScale";
            this.pLblScale.TabIndex = 12;
            this.pLblScale.Text = "Scale";

            this.pComboScale.DataBindings.Add(new ElementBinding("SelectedValue", "param_Scale", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboScale.DisplayMember = "Translated";
            this.pComboScale.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 243, 51);
            this.pComboScale.Name = "pComboScale";
            this.pComboScale.TabIndex = 13;
            this.pComboScale.ValueMember = "Value";

            this.pLblSleep.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 306, 51);
            this.pLblSleep.Name = "pLblSleep";
            this.pLblSleep.TabIndex = 1;
            this.pLblSleep.Text = "Transmission Interval (ms)";

            this.pTxtSleep.DataBindings.Add(new ElementBinding("Text", "param_Sleep", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtSleep.DataType = AdvUITextBox.DataTypeEnum.Integer;
            this.pTxtSleep.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 243, 51);
            this.pTxtSleep.MaxValue = 3600;
            this.pTxtSleep.MinValue = 0;
            this.pTxtSleep.Name = "pTxtSleep";
            this.pTxtSleep.TabIndex = 5;

            this.pLblStringName.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 306, 51);
            this.pLblStringName.Name = "pLblStringName";
            this.pLblStringName.TabIndex = 1;
            this.pLblStringName.Text = "String";

            this.pLblProtocol.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 306, 51);
            this.pLblProtocol.Name = "pLblProtocol";
            this.pLblProtocol.TabIndex = 1;
            this.pLblProtocol.Text = "Protocol";

            this.pComboProtocol.DataBindings.Add(new ElementBinding("SelectedValue", "param_Protocol", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboProtocol.DisplayMember = "Translated";
            this.pComboProtocol.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 243, 51);
            this.pComboProtocol.Name = "pComboProtocol";
            this.pComboProtocol.TabIndex = 13;
            this.pComboProtocol.ValueMember = "Value";

            this.pLblSeparator.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 306, 51);
            this.pLblSeparator.Name = "pLblSeparator";
            this.pLblSeparator.TabIndex = 1;
            this.pLblSeparator.Text = "Decimal Separator";

            this.pComboSeparator.DataBindings.Add(new ElementBinding("SelectedValue", "param_DecimalSeparator", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboSeparator.DisplayMember = "Translated";
            this.pComboSeparator.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 243, 51);
            this.pComboSeparator.Name = "pComboSeparator";
            this.pComboSeparator.TabIndex = 13;
            this.pComboSeparator.ValueMember = "Value";

            this.pComboString.DataBindings.Add(new ElementBinding("SelectedItem", "param_StringName", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboString.DropDownHeight = 300;
            this.pComboString.DropDownPosition = DropDownPosition.Center;
            this.pComboString.DropDownWidth = 330;
            this.pComboString.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 243, 51);
            this.pComboString.Name = "pComboString";
            this.pComboString.TabIndex = 13;

            this.uiButtonNextPage.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonNextPage.Flat = true;
            this.uiButtonNextPage.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 60, 370);
            this.uiButtonNextPage.Name = "uiButtonNextPage";
            this.uiButtonNextPage.SmartImage = (System.Drawing.Image)resources.GetObject("uiButtonNextPage.SmartImage");
            this.uiButtonNextPage.TabIndex = 1;
            this.uiButtonNextPage.Click += new UIMouseEventHandler(this.uiButtonNextPage_Click);

            this.uiGridPanel3.Children.Add(this.uiGridPanel4, 1, 0);
            this.uiGridPanel3.Children.Add(this.uiButtonPrevPage, 0, 0);
            this.uiGridPanel3.Children.Add(this.uiButtonNextPage2, 2, 0);
            this.uiGridPanel3.Columns.Add(new GridLinePosition(60d, GridLineValueType.Pixel, true));
            this.uiGridPanel3.Columns.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel3.Columns.Add(new GridLinePosition(60d, GridLineValueType.Pixel, true));
            this.uiGridPanel3.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 630, 370);
            this.uiGridPanel3.Name = "uiGridPanel3";
            this.uiGridPanel3.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel3.TabIndex = 100;

            this.uiGridPanel4.CellPadding = new Thickness(5);
            this.uiGridPanel4.Children.Add(this.uiLabelAttesaPS, 0, 0);
            this.uiGridPanel4.Children.Add(this.uiLabelTempoAttesa, 0, 1);
            this.uiGridPanel4.Children.Add(this.uiCheckStableWeight, 1, 0);
            this.uiGridPanel4.Children.Add(this.uiTextBoxTimeout, 1, 1);
            this.uiGridPanel4.Children.Add(this.uiLabelInputNorsk, 0, 5);
            this.uiGridPanel4.Children.Add(this.pComboInput, 1, 5);
            this.uiGridPanel4.Children.Add(this.uiLabelXI10resp, 0, 3);
            this.uiGridPanel4.Children.Add(this.pComboXI10, 1, 3);
            this.uiGridPanel4.Children.Add(this.uiLabelSuspendTxByIO, 0, 4);
            this.uiGridPanel4.Children.Add(this.uiCheckSuspendTx, 1, 4);
            this.uiGridPanel4.Children.Add(this.pLblChecksum, 0, 2);
            this.uiGridPanel4.Children.Add(this.pSwitchChecksum, 1, 2);
            this.uiGridPanel4.Columns.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel4.Columns.Add(new GridLinePosition(80d, GridLineValueType.Percent, true));
            this.uiGridPanel4.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 510, 370);
            this.uiGridPanel4.Name = "uiGridPanel4";
            this.uiGridPanel4.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel4.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel4.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel4.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel4.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel4.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel4.TabIndex = 2;

            this.uiLabelAttesaPS.Enabled = false;
            this.uiLabelAttesaPS.IsHitTestVisible = true;
            this.uiLabelAttesaPS.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 273, 51);
            this.uiLabelAttesaPS.Name = "uiLabelAttesaPS";
            this.uiLabelAttesaPS.TabIndex = 111;
            this.uiLabelAttesaPS.Text = "Wait Stable Weight";

            this.uiLabelTempoAttesa.Enabled = false;
            this.uiLabelTempoAttesa.IsHitTestVisible = true;
            this.uiLabelTempoAttesa.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 273, 51);
            this.uiLabelTempoAttesa.Name = "uiLabelTempoAttesa";
            this.uiLabelTempoAttesa.TabIndex = 111;
            this.uiLabelTempoAttesa.Text = "Timeout stable weight (ms)";

            this.uiCheckStableWeight.CheckAlign = Renvaren.Drawing.Alignment.TopLeft;
            this.uiCheckStableWeight.CheckState = Renvaren.UIElements.CheckState.Checked;
            this.uiCheckStableWeight.DataBindings.Add(new ElementBinding("Checked", "param_CheckStableWeight", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiCheckStableWeight.Enabled = false;
            this.uiCheckStableWeight.IsFocusable = false;
            this.uiCheckStableWeight.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 216, 51);
            this.uiCheckStableWeight.Name = "uiCheckStableWeight";
            this.uiCheckStableWeight.TabIndex = 2;
            this.uiCheckStableWeight.CheckedChanged += new EventHandler(this.uiCheckStableWeight_CheckedChanged);

            this.uiTextBoxTimeout.DataBindings.Add(new ElementBinding("Text", "param_TimeoutBrametro", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiTextBoxTimeout.DataType = AdvUITextBox.DataTypeEnum.Integer;
            this.uiTextBoxTimeout.Enabled = false;
            this.uiTextBoxTimeout.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 216, 51);
            this.uiTextBoxTimeout.MaxLength = 6;
            this.uiTextBoxTimeout.MinValue = 0;
            this.uiTextBoxTimeout.Name = "uiTextBoxTimeout";
            this.uiTextBoxTimeout.TabIndex = 144;

            this.uiLabelInputNorsk.Enabled = false;
            this.uiLabelInputNorsk.IsHitTestVisible = true;
            this.uiLabelInputNorsk.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 273, 51);
            this.uiLabelInputNorsk.Name = "uiLabelInputNorsk";
            this.uiLabelInputNorsk.TabIndex = 111;
            this.uiLabelInputNorsk.Text = "IN Enable Green for Norsk";

            this.pComboInput.DataBindings.Add(new ElementBinding("SelectedItem", "param_InputTelecontr", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboInput.Enabled = false;
            this.pComboInput.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 216, 51);
            this.pComboInput.Name = "pComboInput";
            this.pComboInput.TabIndex = 13;
            this.pComboInput.ValueMember = "Value";

            this.uiLabelXI10resp.IsHitTestVisible = true;
            this.uiLabelXI10resp.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 273, 51);
            this.uiLabelXI10resp.Name = "uiLabelXI10resp";
            this.uiLabelXI10resp.TabIndex = 111;
            this.uiLabelXI10resp.Text = "Sum scale response XI10 ";

            this.pComboXI10.DataBindings.Add(new ElementBinding("SelectedValue", "param_XI10_response", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboXI10.DisplayMember = "Translated";
            this.pComboXI10.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 216, 51);
            this.pComboXI10.Name = "pComboXI10";
            this.pComboXI10.TabIndex = 13;
            this.pComboXI10.ValueMember = "Value";

            this.uiLabelSuspendTxByIO.IsHitTestVisible = true;
            this.uiLabelSuspendTxByIO.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 273, 51);
            this.uiLabelSuspendTxByIO.Name = "uiLabelSuspendTxByIO";
            this.uiLabelSuspendTxByIO.TabIndex = 111;
            this.uiLabelSuspendTxByIO.Text = "Suspend Tx from Input";

            this.uiCheckSuspendTx.CheckAlign = Renvaren.Drawing.Alignment.TopLeft;
            this.uiCheckSuspendTx.DataBindings.Add(new ElementBinding("Checked", "param_SuspendTxFromInput", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.uiCheckSuspendTx.IsFocusable = false;
            this.uiCheckSuspendTx.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 216, 51);
            this.uiCheckSuspendTx.Name = "uiCheckSuspendTx";
            this.uiCheckSuspendTx.TabIndex = 2;

            this.pLblChecksum.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 273, 51);
            this.pLblChecksum.Name = "pLblChecksum";
            this.pLblChecksum.TabIndex = 1;
            this.pLblChecksum.Text = "Checksum Mode";

            this.pSwitchChecksum.CheckAlign = Renvaren.Drawing.Alignment.TopLeft;
            this.pSwitchChecksum.DataBindings.Add(new ElementBinding("Checked", "param_CheckSum", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pSwitchChecksum.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 216, 51);
            this.pSwitchChecksum.Name = "pSwitchChecksum";
            this.pSwitchChecksum.TabIndex = 14;

            this.uiButtonPrevPage.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonPrevPage.Flat = true;
            this.uiButtonPrevPage.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 60, 370);
            this.uiButtonPrevPage.Name = "uiButtonPrevPage";
            this.uiButtonPrevPage.SmartImage = (System.Drawing.Image)resources.GetObject("uiButtonPrevPage.SmartImage");
            this.uiButtonPrevPage.TabIndex = 1;
            this.uiButtonPrevPage.Click += new UIMouseEventHandler(this.uiButtonPrevPage_Click);

            this.uiButtonNextPage2.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonNextPage2.Flat = true;
            this.uiButtonNextPage2.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 60, 370);
            this.uiButtonNextPage2.Name = "uiButtonNextPage2";
            this.uiButtonNextPage2.SmartImage = (System.Drawing.Image)resources.GetObject("uiButtonNextPage2.SmartImage");
            this.uiButtonNextPage2.TabIndex = 1;
            this.uiButtonNextPage2.Click += new UIMouseEventHandler(this.uiButtonNextPage_Click);

            this.uiGridPanel5.Children.Add(this.uiGridPanel6, 1, 0);
            this.uiGridPanel5.Children.Add(this.uiButtonPrevPage2, 0, 0);
            this.uiGridPanel5.Columns.Add(new GridLinePosition(60d, GridLineValueType.Pixel, true));
            this.uiGridPanel5.Columns.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel5.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 630, 370);
            this.uiGridPanel5.Name = "uiGridPanel5";
            this.uiGridPanel5.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel5.TabIndex = 101;

            this.uiGridPanel6.CellPadding = new Thickness(5);
            this.uiGridPanel6.Children.Add(this.pLblModbusSlaveId, 0, 0);
            this.uiGridPanel6.Children.Add(this.pLblModbusFloatSwitch, 0, 2);
            this.uiGridPanel6.Children.Add(this.pLblModbusLittleEndian, 0, 1);
            this.uiGridPanel6.Children.Add(this.pTxtModbusSlave, 1, 0);
            this.uiGridPanel6.Children.Add(this.pCheckModbusLittleEndian, 1, 1);
            this.uiGridPanel6.Children.Add(this.pCheckModbusFloatSwitch, 1, 2);
            this.uiGridPanel6.Children.Add(this.pTxtWeighVar, 1, 3);
            this.uiGridPanel6.Children.Add(this.pLblWeighVar, 0, 3);
            this.uiGridPanel6.Children.Add(this.pLblPfisterBrightness, 0, 4);
            this.uiGridPanel6.Children.Add(this.pComboPfisterBrightness, 1, 4);
            this.uiGridPanel6.Children.Add(this.pLblPfisterTimeout, 0, 5);
            this.uiGridPanel6.Children.Add(this.pTxtPfisterTimeout, 1, 5);
            this.uiGridPanel6.Columns.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel6.Columns.Add(new GridLinePosition(80d, GridLineValueType.Percent, true));
            this.uiGridPanel6.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 570, 370);
            this.uiGridPanel6.Name = "uiGridPanel6";
            this.uiGridPanel6.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel6.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel6.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel6.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel6.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));
            this.uiGridPanel6.Rows.Add(new GridLinePosition(100d, GridLineValueType.Percent, true));

            this.pLblModbusSlaveId.IsHitTestVisible = true;
            this.pLblModbusSlaveId.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 306, 51);
            this.pLblModbusSlaveId.Name = "pLblModbusSlaveId";
            this.pLblModbusSlaveId.TabIndex = 111;
            this.pLblModbusSlaveId.Text = "[modbusSlave]";

            this.pLblModbusFloatSwitch.IsHitTestVisible = true;
            this.pLblModbusFloatSwitch.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 306, 51);
            this.pLblModbusFloatSwitch.Name = "pLblModbusFloatSwitch";
            this.pLblModbusFloatSwitch.TabIndex = 111;
            this.pLblModbusFloatSwitch.Text = "[modbusFloatSwitch]";

            this.pLblModbusLittleEndian.IsHitTestVisible = true;
            this.pLblModbusLittleEndian.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 306, 51);
            this.pLblModbusLittleEndian.Name = "pLblModbusLittleEndian";
            this.pLblModbusLittleEndian.TabIndex = 111;
            this.pLblModbusLittleEndian.Text = "[modbusLittleEndian]";

            this.pTxtModbusSlave.DataBindings.Add(new ElementBinding("Text", "param_idModbusSlave", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtModbusSlave.DataType = AdvUITextBox.DataTypeEnum.Integer;
            this.pTxtModbusSlave.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 243, 51);
            this.pTxtModbusSlave.Name = "pTxtModbusSlave";
            this.pTxtModbusSlave.TabIndex = 5;

            this.pCheckModbusLittleEndian.CheckAlign = Renvaren.Drawing.Alignment.TopLeft;
            this.pCheckModbusLittleEndian.DataBindings.Add(new ElementBinding("Checked", "param_modbusLittleEndian", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pCheckModbusLittleEndian.IsFocusable = false;
            this.pCheckModbusLittleEndian.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 243, 51);
            this.pCheckModbusLittleEndian.Name = "pCheckModbusLittleEndian";
            this.pCheckModbusLittleEndian.TabIndex = 2;

            this.pCheckModbusFloatSwitch.CheckAlign = Renvaren.Drawing.Alignment.TopLeft;
            this.pCheckModbusFloatSwitch.DataBindings.Add(new ElementBinding("Checked", "param_modbusSwitchFloat", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pCheckModbusFloatSwitch.IsFocusable = false;
            this.pCheckModbusFloatSwitch.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 243, 51);
            this.pCheckModbusFloatSwitch.Name = "pCheckModbusFloatSwitch";
            this.pCheckModbusFloatSwitch.TabIndex = 2;

            this.pTxtWeighVar.DataBindings.Add(new ElementBinding("Text", "param_WeighVar", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtWeighVar.DataType = AdvUITextBox.DataTypeEnum.Integer;
            this.pTxtWeighVar.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 243, 51);
            this.pTxtWeighVar.Name = "pTxtWeighVar";
            this.pTxtWeighVar.TabIndex = 5;

            this.pLblWeighVar.IsHitTestVisible = true;
            this.pLblWeighVar.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 306, 51);
            this.pLblWeighVar.Name = "pLblWeighVar";
            this.pLblWeighVar.TabIndex = 111;
            this.pLblWeighVar.Text = "[weightVar]";

            this.pLblPfisterBrightness.IsHitTestVisible = true;
            this.pLblPfisterBrightness.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 306, 51);
            this.pLblPfisterBrightness.Name = "pLblPfisterBrightness";
            this.pLblPfisterBrightness.TabIndex = 111;
            this.pLblPfisterBrightness.Text = "[pLblPfisterBrightness]";

            this.pComboPfisterBrightness.DataBindings.Add(new ElementBinding("SelectedValue", "param_PfisterBrightness", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pComboPfisterBrightness.DisplayMember = "Translated";
            this.pComboPfisterBrightness.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 243, 51);
            this.pComboPfisterBrightness.Name = "pComboPfisterBrightness";
            this.pComboPfisterBrightness.TabIndex = 13;
            this.pComboPfisterBrightness.ValueMember = "Value";

            this.pLblPfisterTimeout.IsHitTestVisible = true;
            this.pLblPfisterTimeout.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 306, 51);
            this.pLblPfisterTimeout.Name = "pLblPfisterTimeout";
            this.pLblPfisterTimeout.TabIndex = 111;
            this.pLblPfisterTimeout.Text = "[pLblPfisterTimeout]";

            this.pTxtPfisterTimeout.DataBindings.Add(new ElementBinding("Text", "param_PfisterTimeout", System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, false));
            this.pTxtPfisterTimeout.DataType = AdvUITextBox.DataTypeEnum.Integer;
            this.pTxtPfisterTimeout.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 243, 51);
            this.pTxtPfisterTimeout.MaxValue = 99;
            this.pTxtPfisterTimeout.MinValue = 0;
            this.pTxtPfisterTimeout.Name = "pTxtPfisterTimeout";
            this.pTxtPfisterTimeout.TabIndex = 5;

            this.uiButtonPrevPage2.BackColor = System.Drawing.Color.Transparent;
            this.uiButtonPrevPage2.Flat = true;
            this.uiButtonPrevPage2.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 60, 370);
            this.uiButtonPrevPage2.Name = "uiButtonPrevPage2";
            this.uiButtonPrevPage2.SmartImage = (System.Drawing.Image)resources.GetObject("uiButtonPrevPage2.SmartImage");
            this.uiButtonPrevPage2.TabIndex = 1;
            this.uiButtonPrevPage2.Click += new UIMouseEventHandler(this.uiButtonPrevPage_Click);

            this.pLblTitle.Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.pLblTitle.Name = "pLblTitle";
            this.pLblTitle.TabIndex = 3;
            this.pLblTitle.Text = "TRANSMISSION > NETWORK >";

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NetworkForm";
            this.Text = "Transmission > Network >";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);
        }
    }
}
