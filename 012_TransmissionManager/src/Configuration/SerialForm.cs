/*
 * Edits the settings of one serial transmission instance in a three-page form whose controls are
 * bound to a SerialObject, either the stored record or a default built for the instance. The
 * constructor sets localized texts, attaches a shared on-screen keyboard to the numeric boxes,
 * then loads the combo sources, builds the protocol list and sets the data context, in that order.
 * Picking another string rebuilds the protocol choices and enables only the fields that string
 * uses. Save runs Check first, then creates or updates the record and moves the COM port
 * assignment; a failure is logged and the form stays open.
 */
using System;
using System.Linq;
using DbStore = TransmissionManager.DBStore.PluginTransmissionManager;
using Resource = TransmissionManager.Localization.Resource;
using Protocol = TransmissionManager.Transmissions.Protocol;

namespace TransmissionManager.Configuration
{
    internal partial class SerialForm : AdvUIControls.AdvUIForm
    {
        /// <summary>
        /// The record being edited. init sets it and makes it the page panel's DataContext, so the
        /// bound controls write into it as values change, and Check and Save read their values back
        /// from it.
        /// </summary>
        private DbStore.SerialObject pItem;

        public SerialForm(string instance)
        {
            InitializeComponent();
            // Must run before init, because init appends the instance name to the localized title;
            // in the other order the resource text would replace the suffix.
            initResources();
            initKeyboard();
            init(instance);
        }

        private void initResources()
        {
            pBtnCancel.Text = Resource.pBtnCancel;
            pBtnCom.Text = Resource.pBtnCom;
            pBtnSave.Text = Resource.pBtnSave;
            pLblChecksum.Text = Resource.pLblChecksum;
            pLblPort.Text = Resource.pLblPort;
            pLblProtocol.Text = Resource.pLblProtocol;
            pLblScale.Text = Resource.pLblScale;
            pLblSeparator.Text = Resource.pLblSeparator;
            pLblSleep.Text = Resource.pLblSleep;
            pLblStringName.Text = Resource.pLblStringName;
            pLblTitle.Text = Resource.pLblTitleSerialForm;
            uiLabelAttesaPS.Text = Resource.uiLabelAttesaPS;
            uiLabelInputNorsk.Text = Resource.uiLabelInputNorsk;
            uiLabelTempoAttesa.Text = Resource.uiLabelTempoAttesa;
            uiLabelXI10resp.Text = Resource.uiLabelXI10resp;
            uiLabelSuspendTxByIO.Text = Resource.uiLabelSuspendTxByIO;
            pLblModbusSlaveId.Text = Resource.pLblIdModbusSlave;
            pLblModbusLittleEndian.Text = Resource.pLblModbusLittleEndian;
            pLblModbusFloatSwitch.Text = Resource.pLblModbusFloatSwitch;
            pLblWeighVar.Text = Resource.pLblWeighVar;
            pLblPfisterBrightness.Text = Resource.pLblPfisterBrightness;
            pLblPfisterTimeout.Text = Resource.pLblPfisterTimeout;
        }

        private void initKeyboard()
        {
            // One keyboard, tied to this form, serves all five numeric text boxes.
            AdvUIControls.AdvKeyboard keyboard = new AdvUIControls.AdvKeyboard(this);
            pTxtSleep.SetVirtualKeyboard(keyboard);
            uiTextBoxTimeout.SetVirtualKeyboard(keyboard);
            pTxtModbusSlave.SetVirtualKeyboard(keyboard);
            pTxtWeighVar.SetVirtualKeyboard(keyboard);
            pTxtPfisterTimeout.SetVirtualKeyboard(keyboard);
        }

        private void pBtnSave_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Check shows a message for the first invalid field and returns false, so nothing is
            // stored and the form stays open.
            if (!Check())
                return;
            try
            {
                // Close is reached only if Save returns normally; on failure Save logs the error
                // and rethrows, the catch below reports it and the form stays open for another
                // try.
                Save();
                Close();
            }
            catch (Exception ex)
            {
                Log.LogFile.ReportError(ex);
            }
        }

