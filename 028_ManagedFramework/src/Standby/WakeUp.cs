/*
 * A click on the form or its picture box, or any key press, closes this full-screen form and so
 * ends a blocking ShowDialog call.
 */
using System;
using System.Windows.Forms;

namespace ManagedFramework.Standby
{
    public partial class WakeUp : Form
    {
        #region Create

        public WakeUp()
        {
            InitializeComponent();

            // Replaces the designer's fixed 640x480 size with the primary screen's working area.
            Bounds = Screen.PrimaryScreen.WorkingArea;
        }

        #endregion

        #region Event Handler
        private void WakeUp_Click(object sender, EventArgs e)
        {
            Waken();
        }

        private void WakeUp_KeyDown(object sender, KeyEventArgs e)
        {
            Waken();
        }

        #endregion

        #region Method
        private void Waken()
        {
            this.Close();
        }
        #endregion
    }
}
