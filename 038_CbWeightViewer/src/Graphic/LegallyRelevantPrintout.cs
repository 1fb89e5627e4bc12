/*
 * Borderless, maximized form with a yes/no radio pair, an identify-printer button and a close
 * button; whenever either radio changes, its handler sets the button's enabled state from the yes
 * option.
 */
using System;
using System.Windows.Forms;
using DorteTor;
using CbCommunication;
using DorteTor.AdvUIControls;
using Renvaren.UIElements;

namespace CbWeightViewer.Graphic
{
    public partial class LegallyRelevantPrintout : Form
    {
        public LegallyRelevantPrintout()
        {
            InitializeComponent();
        }

        private void pBtnClose_Click_1(object sender, UIMouseEventArgs e)
        {
            Close();
        }

        private void rbLegalYes_CheckedChanged(object sender, EventArgs e)
        {
            btnIdentifyPrinter.Enabled = rbLegalYes.Checked;
        }

        private void rbLegalNo_CheckedChanged(object sender, EventArgs e)
        {
            // Reads rbLegalYes, as the yes handler does, so both handlers give the same result.
            btnIdentifyPrinter.Enabled = rbLegalYes.Checked;

        }
    }
}
