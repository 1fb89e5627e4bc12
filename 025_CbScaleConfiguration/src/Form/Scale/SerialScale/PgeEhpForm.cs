/*
 * A full-screen form that edits a serial scale's parameters through an embedded panel and a row of
 * Close, Save and COM buttons. Init must be called after construction. It stores the scale and
 * binds it as the panel's DataContext before the panel fills its fields. It then attaches an
 * on-screen keyboard and appends the scale's instance name to the panel title. Each button handler
 * works on the stored scale and catches exceptions, passing them to LogFile.ShowError.
 */
#region USING

using System;
using System.Windows.Forms;
using CbScaleCommunication;
using DorteTor.AdvUIControls;
using Log;
using CbHardwareConfiguration;
using Renvaren.UIElements;
using CbScaleConfiguration.Resource;
using CbScaleConfiguration.Panel.SerialScale;

#endregion

namespace CbScaleConfiguration.Form.Scale.SerialScale
{
    partial class PgeEhpForm : System.Windows.Forms.Form
    {
        #region ATTRIBUTES

        /// <summary>
        /// Scale
        /// </summary>
        private CbScaleCommunication.Scale pScale;

        #endregion

        #region INITIALIZE AND LOAD FORM

        internal PgeEhpForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Calling this twice appends the instance name to the title a second time, because the
        /// text is concatenated with +=.
        /// </summary>
        public void Init(CbScaleCommunication.Scale scale)
		{
			// Assign the scale to the class attribute pScale
			this.pScale = scale;

			// Assign scale
			this.pgeehpPanel1.DataContext = this.pScale;
            
			// Display the screen data
			this.pgeehpPanel1.Init();

			this.pgeehpPanel1.InitKeyboard(new AdvKeyboard(this));

            // Show instance name
            this.pgeehpPanel1.pLblTitle.Text += pScale.InstanceName; 
        }
        #endregion

        #region EVENTS

        /// <summary>
        /// Yes saves and confirms before closing, No closes without saving, and Cancel leaves the
        /// form open. If SaveParameters throws, Close is skipped and the form stays open.
        /// </summary>
        private void pBtnClose_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // Has pending modifications ?
                if (this.pScale.IsConfigurationModified)
                {
                    // Ask the user
                    DialogResult result = Messagebox.YesNoCancelMessage.ShowDialog(Resource.Resource.msg_ask_savecfg);

                    // What down ?
                    if (result == DialogResult.Cancel)
                    {
                        // Nothing to do
                        return;
                    }

                    else if (result == DialogResult.Yes)
                    {
                        // Save
                        this.pScale.SaveParameters();
                        Messagebox.OkMessage.ShowDialog(Resource.Resource.save_ok);
                    }
                }

                // EXIT
                this.Close();
            }
            catch (System.Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// This saves even when IsConfigurationModified is false and leaves the form open.
        /// </summary>
        private void pSave_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // Save
                this.pScale.SaveParameters();

                Messagebox.OkMessage.ShowDialog(Resource.Resource.save_ok);
            }
            catch (System.Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// The scale's PARAM_PORT is handed to the shared COM configuration screen.
        /// </summary>
        private void pBtnCOM_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // Show the COM configuration panel
                Command.ShowCOMConfigurationForm(pScale.PARAM_PORT);
            }
            catch (System.Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        #endregion
    }
}
