/*
 * Detects expansion boards in two slots and keeps a registry prefix for each slot in step with
 * what was detected. SlotScan probes the I2C bus and stores each board's address, signature byte,
 * code and name in the shared static slotList. It then loads the prefix already installed into
 * instCode. Callers record an action for each slot with SetStatus on the singleton, and
 * UpdateRegistry applies it through remove_exp and install_exp. GetExpType reports the type from
 * the detected signature, GetRegType the type from the registry, and convertPrefix turns stored
 * codes back into OptType values.
 */
using Microsoft.Win32;
using System;
using System.Linq;
namespace Start
{
    /// <summary>
    /// Scan results are static and shared by all callers, while the pending per-slot actions live
    /// on the singleton instance.
    /// </summary>
    class OptManager
    {

        #region costanti

        /// <summary>
        /// Number of slots. slotList and optoAddr hold exactly this many entries, and every slot
        /// loop runs over it, mapping slot numbers 1 and 2 to indexes 0 and 1.
        /// </summary>
        public const byte MAX_SLOT=2;


        /// <summary>
        /// Each board has three constants. The ADDR value is matched against the high nibble of the
        /// slot's signature byte (optoSign &amp; 0xF0). The CODE string is what install_exp writes
        /// as the registry Prefix and what convertPrefix reads back. The NAME is the text kept in
        /// optoName.
        /// </summary>
        internal const byte ESPANSIONE_405861_ADDR_IO128 = 0x30;
        const string ESPANSIONE_405861_CODE_IO128 = "OID";
        const string ESPANSIONE_405861_NAME_IO128 = "405861 12/8";
        internal const byte ESPANSIONE_406191_ADDR_IO128 = 0x20;
        const string ESPANSIONE_406191_CODE_IO128 = "D91";
        const string ESPANSIONE_406191_NAME_IO128 = "406191 12/8";
        internal const byte ESPANSIONE_406192_ADDR_IO128 = 0x10;
        const string ESPANSIONE_406192_CODE_IO128 = "D92";
        const string ESPANSIONE_406192_NAME_IO128 = "406192 12/8";

        internal const byte ESPANSIONE_406231_ADDR_IO64 = 0x60;
        const string ESPANSIONE_406231_CODE_IO64 = "D93";
        const string ESPANSIONE_406231_NAME_IO64 = "406231 6/4";
        internal const byte ESPANSIONE_406232_ADDR_IO64 = 0x70;
        const string ESPANSIONE_406232_CODE_IO64 = "D94";
        const string ESPANSIONE_406232_NAME_IO64 = "406232 6/4";

        internal const byte ESPANSIONE_404671_ADDR_AUDIO = 0x80;
        const string ESPANSIONE_404671_CODE_AUDIO = "AUD";
        const string ESPANSIONE_404671_NAME_AUDIO = "404671 AUDIO";

        internal const byte ESPANSIONE_404661_ADDR_ANALG = 0x40;
        const string ESPANSIONE_404661_CODE_ANALG = "ANL";
        const string ESPANSIONE_404661_NAME_ANALG = "404661 ANALOG";

        /// <summary>
        /// Used when a board answers but its signature nibble matches no ADDR value, including a
        /// signature of 0 left by a failed or short read.
        /// </summary>
        const string UNKNOWN_CODE = "---";
        const string UNKNOWN_NAME = "unknown board";

        #endregion

        /// <summary>
        /// Registry value name, under Drivers\Builtin\Slot{n}, that holds the installed board code.
        /// </summary>
        const string OPTCARD_PREFIX_VALUE = "Prefix";

        //OptoCards
        public static optoSlot[] slotList =
        {
                 new optoSlot(1), new optoSlot(2)
            
        };

        /// <summary>
        /// Addresses that acknowledged during the last scan, in the order found; 0 means no device.
        /// Only SlotScan writes it.
        /// </summary>
        static byte[] optoAddr = new byte[2];