        private void pBtnCom_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            try
            {
                // With no port selected there is nothing to configure, so the button does nothing.
                if (pComboPort.SelectedItem == null)
                    return;
                CbHardwareConfiguration.Command.ShowCOMConfigurationForm(pComboPort.SelectedCOM);
            }
            catch (Exception ex)
            {
                Log.LogFile.ReportError(ex);
            }
        }

        private void init(string instance)
        {
            // An instance with no stored record gets a default object that exists only in memory;
            // Save checks the repository again to decide between Create and Update.
            DbStore.SerialObject item = ConfigFunctions.Instance.ConfigRepository.Serial.SelectByInstance(instance) ?? DbStore.SerialObject.CreateDefaultInstance(instance);

            // Appends to the localized title set by initResources, giving for example the resource
            // text followed by a space and the instance name.
            pLblTitle.Text = pLblTitle.Text + " " + instance;

            pComboScale.DataSource = TransmissionManager.Instance.GetScaleList().ToArray();
            pComboString.DataSource = TransmissionManager.Instance.GetStringList().ToArray();
            pComboSeparator.DataSource = TransmissionManager.Instance.GetTransmissionSeparator();
            pComboInput.DataSource = TransmissionManager.Instance.GetInputList().ToArray();
            // The binding stores Value (ValueMember) into param_XI10_response, while the combo
            // shows the localized Translated text.
            pComboXI10.DataSource = new DbStore.TransmissionXI10response[]
            {
                new DbStore.TransmissionXI10response { Value = "val_XI10_SumScale", Translated = Resource.val_XI10_SumScale },
                new DbStore.TransmissionXI10response { Value = "val_XI10_Components", Translated = Resource.val_XI10_Components }
            };
            // AUTO, HIGH or LOW is what param_PfisterBrightness receives; the combo shows the
            // translated names.
            pComboPfisterBrightness.DataSource = new DbStore.BrightnessType[]
            {
                new DbStore.BrightnessType { Value = "AUTO", Translated = Resource.val_Auto },
                new DbStore.BrightnessType { Value = "HIGH", Translated = Resource.val_High },
                new DbStore.BrightnessType { Value = "LOW", Translated = Resource.val_Low }
            };

            // The protocol choices depend on the stored string, so they are built from the record
            // before it becomes the data context.
            initProtocolDataSource(item.param_StringName, item.param_Protocol);

            uiPagePanel1.DataContext = pItem = item;
            // Subscribed after the data context is assigned, so only later selections run the
            // handler; refreshPage is called directly for the initial state.
            pComboString.SelectedItemChanged += new EventHandler(pComboString_SelectedItemChanged);
            refreshPage();
        }

        private bool Check()
        {
            // A port already stored for another instance is refused; the instance's own record
            // passes, so saving again with an unchanged port works.
            DbStore.SerialObject byPort = ConfigFunctions.Instance.ConfigRepository.Serial.SelectByPort(pItem.param_Port);
            if (byPort != null && byPort.Instance != pItem.Instance)
            {
                AdvUIControls.Messagebox.OkMessage.ShowDialog(Resource.msg_PortaOccupataDaTrasmissione);
                return false;
            }
            // The checks run in this order and stop at the first failure, so the user sees one
            // message at a time.
            if (string.IsNullOrEmpty(pItem.param_Scale))
            {
                AdvUIControls.Messagebox.OkMessage.ShowDialog(pLblScale.Text + " - " + Resource.msg_ValoreNonValido);
                return false;
            }
            // Requires at least 100 ms, although the text box accepts 0 to 3600: 50 passes the box
            // but is rejected here, 100 is accepted. An empty value is rejected as well.
            if (!pItem.param_Sleep.HasValue || pItem.param_Sleep.Value < 100)
            {
                AdvUIControls.Messagebox.OkMessage.ShowDialog(pLblSleep.Text + " - " + Resource.msg_ValoreNonValido);
                return false;
            }
            if (string.IsNullOrEmpty(pItem.param_Port))
            {
                AdvUIControls.Messagebox.OkMessage.ShowDialog(pLblPort.Text + " - " + Resource.msg_ValoreNonValido);
                return false;
            }
            if (string.IsNullOrEmpty(pItem.param_StringName))
            {
                AdvUIControls.Messagebox.OkMessage.ShowDialog(pLblStringName.Text + " - " + Resource.msg_ValoreNonValido);
                return false;
            }
            if (string.IsNullOrEmpty(pItem.param_Protocol))
            {
                AdvUIControls.Messagebox.OkMessage.ShowDialog(pLblProtocol.Text + " - " + Resource.msg_ValoreNonValido);
                return false;
            }
            return true;
        }

        private void Save()
        {
            try
            {
                // A missing record means this is a new instance built by CreateDefaultInstance in
                // init. It is created and its port is bound to it. An existing record is updated,
                // the port it was stored with is released and its port is reserved.
                if (ConfigFunctions.Instance.ConfigRepository.Serial.SelectByInstance(pItem.Instance) == null)
                {
                    ConfigFunctions.Instance.ConfigRepository.Serial.Create(pItem);
                    CbHardwareConfiguration.Command.SetCOMConfiguration(pItem.param_Port, pItem.Instance);
                }
                else
                {
                    // The old port must be read before Update, since afterwards the record holds
                    // the new one. When the port is unchanged, the same port is released and then
                    // assigned again to this instance.
                    string oldPort = ConfigFunctions.Instance.ConfigRepository.Serial.SelectByInstance(pItem.Instance).param_Port;
                    ConfigFunctions.Instance.ConfigRepository.Serial.Update(pItem);
                    CbHardwareConfiguration.Command.ResetCOMConfiguration(oldPort);
                    CbHardwareConfiguration.Command.SetCOMConfiguration(pItem.param_Port, pItem.Instance);
                }
            }
            catch (Exception ex)
            {
                // Rethrown after logging so pBtnSave_Click skips Close.
                Log.LogFile.StoreError(ex);
                throw;
            }
        }

        private void initProtocolDataSource(string stringName, string protocol)
        {
            DbStore.TransmissionProtocol[] protocols;
            // Names are compared exactly and case-sensitively. For example "Modbus" gets only
            // ModbusRTU and "BRAMETRO1" gets ARichiesta and ComandiRemoti, while any unlisted name
            // falls to default.
            switch (stringName)
            {
                case "ZENDALIA":
                case "Cardinal":
                    protocols = new DbStore.TransmissionProtocol[]
                    {
                        new DbStore.TransmissionProtocol(Protocol.Ciclico, Resource.Ciclico),
                        new DbStore.TransmissionProtocol(Protocol.ARichiesta, Resource.ARichiesta)
                    };
                    break;
                case "CB":
                case "Cardinal 748P":
                    protocols = new DbStore.TransmissionProtocol[]
                    {
                        new DbStore.TransmissionProtocol(Protocol.Ciclico, Resource.Ciclico),
                        new DbStore.TransmissionProtocol(Protocol.ARichiesta, Resource.ARichiesta),
                        new DbStore.TransmissionProtocol(Protocol.AckNak, Resource.AckNak)
                    };
                    break;
                case "BRAMETRO1":
                    protocols = new DbStore.TransmissionProtocol[]
                    {
                        new DbStore.TransmissionProtocol(Protocol.ARichiesta, Resource.ARichiesta),
                        new DbStore.TransmissionProtocol(Protocol.ComandiRemoti, Resource.ComandiRemoti)
                    };
                    break;
                case "Modbus":
                    protocols = new DbStore.TransmissionProtocol[]
                    {
                        new DbStore.TransmissionProtocol(Protocol.ModbusRTU)
                    };
                    break;
                default:
                    // Any string not listed above is looked up in AvailableStrings. Only strings
                    // that accept commands also get ComandiRemoti; the empty check keeps an
                    // unselected string away from the lookup.
                    if (!string.IsNullOrEmpty(stringName) && TransmissionManager.Instance.AvailableStrings[stringName].ReceiveCommands)
                    {
                        protocols = new DbStore.TransmissionProtocol[]
                        {
                            new DbStore.TransmissionProtocol(Protocol.Ciclico, Resource.Ciclico),
                            new DbStore.TransmissionProtocol(Protocol.ARichiesta, Resource.ARichiesta),
                            new DbStore.TransmissionProtocol(Protocol.AckNak, Resource.AckNak),
                            new DbStore.TransmissionProtocol(Protocol.ComandiRemoti, Resource.ComandiRemoti)
                        };
                    }
                    else
                    {
                        protocols = new DbStore.TransmissionProtocol[]
                        {
                            new DbStore.TransmissionProtocol(Protocol.Ciclico, Resource.Ciclico),
                            new DbStore.TransmissionProtocol(Protocol.ARichiesta, Resource.ARichiesta),
                            new DbStore.TransmissionProtocol(Protocol.AckNak, Resource.AckNak)
                        };
                    }
                    break;
            }

            pComboProtocol.DataSource = protocols;
            // Keeps the current protocol if the new list offers it, otherwise selects the first
            // entry. Example: a record set to AckNak, switched to ZENDALIA, gets only Ciclico and
            // ARichiesta, so it falls back to Ciclico.
            if (protocols.Any(item => item.Value == protocol))
                pComboProtocol.SelectedValue = protocol;
            else
                pComboProtocol.SelectedIndex = 0;
        }

        private void pComboString_SelectedItemChanged(object sender, EventArgs e)
        {
            // The list is rebuilt from the record's current string and protocol; pItem is null
            // only before init has assigned it.
            if (pItem != null)
                initProtocolDataSource(pItem.param_StringName, pItem.param_Protocol);
            refreshPage();
        }

        private void refreshPage()
        {
            // These fields are enabled only when the shown string name contains TrafficLight
            // (case-sensitive substring match).
            uiLabelInputNorsk.Enabled = pComboInput.Enabled = pLblWeighVar.Enabled = pTxtWeighVar.Enabled = pLblPfisterBrightness.Enabled = pLblPfisterTimeout.Enabled = pComboPfisterBrightness.Enabled = pTxtPfisterTimeout.Enabled = pComboString.Text.Contains("TrafficLight");

            // Waiting for stable weight applies only to the BRAMETRO1 string. Leaving it clears the
            // checkbox, and through its binding also param_CheckStableWeight.
            uiLabelAttesaPS.Enabled = uiCheckStableWeight.Enabled = pComboString.Text == "BRAMETRO1";
            if (pComboString.Text != "BRAMETRO1")
                uiCheckStableWeight.Checked = false;

            // Uses a substring match, unlike the exact "Modbus" case in initProtocolDataSource, so
            // a name such as "Modbus X" counts as Modbus here but gets the default protocol list.
            bool isModbus = pComboString.Text.Contains("Modbus");
            pLblSleep.Enabled = pTxtSleep.Enabled = !isModbus;
            pLblChecksum.Enabled = pSwitchChecksum.Enabled = !isModbus;
            pLblSeparator.Enabled = pComboSeparator.Enabled = !isModbus;
            // Disables the whole second-page grid for Modbus strings, the stable-weight and
            // suspend settings included, even where earlier lines enabled them.
            uiGridPanel4.Enabled = !isModbus;
            pLblModbusSlaveId.Enabled = pTxtModbusSlave.Enabled = isModbus;
            pLblModbusLittleEndian.Enabled = pCheckModbusLittleEndian.Enabled = isModbus;
            pLblModbusFloatSwitch.Enabled = pCheckModbusFloatSwitch.Enabled = isModbus;
        }

        private void uiCheckStableWeight_CheckedChanged(object sender, EventArgs e)
        {
            // The timeout is editable only while stable-weight waiting is checked; when
            // refreshPage unchecks it for a string other than BRAMETRO1, this handler disables the
            // timeout too.
            uiLabelTempoAttesa.Enabled = uiTextBoxTimeout.Enabled = uiCheckStableWeight.Checked;
        }

        private void uiButtonNextPage_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Both next-page buttons share this handler, and both previous-page buttons share the
            // one below.
            uiPagePanel1.ShowNextPage();
        }

        private void uiButtonPrevPage_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            uiPagePanel1.ShowPreviousPage();
        }

        private void pBtnCancel_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            // Closes without running Check or Save.
            Close();
        }
    }
}
