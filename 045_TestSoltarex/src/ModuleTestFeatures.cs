/*
 * Runs two hardware self-tests and reports each result as a panel colour: gray while pending,
 * green on pass and red on fail, with light blue during each serial round. The FRAM test uses
 * gpioTDX to write a 2048-byte counting pattern to the I2C device at slave address 0x51. It then
 * moves the address back to 0, reads the block back and compares it. The serial test sends a fixed
 * 20-character block twenty times and expects each block echoed back unchanged. Each constructor
 * binds the panel and sets the first result before Worker runs, and every colour change goes
 * through Invoke so that UpdatePanel runs on the thread that owns the panel.
 */
using System;
using System.Windows.Forms;

using System.IO.Ports;
using System.Threading;
using System.Drawing;


namespace TestSoltarex {
    class ThreadFramDelegateWrapper
    {
        const uint FRAM_OK = 0;
        const uint FRAM_ERR = 1;

        /// <summary>
        /// Worker turns this into the final panel colour; it stays FRAM_OK unless an exception or a
        /// mismatched byte sets FRAM_ERR.
        /// </summary>
        uint _result;
        readonly Panel _pn = new Panel();

        private delegate void UpdatePanelDelegate(Color color);

        /// <summary>
        /// Paints the panel gray as the pending state before Worker runs.
        /// </summary>
        public ThreadFramDelegateWrapper(int nByteToTest, Panel panel)
        {
            _pn = panel;
            _pn.Invoke(new UpdatePanelDelegate(UpdatePanel), Color.Gray);

            _result = FRAM_OK;
        }

        private void UpdatePanel(Color color)
        {
            _pn.BackColor = color;
        }

        public unsafe void Worker() {

            uint returnResult = FRAM_ERR;
            IntPtr tdxHandle;
            byte FRAM_SLAVE_ADD = 0x51;
            byte[] fram_address = new byte[2] { 0, 0 };
            uint i;
            uint nByteToTest = 2048;

            try {

                // * * * * * Configure I2C * * * * *

                tdxHandle = gpioTDX.I2c_Init("I2C1");

                if (tdxHandle == IntPtr.Zero) {
                    MessageBox.Show("Error in I2c_Init()");
                }

                // No register address is configured, so the 2-byte memory address goes out as the
                // leading bytes of each write.
                gpioTDX.I2c_SetConfigInt(tdxHandle, "SlaveAddrSize", 7, gpioTDX.TdxCommon.ParamStorageType.StoreVolatile);
                // slave address is 7 bit long

                gpioTDX.I2c_SetConfigInt(tdxHandle, "RegisterAddrSize", 0, gpioTDX.TdxCommon.ParamStorageType.StoreVolatile);

                gpioTDX.I2c_Open(tdxHandle);
                gpioTDX.I2c_SetConfigInt(tdxHandle, "BitRateHz", 400000, gpioTDX.TdxCommon.ParamStorageType.StoreVolatile);
                // communication speed is set to 400 Khz
                gpioTDX.I2c_SetConfigInt(tdxHandle, "SlaveAddr", FRAM_SLAVE_ADD, gpioTDX.TdxCommon.ParamStorageType.StoreVolatile);

                // * * * * * Read write *  

                nByteToTest = 2048;
       
                //genero la stringa di dati da scrivere
                byte[] byteToWrite = new byte[nByteToTest + 2 + 1];
                // byteReaded first holds the expected pattern, where byte i = i & 0xff, so 0..255
                // repeats eight times over 2048 bytes; it is reallocated before the read.
                byte[] byteReaded = new byte[nByteToTest];

                for (i = 0; i < nByteToTest; i++) {
                    byteReaded[i] = (byte)(0xff & i);
                }

                // The write frame is the start address 0x0000 in bytes 0-1 and the pattern in
                // bytes 2..2049; the length passed is nByteToTest + 2 = 2050, so the array's final
                // byte is not sent.
                Buffer.BlockCopy(fram_address, 0, byteToWrite, 0, 2);
                Buffer.BlockCopy(byteReaded, 0, byteToWrite, 2, (int)nByteToTest);

                // fixed pins the array so the native call gets a stable pointer; a zero return is
                // treated as failure and goes to the catch.
                fixed (byte* p = byteToWrite) {

                    returnResult = gpioTDX.I2c_Write(tdxHandle, (IntPtr)p, nByteToTest + 2);
                    if (returnResult == 0) {
                        throw new Exception();
                    }

                }

                byteReaded = new byte[nByteToTest];

                // An address-only write with no data sets the position back to 0, so the read that
                // follows starts at the first written byte.
                fixed (byte* p = fram_address) {
                    returnResult = gpioTDX.I2c_Write(tdxHandle, (IntPtr)p, 2);
                    if (returnResult == 0)
                    {
                        throw new Exception();
                    }
                }

                Thread.Sleep(10);

                fixed (byte* p = byteReaded) {
                    returnResult = gpioTDX.I2c_Read(tdxHandle, (IntPtr)p, nByteToTest);
                    if (returnResult == 0) {
                        throw new Exception();
                    }
                }

                gpioTDX.I2c_Close(tdxHandle);
                gpioTDX.I2c_Deinit(tdxHandle);

                //controllo se la lettura è andata a buon fine 

                _result = FRAM_OK;
                // Any differing byte fails the test and stops the scan; for example, byte 300 must
                // read back as 300 & 0xff = 44.
                for (i = 0; i < nByteToTest; i++)
                {
                    if (byteReaded[i] != (0xff & i))
                    {
                        _result = FRAM_ERR;
                        break;
                    }
                }

            }
            catch {
                // Reached on a zero return from any transfer and on exceptions from the gpioTDX
                // calls.
                _result = FRAM_ERR;
                MessageBox.Show("Write failed");
            }

            switch (_result) {
                case FRAM_OK: _pn.Invoke(new UpdatePanelDelegate(UpdatePanel), Color.Green); break;
                default: _pn.Invoke(new UpdatePanelDelegate(UpdatePanel), Color.Red); break;
            }
        }

    }
    //______________________________________________________________________



