/*
 * Edits a serial scale's PARAM_DEST through a panel bound to that scale. The stored integer is
 * shown as two parts joined by the culture's decimal separator and packed back into one integer
 * before saving. Init must run first, since every handler reads the scale it stores. Handler
 * exceptions are passed to LogFile.ShowError.
 */
using System;
using System.Windows.Forms;

using Renvaren.UIElements;
using Log;
using DorteTor.AdvUIControls;
using DorteTor.AdvUIControls.Messagebox;

using CbHardwareConfiguration;
using CbScaleCommunication;

namespace CbScaleConfiguration.Form.Scale.SerialScale
{
    internal partial class CmaForm : System.Windows.Forms.Form
    {
        private CbScaleCommunication.Scale pScale;

        internal CmaForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the panel to the scale and fills the destination box before calling the panel's
        /// Init. The FormattaPerVis call here is outside any try, so an unparsable PARAM_DEST
        /// throws to the caller.
        /// </summary>
        public void Init(CbScaleCommunication.Scale scale)
        {
            this.pScale = scale;
            this.cmaPanel1.DataContext = this.pScale;
            this.cmaPanel1.pTxtDest.Text = this.FormattaPerVis(this.pScale.PARAM_DEST);
            this.cmaPanel1.Init();
            this.cmaPanel1.InitKeyboard(new AdvKeyboard(this));

            AdvUICaption caption = this.cmaPanel1.pLblTitle;
            caption.Text += this.pScale.InstanceName;
        }

        private void pBtnClose_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                string newSSDValue = this.FormattaPerMem(this.cmaPanel1.pTxtDest.Text);

                // Compares the repacked text with the stored string, so an edit made only in the
                // box counts as a change even when the scale reports no modification.
                if (this.pScale.IsConfigurationModified || this.pScale.PARAM_DEST != newSSDValue)
                {
                    DialogResult dr = YesNoCancelMessage.ShowDialog(CbScaleConfiguration.Resource.Resource.msg_ask_savecfg);
                    // Yes saves and then closes, No closes without saving, and Cancel returns and
                    // keeps the form open.
                    if (dr != DialogResult.Cancel)
                    {
                        if (dr == DialogResult.Yes)
                        {
                            this.pScale.PARAM_DEST = newSSDValue;
                            this.pScale.SaveParameters();
                            OkMessage.ShowDialog(CbScaleConfiguration.Resource.Resource.save_ok);
                        }
                    }
                    else
                    {
                        return;
                    }
                }

                this.Close();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void pSave_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                this.pScale.PARAM_DEST = this.FormattaPerMem(this.cmaPanel1.pTxtDest.Text);
                this.pScale.SaveParameters();

                OkMessage.ShowDialog(CbScaleConfiguration.Resource.Resource.save_ok);
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void pBtnCOM_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                Command.ShowCOMConfigurationForm(this.pScale.PARAM_PORT);
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// Splits the stored integer into its quotient and remainder by 256; for example, 770 gives
        /// "3.2" when the separator is ".".
        /// </summary>
        private string FormattaPerVis(string originalValue)
        {
            int limit = int.Parse(originalValue);
            string decSep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            return string.Format("{0}{1}{2}", limit / 256, decSep, limit % 256);
        }

        private string FormattaPerMem(string originalValue)
        {
            String newValue = originalValue;
            string decSep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // Turns whichever separator the user typed into the culture's own, so "3.2" and "3,2"
            // both parse.
            newValue = decSep.Equals(",", StringComparison.OrdinalIgnoreCase) ? newValue.Replace(".", ",") : newValue.Replace(",", ".");
            int position = newValue.IndexOf(decSep[0]);
            // Text with no separator, or with one at the very start, is returned as typed.
            // Otherwise "3,2" gives 3*256+2 = 770, and since the part after the separator is
            // parsed as an integer, "3.02" also gives 770.
            if (position > 0)
            {
                int ssdValue = int.Parse(newValue.Substring(0, position)) * 256 + int.Parse(newValue.Substring(position + 1));
                newValue = System.Convert.ToString(ssdValue);
            }

            return newValue;
        }
    }
}