        /// <summary>
        /// Pending action per slot, indexed by slot number minus one; only the first two entries
        /// are ever read. Every entry starts UNKNOWN, which UpdateRegistry and RebootRequired treat
        /// as needing a removal until SetStatus sets OK.
        /// </summary>
        SlotStatus[] pSlotToRemove = new SlotStatus[] { SlotStatus.UNKNOWN, SlotStatus.UNKNOWN, SlotStatus.UNKNOWN };

        #region singleton
        /// <summary>
        /// Created once when the type initializes, so every caller of Instance shares the same
        /// pending statuses.
        /// </summary>
        private static readonly OptManager instance = new OptManager();

        public static OptManager Instance
        {
            get
            {
                return instance;
            }
        }

        #endregion

        public OptManager()
        {
        }

       
        /// <summary>
        /// Writes the detected optoCode as the slot's Prefix and mirrors it into instCode. It
        /// returns false only when no slotList entry has that slot number. The Slot{n} key is
        /// opened, not created, so this depends on the key SlotScan creates. In UpdateRegistry,
        /// remove_exp runs first and empties instCode, so the first branch is the one normally
        /// taken. There an empty optoCode (nothing found) writes nothing, while '---' or 'err' are
        /// non-empty and do get written.
        /// </summary>
        bool install_exp(int slot)
        {
            RegistryKey myKey = Registry.LocalMachine;

            myKey = myKey.OpenSubKey(string.Format(@"Drivers\Builtin\Slot{0}\", slot), true);

            int i;
            for (i = 0; i < MAX_SLOT; i++)
            {
                if (slotList[i].slotNbr == slot)
                    break;
            }

            if (i >= MAX_SLOT)
                return false;

            if (slotList[i].instCode == string.Empty)
            {
                //installazione
                if (slotList[i].optoCode != string.Empty)
                {
                    myKey.SetValue(OPTCARD_PREFIX_VALUE, slotList[i].optoCode, RegistryValueKind.String);
                    slotList[i].instCode = slotList[i].optoCode;
                    myKey.Flush();
                    myKey.Close();
                }
            }
            else if (slotList[i].optoCode != string.Empty)
            {
                //refresh: rimozione
                myKey.SetValue(OPTCARD_PREFIX_VALUE, "", RegistryValueKind.String);
                slotList[i].instCode = "";
            }
            else
            {
                //refresh: inserimento
                myKey.SetValue(OPTCARD_PREFIX_VALUE, slotList[i].optoCode, RegistryValueKind.String);
                slotList[i].instCode = slotList[i].optoCode;
                myKey.Flush();
                myKey.Close();
            }


            return true;
        }

       


        /// <summary>
        /// Deletes every value from both the Slot{n} and Slot{n}b keys, leaving the keys themselves
        /// in place. It then deletes the 12-output/8-input config files for the slot, whatever
        /// board type was there. A missing key is skipped and nothing is created.
        /// </summary>
        void remove_exp(int slot)
        {
            int i;
            for (i = 0; i < MAX_SLOT; i++)
            {
                if (slotList[i].slotNbr == slot)
                    break;
            }
            RegistryKey myKey = Registry.LocalMachine;
            // Both "Slot{n}" and
            // "Slot{n}b" are cleared of every value. For a known slot the final instCode is empty.
            myKey = myKey.OpenSubKey(string.Format(@"Drivers\Builtin\Slot{0}\", slot), true);
            if (myKey != null)
            {
                foreach (var chiave in myKey.GetValueNames())
                {
                    myKey.DeleteValue(chiave, true);
                }
                slotList[i].instCode = "";
                myKey.Flush();
                myKey.Close();
                
            }

            myKey = Registry.LocalMachine;
            myKey = myKey.OpenSubKey(string.Format(@"Drivers\Builtin\Slot{0}b\", slot), true);
            if (myKey != null)
            {
                foreach (var chiave in myKey.GetValueNames())
                {
                    myKey.DeleteValue(chiave, true);
                }
                slotList[i].instCode = "";
                myKey.Flush();
                myKey.Close();
            }

            // Runs after the registry values are cleared, and runs even when neither key exists.
            DeleteESPANSIONE_12OUTPUT_8INPUT(slot);
        }


        /// <summary>
        /// File numbers are slot * 100 + channel. For example, slot 2 gives Output.201 to
        /// Output.212 and Input.201 to Input.208. Missing files are skipped.
        /// </summary>
        void DeleteESPANSIONE_12OUTPUT_8INPUT(int slot)
        {
            for (int id = 1; id < 13; id++)
            {
                string filename = string.Format(@"\FlashDisk\public\nativeframework\config\CbIOManager.Output.{0}.xml", slot * 100 + id);
                DeleteConfigFile(filename);
            }

            for (int id = 1; id < 9; id++)
            {
                string filename = string.Format(@"\FlashDisk\public\nativeframework\config\CbIOManager.Input.{0}.xml", slot * 100 + id);
                DeleteConfigFile(filename);
            }
        }


        /// <summary>
        /// Any exception from the existence check or the delete is logged with the file name and
        /// message, then swallowed. This way one failing file does not stop the loops in
        /// DeleteESPANSIONE_12OUTPUT_8INPUT.
        /// </summary>
        void DeleteConfigFile(string filename)
        {
            try
            {
                if (System.IO.File.Exists(filename))
                    System.IO.File.Delete(filename);
            }
            catch (Exception e)
            {
                ApplicationLogger.WriteLog("DeleteConfigFile error " + filename);
                ApplicationLogger.WriteLog(e.Message);
            }
        }



        /// <summary>
        /// Restituisce il tipo di espansione in base ad un prefisso
        /// </summary>
        /// <param name="prefix"></param>
        /// <returns></returns>
        public OptType convertPrefix(string prefix)
        {
            // Maps a stored code to its OptType. An empty string, '---', 'err' or any other text
            // falls to INVALID_EXP, and so does null, since a null string matches no case.
            string pf = prefix;
            switch (pf)
            {
                case ESPANSIONE_405861_CODE_IO128:
                    return OptType.ESPANSIONE_12OUTPUT_8INPUT_405861;

                case ESPANSIONE_406191_CODE_IO128:
                    return OptType.ESPANSIONE_12OUTPUT_8INPUT_406191;

                case ESPANSIONE_406192_CODE_IO128:
                    return OptType.ESPANSIONE_12OUTPUT_8INPUT_406192;


                case ESPANSIONE_406231_CODE_IO64:
                    return OptType.ESPANSIONE_6OUTPUT_4INPUT_406231;

                case ESPANSIONE_406232_CODE_IO64:
                    return OptType.ESPANSIONE_6OUTPUT_4INPUT_406232;

                case ESPANSIONE_404671_CODE_AUDIO:
                    return OptType.ESPANSIONE_AUDIO;

                case ESPANSIONE_404661_CODE_ANALG:
                    return OptType.ESPANSIONE_DAC_ADC_IMPCOUNT;

                default:
                    return OptType.INVALID_EXP;
            }
        }

         /// <summary>
         /// Reads the Prefix value of one key and converts it. A missing key or missing Prefix
         /// gives INVALID_EXP. An empty Prefix, which install_exp can write, also becomes
         /// INVALID_EXP through convertPrefix. The key is closed before the conversion.
         /// </summary>
         OptType _getRegType(string key)
        {
            RegistryKey myKey = Registry.LocalMachine;
            myKey = myKey.OpenSubKey(key, true);

            if (myKey == null)
            {
                return OptType.INVALID_EXP;
            }

            string prefix = null;
            bool hasKey = false;
            foreach (var chiave in myKey.GetValueNames())
            {
                if (chiave == OPTCARD_PREFIX_VALUE)
                {
                    prefix = myKey.GetValue(OPTCARD_PREFIX_VALUE).ToString();
                    hasKey = true;
                }
            }

            myKey.Close();

            if (prefix != null)
            {
                return convertPrefix(prefix);
            }
            if (hasKey)
                return OptType.WRONG_REGISTRY;
            
            return OptType.INVALID_EXP;
        }

        /// <summary>
        /// Applies each pending status. OK leaves the slot alone, INSTALL and REFRESH both clear
        /// and then rewrite it, and any other status, including the initial UNKNOWN, only clears
        /// it. It returns true when at least one slot was touched, which matches what
        /// RebootRequired returns for the same statuses. Call SlotScan first so optoCode holds the
        /// board to write.
        /// </summary>
        public bool UpdateRegistry()
        {
            bool changed = false;

            for (int i = 1; i <= MAX_SLOT; i++)
            {
                switch (pSlotToRemove[i - 1])
                {
                    case SlotStatus.OK:
                        break;
                    case SlotStatus.INSTALL:
                        {
                            remove_exp(i);//cancella prefisso
                            install_exp(i);

                            changed = true;
                            break;
                        }
                    case SlotStatus.REFRESH:
                        {
                            remove_exp(i);//cancella prefisso
                            install_exp(i);

                            changed = true;
                            break;
                        }
                    default:
                        {
                            remove_exp(i);//cancella prefisso
                            changed = true;
                            break;
                        }
                }
            }
            return changed;
        }

        /// <summary>
        /// index is the 1-based slot number; 1 and 2 are the entries UpdateRegistry reads, and 0
        /// throws IndexOutOfRangeException.
        /// </summary>
        public void SetStatus(int index, SlotStatus status)
        {
            this.pSlotToRemove[index - 1] = status;
        }

        /// <summary>
        /// Returns the expansion type from Optoscan
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public OptType GetExpType(int index)
        {
            // Uses the signature stored by the last SlotScan, so before any scan every slot has
            // signature 0 and gives INVALID_EXP. Example: optoSign 0x65 masks to 0x60, which is
            // the 406231 6/4 board. A slot number not found in slotList gives WRONG_REGISTRY
            // instead.
            for (int i = 0; i < MAX_SLOT; i++)
            {
                if (slotList[i].slotNbr == index)
                {
                    switch (slotList[i].optoSign & 0xF0)
                    {
                        case OptManager.ESPANSIONE_405861_ADDR_IO128:
                            return OptType.ESPANSIONE_12OUTPUT_8INPUT_405861;

                        case OptManager.ESPANSIONE_406191_ADDR_IO128:
                            return OptType.ESPANSIONE_12OUTPUT_8INPUT_406191;

                        case OptManager.ESPANSIONE_406192_ADDR_IO128:
                            return OptType.ESPANSIONE_12OUTPUT_8INPUT_406192;

                        case OptManager.ESPANSIONE_406231_ADDR_IO64:
                            return OptType.ESPANSIONE_6OUTPUT_4INPUT_406231;

                        case OptManager.ESPANSIONE_406232_ADDR_IO64:
                            return OptType.ESPANSIONE_6OUTPUT_4INPUT_406232;

                        case OptManager.ESPANSIONE_404671_ADDR_AUDIO:
                            return OptType.ESPANSIONE_AUDIO;

                        case OptManager.ESPANSIONE_404661_ADDR_ANALG:
                            return OptType.ESPANSIONE_DAC_ADC_IMPCOUNT;

                        default:
                            return OptType.INVALID_EXP;
                    }
                }
            }
            return OptType.WRONG_REGISTRY;
        }

     
        /// <summary>
        /// The main Slot{n} key decides the result. The Slot{n}b key only matters when the main key
        /// yields INVALID_EXP. In that case any other result from Slot{n}b, even WRONG_REGISTRY, is
        /// reported as WRONG_REGISTRY.
        /// </summary>
        public OptType GetRegType(int index)
        {
            string key1 = string.Format(@"Drivers\Builtin\Slot{0}\", index);
            string key2 = string.Format(@"Drivers\Builtin\Slot{0}b\", index);

            OptType type1 = _getRegType(key1);
            OptType type2 = _getRegType(key2);

            if (type1 == OptType.INVALID_EXP)
            {
                if (type2 != OptType.INVALID_EXP)
                    return OptType.WRONG_REGISTRY;
                else
                    return OptType.INVALID_EXP;
            }
            else
                return type1;


        }

        /// <summary>
        /// True as soon as slot 1 or 2 holds any status other than OK.
        /// </summary>
        public bool RebootRequired()
        {
            for (int i = 1; i <= OptManager.MAX_SLOT; i++)
            {
                if (pSlotToRemove[i - 1] != SlotStatus.OK)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds slotList from the bus in fixed order: reset, probe addresses, assign them to
        /// slots by address parity, read each signature, map it to a code and name, then load the
        /// installed prefix. Results are static, so a scan replaces what any earlier caller saw.
        /// </summary>
        public unsafe static void SlotScan()
        {
            byte[] buff = new byte[10];
            byte[] cmd = new byte[10];

            // GPIO 63 is driven high and the GPIO handle released, and the 50 ms pause follows,
            // all before any I2C access begins.
            IntPtr pIo = GpioTDX.Gpio_Init(null);
            GpioTDX.Gpio_Open(pIo);

            GpioTDX.uIo uIo = new GpioTDX.uIo();
            uIo.Gpio.nr = 63;
            uIo.Gpio.tp = 32;
            GpioTDX.Gpio_SetLevel(pIo, uIo, GpioTDX.tIoLevel.ioHigh);
            GpioTDX.Gpio_Close(pIo);
            GpioTDX.Gpio_Deinit(pIo);

            //wait
            System.Threading.Thread.Sleep(50);

            //init
            int i;
            // Every slot is reset first, so a slot where nothing answers ends with optoAddr 0,
            // signature 0 and empty code and name.
            for (i = 0; i < OptManager.MAX_SLOT; i++)
            {
                optoAddr[i] = 0;
                slotList[i].slotNbr = (byte)(i + 1);
                slotList[i].optoSign = 0;
                slotList[i].optoAddr = 0;
                slotList[i].optoCode = "";
                slotList[i].optoName = "";
                slotList[i].instCode = "";
            }

            // 7-bit slave addresses and zero register-address bytes, so each write puts the cmd
            // bytes on the bus as they are, starting with cmd[0].
            IntPtr pIc = GpioTDX.I2c_Init("I2C2");
            GpioTDX.I2c_SetConfigInt(pIc, "SlaveAddrSize", 7, GpioTDX.TdxCommon.ParamStorageType.StoreVolatile);
            GpioTDX.I2c_SetConfigInt(pIc, "RegisterAddrSize", 0, GpioTDX.TdxCommon.ParamStorageType.StoreVolatile);

            // If the bus cannot be opened, every slot is marked 'err' but the scan continues. A
            // slot later found on the bus gets a new code, and a slot never found keeps 'err'.
            if (!GpioTDX.I2c_Open(pIc))
            {
                for (i = 0; i < OptManager.MAX_SLOT; i++)
                {
                    slotList[i].optoCode = "err";
                }
            }

            GpioTDX.I2c_SetConfigInt(pIc, "BitRateHz", 400000, GpioTDX.TdxCommon.ParamStorageType.StoreVolatile);

            //Address recognition
            cmd[0] = 0;
            // nn is the number of bytes written per probe (one); kn counts the devices found so
            // far.
            int nn = 1;
            int kn = 0;
            // Probes 7-bit addresses 8 to 119, the range outside the I2C reserved blocks, by
            // writing the single byte 0. A return above 0 that is not 0xffffffff counts as an
            // acknowledge. Scanning stops once MAX_SLOT devices are found, so any further device
            // is never seen.
            for (uint adr = 8; adr < 120; adr++)
            {
                GpioTDX.I2c_SetConfigInt(pIc, "SlaveAddr", adr, GpioTDX.TdxCommon.ParamStorageType.StoreVolatile);
                uint n;
                fixed (byte* opCmd = cmd)
                {
                    n = GpioTDX.I2c_Write(pIc, (IntPtr)opCmd, (uint)nn);
                }
                if ((n > 0) && (n != 0xffffffff))
                {
                    optoAddr[kn++] = (byte)adr;
                    if (kn >= OptManager.MAX_SLOT)
                        break;
                }
            }

            byte kopt;
            // The lowest address bit picks the slot: an even address goes to index 0 (slot 1) and
            // an odd one to index 1 (slot 2). For example, 0x22 and 0x71 land in slots 1 and 2.
            // Two even addresses both go to index 0, the later overwriting the earlier, and slot 2
            // stays empty.
            for (i = 0; i < OptManager.MAX_SLOT; i++)
            {
                kopt = optoAddr[i];
                if (kopt == 0)
                    continue;
                if ((kopt & 0x01) == 0)
                {
                    slotList[0].optoAddr = kopt;
                }
                if ((kopt & 0x01) == 1)
                {
                    slotList[1].optoAddr = kopt;
                }
            }

            //Prelevo lo slotcode
            uint nn2;
            int irb;
            for (i = 0; i < OptManager.MAX_SLOT; i++)
            {
                kopt = slotList[i].optoAddr;
                if (kopt == 0)
                    continue;
                // Addresses 0x22 and 0x23: write 0x80, wait 20 ms, read 3 bytes and keep the third
                // as the signature. A short read leaves the signature at 0.
                if ((kopt & 0xfe) == 0x22)
                {
                    GpioTDX.I2c_SetConfigInt(pIc, "SlaveAddr", kopt, GpioTDX.TdxCommon.ParamStorageType.StoreVolatile);
                    cmd[0] = 0x80;
                    nn = 1;
                    irb = 3;
                    fixed (byte* opCmd = cmd)
                    {
                        GpioTDX.I2c_Write(pIc, (IntPtr)opCmd, (uint)nn);
                    }
                    System.Threading.Thread.Sleep(20);
                    fixed (byte* opBuff = buff)
                    {
                        nn2 = GpioTDX.I2c_Read(pIc, (IntPtr)opBuff, (uint)irb);
                    }
                    if (nn2 == irb)
                    {
                        slotList[i].optoSign = buff[2];
                    }
                }
                else if ((kopt & 0xfc) == 0x70)
                {
                    // Addresses 0x70 to 0x73: write 0, wait 20 ms, and read one byte, which is the
                    // signature. nn is 1 here, as everywhere in this method.
                    GpioTDX.I2c_SetConfigInt(pIc, "SlaveAddr", kopt, GpioTDX.TdxCommon.ParamStorageType.StoreVolatile);
                    cmd[0] = 0;
                    irb = 1;
                    fixed (byte* opCmd = cmd)
                    {
                        GpioTDX.I2c_Write(pIc, (IntPtr)opCmd, (uint)nn);
                    }
                    System.Threading.Thread.Sleep(20);
                    fixed (byte* opBuff = buff)
                    {
                        nn2 = GpioTDX.I2c_Read(pIc, (IntPtr)opBuff, (uint)irb);
                    }
                    if (nn2 == irb)
                    {
                        slotList[i].optoSign = buff[0];
                    }
                }
                else
                {
                    // Any other address gives signature 0, which the switch below turns into the
                    // unknown code and name.
                    slotList[i].optoSign = 0;
                }

                // Only the high nibble of the signature identifies the board. For example 0x3A &
                // 0xF0 = 0x30 gives OID. The cases are the ADDR constants, as in GetExpType.
                switch (slotList[i].optoSign & 0xF0)
                {
                    //per PORTA OID
                    case ESPANSIONE_405861_ADDR_IO128:
                        slotList[i].optoCode = ESPANSIONE_405861_CODE_IO128;
                        slotList[i].optoName = ESPANSIONE_405861_NAME_IO128;

                        break;
                    //per PORTA D91
                    case ESPANSIONE_406191_ADDR_IO128:
                        slotList[i].optoCode = ESPANSIONE_406191_CODE_IO128;
                        slotList[i].optoName = ESPANSIONE_406191_NAME_IO128;
                        break;
                    //per PORTA D92
                    case ESPANSIONE_406192_ADDR_IO128:
                        slotList[i].optoCode = ESPANSIONE_406192_CODE_IO128;
                        slotList[i].optoName = ESPANSIONE_406192_NAME_IO128;
                        break;

                    //per PORTA D93
                    case ESPANSIONE_406231_ADDR_IO64:
                        slotList[i].optoCode = ESPANSIONE_406231_CODE_IO64;
                        slotList[i].optoName = ESPANSIONE_406231_NAME_IO64;
                        break;

                    //per PORTA D94
                    case ESPANSIONE_406232_ADDR_IO64:
                        slotList[i].optoCode = ESPANSIONE_406232_CODE_IO64;
                        slotList[i].optoName = ESPANSIONE_406232_NAME_IO64;
                        break;


                    //per PORTA AUD
                    case ESPANSIONE_404671_ADDR_AUDIO:
                        slotList[i].optoCode = ESPANSIONE_404671_CODE_AUDIO;
                        slotList[i].optoName = ESPANSIONE_404671_NAME_AUDIO;
                        break;

                    //PORTA ANL
                    case ESPANSIONE_404661_ADDR_ANALG:
                        slotList[i].optoCode = ESPANSIONE_404661_CODE_ANALG;
                        slotList[i].optoName = ESPANSIONE_404661_NAME_ANALG;
                        break;


                    default:
                        slotList[i].optoCode = UNKNOWN_CODE;
                        slotList[i].optoName = UNKNOWN_NAME;
                        break;
                }

            }

            // The bus is closed before the registry pass, which needs no I2C.
            GpioTDX.I2c_Close(pIc);
            GpioTDX.I2c_Deinit(pIc);

            // After this pass each slot holds both what was just found (optoCode) and what is
            // installed now (instCode), the two values install_exp works from.
            for (i = 0; i < OptManager.MAX_SLOT; i++)
            {
                RegistryKey myKey = Registry.LocalMachine;

                // CreateSubKey guarantees the slot key exists, so GetValue does not run on null.
                // A slot with no Prefix value stored reads as an empty instCode.
                myKey = myKey.CreateSubKey(string.Format(@"Drivers\Builtin\Slot{0}\", slotList[i].slotNbr));
                slotList[i].instCode = (string)myKey.GetValue(OPTCARD_PREFIX_VALUE) ?? "";
                myKey.Flush();
                myKey.Close();
            }
        }

        /// <summary>
        /// Converts EnableSerialExp to a boolean, so the DWord 1 or 0 written by SetSerialExpansion
        /// reads back as true or false, and a missing value gives false. If the key is absent or
        /// any read fails, the error is logged and false is returned.
        /// </summary>
        public bool GetSerialExpansion()
        {
            bool retValue = false;
            try
            {
                RegistryKey myKey = Registry.LocalMachine;
                myKey = myKey.OpenSubKey("Software\\Toradex\\", false);
                retValue = Convert.ToBoolean(myKey.GetValue("EnableSerialExp", false));
                myKey.Close();
            }
            catch (Exception e)
            {
                ApplicationLogger.WriteLog("GetSerialExpansion: " + e.Message);
            }
            return retValue;
        }

        /// <summary>
        /// Stores the flag as DWord 1 or 0. The key is opened, not created, so if it is absent the
        /// failure is only logged and nothing is written.
        /// </summary>
        public void SetSerialExpansion(bool value)
        {
            try
            {
                RegistryKey myKey = Registry.LocalMachine;
                myKey = myKey.OpenSubKey("Software\\Toradex\\", true);
                myKey.SetValue("EnableSerialExp", (value ? 1 : 0), RegistryValueKind.DWord);
                myKey.Close();
            }
            catch (Exception e)
            {
                ApplicationLogger.WriteLog("SetSerialExpansion: " + e.Message);
            }
        }

        #region structures

        /// <summary>
        /// State of one slot. slotNbr is the 1-based slot number, optoAddr the I2C address found (0
        /// for none), and optoSign the raw signature byte. optoCode and optoName describe the
        /// detected board, and instCode is the Prefix now in the registry. Being a struct, entries
        /// must be changed in place through slotList[i]; a copy held in a local would not update
        /// the list.
        /// </summary>
        public struct optoSlot
        {
            public byte slotNbr;
            public byte optoAddr;
            public byte optoSign;
            public string optoCode, optoName, instCode;

            /// <summary>
            /// Every string starts empty rather than null, which the string.Empty comparisons in
            /// install_exp depend on.
            /// </summary>
            public optoSlot(byte _slotNbr)
            {
                this.slotNbr = _slotNbr;
                this.optoAddr = 0;
                this.optoSign = 0;
                this.optoCode = "";
                this.optoName = "";
                this.instCode = "";
            }
        }

        #endregion 
    }
}
