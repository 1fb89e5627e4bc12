using System;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.IO.Ports;
using static TestSoltarex.gpioTDX;

namespace TestSoltarex

{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Initial form.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            #region Privitec100 Detection
            // Any failure in the GPIO calls leaves the model unknown (null) rather than stopping
            // startup.
            try
            {
                IntPtr fgpio = Gpio_Init(null);
                Gpio_Open(fgpio);
                uIo flynethw = new()
                {
                    Gpio = new()
                    {
                        nr = 220,
                        tp = 16
                    }
                };
                // A high level on this input means Privitec100; a low level means Privitec50.
                isPrivitec100 = Gpio_GetLevel(fgpio, flynethw) == tIoLevel.ioHigh;
                Gpio_Close(fgpio);
                Gpio_Deinit(fgpio);
            }
            catch 
            {
                isPrivitec100 = null;
            }

            #endregion
            labelVersion.Text = "Privitec Test Utility "+ Assembly.GetExecutingAssembly().GetName().Version;

            // If the model is unknown, only the version is shown.
            if(isPrivitec100 is not null)
                labelVersion.Text += " - " + (isPrivitec100.Value ? "Privitec100" : "Privitec50");
        }

        /// <summary>
        ///  Method for Tests Form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonTests_Click(object sender, EventArgs e)
        {
            using FormPrivitec tests = new FormPrivitec();
            tests.ShowDialog();
        }

        /// <summary>
        ///  Method for Exit .
        /// </summary>
        private void buttonExit_Click(object sender, EventArgs e)
        {
            // Both hives are flushed so that pending registry changes are written before the
            // application closes.
            Registry.CurrentUser.Flush();
            Registry.LocalMachine.Flush();
            this.Close();
        }

        private void buttonScale_Click(object sender, EventArgs e)
        {
            // The model flag is passed to the scale window as it is, including null.
            // Disposed on return: under Mono a window left to the finalizer can fault on the message boxes it owned.
            using Scales scale = new(isPrivitec100);
            scale.ShowDialog();
        }
    }
}