    //______________________________________________________________________



    class ThreadStartDelegateWrapper
    {
        /// <summary>
        /// Only SER_OK turns the panel green; all three error codes show red.
        /// </summary>
        const uint SER_OK = 0;
        const uint SER_ERRORE_TIMEOUT = 1;
        const uint SER_ERRORE_RX = 2;
        const uint SER_ERRORE_TX = 3;

        uint result;

        SerialPort sp = new SerialPort();
        Panel pn = new Panel();

        private delegate void UpdatePanelDelegate(Color color);

        public ThreadStartDelegateWrapper(string comPort, Panel panel)
        {
            pn = panel;

            pn.Invoke(new UpdatePanelDelegate(UpdatePanel), Color.Gray);

            sp.PortName = comPort;

            // Starts as a failure; Worker sets SER_OK only after the port opens.
            result = SER_ERRORE_RX;
        }

        private void UpdatePanel(Color color)
        {
            pn.BackColor = color;
        }

        public void Worker() {
            // byteRx stays -1 until the first Read returns. The catch uses it to label a failure
            // as TX (open, first write or first read) or as a timeout (any failure after that).
            int byteRx = -1;
            char[] rx_mex = new char[20];
            char[] tx_mex = new char[20] { '1', '2', '3', '4', '5', '6', '7', '8', '9', '0', 'A', 'B', 'C', 'D', 'E',  'F', 'G', 'H', 'I', ' ' };
            try {
                // The 100 ms read timeout limits each wait for the echo; a timeout throws and is
                // handled by the catch.
                sp.ReadTimeout = 100;
                sp.WriteTimeout = 1000;

                sp.BaudRate = 115200;
                sp.DataBits = 8;
                sp.StopBits = StopBits.One;
                sp.Parity = Parity.None;

                sp.Open();

                result = SER_OK;
                // The test passes only if every one of the twenty rounds returns all 20 characters
                // unchanged.
                for (int n = 0; n < 20; n++)
                {

                    for (int i = 0; i < 20; i++)
                    {
                        // Clears the buffer so that leftovers from the previous round cannot
                        // match.
                        rx_mex[i] = '\0';
                    }

                    sp.Write(tx_mex, 0, 20);
                    // The 20 ms pause lets the echo arrive. Read returns only what is already
                    // available, so a block that is still arriving gives a short count and an RX
                    // error.
                    Thread.Sleep(20);
                    pn.Invoke(new UpdatePanelDelegate(UpdatePanel), Color.LightBlue);

                    byteRx = sp.Read(rx_mex, 0, 20);

                    if (byteRx != 20)
                    {
                        result = SER_ERRORE_RX;
                        break;
                    }

                    // The break here only leaves this comparison; the check below ends the outer
                    // loop.
                    for (int i = 0; i < byteRx; i++)
                    {
                        if (rx_mex[i] != tx_mex[i])
                        {
                            result = SER_ERRORE_RX;
                            break;
                        }
                    }

                    if (result != SER_OK)
                        break;

                    Thread.Sleep(20);

                    pn.Invoke(new UpdatePanelDelegate(UpdatePanel), Color.Gray);
                }
            }
            catch
            {
                //si è verificato un errore, controllo se è in trasmissione, se la variabile è ancora -1 l'errore si è verificato in fase di AVVIO delle porta seriale, quindi l'errore che ho nella variabile E' L'ERRORE DI TRASMISSIONE
                if (byteRx == -1)//se succede qualcosa in fase di avvio della porta seriale
                    result = SER_ERRORE_TX;
                else//se mi va in timeout
                    result = SER_ERRORE_TIMEOUT;
            }

            // Runs after the try/catch, so the port is closed after both passing and failing runs.
            sp.Close();

            switch (result) {
                case SER_OK: pn.Invoke(new UpdatePanelDelegate(UpdatePanel), Color.Green); break;
                default: pn.Invoke(new UpdatePanelDelegate(UpdatePanel), Color.Red); break;
            }
        }

    }
}
