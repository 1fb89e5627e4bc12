/*
 * Hosts a sum-scale menu panel for one scale, with Close and Save buttons. The constructor builds
 * the controls, initialises the panel with the scale and keeps the scale for the handlers. Save
 * writes the parameters at once. Close checks whether the scale reports changes and, only then,
 * asks whether to save before closing.
 */
using System;
using DorteTor.AdvUIControls;
using DorteTor.AdvUIControls.Messagebox;
using Log;
using CbScaleConfiguration.Panel.SumScale;
using CbScaleCommunication;
using Renvaren.UIElements;

namespace CbScaleConfiguration.Form.Scale.SumScale
{
    internal partial class SumScaleMenuForm : System.Windows.Forms.Form
    {
        CbScaleCommunication.Scale pScale;

        internal SumScaleMenuForm(CbScaleCommunication.Scale scale)
        {
            InitializeComponent();
            pCfgSumScaleMenu.Init(scale);
            pScale = scale;
        }

        private void pBtnClose_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // Unmodified configuration closes at once without a prompt.
                if (pScale.IsConfigurationModified)
                {
                    System.Windows.Forms.DialogResult q = YesNoCancelMessage.ShowDialog(CbScaleConfiguration.Resource.Resource.msg_ask_savecfg);

                    // Cancel keeps the form open. No closes without saving. Yes saves and confirms
                    // before closing.
                    if (q == System.Windows.Forms.DialogResult.Cancel) { return; }
                    else if (q == System.Windows.Forms.DialogResult.Yes)
                    {
                        pScale.SaveParameters();
                        OkMessage.ShowDialog(CbScaleConfiguration.Resource.Resource.save_ok);
                    }
                }
                this.Close();
            }
            catch (Exception ex)
            {
                // A failure in the prompt or the save skips Close, so the form stays open.
                LogFile.ShowError(ex);
            }

        }

        private void pSave_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // Saves unconditionally; the form is not closed.
                pScale.SaveParameters();
                OkMessage.ShowDialog(CbScaleConfiguration.Resource.Resource.save_ok);
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
    }
}
