/*
 * Runs serial port checks from this full-screen form: each port button starts a new background
 * thread whose worker gets a port name and the panel next to that button. Before a COM9 check, the
 * form sets one GPIO output low or high and also hands the worker the other COM9 button.
 */
using System;
using System.Windows.Forms;


namespace TestSoltarex
{
    public partial class test_404551 : Form
    {
        public test_404551()
        {
            InitializeComponent();
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button_com8_Click(object sender, EventArgs e)
        {
            // Each click starts a new thread and keeps no reference to it, so repeated clicks can
            // run several workers at once.
            ThreadStartDelegateWrapper8 w = new ThreadStartDelegateWrapper8("COM8:", panel_com8);
            System.Threading.ThreadStart ts = new System.Threading.ThreadStart(w.Worker);
            System.Threading.Thread t = new System.Threading.Thread(ts);
            t.Start();
        }

        private void button_com9_a_Click(object sender, EventArgs e)
        {
                // The level is set before the thread starts; button_com9_b_Click sets it high, so
                // the pin keeps whichever COM9 button was pressed last.
                drive_gpio_y6(false);
                ThreadStartDelegateWrapper9 w = new ThreadStartDelegateWrapper9("COM9:", panel_com9_a, button_com9_b);
                System.Threading.ThreadStart ts = new System.Threading.ThreadStart(w.Worker);
                System.Threading.Thread t = new System.Threading.Thread(ts);
                t.Start();
        }

        private void button_com9_b_Click(object sender, EventArgs e)
        {
                drive_gpio_y6(true);
                ThreadStartDelegateWrapper9 w = new ThreadStartDelegateWrapper9("COM9:", panel_com9_b, button_com9_a);
                System.Threading.ThreadStart ts = new System.Threading.ThreadStart(w.Worker);
                System.Threading.Thread t = new System.Threading.Thread(ts);
                t.Start();
        }

        /// <summary>
        /// Opens a fresh handle on every call and releases it after setting the level; Close comes
        /// before Deinit, the reverse of Init then Open.
        /// </summary>
        void drive_gpio_y6(bool outState)
        {
            IntPtr h = gpioTDX.Gpio_Init(null);
            gpioTDX.Gpio_Open(h);

            gpioTDX.uIo u = new gpioTDX.uIo();
            u.Gpio.nr = 37;
            u.Gpio.tp = 32;
            gpioTDX.Gpio_ConfigureAsGpio(h, u);
            if (outState == false)
            { gpioTDX.Gpio_SetLevel(h, u, gpioTDX.tIoLevel.ioLow); }
            else
            { gpioTDX.Gpio_SetLevel(h, u, gpioTDX.tIoLevel.ioHigh); }

            gpioTDX.Gpio_Close(h);
            gpioTDX.Gpio_Deinit(h);
        }
    }
}
