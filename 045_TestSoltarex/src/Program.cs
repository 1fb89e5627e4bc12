using System;
using System.Windows.Forms;

namespace TestSoltarex
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Blocks until MainForm closes; closing it ends the application.
            Application.Run(new MainForm());
        }
    }
}
