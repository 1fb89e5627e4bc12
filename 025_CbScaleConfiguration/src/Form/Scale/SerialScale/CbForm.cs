/*
 * Hosts the settings panel for one scale. Init stores the scale, gives it to the panel as
 * DataContext, initializes the panel and appends the scale's instance name to the panel title. The
 * three bottom buttons then act on that stored scale: close with an optional save prompt, save at
 * once, or open the port settings for PARAM_PORT. Init must run before any click, because every
 * handler reads pScale. Each handler passes any exception to LogFile.ShowError rather than letting
 * it escape.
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
    partial class CbForm : System.Windows.Forms.Form
    {

        CbScaleCommunication.Scale pScale;

        internal CbForm()
        {
            InitializeComponent();
        }

        public void Init(CbScaleCommunication.Scale scale)
        {
            //gérer l'affichage des info de la balance 
            pScale = scale;

            this.cbPanel1.DataContext = scale;
            cbPanel1.Init();

            // The caption keeps its designed text, and the instance name is added after it.
            AdvUICaption lCaptionList = this.cbPanel1.pLblTitle;
            lCaptionList.Text += scale.InstanceName; ;
        }

        private void pBtnClose_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // Cancel leaves the form open. Yes saves, confirms, then closes. Any other answer
                // closes without saving. If SaveParameters throws, Close is skipped and the form
                // stays open.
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
