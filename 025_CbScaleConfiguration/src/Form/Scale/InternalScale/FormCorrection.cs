/*
 * Lets the user view and change a scale's correction parameter. Init must run before the form is
 * shown: it binds the scale, adds the instance name and measure unit to the labels, fills the text
 * box and attaches the virtual keyboard. Ok writes the edited value back to the scale, saves it
 * and closes the form; Cancel closes without saving.
 */
using System;
using System.Windows.Forms;

using Renvaren.UIElements;

using DorteTor.AdvUIControls;
using Log;

namespace CbScaleConfiguration.Form.Scale.InternalScale
{
    /// <summary>
    /// Formulário correção de peso
    /// </summary>
    partial class FormCorrection : System.Windows.Forms.Form
    {
        /// <summary>
        /// Teclado virtual
        /// </summary>
        AdvKeyboard pKey = null;

        /// <summary>
        /// Carrega informações do teclado virtual
        /// </summary>
        private void InitKeyboard()
        {
            pKey = new AdvKeyboard(this);
            pTxtCorrection.SetVirtualKeyboard(pKey);
        }

        CbScaleCommunication.Scale pScale = null;

        public FormCorrection()
        {
            InitializeComponent();
        }

        #region Events

        private void uiButtonOk_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // Empty input shows an error and leaves the form open, with nothing saved.
                if (String.IsNullOrEmpty(pTxtCorrection.Text))
                {
                    Messagebox.OkMessage.ShowDialog(CbScaleConfiguration.Resource.Resource.err_weightEmpty);
                    return;
                }

                // The text box uses the current culture's decimal separator, but the parameter is
                // stored with a dot, so the separator is swapped back. For example, "1,5" under a
                // comma culture becomes "1.5". The form closes only if both the assignment and
                // SaveParameters finish without throwing.
                pScale.PARAM_CORRECTION = pTxtCorrection.Text.Replace( System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
                pScale.SaveParameters();
                this.Close();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void uiButtonCancel_Click(object sender, UIMouseEventArgs e)
        {
            Close();
        }

        #endregion

        #region External Methods

        /// <summary>
        /// Stays null-bound until this runs, so Ok needs Init to have been called first.
        /// </summary>
        internal void Init(CbScaleCommunication.Scale scale)
        {
            pScale = scale;


            this.uiGridPanelCorrection.DataContext = pScale;

            uiLabelCorrectionForm.Text += pScale.InstanceName.ToString();
            uiLabelCorrectionValue.Text = uiLabelCorrectionValue.Text+ " (" + pScale.MainMeasureUnit + ")";
            // This is the reverse of the Ok conversion: a stored "1.5" shows as "1,5" under a
            // comma culture.
            pTxtCorrection.Text = pScale.PARAM_CORRECTION.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

            InitKeyboard();
        }

        #endregion
    }
}
