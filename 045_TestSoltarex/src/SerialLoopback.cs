/*
 * Runs a serial loopback check: a fixed 20-character pattern is written to a port and read back 40
 * times, and a panel's colour shows progress and the outcome. Each wrapper is built with a port
 * name and the UI controls, then its Worker method does the whole test; every colour change goes
 * through Invoke so the controls are touched on their owning thread. Gray and light blue alternate
 * during rounds, green means every round matched, and red covers every failure code. The second
 * wrapper does the same while also disabling a button until the run ends.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;
using System.IO.Ports;
using static TestSoltarex.gpioTDX;

namespace TestSoltarex
{
    /// <summary>
    /// Wraps the loopback test for one port and one status panel.
    /// </summary>
    class ThreadStartDelegateWrapper8
    {
        public const uint SER_OK = 0;
        public const uint SER_ERRORE_TIMEOUT = 1;
        public const uint SER_ERRORE_RX = 2;
        public const uint SER_ERRORE_TX = 3;

        /// <summary>
        /// Outcome code; it starts as SER_ERRORE_RX and becomes SER_OK only once the port has
        /// opened, so a run that never gets that far cannot end green.
        /// </summary>
        uint result;

        private Panel pn = new Panel();
        private SerialPort sp = new SerialPort();
        public ThreadStartDelegateWrapper8(string comPort, Panel panel)
        {
            pn = panel;
            // Invoke needs the panel's window handle to exist already, so the panel must be
            // created before this wrapper is constructed.
            this.pn.Invoke(new UpdatePanelDelegate(UpdatePanel), Color.Gray);
            sp.PortName = comPort;
            result = SER_ERRORE_RX;

        }
        //public method for updating the panel color in the UI
        private delegate void UpdatePanelDelegate(Color color);
        public void UpdatePanel(Color color)
        {
            this.pn.BackColor = color;
        }
        public void Worker()
        {
            // Stays -1 until the first Read returns; the catch block uses this to tell an error
            // before any completed read (opening, writing, or a first read that times out) from
            // one in a later round.
            int bytelett = -1;
            char[] rx = new char[20];
            char[] tx = new char[] { '1', '2', '3', '4', '5', '6', '7', '8', '9', '0', 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', ' ' };
            //open port serial 
            try
            {
                sp.ReadTimeout = 100;  //Tempo di ricezione 100 mSec
                sp.WriteTimeout = 1000;
                sp.BaudRate = 115200; //Velocità di trasmissione
                sp.DataBits = 8;    //Bit di dati
                sp.StopBits = StopBits.One; // Bit di Stop
                sp.Parity = Parity.None;     //Parita'
                sp.Open();
                result = SER_OK;
                for (int i = 0; i < 40; i++)
                {
                    for (int j = 0; j < 20; j++) rx[j] = '\0';
                    sp.Write(tx, 0, 20);
                    // At 115200 baud with 8N1 framing a 20-character burst takes about 1.7 ms (200
                    // bits), so 20 ms leaves time for the whole echo to arrive before reading.
                    Thread.Sleep(20);
                    this.pn.Invoke(new UpdatePanelDelegate(UpdatePanel), Color.LightBlue);
                    // Read returns whatever has arrived, up to 20 characters, and throws once the
                    // 100 ms ReadTimeout passes with nothing received; a short read counts as a
                    // receive error.
                    bytelett = sp.Read(rx, 0, 20);
                    if (bytelett != 20) { result = SER_ERRORE_RX; break; }
                    for (int j = 0; j < bytelett; j++)
                        if (rx[j] != tx[j]) { result = SER_ERRORE_RX; break; }
                    Thread.Sleep(20);
                    this.pn.Invoke(new UpdatePanelDelegate(UpdatePanel), Color.Gray);
                }
            }
            catch (Exception) { if (bytelett == -1) result = SER_ERRORE_TX; else result = SER_ERRORE_TIMEOUT; }
            sp.Close();
            // Only SER_OK turns the panel green; each error code, and any other value, shows red.
            switch (result)
            {
                case SER_OK:
                    this.pn.Invoke(new UpdatePanelDelegate(UpdatePanel), Color.Green);
                    break;
                case SER_ERRORE_TIMEOUT:
                    this.pn.Invoke(new UpdatePanelDelegate(UpdatePanel), Color.Red);
                    break;
                case SER_ERRORE_RX:
                    this.pn.Invoke(new UpdatePanelDelegate(UpdatePanel), Color.Red);
                    break;
                case SER_ERRORE_TX:
                    this.pn.Invoke(new UpdatePanelDelegate(UpdatePanel), Color.Red);
                    break;
                default:
                    this.pn.Invoke(new UpdatePanelDelegate(UpdatePanel), Color.Red);
                    break;
            }
        }

    }

    /// <summary>
    /// Same loopback test as the previous wrapper, but UpdatePanel also sets a button's Enabled
    /// state so that the button stays disabled while the test runs.
    /// </summary>
    class ThreadStartDelegateWrapper9
    {
        public const uint SER_OK = 0;
        public const uint SER_ERRORE_TIMEOUT = 1;
        public const uint SER_ERRORE_RX = 2;
        public const uint SER_ERRORE_TX = 3;

        uint result;

        private Panel pn = new Panel();
        private Button bt = new Button();
        private SerialPort sp = new SerialPort();
        public ThreadStartDelegateWrapper9(string comPort, Panel panel, Button button)
        {
            pn = panel;
            bt = button;
            this.pn.Invoke(new UpdatePanelDelegate(UpdatePanel), Color.Gray, false);
            sp.PortName = comPort;
            result = SER_ERRORE_RX;

        }
        //public method for updating the panel color in the UI
        private delegate void UpdatePanelDelegate(Color color, bool state);
        public void UpdatePanel(Color color, bool state)
        {
            this.pn.BackColor = color;
            bt.Enabled = state;
        }
        public void Worker()
        {
            int bytelett = -1;
            char[] rx = new char[20];
            char[] tx = new char[] { '1', '2', '3', '4', '5', '6', '7', '8', '9', '0', 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', ' ' };
            //open port serial 
            try
            {
                sp.ReadTimeout = 100;  //Tempo di ricezione 100 mSec
                sp.WriteTimeout = 1000;
                sp.BaudRate = 115200; //Velocità di trasmissione
                sp.DataBits = 8;    //Bit di dati
                sp.StopBits = StopBits.One; // Bit di Stop
                sp.Parity = Parity.None;     //Parita'
                sp.Open();
                result = SER_OK;
                for (int i = 0; i < 40; i++)
                {
                    for (int j = 0; j < 20; j++) rx[j] = '\0';
                    sp.Write(tx, 0, 20);
                    Thread.Sleep(20);
                    this.pn.Invoke(new UpdatePanelDelegate(UpdatePanel), Color.LightBlue, false);
                    bytelett = sp.Read(rx, 0, 20);
                    if (bytelett != 20) { result = SER_ERRORE_RX; break; }
                    for (int j = 0; j < bytelett; j++)
                        if (rx[j] != tx[j]) { result = SER_ERRORE_RX; break; }
                    Thread.Sleep(20);
                    this.pn.Invoke(new UpdatePanelDelegate(UpdatePanel), Color.Gray, false);
                }
            }
            catch (Exception) { if (bytelett == -1) result = SER_ERRORE_TX; else result = SER_ERRORE_TIMEOUT; }
            sp.Close();
            switch (result)
            {
                case SER_OK:
                    // The button is re-enabled for every outcome, so the test can be started again
                    // after either a pass or a failure.
                    this.pn.Invoke(new UpdatePanelDelegate(UpdatePanel), Color.Green, true);
                    break;
                case SER_ERRORE_TIMEOUT:
                    this.pn.Invoke(new UpdatePanelDelegate(UpdatePanel), Color.Red, true);
                    break;
                case SER_ERRORE_RX:
                    this.pn.Invoke(new UpdatePanelDelegate(UpdatePanel), Color.Red, true);
                    break;
                case SER_ERRORE_TX:
                    this.pn.Invoke(new UpdatePanelDelegate(UpdatePanel), Color.Red, true);
                    break;
                default:
                    this.pn.Invoke(new UpdatePanelDelegate(UpdatePanel), Color.Red, true);
                    break;
            }
        }

    }
}
