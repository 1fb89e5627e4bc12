/*
 * Represents one configured transmission: it builds outgoing strings through a shared
 * AStringBuilder, passes traffic-light bit changes to ExtendedTrafficLight builders, and can also
 * act as a Modbus slave. In the Modbus role, a background thread started by
 * StartInternalRegisterUpdateTask refreshes the slave's data store every 500 ms. It copies I/O
 * states into discretes, scale weights and status into input and holding registers, and, when
 * EVDELIX is active, the latest weighing record with a CRC word. Modbus_DataStoreWriteTo has the
 * signature of a data-store write handler and turns master writes into tare presets, scale
 * selection, zero/tare commands, EVDELIX weighings and output changes. ModbusSlaveDevice must be
 * assigned before the update task starts, and Start and Stop must be paired, because each Start
 * adds one event subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using DorteTor;
using ManagedFramework;
using Modbus.Data;
using Modbus.Device;
using Modbus.Utility;
using ModbusCommon;
using Log;

namespace TransmissionManager.Transmissions
{
    using Commands;
    using global::TransmissionManager.Strings;
    using ManagedFramework.Device.IO;
    using global::TransmissionManager.ExtensionPoint;


    /// <summary>
    /// layer di astrazione per la gestione della trasmissione
    /// </summary>
    public class Transmission : ITransmission
    {
        /// <summary>
        /// Nome trasmissione
        /// </summary>
        protected string instance;

        /// <summary>
        /// separatore della parte decimale per la trasmissione
        /// </summary>
        protected string decimalSeparator;

        /// <summary>
        /// Stringa da spedire (piattaforma)
        /// </summary>
        protected string stringName;

        /// <summary>
        /// Bilancia trasmessa
        /// </summary>
        protected string scale;

        /// <summary>
        /// Protocollo della trasmissione
        /// </summary>
        protected Protocol protocol;

        /// <summary>
        /// Indica se deve venire calcolato un checksum 
        /// </summary>
        protected bool checksum;

        /// <summary>
        /// Periodo con cui spedire le informazioni
        /// </summary>
        protected int period;

        /// <summary>
        /// Oggetto utilizzato per spedire dati
        /// </summary>
        protected AStringBuilder stringBuilder;

        /// <summary>
        /// Indica se attendere peso stabile per confermare la stampa dello scontrino
        /// </summary>
        protected bool attesaPesoStabileBrametro;

        /// <summary>
        /// TimeOut per il peso stabile per la trasmissione BRAMETRO
        /// </summary>
        protected int timeOutBrametro = 0;

        /// <summary>
        /// Input telecontrol trasmessso
        /// </summary>
        protected string inputTelecontr;

        /// <summary>
        /// Stringa di risposta per XI10, etichette diverse per trasmissione
        /// </summary>
        protected string XI10_response;

        /// <summary>
        /// Sospende l'invio della stringa se la bilancia è in fase di pesata EVDELIX
        /// </summary>
        protected bool suspendTxFromInput;

        /// <summary>
        /// ModbusSlaveId for Modbus Slave.
        /// </summary>
        protected int modbusSlaveId;

        /// <summary>
        /// is the data structure little endian or big endian?
        /// </summary>
        protected bool modbusLittleEndian = false;

        /// <summary>
        /// if true data is big endian and words are reversed, optional
        /// </summary>
        protected bool modbusSwitchFloat = false;

        /// <summary>
        /// PeO Set Weigh var.
        /// </summary>
        protected int weighvar;

        /// <summary>
        /// Display de brametro brightness.
        /// </summary>
        protected String pfisterBrightness;

        /// <summary>
        /// PfisterTimeout.
        /// </summary>
        protected int pfisterTimeout;


        #region Modbus

        /// <summary>
        /// Modbus buffer synchronization object
        /// </summary>
        private readonly object pModbusSlaveDeviceSync = new object();

        /// <summary>
        /// Modbus device driver object for connection
        /// </summary>
        private ModbusSlave pModbusSlaveDevice = null;

        /// <summary>
        /// Dictionary for MaxLoad for register
        /// </summary>
        private Dictionary<string, float> pDictionaryMaxLoad;

        /// <summary>
        /// Dictionary for Interval for register
        /// </summary>
        private Dictionary<string, float> pDictionaryInterval;

        /// <summary>
        /// Thread internal per modbus
        /// </summary>
        private Thread pInternalTask = null;
        /// <summary>
        /// Signal to terminate internal thread
        /// </summary>
        private volatile bool exitInternalTask;

        /// <summary>
        /// uM for modbus
        /// </summary>
        private static readonly String[] pUdMList = new String[] { "kg", " g", " t", "lb", "oz", "TN" };

        /// <summary>
        /// Object for Cache IOManager
        /// </summary>
        private List<String> outputList = null;

        #endregion
        

        #region I/F
        /// <summary>
        /// Property for Instance
        /// </summary>
        public string Instance
        {
            get
            {
                return this.instance;
            }
        }

        /// <summary>
        /// Property for StringName
        /// </summary>
        public string StringName
        {
            get
            {
                return this.stringName;
            }
        }

        /// <summary>
        /// Property for Period
        /// </summary>
        public int Period
        {
            get
            {
                return this.period;
            }
        }

        /// <summary>
        /// Property for Checksum
        /// </summary>
        public bool Checksum
        {
            get
            {
                return this.checksum;
            }
        }

        /// <summary>
        /// Property for Protocol
        /// </summary>
        public Protocol Protocol
        {
            get
            {
                return this.protocol;
            }
        }

        /// <summary>
        /// Property for  Scale
        /// </summary>
        public string Scale
        {
            get
            {
                return this.scale;
            }
        }

        /// <summary>
        /// Property for AttesaPesoStabileBrametro
        /// </summary>
        public bool AttesaPesoStabileBrametro
        {
            get
            {
                return this.attesaPesoStabileBrametro;
            }
        }

        /// <summary>
        /// Property for TimeOutBrametro
        /// </summary>
        public int TimeOutBrametro
        {
            get
            {
                return this.timeOutBrametro;
            }
        }

        /// <summary>
        /// Property for DecimalSeparator
        /// </summary>
        public string DecimalSeparator
        {
            get
            {
                return this.decimalSeparator;
            }
        }

        /// <summary>
        /// Property for  Input Telecontrol
        /// </summary>
        public string InputTelecontrol
        {
            get
            {
                return this.inputTelecontr;
            }
        }

        /// <summary>
        /// Property for XI10 Response
        /// </summary>
        public string XI10Response
        {
            get
            {
                return this.XI10_response;
            }
        }

        /// <summary>
        /// Property for Sospende l'invio della stringa se la bilancia è in fase di pesata EVDELIX
        /// </summary>
        public bool SuspendTxFromInput
        {
            get
            {
                return this.suspendTxFromInput;
            }
        }

        /// <summary>
        /// Property for WeighVar.
        /// </summary>
        public int WeighVar
        {
            get
            {
                return this.weighvar;
            }
        }

        /// <summary>
        /// Property for PfisterTimeout.
        /// </summary>
        public int PfisterTimeout
        {
            get
            {
                return this.pfisterTimeout;
            }
        }

        /// <summary>
        /// Property for PfisterBrightness.
        /// </summary>
        public string PfisterBrightness
        {
            get
            {
                return this.pfisterBrightness;
            }
        }

        /// <summary>
        /// Gives internal code the same builder instance that CreateString drives, so any state set
        /// on it through this property carries over to later CreateString calls.
        /// </summary>
        internal AStringBuilder StringBuilder
        {
            get
            {
                return this.stringBuilder;
            }
        }

        /// <summary>
        /// Metodo per effettuare la generica inizializzazione della trasmissione
        /// </summary>
        public virtual void Start()
        {
            // Subscribes to the manager's traffic-light event so an ExtendedTrafficLight builder
            // can receive bit changes; calling Start twice without Stop makes the handler run
            // twice for each event.
            TransmissionManager.Instance.ChangeTrafficLightBit += new ChangeTrafficLightBitHandler(Instance_ChangeTrafficLightBit);
        }

        /// <summary>
        /// Metodo per effettuare pausa trasmissione
        /// </summary>
        protected virtual void Pause()
        {
            // Only sets PauseProcess; nothing else in this class reads the flag, so what a pause
            // suppresses is decided by whoever reads PauseProcess.
            this.PauseProcess = true;
        }

        /// <summary>
        /// Metodo per riprendere trasmissione dopo una pausa
        /// </summary>
        protected virtual void Resume()
        {
            this.PauseProcess = false;
        }

        /// <summary>
        /// Proprietà di stop trasmissione
        /// </summary>
        internal bool PauseProcess
        {
            get;
            set;
        }

        /// <summary>
        /// Reference to Modbus Slave Device.
        /// </summary>
        internal ModbusSlave ModbusSlaveDevice
        {
            // The lock serializes reads and writes of the slave reference only; the data store
            // reached through it is not covered here, and the update loop guards its register
            // writes with DataStore.SyncRoot instead.
            get
            {
                ModbusSlave slave;
                lock (pModbusSlaveDeviceSync)
                {
                    slave = pModbusSlaveDevice;
                }
                return slave;
            }

            set
            {
                lock (pModbusSlaveDeviceSync)
                {
                    pModbusSlaveDevice = value;
                }
            }
        }

        /// <summary>
        /// Fired when a traffic light bit was changed
        /// </summary>
        /// <param name="weighing_scale">The weighing scale</param>
        /// <param name="bit">the bit</param>
        void Instance_ChangeTrafficLightBit(string weighing_scale, string bit)
        {
            // The bit is relevant only to the ExtendedTrafficLight builder; transmissions using
            // any other builder ignore the event.
            if (this.stringBuilder is ExtendedTrafficLight)
            {
                // && binds tighter than ||, so the bit applies when the configured scale matches
                // directly, or when the scale is "X" and the current scale matches; e.g. scale "X"
                // with current scale "B" accepts an event for "B" and ignores one for "A".
                if (this.scale == weighing_scale || this.scale == "X" && TransmissionManager.CurrentScale == weighing_scale)
                {
                    (this.stringBuilder as ExtendedTrafficLight).TrafficLightBit = bit;
                }
            }
        }

        /// <summary>
        /// Metodo per effettuare stop trasmissione
        /// </summary>
        public virtual void Stop()
        {
            // Removing a freshly created delegate works because delegates compare equal when they
            // wrap the same method on the same instance, so this undoes exactly one subscription
            // added by Start.
            TransmissionManager.Instance.ChangeTrafficLightBit -= new ChangeTrafficLightBitHandler(Instance_ChangeTrafficLightBit);
        }

        /// <summary>
        /// Produzione stringa da inviare
        /// </summary>
        /// <param name="networkRequest">indica se il dato deve venire richiesto in funzione di una request dalla rete</param>
        /// <returns>stringa di output</returns>
        public string CreateString(bool networkRequest)
        {
            // The flag is stored on the shared builder immediately before Create so it applies to
            // this call; Create then reads the transmission's settings through the reference
            // passed in.
            this.stringBuilder.NetworkRequest = networkRequest;
            return this.stringBuilder.Create(this);
        }

        /// <summary>
        /// estrae da un array il valore di un ud di misura
        /// </summary>
        protected int UM_Scale_IntValue(String um)
        {
            // Returns the 1-based position of the unit in pUdMList, or 0 for a null, empty or
            // unrecognized unit; e.g. "lb" sits at index 3 and yields 4, "kg" yields 1.
            if (!String.IsNullOrEmpty(um))
            {
                for (int i = 0; i < pUdMList.Length; i++)
                {
                    // Both sides are trimmed, so the list entry " g" matches an input of "g" or "
                    // g", and "kg " still matches "kg".
                    if (um.Trim() == pUdMList[i].Trim())
                    {
                        return i + 1;
                    }
                }
            }

            return 0;
        }

        #endregion

        #region Internal Modbus Framework

        /// <summary>
        /// Data register holding and input
        /// </summary>
        private bool SetScaleDataRegisters(String scaleName, int holdingRegisterFirstAddress, int inputRegisterFirstAddress, bool isLegal)
        {
            // Writes one scale's data block: three float tares into holding registers at the given
            // base, and weights, capacity data, status words and unit code into input registers at
            // the given base. Unknown or invalid scale names return false before anything is
            // written, so that block keeps whatever values it held.
            ScaleDefinition.IScaleData scaleData = null;
            if (CbWeightViewer.Scale.IsValidName(scaleName))
                scaleData = CbWeightViewer.Scale.GetScaleData(scaleName);

            if (scaleData == null)
            {
                return false;
            }

            ScaleDefinition.IScaleStatus status = scaleData.GetScaleStatus();

            #region Holding registers (setup)

            // When the weight is flagged invalid, the tares are published as zeros instead of the
            // scale's values.
            if (!status.InvalidWeight)
            {
                // Each float fills two consecutive 16-bit registers, hence the steps of 2; with
                // base 101 the tare uses 101–102, tare 1 uses 103–104 and tare 2 uses 105–106,
                // with word order taken from modbusLittleEndian and modbusSwitchFloat.
                ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.HoldingRegisters,
                    holdingRegisterFirstAddress,
                    ScaleDefinition.WeightValue.FromString(scaleData.Tare).fValue,
                    modbusLittleEndian, modbusSwitchFloat);
                ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.HoldingRegisters,
                    holdingRegisterFirstAddress + 2,
                    ScaleDefinition.WeightValue.FromString(scaleData.Tare1).fValue,
                    modbusLittleEndian, modbusSwitchFloat);
                ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.HoldingRegisters,
                    holdingRegisterFirstAddress + 4,
                    ScaleDefinition.WeightValue.FromString(scaleData.Tare2).fValue,
                    modbusLittleEndian, modbusSwitchFloat);
            }
            else
            {
                ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.HoldingRegisters,
                    holdingRegisterFirstAddress,
                    0.0f,
                    modbusLittleEndian, modbusSwitchFloat);
                ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.HoldingRegisters,
                    holdingRegisterFirstAddress + 2,
                    0.0f,
                    modbusLittleEndian, modbusSwitchFloat);
                ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.HoldingRegisters,
                    holdingRegisterFirstAddress + 4,
                    0.0f,
                    modbusLittleEndian, modbusSwitchFloat);
            }
            #endregion

            #region Input registers (setup & weight)
            // Input-register layout from the base I: gross I, net I+2, tare I+4, max load I+6,
            // interval I+8, high-resolution gross I+10 and net I+12, status words I+14 to I+23,
            // tare 1 I+24, tare 2 I+26.
            if (!status.InvalidWeight)
            {
                ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.InputRegisters,
                    inputRegisterFirstAddress,
                    ScaleDefinition.WeightValue.FromString(scaleData.Gross).fValue,
                    modbusLittleEndian, modbusSwitchFloat);
                ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.InputRegisters,
                    inputRegisterFirstAddress + 2,
                    ScaleDefinition.WeightValue.FromString(scaleData.Net).fValue,
                    modbusLittleEndian, modbusSwitchFloat);
                ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.InputRegisters,
                    inputRegisterFirstAddress + 4,
                    ScaleDefinition.WeightValue.FromString(scaleData.Tare).fValue,
                    modbusLittleEndian, modbusSwitchFloat);

                // Max load and interval are read from the scale only the first time a valid weight
                // is seen for that name and are then served from the dictionaries; they are
                // refreshed only when InternalRegisterUpdate recreates the dictionaries on a new
                // start.
                if (!pDictionaryMaxLoad.ContainsKey(scaleName))
                    pDictionaryMaxLoad[scaleName] = ScaleDefinition.WeightValue.FromString(CbWeightViewer.Scale.GetMaxLoad(scaleName)).fValue;

                if (!pDictionaryInterval.ContainsKey(scaleName))
                    pDictionaryInterval[scaleName] = ScaleDefinition.WeightValue.FromString(CbWeightViewer.Scale.GetInterval(scaleName)).fValue;

                ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.InputRegisters,
                    inputRegisterFirstAddress + 6,
                    pDictionaryMaxLoad[scaleName],
                    modbusLittleEndian, modbusSwitchFloat);
                ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.InputRegisters,
                    inputRegisterFirstAddress + 8,
                    pDictionaryInterval[scaleName],
                    modbusLittleEndian, modbusSwitchFloat);

                // High-resolution weights are published only for non-legal scales; with legal
                // weighing enabled those two slots are forced to zero.
                if (!isLegal)
                {
                    ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.InputRegisters,
                        inputRegisterFirstAddress + 10,
                        (float)ScaleDefinition.WeightValue.FromString(CbScale.ScaleDevice.GetHighResGross(scaleName)).fValue,
                        modbusLittleEndian, modbusSwitchFloat);
                    ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.InputRegisters,
                        inputRegisterFirstAddress + 12,
                        ScaleDefinition.WeightValue.FromString(CbScale.ScaleDevice.GetHighResNet(scaleName)).fValue,
                        modbusLittleEndian, modbusSwitchFloat);
                }
                else
                {
                    ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.InputRegisters,
                        inputRegisterFirstAddress + 10,
                        0.0f,
                        modbusLittleEndian, modbusSwitchFloat);
                    ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.InputRegisters,
                        inputRegisterFirstAddress + 12,
                        0.0f,
                        modbusLittleEndian, modbusSwitchFloat);
                }

                // Tare 1 and tare 2 are placed after the status words, at +24 and +26, rather than
                // next to the tare at +4.
                ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.InputRegisters,
                    inputRegisterFirstAddress + 24,
                        ScaleDefinition.WeightValue.FromString(scaleData.Tare1).fValue,
                        modbusLittleEndian, modbusSwitchFloat);
                ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.InputRegisters,
                    inputRegisterFirstAddress + 26,
                        ScaleDefinition.WeightValue.FromString(scaleData.Tare2).fValue,
                        modbusLittleEndian, modbusSwitchFloat);
            }
            else
            {
                // For an invalid weight every float slot is zeroed, but the status words written
                // below still reflect the live scale data, so a master can see why the values are
                // zero.
                ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.InputRegisters,
                    inputRegisterFirstAddress,
                    0.0f,
                    modbusLittleEndian, modbusSwitchFloat);
                ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.InputRegisters,
                    inputRegisterFirstAddress + 2,
                    0.0f,
                    modbusLittleEndian, modbusSwitchFloat);
                ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.InputRegisters,
                    inputRegisterFirstAddress + 4,
                    0.0f,
                    modbusLittleEndian, modbusSwitchFloat);
                ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.InputRegisters,
                    inputRegisterFirstAddress + 6,
                    0.0f,
                    modbusLittleEndian, modbusSwitchFloat);
                ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.InputRegisters,
                    inputRegisterFirstAddress + 8,
                    0.0f,
                    modbusLittleEndian, modbusSwitchFloat);
                ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.InputRegisters,
                    inputRegisterFirstAddress + 10,
                    0.0f,
                    modbusLittleEndian, modbusSwitchFloat);
                ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.InputRegisters,
                    inputRegisterFirstAddress + 12,
                    0.0f,
                    modbusLittleEndian, modbusSwitchFloat);
                ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.InputRegisters,
                    inputRegisterFirstAddress + 24,
                    0.0f,
                    modbusLittleEndian, modbusSwitchFloat);
                ModbusUtility.SetSingle(ModbusSlaveDevice.DataStore.InputRegisters,
                    inputRegisterFirstAddress + 26,
                    0.0f,
                    modbusLittleEndian, modbusSwitchFloat);
            }

            // Word +14 is always written as 0; the status words from here on are written on every
            // call, whether the weight is valid or not.
            ModbusSlaveDevice.DataStore.InputRegisters[inputRegisterFirstAddress + 14] = 0;
            ModbusSlaveDevice.DataStore.InputRegisters[inputRegisterFirstAddress + 15] = Convert.ToUInt16(scaleData.StableWeight);    // 1=stable,0=not stable

            ModbusSlaveDevice.DataStore.InputRegisters[inputRegisterFirstAddress + 16] = Convert.ToUInt16(scaleData.CenterZero);  // 1=at center zero,0=not at center zero
            ModbusSlaveDevice.DataStore.InputRegisters[inputRegisterFirstAddress + 17] = Convert.ToUInt16(scaleData.MinWeight);    // 1=at or below min weight, 0<min weight
            ModbusSlaveDevice.DataStore.InputRegisters[inputRegisterFirstAddress + 18] = Convert.ToUInt16(scaleData.UnderWeight);  // 1=below min weight
            ModbusSlaveDevice.DataStore.InputRegisters[inputRegisterFirstAddress + 19] = Convert.ToUInt16(scaleData.OverWeight);   // 1=above capIn, 0 not over capIn

            ModbusSlaveDevice.DataStore.InputRegisters[inputRegisterFirstAddress + 20] = Convert.ToUInt16(status.SealedScale);
            // Register +21 folds two conditions into one word: it is 1 when either ConfigError or
            // ConverterFailure converts to 1, and 0 otherwise.
            ModbusSlaveDevice.DataStore.InputRegisters[inputRegisterFirstAddress + 21] = Convert.ToUInt16((Convert.ToUInt16(status.ConfigError) == 1) || (Convert.ToUInt16(status.ConverterFailure) == 1) ? 1 : 0);
            ModbusSlaveDevice.DataStore.InputRegisters[inputRegisterFirstAddress + 22] = Convert.ToUInt16(status.InvalidWeight);
            // The unit is published as the numeric code from UM_Scale_IntValue; e.g. a scale in
            // "t" gives 3, and an unit absent from the list gives 0.
            ModbusSlaveDevice.DataStore.InputRegisters[inputRegisterFirstAddress + 23] = (UInt16)UM_Scale_IntValue(CbScale.ScaleDevice.GetMeasureUnit(scaleName));
            #endregion

            // A valid scale always ends with true; the update loop ignores the result.
            return true;
        }

        /// <summary>
        /// inserisce nel registro di input una stringa convertendola in ascii
        /// </summary>
        private void SetInputRegisterWithString(String value, int address)
        {
            // Two characters go into each register, so "AB12" fills address and address+1; the
            // callers pad to even widths (2, 8, 10, 12, 14) so that every character pair lands in
            // a word.
            for (int i = 0; i < value.Length / 2; i++)
            {
                String item = value.Substring((i * 2), 2);
                // The pair is converted to two ASCII bytes and read back as one 16-bit word with
                // BitConverter, so the character order inside the word depends on the flag passed
                // to GetAsciiBytes and on the machine's byte order.
                ModbusSlaveDevice.DataStore.InputRegisters[address + i] = BitConverter.ToUInt16(ModbusUtility.GetAsciiBytes(item, true), 0);
            }
        }

        /// <summary>
        /// Calcola il CRC Ccitt su un array di parole
        /// </summary>
        /// <param name="initialAddress">Primo indirizzo</param>
        /// <param name="finalAddress">Ultimo indirizzo</param>
        /// <returns>Valore CRC</returns>
        private UInt16 Crc16Ccitt(int initialAddress, int finalAddress)
        {
            // The lookup table is rebuilt on every call, and the accumulator starts at 0x0000; if
            // the byte conversion fails, that initial 0 is what gets returned.
            UInt16[] CrcTable = new UInt16[256];
            UInt16 Crc_acc = 0x0000;
            byte[] ByteArray;

            // The range is inclusive at both ends; for 502..641 this takes 1 + 641 − 502 = 140
            // registers, which become 280 bytes for the CRC.
            ushort[] WordArray = ModbusSlaveDevice.DataStore.InputRegisters.Skip(initialAddress).Take(1 + finalAddress - initialAddress).ToArray();
            if (ModbusUtility.ConvertRegistryToBytesArray(WordArray, out ByteArray))
            {
                // Builds the 256-entry table bit by bit, most significant bit first, with the
                // 0x1021 polynomial of the CCITT CRC named by the method.
                for (int i = 0; i < CrcTable.Length; i++)
                {
                    UInt16 crc = 0;
                    UInt16 c = (UInt16)(i << 8);

                    for (int j = 0; j < 8; j++)
                    {
                        // If the top bit of crc XOR c is set, the value shifts left and is XORed
                        // with the polynomial; otherwise it only shifts, and c shifts too so that
                        // its next bit moves into the top position.
                        if (((crc ^ c) & 0x8000) != 0)
                        {
                            crc = (UInt16)((crc << 1) ^ 0x1021);
                        }
                        else
                        {
                            crc = (UInt16)(crc << 1);
                        }
                        c <<= 1;
                    }
                    CrcTable[i] = crc;
                }

                for (int i = 0; i < ByteArray.Length; i++)
                {
                    // Table-driven update, one byte at a time: the accumulator's high byte XOR the
                    // data byte selects the table entry, which is XORed into the accumulator
                    // shifted left by 8; the UInt16 cast discards the bits shifted past 16.
                    Crc_acc = (UInt16)((Crc_acc << 8) ^ CrcTable[((Crc_acc >> 8) ^ (0xff & ByteArray[i]))]);
                }
            }

            return Crc_acc;
        }
        
        /// <summary>
        /// Calcola il CRC Ccitt su un array di parole
        /// </summary>
        /// <param name="crcAddress">Indirizzo di scrittura CRC</param>
        /// <param name="initialAddress">Primo indirizzo</param>
        /// <param name="finalAddress">Ultimo indirizzo</param>
        private void SetMPPcrc16InputRegister(int crcAddress, int initialAddress, int finalAddress)
        {
            // The CRC word is written outside the range it covers; the update loop places it at
            // 501, just before the 502..641 area, so it does not feed into its own value.
            ModbusSlaveDevice.DataStore.InputRegisters[crcAddress] = Crc16Ccitt(initialAddress, finalAddress);
        }

        /// <summary>
        /// Formatta un valore per l'invio tramite modbus.
        /// </summary>
        /// <param name="weightEVDELIX">Stringa con il valore</param>
        /// <returns>Stringa formattata</returns>
        private String formatWeightMPPforModbus(String weightEVDELIX)
        {
            // A missing value yields twelve spaces, the same width as a formatted value, so the
            // register blocks stay aligned.
            if (String.IsNullOrEmpty(weightEVDELIX))
            {
                //set valori pesata EVDELIX non attiva
                return String.Format("{0,12}", String.Empty);
            }
            else
            {
                // The input needs at least 11 characters, or Substring throws; inside the update
                // loop that exception is logged and the rest of the cycle is skipped. For a
                // 14-character input, op is characters 0–1, weight is 3–10 and dot is 12–13, and
                // characters 2 and 11 are dropped.
                String dot = weightEVDELIX.Substring(weightEVDELIX.Length - 2, 2);//le prime due posizioni dalla fine della stringa (cioè il decimale)
                String weight = weightEVDELIX.Substring(weightEVDELIX.Length - 11, 8);//otto posizioni inclusi i decimali (cioè la pesata con il decimale)
                String op = weightEVDELIX.Substring(0, 2);//le prime due posizioni dalla inizio della stringa (cioè il simbolo di tara preset)
                // The parts are 2 + 8 + 2 characters, so the result is 12 characters and fills
                // exactly six registers.
                return String.Format("{0,2}{1,8}{2,2}", op, weight, dot);
            }
        }

        /// <summary>
        /// Inserisce nel registro di input un DataRow di pesate EVDELIX convertendola in ascii
        /// </summary>
        private void SetEVDELIXDataInputRegister(ScaleDefinition.EVDELIXWeightInfo info, int address)
        {
            // Fills a 31-register block: scale name in one register at the base, then brute, net,
            // tare, tare 1 and tare 2 in six registers each at offsets 1, 7, 13, 19 and 25. A null
            // record or empty scale writes blanks instead, which replaces any values left from an
            // earlier record.
            if (info != null && !String.IsNullOrEmpty(info.Scale))
            {
                SetInputRegisterWithString(String.Format("{0,2}", info.Scale), address);
                SetInputRegisterWithString(formatWeightMPPforModbus(info.Brute), address + 1);
                SetInputRegisterWithString(formatWeightMPPforModbus(info.Net), address + 7);
                SetInputRegisterWithString(formatWeightMPPforModbus(info.Tare), address + 13);
                SetInputRegisterWithString(formatWeightMPPforModbus(info.Tare1), address + 19);
                SetInputRegisterWithString(formatWeightMPPforModbus(info.Tare2), address + 25);
            }
            else
            {
                SetInputRegisterWithString(String.Format("{0,2}", String.Empty), address);
                SetInputRegisterWithString(String.Format("{0,12}", String.Empty), address + 1);
                SetInputRegisterWithString(String.Format("{0,12}", String.Empty), address + 7);
                SetInputRegisterWithString(String.Format("{0,12}", String.Empty), address + 13);
                SetInputRegisterWithString(String.Format("{0,12}", String.Empty), address + 19);
                SetInputRegisterWithString(String.Format("{0,12}", String.Empty), address + 25);
            }
        }

        /// <summary>
        /// Zero-based protocol addresses of the holding registers that the write handler accepts;
        /// the tares take two registers each, while the scale selector is one word, stored in the
        /// data store at index BilSel + 1 = 10 at startup.
        /// </summary>
        private enum HoldingRegisterEnum : int
        {
            Tara = 0,
            TaraP1 = 2,
            TaraP2 = 4,
            BilSel = 9,
        }

        /// <summary>
        /// Offsets inside one EVDELIX block, matching those used by SetEVDELIXDataInputRegister:
        /// name at 0, then five six-register values at 1, 7, 13, 19 and 25.
        /// </summary>
        private enum EvdelixDataInputRegisterEnum : int
        {
            BilName = 0,
            Lordo = 1,
            Netto = 7,
            Tara = 13,
            TaraP1 = 19,
            TaraP2 = 25,
        }

        /// <summary>
        /// Start task to update register
        /// </summary>
        protected void StartInternalRegisterUpdateTask()
        {
            // The exit flag is cleared before the thread starts so a flag left set by an earlier
            // stop does not end the new loop at once; ModbusSlaveDevice must already be assigned,
            // because the thread uses it immediately.
            exitInternalTask = false;
            pInternalTask = new Thread(InternalRegisterUpdate);
            pInternalTask.Name = "TransMngr_ConnectModbusTCP";
            // The thread runs at highest priority but sleeps 500 ms between cycles, so it holds
            // the CPU only while refreshing registers.
            pInternalTask.Priority = ThreadPriority.Highest;
            pInternalTask.Start();
        }

        /// <summary>
        /// Stop task to update register
        /// </summary>
        protected void StopInternalRegisterUpdateTask()
        {
            // The loop checks the flag only at the top of each cycle, so the thread normally ends
            // within one 500 ms sleep plus the time of one refresh.
            exitInternalTask = true;
            if (this.pInternalTask != null)
            {
                // Waits up to 2 seconds for the thread to finish; if it is still running after
                // that, the reference is cleared anyway and the thread exits on its own once it
                // sees the flag.
                this.pInternalTask.Join(2000);
            }

            this.pInternalTask = null;
        }

        /// <summary>
        /// Internal task to update the registers
        /// </summary>
        private void InternalRegisterUpdate()
        {

            //valore vero/falso se la bilancia è abilitata alle pesate legali
            bool isLegal = CbScale.Info.IsLegal;

            //indica se si sono attivate le pesate EVDELIX e si deve spedire il dato
            bool evdelixActive = EnvironmentInfo.MPPisActive;

            // Inizializzo l'ultimo id trasmesso
            int lastId = -1;

            // Conto i cicli per aggiornare i parametri delle quali non cambiano a runtime
            int counteMs = 0;

            //Inizializzzazione registri
            pDictionaryInterval = new Dictionary<string, float>();
            // Loop body of the update thread; the legal flag and EVDELIX activation are read once
            // at thread start, so changing them takes effect only after the task is restarted, and
            // the two caches are recreated here on every start.
            pDictionaryMaxLoad = new Dictionary<string, float>();

            // The one-time startup values are written under the data store's own lock, the same
            // lock the cyclic updates use.
            lock (ModbusSlaveDevice.DataStore.SyncRoot)
            {
                try
                {
                    // The serial number is published as a 32-bit value across two registers
                    // starting at 29; a value that does not convert to UInt32 makes the catch
                    // write 0 there instead.
                    ModbusUtility.SetUInt32(ModbusSlaveDevice.DataStore.InputRegisters, 29, Convert.ToUInt32(CbScale.Info.SerialNumber), modbusLittleEndian, modbusSwitchFloat);
                }
                catch
                {
                    ModbusUtility.SetUInt32(ModbusSlaveDevice.DataStore.InputRegisters, 29, Convert.ToUInt32(0), modbusLittleEndian, modbusSwitchFloat);
                }

                try
                {
                    // Publishes the position of the current scale in the scale list, the same
                    // index a master writes to select a scale; if the lookup throws, 0 is written.
                    ModbusSlaveDevice.DataStore.HoldingRegisters[(int)HoldingRegisterEnum.BilSel + 1] = (UInt16)(CbWeightViewer.Scale.GetScaleList().IndexOf(TransmissionManager.CurrentScale));
                }
                catch
                {
                    ModbusSlaveDevice.DataStore.HoldingRegisters[(int)HoldingRegisterEnum.BilSel + 1] = (UInt16)(0);
                }
            }

            // Each cycle refreshes I/O and scale registers and, every fourth cycle while EVDELIX
            // is active, checks for a new weighing record.
            while (!exitInternalTask)
            {
                try
                {
                    // The I/O snapshots are read before the lock is taken, so the lock covers only
                    // the register writes.
                    Dictionary<String, Boolean> outputs = IOManager.GetOutputs();
                    Dictionary<String, Boolean> inputs = IOManager.GetInputs();

                    // Scale, I/O and EVDELIX registers are all written under the data store's own
                    // lock, so a master read sees one consistent snapshot.
                    lock (ModbusSlaveDevice.DataStore.SyncRoot)
                    {
                        #region I/O
                        //Identifico la bilancia corrente
                        string weighing_scale = this.scale;
                        // A configured scale of "X" follows TransmissionManager.CurrentScale, and
                        // it is re-read each cycle so a selection made through register BilSel
                        // shows up on the next refresh.
                        if (weighing_scale == "X")
                        {
                            weighing_scale = TransmissionManager.CurrentScale;
                        }

                        foreach (String key in outputs.Keys)
                        {
                            // Each I/O key must be numeric and is shifted by 1000; output "5"
                            // becomes coil index 1005. A non-numeric key throws, which is logged,
                            // and the rest of that cycle is skipped.
                            ModbusSlaveDevice.DataStore.CoilDiscretes[Convert.ToInt32(key) + 1000] = outputs[key];
                        }

                        foreach (String key in inputs.Keys)
                        {
                            ModbusSlaveDevice.DataStore.InputDiscretes[Convert.ToInt32(key) + 1000] = inputs[key];
                        }

                        #endregion

                        #region Bilancia selezionata
                        // With no current scale, no scale block is written at all, including the
                        // fixed A–D blocks.
                        if (!String.IsNullOrEmpty(weighing_scale))
                        {
                            // The selected scale is always mirrored at base 1, and the fixed
                            // scales A–D occupy blocks 100 registers apart, so the selected scale
                            // also appears in its own block; names that are not valid scales leave
                            // their block untouched.
                            SetScaleDataRegisters(weighing_scale, 1, 1, isLegal);
                            SetScaleDataRegisters("A", 101, 101, isLegal);
                            SetScaleDataRegisters("B", 201, 201, isLegal);
                            SetScaleDataRegisters("C", 301, 301, isLegal);
                            SetScaleDataRegisters("D", 401, 401, isLegal);
                        }
                        #endregion

                        #region EVDELIX
                        if (evdelixActive)
                        {
                            // counteMs gains 500 after every sleep and starts at 0, so it reaches
                            // 2000 on the fifth cycle; after the reset the check repeats every
                            // four cycles, about every 2 seconds plus processing time.
                            if (counteMs >= 2000)
                            {
                                counteMs = 0;

                                ScaleDefinition.IMPPWeight weightInfo = CbWeightViewer.EVDELIX.EvdelixGetLast();
                                // Registers are rewritten only when the record ID changes; lastId
                                // starts at -1 so the first record read is published.
                                if (weightInfo.ID != lastId)
                                {
                                    //Send over ethernet
                                    ModbusSlaveDevice.DataStore.InputRegisters[500] = Convert.ToUInt16(weightInfo.Status);
                                    // EVDELIX input-register map: status at 500, CRC at 501, ID as
                                    // 8 characters at 502–505, device as 10 characters at 506–510,
                                    // time as 14 characters at 511–517.
                                    SetInputRegisterWithString(String.Format("{0,8}", weightInfo.ID), 502);
                                    SetInputRegisterWithString(String.Format("{0,10}", weightInfo.Device), 506);

                                    //orario EVDELIX
                                    //format yyyyMMddhhmmssmm
                                    String EvdelixTime = weightInfo.TimeString;
                                    // Stripping '/', '-', ':', '.' and spaces leaves the time as
                                    // one run of characters, which is right-aligned to 14
                                    // characters before being packed into registers.
                                    EvdelixTime = EvdelixTime.Replace("/", "");
                                    EvdelixTime = EvdelixTime.Replace("-", "");
                                    EvdelixTime = EvdelixTime.Replace(":", "");
                                    EvdelixTime = EvdelixTime.Replace(".", "");
                                    EvdelixTime = EvdelixTime.Replace(" ", "");
                                    SetInputRegisterWithString(String.Format("{0,14}", EvdelixTime), 511);

                                    ScaleDefinition.EVDELIXWeightInfo inBil1 = null;
                                    ScaleDefinition.EVDELIXWeightInfo inBil2 = null;
                                    ScaleDefinition.EVDELIXWeightInfo inBil3 = null;
                                    ScaleDefinition.EVDELIXWeightInfo inBil4 = null;

                                    // Any weight that is null stays null, so
                                    // SetEVDELIXDataInputRegister writes a blank block for that
                                    // scale.
                                    if (weightInfo.Weight1 != null)
                                    {
                                        inBil1 = weightInfo.Weight1;
                                    }
                                    if (weightInfo.Weight2 != null)
                                    {
                                        inBil2 = weightInfo.Weight2;
                                    }
                                    if (weightInfo.Weight3 != null)
                                    {
                                        inBil3 = weightInfo.Weight3;
                                    }
                                    if (weightInfo.Weight4 != null)
                                    {
                                        inBil4 = weightInfo.Weight4;
                                    }

                                    // The four scale blocks follow each other 31 registers apart
                                    // (518, 549, 580, 611), so the last one ends at 641.
                                    SetEVDELIXDataInputRegister(inBil1, 518);
                                    SetEVDELIXDataInputRegister(inBil2, 549);
                                    SetEVDELIXDataInputRegister(inBil3, 580);
                                    SetEVDELIXDataInputRegister(inBil4, 611);
                                    // The CRC is computed after all blocks are written, so it
                                    // covers their final content over 502..641; the status word at
                                    // 500 is outside the checked range.
                                    SetMPPcrc16InputRegister(501, 502, 641);
                                    // lastId advances only after every write succeeds, so a record
                                    // whose writes throw is attempted again on the next due cycle.
                                    lastId = weightInfo.ID;
                                }
                            }
                        }
                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in a cycle is logged and the loop continues with the next cycle;
                    // registers written before the failure keep their new values.
                    LogFile.StoreError(ex);
                }

                Thread.Sleep(500);
                // The counter only grows while EVDELIX is active and is not yet due. Its reset happens
                // inside the EVDELIX branch.
                counteMs += 500;
            }
        }

        /// <summary>
        /// Event handler on data change for received writes
        /// </summary>
        protected void Modbus_DataStoreWriteTo(object sender, DataStoreEventArgs e)
        {
            // Handles master writes: holding-register writes set preset tares or select the
            // current scale, and coil writes below 1000 trigger scale commands, while coil writes
            // at or above 1000 set outputs; "X" is resolved to the current scale just as in the
            // update loop.
            String weighing_scale = this.scale;
            if (weighing_scale == "X")
            {
                weighing_scale = TransmissionManager.CurrentScale;
            }
            try
            {
                switch (e.ModbusDataType)
                {
                    #region HOLDING REGISTER TYPE
                    case ModbusDataType.HoldingRegister:
                        {
                            // Without a current scale, holding-register writes are ignored
                            // entirely, including scale selection.
                            if (String.IsNullOrEmpty(weighing_scale))
                                break;

                            int i = 0;
                            // i walks the written registers; tare cases use two registers and
                            // advance by 2, while every other address uses one and advances by 1.
                            while (e.Data.B.Count > i)
                            {
                                // Example: a master writes four registers starting at 0; i = 0
                                // matches Tara and reads B[0..1], i = 2 matches TaraP1 and reads
                                // B[2..3], and the loop ends at i = 4.
                                switch (e.StartAddress + i)
                                {
                                    case (int)HoldingRegisterEnum.Tara:
                                        {
                                            float newTareLocal;
                                            // The float is decoded with the same word order used
                                            // when publishing; a false result leaves the tare
                                            // unchanged, but the two registers are consumed
                                            // anyway.
                                            bool ret = ModbusUtility.ReadFloatRegistry(e.Data.B.Skip(i).Take(2).ToArray(), modbusLittleEndian, modbusSwitchFloat, out newTareLocal);
                                            i += 2;

                                            if (ret)
                                            {
                                                String newTare = Convert.ToString(newTareLocal);

                                                // A preset tare is applied only if the scale's tare
                                                // status reports that preset tare kind; otherwise
                                                // the written value is discarded without any error.
                                                ScaleDefinition.TareStatusWord8 pTareStatus = CbWeightViewer.Scale.GetTareStatus(weighing_scale);

                                                if (pTareStatus.PresetTare == true)
                                                {
                                                    CbWeightViewer.Scale.SetTare(weighing_scale, ScaleDefinition.TareType.PresetTare, newTare);
                                                }
                                            }
                                            break;
                                        }
                                    case (int)HoldingRegisterEnum.TaraP1:
                                        {
                                            float newTareLocal;
                                            bool ret = ModbusUtility.ReadFloatRegistry(e.Data.B.Skip(i).Take(2).ToArray(), modbusLittleEndian, modbusSwitchFloat, out newTareLocal);
                                            i += 2;

                                            if (ret)
                                            {
                                                String newTare = Convert.ToString(newTareLocal);

                                                ScaleDefinition.TareStatusWord8 pTareStatus = CbWeightViewer.Scale.GetTareStatus(weighing_scale);

                                                if (pTareStatus.PresetTare1 == true)
                                                {
                                                    CbWeightViewer.Scale.SetTare(weighing_scale, ScaleDefinition.TareType.PresetTare1, newTare);
                                                }
                                            }
                                            break;
                                        }
                                    case (int)HoldingRegisterEnum.TaraP2:
                                        {
                                            float newTareLocal;
                                            bool ret = ModbusUtility.ReadFloatRegistry(e.Data.B.Skip(i).Take(2).ToArray(), modbusLittleEndian, modbusSwitchFloat, out newTareLocal);
                                            i += 2;

                                            if (ret)
                                            {
                                                String newTare = Convert.ToString(newTareLocal);

                                                ScaleDefinition.TareStatusWord8 pTareStatus = CbWeightViewer.Scale.GetTareStatus(weighing_scale);

                                                if (pTareStatus.PresetTare2 == true)
                                                {
                                                    CbWeightViewer.Scale.SetTare(weighing_scale, ScaleDefinition.TareType.PresetTare2, newTare);
                                                }
                                            }
                                            break;
                                        }

                                    case (int)HoldingRegisterEnum.BilSel:
                                        List<String> pScaleList = CbWeightViewer.Scale.GetScaleList();
                                        // The written word is an index into the scale list; with
                                        // scales A, B and C, writing 1 selects B, and writing 5 is
                                        // ignored because it is out of range.
                                        if (pScaleList.Count > e.Data.B[i])
                                        {
                                            TransmissionManager.CurrentScale = pScaleList[e.Data.B[i]];
                                        }
                                        i++;
                                        break;

                                    default:
                                        // Addresses with no meaning, including the second word of
                                        // the selector pair, are skipped one register at a time.
                                        i++;
                                        break;
                                }
                            }

                        }
                        break;
                    #endregion

                    #region COILS TYPE
                    case ModbusDataType.Coil:
                        {
                            // Multi-scale mode is decided per write by how many scales the device
                            // reports.
                            Boolean activeMulti = CbScale.ScaleDevice.ScaleList().Length > 1;

                            for (int i = 0; i < e.Data.A.Count; i++)
                            {
                                //skip input buffer
                                if ((e.StartAddress + i) < 1000)
                                {
                                    // Only coils written as true trigger a command; writing false
                                    // does nothing, so each true write issues the command once
                                    // more.
                                    if (!e.Data.A[i]) continue;

                                    // Adding 1 aligns the zero-based address with the numbering
                                    // below: blocks start at 0 (current scale), 100 (A), 200 (B),
                                    // 300 (C) and 400 (D), with offset 1 for zero, 2 for autotare,
                                    // 3 for clear tare and 20 for an EVDELIX weighing; e.g. coil
                                    // 101 becomes 102, autotare on A.
                                    switch (e.StartAddress + i + 1)
                                    {
                                        case 1:
                                            CbWeightViewer.Scale.Zero(weighing_scale);
                                            break;
                                        case 101:
                                            CbWeightViewer.Scale.Zero("A");
                                            break;
                                        case 201:
                                            CbWeightViewer.Scale.Zero("B");
                                            break;
                                        case 301:
                                            CbWeightViewer.Scale.Zero("C");
                                            break;
                                        case 401:
                                            CbWeightViewer.Scale.Zero("D");
                                            break;
                                        case 2:
                                            CbWeightViewer.Scale.Autotare(weighing_scale);
                                            break;
                                        case 102:
                                            CbWeightViewer.Scale.Autotare("A");
                                            break;
                                        case 202:
                                            CbWeightViewer.Scale.Autotare("B");
                                            break;
                                        case 302:
                                            CbWeightViewer.Scale.Autotare("C");
                                            break;
                                        case 402:
                                            CbWeightViewer.Scale.Autotare("D");
                                            break;
                                        case 3:
                                            CbWeightViewer.Scale.ClearTare(weighing_scale);
                                            break;
                                        case 103:
                                            CbWeightViewer.Scale.ClearTare("A");
                                            break;
                                        case 203:
                                            CbWeightViewer.Scale.ClearTare("B");
                                            break;
                                        case 303:
                                            CbWeightViewer.Scale.ClearTare("C");
                                            break;
                                        case 403:
                                            CbWeightViewer.Scale.ClearTare("D");
                                            break;
                                        // For the current-scale weighing, the scale name is passed
                                        // only in multi-scale mode and when the current scale is
                                        // not "S"; otherwise an empty name is passed.
                                        case 20:
                                            // A weighing is started only if EVDELIX is enabled and
                                            // none is already running, so repeated coil writes do
                                            // not queue weighings.
                                            if (EnvironmentInfo.MPPisActive && !EvdelixCMD.EvdelixWeighingInProgress())
                                            {
                                                if (activeMulti && weighing_scale != "S")
                                                {
                                                    //Effettuo pesata delle varie bilance
                                                    EvdelixCMD.pesataEvdelix(weighing_scale);
                                                }
                                                else
                                                {
                                                    EvdelixCMD.pesataEvdelix(string.Empty);
                                                }
                                            }
                                            break;
                                        case 120://Bilancia A
                                            if (EnvironmentInfo.MPPisActive && !EvdelixCMD.EvdelixWeighingInProgress())
                                            {
                                                // Scale A follows the same single-versus-multi rule,
                                                // passing an empty name on a single-scale device,
                                                // while B, C and D always pass their own name.
                                                if (activeMulti)
                                                {
                                                    //Effettuo pesata delle varie bilance
                                                    EvdelixCMD.pesataEvdelix("A");
                                                }
                                                else
                                                {
                                                    EvdelixCMD.pesataEvdelix(string.Empty);
                                                }
                                            }
                                            break;
                                        case 220://Bilancia B
                                            if (EnvironmentInfo.MPPisActive && !EvdelixCMD.EvdelixWeighingInProgress())
                                            {
                                                EvdelixCMD.pesataEvdelix("B");
                                            }
                                            break;
                                        case 320://Bilancia C
                                            if (EnvironmentInfo.MPPisActive && !EvdelixCMD.EvdelixWeighingInProgress())
                                            {
                                                EvdelixCMD.pesataEvdelix("C");
                                            }
                                            break;
                                        case 420://Bilancia D
                                            if (EnvironmentInfo.MPPisActive && !EvdelixCMD.EvdelixWeighingInProgress())
                                            {
                                                EvdelixCMD.pesataEvdelix("D");
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    // The plugin output list is loaded on the first output write
                                    // and cached for the life of the object. Example: a coil at
                                    // address 1004 maps to 1004 + 1 − 1000 = 5, so output "5" is
                                    // set only if that name is in the list.
                                    if (outputList == null)
                                    {
                                        outputList = IOManager.OutputList();
                                    }

                                    //Se gli output sono definiti da plugin, li lascio scrivere
                                    if (outputList.Contains(Convert.ToString(e.StartAddress + i + 1 - 1000)))
                                    {
                                        //Il -1000 perchè gli output modbus partono dall'indirizzo 1000
                                        IOManager.SetOutput(Convert.ToString(e.StartAddress + i + 1 - 1000), e.Data.A[i]);
                                    }
                                }
                            }
                        }
                        break;
                    #endregion

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // An exception stops processing of the rest of this write and is logged; commands
                // already issued for earlier coils or registers are not undone.
                LogFile.StoreError(ex);
            }
        }
        #endregion
    }
}
