/*
 * Drives a hardware test screen for a board with two optional expansion slots. The constructor
 * builds the controls, starts a thread-pool timer that polls three GPIO inputs every 200 ms and
 * colors their indicators through Invoke, and then runs SlotScan. SlotScan probes the second I2C
 * bus for boards, reads each board's signature byte, matches it against the constant table and
 * merges the result with a Prefix value stored per slot in the registry. Button handlers run
 * one-shot tests on serial ports, outputs, clock, backlight, beeper and FRAM, and each opens and
 * closes its own gpioTDX handle. The install buttons rewrite the registry Prefix and redraw the
 * slot panel through SlotDialogUpdate, and the BACK button stops and disposes the timer before
 * closing the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Microsoft.Win32;

namespace TestSoltarex
{
    /// <summary>
    /// Form test.
    /// </summary>
    public class FormPrivitec : Form
    {
        /// <summary>
        /// Classe di appoggio per dati su schede opzionali.
        /// </summary>
        public struct optoSlot
        {
            /// <summary>
            /// 1-based slot number this entry describes. SlotDialogUpdate and the install handlers
            /// find entries by this value, not by array index.
            /// </summary>
            public byte slotNbr;
            /// <summary>
            /// 7-bit I2C address assigned to this slot by SlotScan, or 0 when no board answered for
            /// it.
            /// </summary>
            public byte optoAddr;
            /// <summary>
            /// Signature byte read from the board. Only its upper nibble selects the board type in
            /// SlotScan's switch, so 0x35 and 0x3F both map to the 0x30 entry.
            /// </summary>
            public byte optoSign;
            /// <summary>
            /// Code of the detected board: "err" when the bus could not be opened, "---" for an
            /// unrecognized signature, and empty when nothing was found. It is compared with
            /// instCode and written to the registry on install.
            /// </summary>
            public string optoCode;
            /// <summary>
            /// Display name shown in the slot label next to the code.
            /// </summary>
            public string optoName;
            /// <summary>
            /// Prefix value read from the registry for this slot. Empty means no board is recorded
            /// as installed.
            /// </summary>
            public string instCode;

            /// <summary>
            /// Every field except the slot number starts at zero or empty, so an entry that has not
            /// been scanned displays as vacant.
            /// </summary>
            public optoSlot(byte _slotNbr)
            {
                slotNbr = _slotNbr;
                optoAddr = 0;
                optoSign = 0;
                optoCode = "";
                optoName = "";
                instCode = "";
            }
        }

        /// <summary>
        /// Number of physical slots scanned and displayed. Every slot loop in this class runs from
        /// 0 to MAX_SLOT - 1.
        /// </summary>
        private const byte MAX_SLOT = 2;
        /// <summary>
        /// Each ADDR constant is compared with the upper nibble of a board's signature byte, not
        /// with an I2C bus address. The matching CODE becomes optoCode and may be stored as the
        /// registry Prefix, and the NAME is shown in the slot label.
        /// </summary>
        private const byte ESPANSIONE_405861_ADDR_IO128 = 0x30;
        private const string ESPANSIONE_405861_CODE_IO128 = "OID";
        private const string ESPANSIONE_405861_NAME_IO128 = "405861 12/8";

        private const byte ESPANSIONE_406191_ADDR_IO128 = 0x20;
        private const string ESPANSIONE_406191_CODE_IO128 = "D91";
        private const string ESPANSIONE_406191_NAME_IO128 = "406191 12/8";

        private const byte ESPANSIONE_406192_ADDR_IO128 = 0x10;
        private const string ESPANSIONE_406192_CODE_IO128 = "D92";
        private const string ESPANSIONE_406192_NAME_IO128 = "406192 12/8";

        private const byte ESPANSIONE_406231_ADDR_IO64 = 0x60;
        private const string ESPANSIONE_406231_CODE_IO64 = "D93";
        private const string ESPANSIONE_406231_NAME_IO64 = "406231 6/4";

        private const byte ESPANSIONE_406232_ADDR_IO64 = 0x70;
        private const string ESPANSIONE_406232_CODE_IO64 = "D94";
        private const string ESPANSIONE_406232_NAME_IO64 = "406232 6/4";

        private const byte ESPANSIONE_404671_ADDR_AUDIO = 0x80;
        private const string ESPANSIONE_404671_CODE_AUDIO = "AUD";
        private const string ESPANSIONE_404671_NAME_AUDIO = "404671 AUDIO";

        private const byte ESPANSIONE_404661_ADDR_ANALG = 0x40;
        private const string ESPANSIONE_404661_CODE_ANALG = "ANL";
        private const string ESPANSIONE_404661_NAME_ANALG = "404661 ANALOG";

        /// <summary>
        /// Holds MAX_SLOT + 1 entries, but every loop here stops at MAX_SLOT, so index 0 serves
        /// slot 1 and index 1 serves slot 2.
        /// </summary>
        optoSlot[] slotList = new optoSlot[MAX_SLOT + 1] { new optoSlot(1), new optoSlot(2), new optoSlot(3) };
        /// <summary>
        /// Responding I2C addresses in the order the bus scan found them, before they are assigned
        /// to slots by parity.
        /// </summary>
        private byte[] optoAddr = new byte[MAX_SLOT];
        /// <summary>
        /// Polls the inputs on a thread-pool thread. It is kept in a field so buttonExit_Click can
        /// stop and dispose it.
        /// </summary>
        System.Threading.Timer timerIO;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_test_beeper;
        private System.Windows.Forms.Button button_test_dimmer;
        private System.Windows.Forms.Button buttonSer2;
        private System.Windows.Forms.Panel panelSer2;
        private System.Windows.Forms.Button buttonSer1;
        private System.Windows.Forms.Panel panelSer1;
        private System.Windows.Forms.Button button_fram_write;
        private System.Windows.Forms.Button button_test_backlight;
        private System.Windows.Forms.Label findedEsp2;
        private System.Windows.Forms.Label state_slot2;
        private System.Windows.Forms.Button install_esp1;
        private System.Windows.Forms.Button install_esp2;
        private System.Windows.Forms.Label findedEsp1;
        private System.Windows.Forms.Label state_slot1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.Button buttonSer3;
        private System.Windows.Forms.Panel panelSer3;
        private System.Windows.Forms.Button buttonOut1;
        private System.Windows.Forms.Button buttonOut2;
        private System.Windows.Forms.Panel panelIn1;
        private System.Windows.Forms.Panel panelIn2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label labelClock;
        private System.Windows.Forms.TextBox edit_test_fram;
        private System.Windows.Forms.Button button_fram_read;
        private System.Windows.Forms.Button button_fram_clear;
        private System.Windows.Forms.Button button_fram_test;
        private System.Windows.Forms.Panel panelFram;
        private System.Windows.Forms.TextBox label_test_fram;
        private System.Windows.Forms.Button button_test_404551;
        private System.Windows.Forms.Button button_test_406851;
        private System.Windows.Forms.Button button_test_404671;
        private System.Windows.Forms.Button button_test_404661;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelSeal;

        /***************************************************************************/

        #region Form init
        public FormPrivitec()
        {
            InitializeComponent();
            // The window handle must exist before SlotScan updates the labels through Invoke.
            CreateHandle();

            // The first callback comes after 500 ms, then one every 200 ms. Callbacks run on
            // thread-pool threads, so timerIOevent must reach controls through Invoke.
            timerIO = new System.Threading.Timer(timerIOevent, null, 500, 200); // 200ms
            // Runs synchronously in the constructor, so construction does not finish until the bus
            // scan and the registry reads are done.
            SlotScan();
        }
        #endregion



        #region Serial port test

        /***************************************************************************
        Test serial ports
        ***************************************************************************/
        private void buttonSer1_Click(object sender, EventArgs e)
        {
            // Pairs the port name with the panel that reports its result. Worker runs on a fresh
            // thread, so the click handler returns at once.
            ThreadStartDelegateWrapper w;
            w = new ThreadStartDelegateWrapper("COM4", panelSer1);

            ThreadStart starter = w.Worker;
            Thread t1 = new Thread(starter);
            t1.Start();
        }

        private void buttonSer2_Click(object sender, EventArgs e)
        {
            ThreadStartDelegateWrapper w;
            // Same pattern as buttonSer1_Click, with the second port name and panel.
            w = new ThreadStartDelegateWrapper("COM6", panelSer2);

            ThreadStart starter = w.Worker;
            Thread t1 = new Thread(starter);
            t1.Start();
        }

        private void buttonSer3_Click_1(object sender, EventArgs e)
        {
            ThreadStartDelegateWrapper w;
            // Same pattern, with the third port name and panel.
            w = new ThreadStartDelegateWrapper("COM7", panelSer3);

            ThreadStart starter = w.Worker;
            Thread t1 = new Thread(starter);
            t1.Start();
        }
        #endregion

        #region I/O test

        /// <summary>
        /// Toggles output 1. It opens a GPIO handle, configures the pin, reads the pin's current
        /// level and writes the opposite, then releases the handle, so each click flips the output
        /// once.
        /// </summary>
        private void buttonOut1_Click(object sender, EventArgs e)
        {
            IntPtr handle;
            gpioTDX.uIo IO = new gpioTDX.uIo();

            handle = gpioTDX.Gpio_Init(null);
            gpioTDX.Gpio_Open(handle);

            IO.Gpio.nr = 124; // OUT 1
            IO.Gpio.tp = (ushort)gpioTDX.uIo.tpIo.ioIn;

            gpioTDX.Gpio_ConfigureAsGpio(handle, IO);

            // Read-modify-write: if GetLevel reports ioHigh the pin is driven ioLow; otherwise it
            // is driven ioHigh. A pin that reads anything but high therefore ends up high.
            gpioTDX.Gpio_SetLevel(handle, IO, gpioTDX.Gpio_GetLevel(handle, IO) == gpioTDX.tIoLevel.ioHigh ? gpioTDX.tIoLevel.ioLow : gpioTDX.tIoLevel.ioHigh); // set as opposite of what is set

            gpioTDX.Gpio_Close(handle);
            gpioTDX.Gpio_Deinit(handle);
        }

        /// <summary>
        /// Shared signature for the panel and seal color setters, so the timer thread can invoke
        /// them on the UI thread.
        /// </summary>
        private delegate void UpdateColorDelegate(Color color);

        /// <summary>
        /// Called on the UI thread through Invoke from timerIOevent.
        /// </summary>
        private void UpdatePanelIn1(Color color)
        {
            this.panelIn1.BackColor = color;
        }

        /// <summary>
        /// Same toggle as buttonOut1_Click, applied to GPIO 188.
        /// </summary>
        private void buttonOut2_Click(object sender, EventArgs e)
        {
            IntPtr handle;

            gpioTDX.uIo IO = new gpioTDX.uIo();
            handle = gpioTDX.Gpio_Init(null);
            gpioTDX.Gpio_Open(handle);

            IO.Gpio.nr = 188;
            IO.Gpio.tp = (ushort)gpioTDX.uIo.tpIo.ioIn;

            gpioTDX.Gpio_ConfigureAsGpio(handle, IO);
            gpioTDX.Gpio_SetLevel(handle, IO, gpioTDX.Gpio_GetLevel(handle, IO) == gpioTDX.tIoLevel.ioHigh ? gpioTDX.tIoLevel.ioLow : gpioTDX.tIoLevel.ioHigh); // set as opposite of what is set

            gpioTDX.Gpio_Close(handle);
            gpioTDX.Gpio_Deinit(handle);
        }

        private void UpdatePanelIn2(Color color)
        {
            this.panelIn2.BackColor = color;
        }

        /// <summary>
        /// Timer callback on a thread-pool thread. It opens one GPIO handle and reads the three
        /// inputs in turn, reusing one uIo by changing its pin number. Each color is posted to the
        /// UI with a blocking Invoke, then the handle is closed, so a handle is opened and closed
        /// on every 200 ms tick.
        /// </summary>
        private void timerIOevent(object state)
        {
            IntPtr handle;

            gpioTDX.uIo IO = new gpioTDX.uIo();
            gpioTDX.tIoLevel level;

            handle = gpioTDX.Gpio_Init(null);
            gpioTDX.Gpio_Open(handle);

            #region Read ingress IO

            // IN1
            IO.Gpio.nr = 120; // IN1
            // Each pin is configured as a GPIO before it is read, because the same IO struct now
            // points to a different pin number.
            IO.Gpio.tp = (ushort)gpioTDX.uIo.tpIo.ioIn;

            gpioTDX.Gpio_ConfigureAsGpio(handle, IO);

            level = gpioTDX.Gpio_GetLevel(handle, IO);
            // A high level shows green and anything else shows gray. Invoke blocks this thread
            // until the UI thread has applied the color.
            panelIn2.Invoke(new UpdateColorDelegate(UpdatePanelIn1), level == gpioTDX.tIoLevel.ioHigh ? Color.Green : Color.Gray);

            // IN2
            IO.Gpio.nr = 122; // IN2
            IO.Gpio.tp = (ushort)gpioTDX.uIo.tpIo.ioIn;

            gpioTDX.Gpio_ConfigureAsGpio(handle, IO);

            level = gpioTDX.Gpio_GetLevel(handle, IO);
            panelIn2.Invoke(new UpdateColorDelegate(UpdatePanelIn2), level == gpioTDX.tIoLevel.ioHigh ? Color.Green : Color.Gray);

            // SEAL
            IO.Gpio.nr = 168 + 16; // SEAL
            IO.Gpio.tp = (ushort)gpioTDX.uIo.tpIo.ioIn;

            gpioTDX.Gpio_ConfigureAsGpio(handle, IO);

            level = gpioTDX.Gpio_GetLevel(handle, IO);
            // The colors are inverted compared with IN1 and IN2: a high level shows DarkRed and a
            // low level shows Green.
            labelSeal.Invoke(new UpdateColorDelegate(UpdateSeal), level == gpioTDX.tIoLevel.ioHigh ? Color.DarkRed : Color.Green);
            #endregion

            // Releases the handle in the reverse order of Gpio_Init and Gpio_Open.
            gpioTDX.Gpio_Close(handle);
            gpioTDX.Gpio_Deinit(handle);
        }

        private void UpdateSeal(Color color)
        {
            this.labelSeal.BackColor= color;
        }

        #endregion

        #region Clock test

        /// <summary>
        /// Reads the real-time clock at I2C address 0x68 on bus I2C1 and shows the time, the date
        /// and the weekday in labelClock.
        /// </summary>
        private void button_test_dimmer_Click(object sender, EventArgs e)
        {
            // Maxim DS1307
            Byte[] readBuffer = new byte[8];
            // Holds one decimal digit per entry, units before tens for each field, with the
            // weekday bits at index 6.
            Byte[] workBuffer = new byte[13];
            Int16 seconds, minutes, hours, dayOfMonth, month, year;

            seconds = 0; minutes = 0; hours = 0; dayOfMonth = 0; month = 0; year = 0;
            IntPtr i2cHandle = gpioTDX.I2c_Init("I2C1");
            if (i2cHandle == IntPtr.Zero)
            {
                MessageBox.Show("Error in I2c_Init()");
            }

            gpioTDX.I2c_SetConfigInt(i2cHandle, "SlaveAddrSize", 7, gpioTDX.TdxCommon.ParamStorageType.StoreVolatile);
            gpioTDX.I2c_SetConfigInt(i2cHandle, "RegisterAddrSize", 0, gpioTDX.TdxCommon.ParamStorageType.StoreVolatile);
            // The address sizes are set before I2c_Open and the bit rate after it. The other I2C
            // routines in this form use the same order.
            gpioTDX.I2c_Open(i2cHandle);
            gpioTDX.I2c_SetConfigInt(i2cHandle, "BitRateHz", 400000, gpioTDX.TdxCommon.ParamStorageType.StoreVolatile);

            byte addr = 0x68;
            gpioTDX.I2c_SetConfigInt(i2cHandle, "SlaveAddr", addr, gpioTDX.TdxCommon.ParamStorageType.StoreVolatile);
            unsafe
            {
                fixed (byte* ptrBuff = &readBuffer[0])
                {
                    // Reads 8 bytes. The decoding below treats byte 0 as seconds, 1 as minutes, 2
                    // as hours, 3 as weekday, 4 as day, 5 as month and 6 as year.
                    gpioTDX.I2c_Read(i2cHandle, (IntPtr)ptrBuff, 8);
                }
            }

            // Each byte is split into two decimal digits. The low nibble is the units digit, and
            // the upper bits, masked and shifted right by 4, are the tens digit. The masks drop
            // bits that are not part of the tens digit; for example, 0x70 keeps three bits for
            // seconds.
            workBuffer[0] = (byte)(readBuffer[0] & 0x0F);
            workBuffer[1] = (byte)(readBuffer[0] & 0x70);
            workBuffer[1] >>= 4;
            workBuffer[2] = (byte)(readBuffer[1] & 0x0F);
            workBuffer[3] = (byte)(readBuffer[1] & 0x70);
            workBuffer[3] >>= 4;
            workBuffer[4] = (byte)(readBuffer[2] & 0x0F);
            // Hours keep two tens bits (0x30), which allows the values 00 to 23.
            workBuffer[5] = (byte)(readBuffer[2] & 0x30);
            workBuffer[5] >>= 4;
            workBuffer[6] = (byte)(readBuffer[3] & 0x07);
            workBuffer[7] = (byte)(readBuffer[4] & 0x0F);
            workBuffer[8] = (byte)(readBuffer[4] & 0x30);
            workBuffer[8] >>= 4;
            workBuffer[9] = (byte)(readBuffer[5] & 0x0F);
            workBuffer[10] = (byte)(readBuffer[5] & 0x10);
            workBuffer[10] >>= 4;
            workBuffer[11] = (byte)(readBuffer[6] & 0x0F);
            workBuffer[12] = (byte)(readBuffer[6] & 0xF0);
            workBuffer[12] >>= 4;

            // The digits are joined as text and then parsed. A byte of 0x45 gives tens 4 and units
            // 5, the string "45" and so 45 seconds. A tens digit of 0 gives "05", which parses as
            // 5.
            seconds = Convert.ToInt16(workBuffer[1] + "" + workBuffer[0]);
            minutes = Convert.ToInt16(workBuffer[3] + "" + workBuffer[2]);
            hours = Convert.ToInt16(workBuffer[5] + "" + workBuffer[4]);
            dayOfMonth = Convert.ToInt16(workBuffer[8] + "" + workBuffer[7]);
            month = Convert.ToInt16(workBuffer[10] + "" + workBuffer[9]);
            // The two-digit year, 0 to 99, is offset by 2000, so it maps to 2000 to 2099.
            year = (Int16)(Convert.ToInt16(workBuffer[12] + "" + workBuffer[11]) + 2000);

            DateTime dt;
            try
            {
                // DateTime throws ArgumentOutOfRangeException for fields outside their range, such
                // as month 0 or seconds above 59.
                dt = new DateTime(year, month, dayOfMonth, hours, minutes, seconds);
            }
            catch (ArgumentOutOfRangeException)
            {
                // The handle is released on this early return as well as on the normal path.
                labelClock.Text = "Invalid clock data";
                gpioTDX.I2c_Close(i2cHandle);
                gpioTDX.I2c_Deinit(i2cHandle);
                return;
            }

            // ToLongTimeString and ToShortDateString use the current culture's patterns.
            labelClock.Text = "Time (HH:MM:SS): " + dt.ToLongTimeString() + Environment.NewLine +
                          "Date (DD/MM/YY): " + dt.ToShortDateString() + Environment.NewLine +
                          "Today is: " + dt.DayOfWeek;

            gpioTDX.I2c_Close(i2cHandle);
            gpioTDX.I2c_Deinit(i2cHandle);
        }

        #endregion

        #region Backlight test

        /// <summary>
        /// Drives two lines to opposite levels and swaps them three times, 500 ms per phase, for
        /// about 3 s in all. The loop runs on the UI thread, so the form does not repaint or
        /// respond until it ends.
        /// </summary>
        private void button_test_backlight_Click(object sender, EventArgs e)
        {
            gpioTDX.uIo IO36 = new gpioTDX.uIo(); //GPIO37 is OP, set it first
            gpioTDX.uIo IO29 = new gpioTDX.uIo();  //GPIO30 is CTRL
            IntPtr rdgHandle;

            rdgHandle = gpioTDX.Gpio_Init(null);
            gpioTDX.Gpio_Open(rdgHandle);

            IO36.Gpio.nr = 59; //GPIO37 is OP //necessary to blink display
            IO29.Gpio.nr = 30;  //GPIO30 is CTRL
            IO36.Gpio.tp = (ushort)gpioTDX.uIo.tpIo.ioIn; //to use GPIO  must be io type.
            IO29.Gpio.tp = (ushort)gpioTDX.uIo.tpIo.ioIn; //to use GPIO  must be io type.
            gpioTDX.Gpio_ConfigureAsGpio(rdgHandle, IO36);
            gpioTDX.Gpio_ConfigureAsGpio(rdgHandle, IO29);

            // Both pins are switched to outputs before any level is written to them.
            gpioTDX.Gpio_SetDir(rdgHandle, IO36, gpioTDX.tIoDirection.ioOutput);
            gpioTDX.Gpio_SetDir(rdgHandle, IO29, gpioTDX.tIoDirection.ioOutput);

            //loop 
            for (int ctr = 0; ctr < 3; ctr++)
            {
                // In each cycle the two lines are driven to opposite levels, then swapped after
                // 500 ms.
                gpioTDX.Gpio_SetLevel(rdgHandle, IO36, gpioTDX.tIoLevel.ioLow);
                gpioTDX.Gpio_SetLevel(rdgHandle, IO29, gpioTDX.tIoLevel.ioHigh);
                Thread.Sleep(500);
                gpioTDX.Gpio_SetLevel(rdgHandle, IO36, gpioTDX.tIoLevel.ioHigh);
                gpioTDX.Gpio_SetLevel(rdgHandle, IO29, gpioTDX.tIoLevel.ioLow);
                Thread.Sleep(500);
            }
        }
        #endregion

        #region Beeper test

        private void button_test_beeper_Click(object sender, EventArgs e)
        {
            IntPtr pwmHandle;
            pwmHandle = gpioTDX.Pwm_Init("PWM2");
            // A zero handle from Pwm_Init ends the test with no sound and no message.
            if (pwmHandle == IntPtr.Zero)
                return;
            gpioTDX.Pwm_Open(pwmHandle);
            gpioTDX.Pwm_SetPwm(pwmHandle, 4000, 32768);
            // The 2000 ms sleep blocks the UI thread while the PWM output runs, then the handle is
            // closed and deinitialized.
            Thread.Sleep(2000);
            gpioTDX.Pwm_Close(pwmHandle);
            gpioTDX.Pwm_Deinit(pwmHandle);
        }

        #endregion

        #region Exit

        private void buttonExit_Click(object sender, EventArgs e)
        {
            // Change(-1, -1) cancels both the due time and the period so no further ticks are
            // scheduled, then Dispose releases the timer before the form closes.
            timerIO.Change(-1, -1);
            timerIO.Dispose();

            this.Close();
        }
        #endregion

        #region FRAM test

        private void button_fram_read_Click(object sender, EventArgs e)
        {
            FramRead();
        }

        /// <summary>
        /// Write and Clear share FramWrite; passing true replaces the text box content with ten
        /// spaces.
        /// </summary>
        private void button_fram_write_Click(object sender, EventArgs e)
        {
            FramWrite(false);
        }

        private void button_fram_clear_Click(object sender, EventArgs e)
        {
            FramWrite(true);
        }

        /// <summary>
        /// Runs the FRAM test on a new thread with the value 100 and panelFram, so the click
        /// returns at once.
        /// </summary>
        private void button_fram_test_Click(object sender, EventArgs e)
        {
            ThreadFramDelegateWrapper w;
            w = new ThreadFramDelegateWrapper(100, panelFram);

            ThreadStart starter = w.Worker;
            Thread t1 = new Thread(starter);
            t1.Start();
        }

        /// <summary>
        /// Writes to the FRAM at I2C address 0x51 on bus I2C1, starting at memory address 0x0000.
        /// The two address bytes go first, followed by the ASCII text.
        /// </summary>
        private void FramWrite(bool isClear)
        {
            UInt32 bfLen = 0;
            Byte[] devAddr = new Byte[2];
            const Byte i2cwrADDR = 0x51;

            Byte[] writeBuffer;
            UInt32 count;

            devAddr[0] = 0x00;
            devAddr[1] = 0x00;

            IntPtr i2cHandle = gpioTDX.I2c_Init("I2C1");
            if (i2cHandle == IntPtr.Zero)
            {
                MessageBox.Show("Error in I2c_Init()");
            }

            gpioTDX.I2c_SetConfigInt(i2cHandle, "SlaveAddrSize", 7, gpioTDX.TdxCommon.ParamStorageType.StoreVolatile);
            gpioTDX.I2c_SetConfigInt(i2cHandle, "RegisterAddrSize", 0, gpioTDX.TdxCommon.ParamStorageType.StoreVolatile);
            gpioTDX.I2c_Open(i2cHandle);
            gpioTDX.I2c_SetConfigInt(i2cHandle, "BitRateHz", 400000, gpioTDX.TdxCommon.ParamStorageType.StoreVolatile);

            gpioTDX.I2c_SetConfigInt(i2cHandle, "SlaveAddr", i2cwrADDR, gpioTDX.TdxCommon.ParamStorageType.StoreVolatile);

            String str = edit_test_fram.Text;
            // Clear writes ten spaces, which matches the text box MaxLength and the 10 bytes that
            // FramRead reads back.
            if (isClear == true)
                str = "          ";

            // Length in characters. ASCII encoding gives one byte per character and turns anything
            // outside ASCII into '?', so the byte count equals the character count.
            bfLen = (UInt32)(str.Length);

            // For example, "+ABCD1234+" has 10 characters, so the buffer holds 13 bytes and 12 are
            // sent: 0x00, 0x00 and the ten text bytes.
            writeBuffer = new Byte[bfLen + 2 + 1];
            Byte[] sourceBuffer = new Byte[bfLen];
            sourceBuffer = System.Text.Encoding.ASCII.GetBytes(str);
            System.Buffer.BlockCopy(devAddr, 0, writeBuffer, 0, 2);
            System.Buffer.BlockCopy(sourceBuffer, 0, writeBuffer, 2, (int)bfLen);

            try
            {
                unsafe
                {
                    fixed (byte* ptrBuff = &writeBuffer[0])
                    {
                        // A zero return from I2c_Write is turned into an exception so the catch
                        // below reports "Write failed". Any other count is treated as success.
                        count = gpioTDX.I2c_Write(i2cHandle, (IntPtr)ptrBuff, bfLen + 2);
                        if (count == 0) throw new System.Exception();
                    }
                }
            }
            catch
            {
                label_test_fram.Text = "Write failed";
            }

            // The handle is released whether or not the write succeeded, because the catch does
            // not return.
            gpioTDX.I2c_Close(i2cHandle);
            gpioTDX.I2c_Deinit(i2cHandle);
        }

        /// <summary>
        /// Reads back the first 10 bytes of the FRAM. It writes the two-byte address to set the
        /// read position, waits 10 ms, then reads 10 bytes into readBuffer.
        /// </summary>
        private void FramRead()
        {
            // Zero-filled, so the address written is 0x0000, the same location that FramWrite
            // starts at.
            Byte[] devAddr = new Byte[2];
            const Byte i2crdADDR = 0x51;
            UInt32 bfLen = 10;

            IntPtr i2cHandle = gpioTDX.I2c_Init("I2C1");
            if (i2cHandle == IntPtr.Zero)
            {
                MessageBox.Show("Error in I2c_Init()");
            }

            gpioTDX.I2c_SetConfigInt(i2cHandle, "SlaveAddrSize", 7, gpioTDX.TdxCommon.ParamStorageType.StoreVolatile);
            gpioTDX.I2c_SetConfigInt(i2cHandle, "RegisterAddrSize", 0, gpioTDX.TdxCommon.ParamStorageType.StoreVolatile);
            gpioTDX.I2c_Open(i2cHandle);
            gpioTDX.I2c_SetConfigInt(i2cHandle, "BitRateHz", 400000, gpioTDX.TdxCommon.ParamStorageType.StoreVolatile);
            gpioTDX.I2c_SetConfigInt(i2cHandle, "SlaveAddr", i2crdADDR, gpioTDX.TdxCommon.ParamStorageType.StoreVolatile);

            Byte[] readBuffer = new byte[bfLen];
            try
            {
                UInt32 ret = 0;

                unsafe
                {
                    fixed (byte* ptrBuff = &devAddr[0])
                    {
                        ret = gpioTDX.I2c_Write(i2cHandle, (IntPtr)ptrBuff, 2);
                        if (ret == 0) throw new System.Exception();
                    }
                }
                Thread.Sleep(10);

                unsafe
                {
                    fixed (byte* ptrBuff = &readBuffer[0])
                    {
                        ret = gpioTDX.I2c_Read(i2cHandle, (IntPtr)ptrBuff, bfLen);
                        if (ret == 0) throw new System.Exception();
                    }
                }

            }
            catch
            {
                label_test_fram.Text = "Read failed";
            }
            // Decodes all 10 bytes as UTF-8 text, so the ten spaces written by Clear show as blank
            // text.
            label_test_fram.Text = System.Text.Encoding.UTF8.GetString(readBuffer, 0, (int)bfLen);

            gpioTDX.I2c_Close(i2cHandle);
            gpioTDX.I2c_Deinit(i2cHandle);
        }
        #endregion

        #region Test optional cards

        /// <summary>
        /// Opens the test dialog modally. ShowDialog blocks this handler until the dialog closes,
        /// while the IO timer keeps firing on its own thread.
        /// </summary>
        private void button_test_404661_Click(object sender, EventArgs e)
        {
            test_404661 frmTest404661 = new test_404661();
            frmTest404661.ShowDialog();
        }

        private void button_test_404551_Click(object sender, EventArgs e)
        {
            test_404551 frmTest404551 = new test_404551();
            frmTest404551.ShowDialog();
        }

        private void button_test_404671_Click(object sender, EventArgs e)
        {
            test_404671 frmTest404671 = new test_404671();
            frmTest404671.ShowDialog();
        }

        private void button_test_406851_Click(object sender, EventArgs e)
        {
            test_406851 frmTest406851 = new test_406851();
            frmTest406851.ShowDialog();
        }
        #endregion

        /*************************************************************************************************************/
        #region Slots
        /// <summary>
        /// Scansione schede opzionali
        /// Schede speciali
        ///  404661 (ANALOG:64)
        ///  404671 (AUDIO:128)
        /// Schede I/O
        ///  406191 (D91:32)
        ///  406192 (D92:16)
        ///  406231 (D93:96)
        ///  406232 (D94:112)
        ///  405861 (OID:48)
        /// </summary>
        private void SlotScan()
        {
            // Runs in four stages on the calling thread. It drives GPIO 63 high, resets the slot
            // records, and scans bus I2C2 to identify up to two boards. Last, it reads each slot's
            // registry Prefix and refreshes the display.
            Byte cnt;
            UInt32 ret;
            Byte ctr, ops, leng;
            Byte[] readBuffer = new Byte[10];
            Byte[] writeBuffer = new Byte[10];
            Byte tmp, i;

            #region Turn off LCD

            IntPtr rdgHandle;
            gpioTDX.uIo IO37 = new gpioTDX.uIo();

            rdgHandle = gpioTDX.Gpio_Init(null);
            gpioTDX.Gpio_Open(rdgHandle);
            IO37.Gpio.nr = 63;
            IO37.Gpio.tp = (ushort)gpioTDX.uIo.tpIo.ioIn;
            gpioTDX.Gpio_ConfigureAsGpio(rdgHandle, IO37);
            gpioTDX.Gpio_SetDir(rdgHandle, IO37, gpioTDX.tIoDirection.ioOutput);

            gpioTDX.Gpio_SetLevel(rdgHandle, IO37, gpioTDX.tIoLevel.ioHigh);

            gpioTDX.Gpio_Close(rdgHandle);
            gpioTDX.Gpio_Deinit(rdgHandle);
            // The 50 ms pause follows the GPIO change and comes before the slot records are reset
            // and the bus is scanned.
            Thread.Sleep(50);
            #endregion

            // Resets only the first MAX_SLOT entries. slotNbr is rewritten as index + 1, and
            // SlotDialogUpdate relies on that to pick the slot 1 or slot 2 controls.
            for (i = 0; i < MAX_SLOT; i++)
            {
                optoAddr[i] = 0;
                slotList[i].slotNbr = (Byte)(i + 1);
                slotList[i].optoSign = 0;
                slotList[i].optoAddr = 0;
                slotList[i].optoCode = "";
                slotList[i].optoName = "";
                slotList[i].instCode = "";
            }

            IntPtr rdHandle = gpioTDX.I2c_Init("I2C2");

            gpioTDX.I2c_SetConfigInt(rdHandle, "SlaveAddrSize", 7, gpioTDX.TdxCommon.ParamStorageType.StoreVolatile);
            gpioTDX.I2c_SetConfigInt(rdHandle, "RegisterAddrSize", 0, gpioTDX.TdxCommon.ParamStorageType.StoreVolatile);

            // When the bus does not open, both slots are marked "err" and shown at once. Execution
            // then continues with the scan and the registry stage below.
            bool openDone = gpioTDX.I2c_Open(rdHandle);
            if (openDone == false)
            {
                for (ctr = 0; ctr < MAX_SLOT; ctr++) slotList[ctr].optoCode = "err";
                SlotDialogUpdate();
            }

            gpioTDX.I2c_SetConfigInt(rdHandle, "BitRateHz", 400000, gpioTDX.TdxCommon.ParamStorageType.StoreVolatile);

            // A one-byte write of 0 is the probe. An address counts as present when I2c_Write
            // returns a count above 0 that is not 0xFFFFFFFF.
            writeBuffer[0] = 0;
            leng = 1;

            cnt = 0;
            // Probes the 7-bit addresses 0x08 to 0x77 in ascending order and stops at the second
            // responder. At most MAX_SLOT addresses are kept, and higher addresses are not probed
            // after that.
            for (i = 0x08; i < 0x78; i++)
            {
                gpioTDX.I2c_SetConfigInt(rdHandle, "SlaveAddr", i, gpioTDX.TdxCommon.ParamStorageType.StoreVolatile);
                unsafe
                {
                    fixed (byte* ptrBuff = &writeBuffer[0])
                    {
                        ret = gpioTDX.I2c_Write(rdHandle, (IntPtr)ptrBuff, leng);
                    }
                }

                if ((ret > 0) && (ret != 0xFFFFFFFF))
                {
                    optoAddr[cnt] = i;
                    cnt++;
                    if (cnt >= MAX_SLOT) break;
                }
            }

            // Assigns addresses by parity: an even address goes to slot 1 (index 0) and an odd one
            // to slot 2 (index 1). For example, responders 0x22 and 0x71 put 0x22 in slot 1 and
            // 0x71 in slot 2. Two even responders both land in slot 1, and the later one
            // overwrites the first.
            for (ctr = 0; ctr < MAX_SLOT; ctr++)
            {
                tmp = optoAddr[ctr];
                if (tmp != 0)
                {
                    if ((tmp & 0x01) == 0) slotList[0].optoAddr = tmp;
                    if ((tmp & 0x01) == 1) slotList[1].optoAddr = tmp;
                }
            }

            // For each occupied slot, reads a signature using a protocol chosen by the address
            // family, then maps its upper nibble to a board entry. Slots with optoAddr 0 keep the
            // empty code set during the reset.
            for (ctr = 0; ctr < MAX_SLOT; ctr++)
            {
                tmp = slotList[ctr].optoAddr;
                if (tmp != 0)
                {
                    // Matches 0x22 and 0x23. It writes the byte 0x80, waits 20 ms, reads 3 bytes
                    // and takes the third as the signature, but only if all 3 arrive.
                    if ((tmp & 0xFE) == 0x22)
                    {
                        gpioTDX.I2c_SetConfigInt(rdHandle, "SlaveAddr", tmp, gpioTDX.TdxCommon.ParamStorageType.StoreVolatile);
                        writeBuffer[0] = 0x80;
                        leng = 1;
                        ops = 3;

                        unsafe
                        {
                            fixed (byte* ptrBuff = &writeBuffer[0])
                            {
                                ret = gpioTDX.I2c_Write(rdHandle, (IntPtr)ptrBuff, leng);
                            }
                        }
                        Thread.Sleep(20);
                        unsafe
                        {
                            fixed (byte* ptrBuff = &readBuffer[0])
                            {
                                ret = gpioTDX.I2c_Read(rdHandle, (IntPtr)ptrBuff, ops);
                            }
                        }

                        // On a short read, optoSign keeps the 0 set during the reset, and the
                        // board is then labeled as unknown.
                        if (ret == ops)
                        {
                            slotList[ctr].optoSign = readBuffer[2];
                        }
                    }
                    else if ((tmp & 0xFC) == 0x70)
                    {
                        // Reached for addresses 0x70 to 0x73. It writes 0x00 with leng still 1
                        // from the probe setup, waits 20 ms and reads one signature byte.
                        gpioTDX.I2c_SetConfigInt(rdHandle, "SlaveAddr", tmp, gpioTDX.TdxCommon.ParamStorageType.StoreVolatile);
                        writeBuffer[0] = 0x00;
                        ops = 1;

                        unsafe
                        {
                            fixed (byte* ptrBuff = &writeBuffer[0])
                            {
                                ret = gpioTDX.I2c_Write(rdHandle, (IntPtr)ptrBuff, leng);
                            }
                        }
                        Thread.Sleep(20);
                        unsafe
                        {
                            fixed (byte* ptrBuff = &readBuffer[0])
                            {
                                ret = gpioTDX.I2c_Read(rdHandle, (IntPtr)ptrBuff, ops);
                            }
                        }

                        if (ret == ops)
                        {
                            slotList[ctr].optoSign = readBuffer[0];
                        }
                    }
                    else
                    {
                        // Any other address gets signature 0. Its upper nibble matches no
                        // constant, so the slot is labeled "---" and "Unknown board".
                        slotList[ctr].optoSign = 0;
                    }

                    // Only the upper nibble selects the board. For example, a signature of 0x47
                    // gives 0x40, which is the 404661 entry.
                    switch (slotList[ctr].optoSign & 0xF0)
                    {
                        case ESPANSIONE_405861_ADDR_IO128:
                            {
                                slotList[ctr].optoCode = ESPANSIONE_405861_CODE_IO128;
                                slotList[ctr].optoName = ESPANSIONE_405861_NAME_IO128;
                            }
                            break;
                        case ESPANSIONE_406191_ADDR_IO128:
                            {
                                slotList[ctr].optoCode = ESPANSIONE_406191_CODE_IO128;
                                slotList[ctr].optoName = ESPANSIONE_406191_NAME_IO128;
                            }
                            break;
                        case ESPANSIONE_406192_ADDR_IO128:
                            {
                                slotList[ctr].optoCode = ESPANSIONE_406192_CODE_IO128;
                                slotList[ctr].optoName = ESPANSIONE_406192_NAME_IO128;
                            }
                            break;
                        case ESPANSIONE_406231_ADDR_IO64:
                            {
                                slotList[ctr].optoCode = ESPANSIONE_406231_CODE_IO64;
                                slotList[ctr].optoName = ESPANSIONE_406231_NAME_IO64;
                            }
                            break;
                        case ESPANSIONE_406232_ADDR_IO64:
                            {
                                slotList[ctr].optoCode = ESPANSIONE_406232_CODE_IO64;
                                slotList[ctr].optoName = ESPANSIONE_406232_NAME_IO64;
                            }
                            break;
                        case ESPANSIONE_404671_ADDR_AUDIO:
                            {
                                slotList[ctr].optoCode = ESPANSIONE_404671_CODE_AUDIO;
                                slotList[ctr].optoName = ESPANSIONE_404671_NAME_AUDIO;
                            }
                            break;
                        case ESPANSIONE_404661_ADDR_ANALG:
                            {
                                slotList[ctr].optoCode = ESPANSIONE_404661_CODE_ANALG;
                                slotList[ctr].optoName = ESPANSIONE_404661_NAME_ANALG;
                            }
                            break;
                        default:
                            {
                                slotList[ctr].optoCode = "---";
                                slotList[ctr].optoName = "Unknown board";
                            }
                            break;
                    }
                }
            }

            // The bus handle is released before the registry stage, which does not use I2C.
            gpioTDX.I2c_Close(rdHandle);
            gpioTDX.I2c_Deinit(rdHandle);

            #region Get nfo from registry

            for (ctr = 0; ctr < MAX_SLOT; ctr++)
            {
                RegistryKey sk;

                //Open subkey with write permission
                sk = Registry.LocalMachine;
                // Opens or creates Drivers\Builtin\SlotN\ under HKLM, with N taken from slotNbr.
                // The install handlers later open this key without creating it.
                sk = sk.CreateSubKey(string.Format("{0}{1}{2}", "Drivers\\Builtin\\", "Slot" + slotList[ctr].slotNbr, "\\"));

                sk.Flush();

                // When no Prefix value exists, GetValue returns null, which is stored as an
                // empty instCode.
                slotList[ctr].instCode = (string)(sk.GetValue("Prefix")) ?? "";

                sk.Close();
            }
            // Redraws both slots with the detected codes and the registry values.
            SlotDialogUpdate();

            #endregion
        }

        /// <summary>
        /// Copies slotList into the slot controls through Invoke on each control, choosing the slot
        /// 1 or slot 2 controls by slotNbr.
        /// </summary>
        private void SlotDialogUpdate()
        {
            for (int ctr = 0; ctr < MAX_SLOT; ctr++)
            {
                // State label: if the detected code equals instCode, the code is shown on green;
                // if they differ, it is shown on red between "!!(" and ")!!". An empty instCode
                // shows "---" on black whatever was detected.
                if (slotList[ctr].slotNbr == 1)
                {
                    // find
                    findedEsp1.Invoke(new UpdateLabelDelegate(UpdateLabelEsp1), slotList[ctr].optoCode, slotList[ctr].optoName);

                    // state
                    if (slotList[ctr].optoCode == slotList[ctr].instCode)
                        state_slot1.Invoke(new UpdateStateSlotDelegate(update_state_slot1), slotList[ctr].instCode, false);
                    else // slotList[ctr].optoCode != slotList[ctr].instCode
                        state_slot1.Invoke(new UpdateStateSlotDelegate(update_state_slot1), slotList[ctr].instCode, true);

                    // button install/uninstall
                    if (slotList[ctr].optoCode == "err")
                    {
                        // A failed bus open disables the install button.
                        install_esp1.Invoke(new UpdateButtonInstallDelegate(update_install_esp1), "- - - -", false);
                    }
                    else
                    {
                        // With no Prefix recorded the button offers INSTALL, otherwise UNINSTALL.
                        // install_esp1_Click chooses its action from the same instCode test.
                        if (slotList[ctr].instCode == string.Empty) // board NOT installed
                            install_esp1.Invoke(new UpdateButtonInstallDelegate(update_install_esp1), "INSTALL", true);
                        else // board installed
                            install_esp1.Invoke(new UpdateButtonInstallDelegate(update_install_esp1), "UNINSTALL", true);
                    }
                }
                else if (slotList[ctr].slotNbr == 2)
                {
                    // find
                    findedEsp2.Invoke(new UpdateLabelDelegate(UpdateLabelEsp2), slotList[ctr].optoCode, slotList[ctr].optoName);

                    // state
                    if (slotList[ctr].optoCode == slotList[ctr].instCode)
                        state_slot2.Invoke(new UpdateStateSlotDelegate(update_state_slot2), slotList[ctr].instCode, false);
                    else // slotList[ctr].optoCode == "err" || slotList[ctr].optoCode != slotList[ctr].instCode
                        state_slot2.Invoke(new UpdateStateSlotDelegate(update_state_slot2), slotList[ctr].instCode, true);

                    // button install/uninstall
                    if (slotList[ctr].optoCode == "err")
                    {
                        install_esp2.Invoke(new UpdateButtonInstallDelegate(update_install_esp2), "- - - -", false);
                    }
                    else
                    {
                        if (slotList[ctr].instCode == string.Empty) // board NOT installed
                            install_esp2.Invoke(new UpdateButtonInstallDelegate(update_install_esp2), "INSTALL", true);
                        else // board installed
                            install_esp2.Invoke(new UpdateButtonInstallDelegate(update_install_esp2), "UNINSTALL", true);
                    }
                }
            }
        }

        private delegate void UpdateLabelDelegate(string str, string name);

        /// <summary>
        /// An empty code shows dashes; otherwise the label shows the name followed by the code in
        /// parentheses, for example "ESP.1 = 404661 ANALOG (ANL)".
        /// </summary>
        private void UpdateLabelEsp1(string str, string name)
        {
            if (str == string.Empty)
                findedEsp1.Text = "ESP.1 = " + "- - - -";
            else
                findedEsp1.Text = "ESP.1 = " + name + " (" + str + ")";
        }

        private void UpdateLabelEsp2(string str, string name)
        {
            if (str == string.Empty)
                findedEsp2.Text = "ESP.2 = " + "- - - -";
            else
                findedEsp2.Text = "ESP.2 = " + name + " (" + str + ")";
        }

        private delegate void UpdateButtonInstallDelegate(string str, bool enable);

        private void update_install_esp1(string str, bool enable)
        {
            install_esp1.Text = str;
            install_esp1.Enabled = enable;
        }

        private void update_install_esp2(string str, bool enable)
        {
            install_esp2.Text = str;
            install_esp2.Enabled = enable;
        }

        /// <summary>
        /// notMatch is true when the detected code differs from the registry value.
        /// </summary>
        private delegate void UpdateStateSlotDelegate(string str, bool notMatch);

        /// <summary>
        /// An empty str takes priority over notMatch, so the label shows black "---" whatever was
        /// detected.
        /// </summary>
        private void update_state_slot1(string str, bool notMatch)
        {
            if (str == string.Empty)
            {
                state_slot1.Text = "---";
                state_slot1.BackColor = Color.Black;
                state_slot1.ForeColor = Color.White;
            }
            else
            {
                if (notMatch == true)
                {
                    // For example, an instCode of "D91" with a different board detected shows
                    // "!!(D91)!!" on dark red.
                    state_slot1.Text = "!!(" + str + ")!!";
                    state_slot1.BackColor = Color.DarkRed;
                    state_slot1.ForeColor = Color.White;
                }
                else
                {
                    state_slot1.Text = str;
                    state_slot1.BackColor = Color.DarkGreen;
                    state_slot1.ForeColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Same rules as update_state_slot1, applied to the slot 2 label.
        /// </summary>
        private void update_state_slot2(string str, bool notMatch)
        {
            if (str == string.Empty)
            {
                state_slot2.Text = "---";
                state_slot2.BackColor = Color.Black;
                state_slot2.ForeColor = Color.White;
            }
            else
            {
                if (notMatch == true)
                {
                    state_slot2.Text = "!!(" + str + ")!!";
                    state_slot2.BackColor = Color.DarkRed;
                    state_slot2.ForeColor = Color.White;
                }
                else
                {
                    state_slot2.Text = str;
                    state_slot2.BackColor = Color.DarkGreen;
                    state_slot2.ForeColor = Color.White;
                }
            }
        }

        /***************************************************************************
        Install / Uninstall 
        ***************************************************************************/
        private void install_esp1_Click(object sender, EventArgs e)
        {
            // Toggles the registry Prefix for slot 1 based on instCode: an empty instCode stores
            // optoCode, and a set instCode clears it. For example, with no Prefix and "D93"
            // detected, a click writes "D93" and a second click writes an empty Prefix. Any
            // non-empty code is written, including "---" for an unknown board.
            RegistryKey sk;
            byte ctr;
            sk = Registry.LocalMachine;
            // Opens the key for writing without creating it; SlotScan's CreateSubKey has already
            // made it.
            sk = sk.OpenSubKey(string.Format("{0}{1}{2}", "Drivers\\Builtin\\", "Slot1", "\\"), true);

            // Finds the entry whose slotNbr is 1 instead of assuming index 0, and returns without
            // any change if none matches.
            for (ctr = 0; ctr < MAX_SLOT; ctr++)
            {
                if (slotList[ctr].slotNbr == 1) break;
            }
            if (ctr >= MAX_SLOT) return;

            if (slotList[ctr].instCode == string.Empty)
            {
                // Nothing is written when no board code was detected.
                if (slotList[ctr].optoCode != string.Empty)
                {
                    sk.SetValue("Prefix", slotList[ctr].optoCode, RegistryValueKind.String);

                    slotList[ctr].instCode = slotList[ctr].optoCode;
                    sk.Flush();
                    sk.Close();
                }
            }
            else
            {
                if (slotList[ctr].optoCode != string.Empty)
                {
                    // Uninstall stores an empty string instead of deleting the value, so SlotScan
                    // later reads "" and shows the slot as not installed.
                    sk.SetValue("Prefix", "", RegistryValueKind.String);
                    slotList[ctr].instCode = "";
                }
                else
                {
                    sk.SetValue("Prefix", slotList[ctr].optoCode, RegistryValueKind.String);

                    slotList[ctr].instCode = slotList[ctr].optoCode;
                    sk.Flush();
                    sk.Close();
                }
            }
            // The redraw shows the new instCode at once, without a new scan.
            SlotDialogUpdate();
        }

        /// <summary>
        /// Same logic as install_esp1_Click, applied to the Slot2 key and the entry whose slotNbr
        /// is 2.
        /// </summary>
        private void install_esp2_Click(object sender, EventArgs e)
        {
            RegistryKey sk = null;
            byte ctr;
            sk = Registry.LocalMachine;
            sk = sk.OpenSubKey(string.Format("{0}{1}{2}", "Drivers\\Builtin\\", "Slot2", "\\"), true);

            for (ctr = 0; ctr < MAX_SLOT; ctr++)
            {
                if (slotList[ctr].slotNbr == 2) break;
            }
            if (ctr >= MAX_SLOT) return;

            if (slotList[ctr].instCode == string.Empty)
            {
                if (slotList[ctr].optoCode != string.Empty)
                {
                    sk.SetValue("Prefix", slotList[ctr].optoCode, RegistryValueKind.String);

                    slotList[ctr].instCode = slotList[ctr].optoCode;

                    sk.Flush();
                    sk.Close();
                }
            }
            else
            {
                if (slotList[ctr].optoCode != string.Empty)
                {
                    sk.SetValue("Prefix", "", RegistryValueKind.String);
                    slotList[ctr].instCode = "";
                }
                else
                {
                    sk.SetValue("Prefix", slotList[ctr].optoCode, RegistryValueKind.String);

                    slotList[ctr].instCode = slotList[ctr].optoCode;

                    sk.Flush();
                    sk.Close();
                }
            }
            SlotDialogUpdate();
        }
        #endregion

        private void label_test_fram_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The text box is also ReadOnly in InitializeComponent; marking KeyPress as handled
            // blocks typed characters as well.
            e.Handled = true; // make the label can't be modified
        }

        /// <summary>
        /// Disposes the designer container when present, then the form and its child controls
        /// through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Form layout

        /// <summary>
        /// Creates every control with absolute positions for a 640 x 480 client area. AutoScaleMode
        /// is None, so nothing is rescaled. The form is borderless and maximized with no control
        /// box, which leaves BACK as the exit button on screen. Click handlers are attached here,
        /// so each test runs only when its button is pressed.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_test_beeper = new System.Windows.Forms.Button();
            this.button_test_dimmer = new System.Windows.Forms.Button();
            this.buttonSer2 = new System.Windows.Forms.Button();
            this.panelSer2 = new System.Windows.Forms.Panel();
            this.buttonSer1 = new System.Windows.Forms.Button();
            this.panelSer1 = new System.Windows.Forms.Panel();
            this.button_fram_write = new System.Windows.Forms.Button();
            this.button_test_backlight = new System.Windows.Forms.Button();
            this.findedEsp2 = new System.Windows.Forms.Label();
            this.state_slot2 = new System.Windows.Forms.Label();
            this.install_esp1 = new System.Windows.Forms.Button();
            this.install_esp2 = new System.Windows.Forms.Button();
            this.findedEsp1 = new System.Windows.Forms.Label();
            this.state_slot1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonExit = new System.Windows.Forms.Button();
            this.buttonSer3 = new System.Windows.Forms.Button();
            this.panelSer3 = new System.Windows.Forms.Panel();
            this.buttonOut1 = new System.Windows.Forms.Button();
            this.buttonOut2 = new System.Windows.Forms.Button();
            this.panelIn1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panelIn2 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labelClock = new System.Windows.Forms.Label();
            this.edit_test_fram = new System.Windows.Forms.TextBox();
            this.button_fram_read = new System.Windows.Forms.Button();
            this.button_fram_clear = new System.Windows.Forms.Button();
            this.button_fram_test = new System.Windows.Forms.Button();
            this.panelFram = new System.Windows.Forms.Panel();
            this.label_test_fram = new System.Windows.Forms.TextBox();
            this.button_test_404551 = new System.Windows.Forms.Button();
            this.button_test_406851 = new System.Windows.Forms.Button();
            this.button_test_404671 = new System.Windows.Forms.Button();
            this.button_test_404661 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.labelSeal = new System.Windows.Forms.Label();
            this.panelIn1.SuspendLayout();
            this.panelIn2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_test_beeper
            // 
            this.button_test_beeper.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.button_test_beeper.Font = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.button_test_beeper.ForeColor = System.Drawing.Color.Gainsboro;
            this.button_test_beeper.Location = new System.Drawing.Point(10, 275);
            this.button_test_beeper.Name = "button_test_beeper";
            this.button_test_beeper.Size = new System.Drawing.Size(180, 25);
            this.button_test_beeper.TabIndex = 0;
            this.button_test_beeper.Text = "TEST BEEPER";
            this.button_test_beeper.Click += new System.EventHandler(this.button_test_beeper_Click);
            // 
            // button_test_dimmer
            // 
            this.button_test_dimmer.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.button_test_dimmer.Font = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.button_test_dimmer.ForeColor = System.Drawing.Color.Gainsboro;
            this.button_test_dimmer.Location = new System.Drawing.Point(10, 221);
            this.button_test_dimmer.Name = "button_test_dimmer";
            this.button_test_dimmer.Size = new System.Drawing.Size(180, 25);
            this.button_test_dimmer.TabIndex = 1;
            this.button_test_dimmer.Text = "TEST RTC";
            this.button_test_dimmer.Click += new System.EventHandler(this.button_test_dimmer_Click);
            // 
            // buttonSer2
            // 
            this.buttonSer2.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.buttonSer2.Font = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.buttonSer2.ForeColor = System.Drawing.Color.Gainsboro;
            this.buttonSer2.Location = new System.Drawing.Point(10, 69);
            this.buttonSer2.Name = "buttonSer2";
            this.buttonSer2.Size = new System.Drawing.Size(151, 25);
            this.buttonSer2.TabIndex = 7;
            this.buttonSer2.Text = "COM 6";
            this.buttonSer2.Click += new System.EventHandler(this.buttonSer2_Click);
            // 
            // panelSer2
            // 
            this.panelSer2.BackColor = System.Drawing.Color.Gray;
            this.panelSer2.Location = new System.Drawing.Point(167, 69);
            this.panelSer2.Name = "panelSer2";
            this.panelSer2.Size = new System.Drawing.Size(23, 25);
            // 
            // buttonSer1
            // 
            this.buttonSer1.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.buttonSer1.Font = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.buttonSer1.ForeColor = System.Drawing.Color.Gainsboro;
            this.buttonSer1.Location = new System.Drawing.Point(10, 42);
            this.buttonSer1.Name = "buttonSer1";
            this.buttonSer1.Size = new System.Drawing.Size(151, 25);
            this.buttonSer1.TabIndex = 8;
            this.buttonSer1.Text = "COM 4";
            this.buttonSer1.Click += new System.EventHandler(this.buttonSer1_Click);
            // 
            // panelSer1
            // 
            this.panelSer1.BackColor = System.Drawing.Color.Gray;
            this.panelSer1.Location = new System.Drawing.Point(167, 42);
            this.panelSer1.Name = "panelSer1";
            this.panelSer1.Size = new System.Drawing.Size(23, 25);
            // 
            // button_fram_write
            // 
            this.button_fram_write.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.button_fram_write.Font = new System.Drawing.Font("Roboto Medium", 8F, System.Drawing.FontStyle.Regular);
            this.button_fram_write.ForeColor = System.Drawing.Color.Gainsboro;
            this.button_fram_write.Location = new System.Drawing.Point(140, 305);
            this.button_fram_write.Name = "button_fram_write";
            this.button_fram_write.Size = new System.Drawing.Size(50, 16);
            this.button_fram_write.TabIndex = 162;
            this.button_fram_write.Text = "Write";
            this.button_fram_write.Click += new System.EventHandler(this.button_fram_write_Click);
            // 
            // button_test_backlight
            // 
            this.button_test_backlight.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.button_test_backlight.Font = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.button_test_backlight.ForeColor = System.Drawing.Color.Gainsboro;
            this.button_test_backlight.Location = new System.Drawing.Point(10, 248);
            this.button_test_backlight.Name = "button_test_backlight";
            this.button_test_backlight.Size = new System.Drawing.Size(180, 25);
            this.button_test_backlight.TabIndex = 196;
            this.button_test_backlight.Text = "TEST BACKLIGHT";
            this.button_test_backlight.Click += new System.EventHandler(this.button_test_backlight_Click);
            // 
            // findedEsp2
            // 
            this.findedEsp2.BackColor = System.Drawing.Color.Black;
            this.findedEsp2.Font = new System.Drawing.Font("Roboto", 15F, System.Drawing.FontStyle.Regular);
            this.findedEsp2.ForeColor = System.Drawing.Color.Teal;
            this.findedEsp2.Location = new System.Drawing.Point(203, 76);
            this.findedEsp2.Name = "findedEsp2";
            this.findedEsp2.Size = new System.Drawing.Size(346, 65);
            this.findedEsp2.Text = "OPTIONAL CARD 2";
            this.findedEsp2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // state_slot2
            // 
            this.state_slot2.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.state_slot2.Font = new System.Drawing.Font("Roboto", 15F, System.Drawing.FontStyle.Bold);
            this.state_slot2.ForeColor = System.Drawing.Color.Gainsboro;
            this.state_slot2.Location = new System.Drawing.Point(394, 107);
            this.state_slot2.Name = "state_slot2";
            this.state_slot2.Size = new System.Drawing.Size(145, 25);
            this.state_slot2.Text = "- -";
            this.state_slot2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // install_esp1
            // 
            this.install_esp1.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.install_esp1.Font = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.install_esp1.ForeColor = System.Drawing.Color.Gainsboro;
            this.install_esp1.Location = new System.Drawing.Point(213, 36);
            this.install_esp1.Name = "install_esp1";
            this.install_esp1.Size = new System.Drawing.Size(145, 25);
            this.install_esp1.TabIndex = 73;
            this.install_esp1.Text = "- - - -";
            this.install_esp1.Click += new System.EventHandler(this.install_esp1_Click);
            // 
            // install_esp2
            // 
            this.install_esp2.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.install_esp2.Font = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.install_esp2.ForeColor = System.Drawing.Color.Gainsboro;
            this.install_esp2.Location = new System.Drawing.Point(213, 107);
            this.install_esp2.Name = "install_esp2";
            this.install_esp2.Size = new System.Drawing.Size(144, 25);
            this.install_esp2.TabIndex = 74;
            this.install_esp2.Text = "- - - -";
            this.install_esp2.Click += new System.EventHandler(this.install_esp2_Click);
            // 
            // findedEsp1
            // 
            this.findedEsp1.BackColor = System.Drawing.Color.Black;
            this.findedEsp1.Font = new System.Drawing.Font("Roboto", 15F, System.Drawing.FontStyle.Regular);
            this.findedEsp1.ForeColor = System.Drawing.Color.Teal;
            this.findedEsp1.Location = new System.Drawing.Point(203, 5);
            this.findedEsp1.Name = "findedEsp1";
            this.findedEsp1.Size = new System.Drawing.Size(346, 65);
            this.findedEsp1.Text = "OPTIONAL CARD 1";
            this.findedEsp1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // state_slot1
            // 
            this.state_slot1.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.state_slot1.Font = new System.Drawing.Font("Roboto", 15F, System.Drawing.FontStyle.Bold);
            this.state_slot1.ForeColor = System.Drawing.Color.Gainsboro;
            this.state_slot1.Location = new System.Drawing.Point(394, 36);
            this.state_slot1.Name = "state_slot1";
            this.state_slot1.Size = new System.Drawing.Size(145, 25);
            this.state_slot1.Text = "- -";
            this.state_slot1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Black;
            this.label4.Font = new System.Drawing.Font("Roboto", 15F, System.Drawing.FontStyle.Regular);
            this.label4.ForeColor = System.Drawing.Color.Teal;
            this.label4.Location = new System.Drawing.Point(5, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(192, 470);
            this.label4.Text = "MAIN BOARD";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonExit
            // 
            this.buttonExit.BackColor = System.Drawing.Color.DarkRed;
            this.buttonExit.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.buttonExit.ForeColor = System.Drawing.Color.White;
            this.buttonExit.Location = new System.Drawing.Point(555, 5);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(80, 470);
            this.buttonExit.TabIndex = 223;
            this.buttonExit.Text = "BACK";
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // buttonSer3
            // 
            this.buttonSer3.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.buttonSer3.Font = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.buttonSer3.ForeColor = System.Drawing.Color.Gainsboro;
            this.buttonSer3.Location = new System.Drawing.Point(10, 96);
            this.buttonSer3.Name = "buttonSer3";
            this.buttonSer3.Size = new System.Drawing.Size(151, 25);
            this.buttonSer3.TabIndex = 230;
            this.buttonSer3.Text = "COM 7";
            this.buttonSer3.Click += new System.EventHandler(this.buttonSer3_Click_1);
            // 
            // panelSer3
            // 
            this.panelSer3.BackColor = System.Drawing.Color.Gray;
            this.panelSer3.Location = new System.Drawing.Point(167, 96);
            this.panelSer3.Name = "panelSer3";
            this.panelSer3.Size = new System.Drawing.Size(23, 25);
            // 
            // buttonOut1
            // 
            this.buttonOut1.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.buttonOut1.Font = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.buttonOut1.ForeColor = System.Drawing.Color.Gainsboro;
            this.buttonOut1.Location = new System.Drawing.Point(10, 144);
            this.buttonOut1.Name = "buttonOut1";
            this.buttonOut1.Size = new System.Drawing.Size(88, 25);
            this.buttonOut1.TabIndex = 239;
            this.buttonOut1.Text = "OUT 1";
            this.buttonOut1.Click += new System.EventHandler(this.buttonOut1_Click);
            // 
            // buttonOut2
            // 
            this.buttonOut2.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.buttonOut2.Font = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.buttonOut2.ForeColor = System.Drawing.Color.Gainsboro;
            this.buttonOut2.Location = new System.Drawing.Point(10, 171);
            this.buttonOut2.Name = "buttonOut2";
            this.buttonOut2.Size = new System.Drawing.Size(88, 25);
            this.buttonOut2.TabIndex = 249;
            this.buttonOut2.Text = "OUT 2";
            this.buttonOut2.Click += new System.EventHandler(this.buttonOut2_Click);
            // 
            // panelIn1
            // 
            this.panelIn1.BackColor = System.Drawing.Color.Gray;
            this.panelIn1.Controls.Add(this.label1);
            this.panelIn1.Location = new System.Drawing.Point(104, 144);
            this.panelIn1.Name = "panelIn1";
            this.panelIn1.Size = new System.Drawing.Size(86, 25);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(20, -15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 16);
            this.label1.Text = "IN 1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelIn2
            // 
            this.panelIn2.BackColor = System.Drawing.Color.Gray;
            this.panelIn2.Controls.Add(this.label6);
            this.panelIn2.Location = new System.Drawing.Point(104, 171);
            this.panelIn2.Name = "panelIn2";
            this.panelIn2.Size = new System.Drawing.Size(86, 25);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Roboto", 10F, System.Drawing.FontStyle.Bold);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(20, -16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 16);
            this.label6.Text = "IN 2";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Roboto", 9F, System.Drawing.FontStyle.Regular);
            this.label7.ForeColor = System.Drawing.Color.DarkGray;
            this.label7.Location = new System.Drawing.Point(321, 306);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(153, 50);
            this.label7.Text = "f: 4000Hz  duty: 50% \r\nhold: 3 sec.";
            // 
            // labelClock
            // 
            this.labelClock.Font = new System.Drawing.Font("Roboto", 9F, System.Drawing.FontStyle.Regular);
            this.labelClock.ForeColor = System.Drawing.Color.DarkGray;
            this.labelClock.Location = new System.Drawing.Point(203, 221);
            this.labelClock.Name = "labelClock";
            this.labelClock.Size = new System.Drawing.Size(334, 65);
            this.labelClock.Text = "- - - - -";
            // 
            // edit_test_fram
            // 
            this.edit_test_fram.Location = new System.Drawing.Point(215, 303);
            this.edit_test_fram.MaxLength = 10;
            this.edit_test_fram.Name = "edit_test_fram";
            this.edit_test_fram.Size = new System.Drawing.Size(100, 23);
            this.edit_test_fram.TabIndex = 284;
            this.edit_test_fram.Text = "+ABCD1234+";
            // 
            // button_fram_read
            // 
            this.button_fram_read.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.button_fram_read.Font = new System.Drawing.Font("Roboto Medium", 8F, System.Drawing.FontStyle.Regular);
            this.button_fram_read.ForeColor = System.Drawing.Color.Gainsboro;
            this.button_fram_read.Location = new System.Drawing.Point(140, 323);
            this.button_fram_read.Name = "button_fram_read";
            this.button_fram_read.Size = new System.Drawing.Size(50, 16);
            this.button_fram_read.TabIndex = 298;
            this.button_fram_read.Text = "Read";
            this.button_fram_read.Click += new System.EventHandler(this.button_fram_read_Click);
            // 
            // button_fram_clear
            // 
            this.button_fram_clear.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.button_fram_clear.Font = new System.Drawing.Font("Roboto Medium", 8F, System.Drawing.FontStyle.Regular);
            this.button_fram_clear.ForeColor = System.Drawing.Color.Gainsboro;
            this.button_fram_clear.Location = new System.Drawing.Point(140, 341);
            this.button_fram_clear.Name = "button_fram_clear";
            this.button_fram_clear.Size = new System.Drawing.Size(50, 16);
            this.button_fram_clear.TabIndex = 311;
            this.button_fram_clear.Text = "Clear";
            this.button_fram_clear.Click += new System.EventHandler(this.button_fram_clear_Click);
            // 
            // button_fram_test
            // 
            this.button_fram_test.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.button_fram_test.Font = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.button_fram_test.ForeColor = System.Drawing.Color.Gainsboro;
            this.button_fram_test.Location = new System.Drawing.Point(10, 305);
            this.button_fram_test.Name = "button_fram_test";
            this.button_fram_test.Size = new System.Drawing.Size(88, 52);
            this.button_fram_test.TabIndex = 326;
            this.button_fram_test.Text = "FRAM TEST";
            this.button_fram_test.Click += new System.EventHandler(this.button_fram_test_Click);
            // 
            // panelFram
            // 
            this.panelFram.BackColor = System.Drawing.Color.Gray;
            this.panelFram.Location = new System.Drawing.Point(104, 305);
            this.panelFram.Name = "panelFram";
            this.panelFram.Size = new System.Drawing.Size(30, 52);
            // 
            // label_test_fram
            // 
            this.label_test_fram.BackColor = System.Drawing.Color.Black;
            this.label_test_fram.Font = new System.Drawing.Font("Roboto Medium", 11F, System.Drawing.FontStyle.Regular);
            this.label_test_fram.ForeColor = System.Drawing.Color.LightGray;
            this.label_test_fram.Location = new System.Drawing.Point(215, 332);
            this.label_test_fram.MaxLength = 10;
            this.label_test_fram.Name = "label_test_fram";
            this.label_test_fram.ReadOnly = true;
            this.label_test_fram.Size = new System.Drawing.Size(100, 24);
            this.label_test_fram.TabIndex = 341;
            this.label_test_fram.Text = "-----";
            this.label_test_fram.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.label_test_fram_KeyPress);
            // 
            // button_test_404551
            // 
            this.button_test_404551.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.button_test_404551.Font = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.button_test_404551.ForeColor = System.Drawing.Color.Gainsboro;
            this.button_test_404551.Location = new System.Drawing.Point(10, 389);
            this.button_test_404551.Name = "button_test_404551";
            this.button_test_404551.Size = new System.Drawing.Size(180, 25);
            this.button_test_404551.TabIndex = 356;
            this.button_test_404551.Text = "[OPT.] TEST SERIAL";
            this.button_test_404551.Click += new System.EventHandler(this.button_test_404551_Click);
            // 
            // button_test_406851
            // 
            this.button_test_406851.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.button_test_406851.Font = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.button_test_406851.ForeColor = System.Drawing.Color.Gainsboro;
            this.button_test_406851.Location = new System.Drawing.Point(10, 416);
            this.button_test_406851.Name = "button_test_406851";
            this.button_test_406851.Size = new System.Drawing.Size(180, 25);
            this.button_test_406851.TabIndex = 371;
            this.button_test_406851.Text = "[OPT.] TEST I/O";
            this.button_test_406851.Click += new System.EventHandler(this.button_test_406851_Click);
            // 
            // button_test_404671
            // 
            this.button_test_404671.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.button_test_404671.Font = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.button_test_404671.ForeColor = System.Drawing.Color.Gainsboro;
            this.button_test_404671.Location = new System.Drawing.Point(10, 443);
            this.button_test_404671.Name = "button_test_404671";
            this.button_test_404671.Size = new System.Drawing.Size(180, 25);
            this.button_test_404671.TabIndex = 401;
            this.button_test_404671.Text = "[OPT.] TEST AUDIO";
            this.button_test_404671.Click += new System.EventHandler(this.button_test_404671_Click);
            // 
            // button_test_404661
            // 
            this.button_test_404661.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.button_test_404661.Font = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.button_test_404661.ForeColor = System.Drawing.Color.Gainsboro;
            this.button_test_404661.Location = new System.Drawing.Point(10, 362);
            this.button_test_404661.Name = "button_test_404661";
            this.button_test_404661.Size = new System.Drawing.Size(180, 25);
            this.button_test_404661.TabIndex = 435;
            this.button_test_404661.Text = "[OPT.] TEST DAC/ADC";
            this.button_test_404661.Click += new System.EventHandler(this.button_test_404661_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Font = new System.Drawing.Font("Roboto", 15F, System.Drawing.FontStyle.Regular);
            this.label2.ForeColor = System.Drawing.Color.Teal;
            this.label2.Location = new System.Drawing.Point(203, 156);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(346, 54);
            this.label2.Text = "HARDWARE METROLOGICAL SEAL";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSeal
            // 
            this.labelSeal.BackColor = System.Drawing.Color.DarkRed;
            this.labelSeal.Font = new System.Drawing.Font("Roboto", 11F, System.Drawing.FontStyle.Bold);
            this.labelSeal.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelSeal.Location = new System.Drawing.Point(317, 185);
            this.labelSeal.Name = "labelSeal";
            this.labelSeal.Size = new System.Drawing.Size(115, 18);
            this.labelSeal.Text = "SEAL";
            this.labelSeal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FormPrivitec
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.labelSeal);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button_test_404661);
            this.Controls.Add(this.button_test_404671);
            this.Controls.Add(this.button_test_406851);
            this.Controls.Add(this.button_test_404551);
            this.Controls.Add(this.label_test_fram);
            this.Controls.Add(this.panelFram);
            this.Controls.Add(this.button_fram_test);
            this.Controls.Add(this.button_fram_clear);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.labelClock);
            this.Controls.Add(this.button_fram_read);
            this.Controls.Add(this.edit_test_fram);
            this.Controls.Add(this.panelIn2);
            this.Controls.Add(this.panelIn1);
            this.Controls.Add(this.buttonOut2);
            this.Controls.Add(this.buttonOut1);
            this.Controls.Add(this.panelSer3);
            this.Controls.Add(this.buttonSer3);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.button_test_backlight);
            this.Controls.Add(this.button_fram_write);
            this.Controls.Add(this.state_slot1);
            this.Controls.Add(this.install_esp2);
            this.Controls.Add(this.install_esp1);
            this.Controls.Add(this.state_slot2);
            this.Controls.Add(this.panelSer1);
            this.Controls.Add(this.buttonSer1);
            this.Controls.Add(this.panelSer2);
            this.Controls.Add(this.buttonSer2);
            this.Controls.Add(this.button_test_dimmer);
            this.Controls.Add(this.button_test_beeper);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.findedEsp1);
            this.Controls.Add(this.findedEsp2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPrivitec";
            this.Text = "FormPrivitec";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.panelIn1.ResumeLayout(false);
            this.panelIn2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }


}
