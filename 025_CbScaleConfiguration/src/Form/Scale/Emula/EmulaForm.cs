/*
 * Adds a serial scale after the user picks a protocol and a COM port. Confirm registers the scale
 * with ScaleManager and closes the form. Cancel closes it with DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;

using DorteTor;
using Log;
using DorteTor.AdvUIControls;

using CbHardwareConfiguration;

using CbScaleConfiguration.Resource;

using Renvaren.UIElements;
using Renvaren.UIElements.Controls;

using CbWeightViewer;

namespace CbScaleConfiguration.Form.Scale.Emula
{
    partial class EmulaForm : System.Windows.Forms.Form
    {
        public EmulaForm()
        {
            InitializeComponent();

            // These two strings are the only protocol choices, and pBtnConfirm_Click compares
            // against "CMA" literally.
            pComboProtocol.StringData = new string[] { "CMA", "ESTESA" };
        }

        private void pBtnCancel_Click(object sender, UIMouseEventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void pBtnConfirm_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // If either combo has no selection, nothing happens and the form stays open.
                if(pComboPort.SelectedIndex < 0 || pComboProtocol.SelectedIndex < 0) return;
                string key = Convert.ToString(pComboProtocol.SelectedItem);

                // CMA goes through AddEmula. Any other key, here ESTESA, is passed as the protocol
                // name to AddSerialScale.
                if(key == "CMA")
                { 
                    ScaleManager.Instance.AddEmula(Convert.ToString(pComboPort.SelectedCOM));
                }
                else
                { 
                    ScaleManager.Instance.AddSerialScale(key, Convert.ToString(pComboPort.SelectedCOM));
                }

                this.Close();
            }
            catch(Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
    }
}
