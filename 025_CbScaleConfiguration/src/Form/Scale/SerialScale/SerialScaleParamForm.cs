/*
 * Shows the serial settings panel for one scale. Init stores the scale, gives it to the panel as
 * DataContext and runs the panel's Init. It then attaches an on-screen keyboard bound to this form
 * and appends the instance name to the panel title. The three bottom buttons act on the stored
 * scale: close with an optional save prompt, save directly, or open the port settings for
 * PARAM_PORT. Init has to run before any button is clicked, since each handler reads pScale. All
 * exceptions go to LogFile.ShowError.
 */
using System;
using System.Windows.Forms;
using Renvaren.UIElements;
using DorteTor.AdvUIControls;
using CbHardwareConfiguration;
using CbScaleConfiguration.Resource;
using Log;

namespace CbScaleConfiguration.Form.Scale.SerialScale
{
    partial class SerialScaleParamForm : System.Windows.Forms.Form
    {
        private CbScaleCommunication.Scale pScale;

        internal SerialScaleParamForm()
        {
            InitializeComponent();
        }

        public void Init(CbScaleCommunication.Scale scale)
        {
            //gérer l'affichage des info de la balance 
            pScale = scale;
            //init l'ui binding
            this.serialPanel1.DataContext = pScale;
            this.serialPanel1.Init();
            this.serialPanel1.InitKeyboard(new AdvKeyboard(this));

            // The caption keeps its designed text, and the instance name is appended after it.
            AdvUICaption lCaptionList = this.serialPanel1.pLblTitle;
            lCaptionList.Text += pScale.InstanceName; ;
        }

        private void pBtnClose_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // Cancel returns with the form still open. Yes saves, confirms, then closes. Any
                // other answer closes without saving. If SaveParameters throws, the catch runs and
                // Close is never reached.
                if (pScale.IsConfigurationModified)
                {
                    DialogResult lDialogResult = Messagebox.YesNoCancelMessage.ShowDialog(Resource.Resource.msg_ask_savecfg);
                    if (lDialogResult == DialogResult.Cancel)
                    {
                        return;
                    }
                    else if (lDialogResult == DialogResult.Yes)
                    {
                        pScale.SaveParameters();
                        Messagebox.OkMessage.ShowDialog(Resource.Resource.save_ok);
                    }
                }
                Close();
            }
            catch (Exception lException)
            {
                LogFile.ShowError(lException);
            }
        }
        private void pSave_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                pScale.SaveParameters();
                Messagebox.OkMessage.ShowDialog(Resource.Resource.save_ok);
            }
            catch (Exception lException)
            {
                LogFile.ShowError(lException);
            }
        }
        private void pBtnCOM_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                Command.ShowCOMConfigurationForm(pScale.PARAM_PORT);
            }
            catch (Exception lException)
            {
                LogFile.ShowError(lException);
            }
        }
    }
}
