/*
 * Edits the settings of one scale in a maximized, borderless form. Init binds the given Scale to
 * the embedded panel, builds the on-screen keyboard and appends the scale's instance name to the
 * panel title. The close, save and port buttons all act on the stored scale. Each handler sends
 * any exception to LogFile.ShowError, so a failure leaves the form open. Init must run before any
 * button is pressed, because the handlers read pScale.
 */
using System;
using DorteTor.AdvUIControls;
using Log;
using CbScaleCommunication;
using Renvaren.UIElements;
using CbHardwareConfiguration;

namespace CbScaleConfiguration.Form.Scale.Emula
{

    partial class EMULACmaForm : System.Windows.Forms.Form
    {
        AdvKeyboard pKey;
        CbScaleCommunication.Scale pScale;

        void InitKeyboard()
        {
            pKey = new AdvKeyboard(this);
            cmaPanel1.InitKeyboard(pKey);
        }

        internal EMULACmaForm()
        {
            InitializeComponent();
        }

        public void Init(CbScaleCommunication.Scale scale)
        {
            this.cmaPanel1.DataContext = scale;
            cmaPanel1.Init();
            pScale = scale;
            InitKeyboard();
            cmaPanel1.pLblTitle.Text = cmaPanel1.pLblTitle.Text + scale.InstanceName.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Cancel keeps the form open. Yes saves and confirms, then closes. No closes without
        /// saving. An unmodified configuration closes without asking.
        /// </summary>
        private void pBtnClose_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                if(pScale.IsConfigurationModified)
                {
                    System.Windows.Forms.DialogResult answer = DorteTor.AdvUIControls.Messagebox.YesNoCancelMessage.ShowDialog(Resource.Resource.msg_ask_savecfg);
                    if(answer == System.Windows.Forms.DialogResult.Cancel) return;

                    if(answer == System.Windows.Forms.DialogResult.Yes)
                    {
                        pScale.SaveParameters();
                        DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(Resource.Resource.save_ok);
                    }
                }

                this.Close();
            }
            catch(Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// Saves unconditionally and leaves the form open, whatever the modified state.
        /// </summary>
        private void pSave_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                pScale.SaveParameters();
                DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(Resource.Resource.save_ok);
            }
            catch(Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void pBtnCOM_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // Opens the serial-port settings for the port held in the scale's PARAM_PORT.
                Command.ShowCOMConfigurationForm(pScale.PARAM_PORT);
            }
            catch(Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

    }
}
