/*
 * Lets the user pick a protocol and a COM port, then registers a serial scale with the shared
 * ScaleManager from that pair.
 */
using System;
using System.Windows.Forms;
using Renvaren.UIElements;
using Log;
using CbHardwareConfiguration;

namespace CbScaleConfiguration.Form.Scale.SerialScale
{
    internal partial class SerialScaleForm : System.Windows.Forms.Form
    {
        public SerialScaleForm()
        {
            InitializeComponent();
			// The protocol string picked from this fixed list is passed unchanged to
			// AddSerialScale.
			this.pComboProtocol.StringData = new String[]{ "ESTESA", "CB", "CMA", "GIBERT", "METTLER", "MT8530", "MTBBA462", "SARTORIUS", "FULGOR", "WW-P/C100", "PGE_EHP" };
        }

        private void pBtnCancel_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void pBtnConfirm_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
        {
            try
            {
                // If either combo has no selection, the click does nothing and the form stays
                // open.
                if (this.pComboPort.SelectedIndex < 0 || this.pComboProtocol.SelectedIndex < 0)
                    return;

                // The port comes from SelectedCOM rather than SelectedItem. If AddSerialScale
                // throws, the error is shown and the form stays open.
                CbWeightViewer.ScaleManager.Instance.AddSerialScale(Convert.ToString(this.pComboProtocol.SelectedItem),Convert.ToString(this.pComboPort.SelectedCOM));
                this.Close();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
    }
}
