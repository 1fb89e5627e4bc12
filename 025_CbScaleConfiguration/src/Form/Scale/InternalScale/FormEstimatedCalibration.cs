/*
 * Lets the user set a scale's calibration factors from load-cell data instead of test weights.
 * Init binds the scale and fills the fields; Confirm then computes zero and full-scale count
 * factors from the cell count, cell max load, initial tare, sensitivity and the scale's capacity.
 * It writes them to the scale's parameters, sets the intermediate step factors and correction to
 * "0", and saves. Init must run before Confirm, because Confirm reads pScale.
 */
using System;
using System.Windows.Forms;
using DorteTor.AdvUIControls;
using CbScaleCommunication;
using Log;
using Renvaren.UIElements;
using System.Globalization;

namespace CbScaleConfiguration.Form.Scale.InternalScale
{
    internal partial class FormEstimatedCalibration : System.Windows.Forms.Form
    {
        private AdvKeyboard pKey;
        /// <summary>
        /// Cell max load, used when the cell max load field is empty; Init changes it to 20 for the
        /// "t" unit.
        /// </summary>
        private decimal pCellMaxLoad = 20000;
        private CbScaleCommunication.Scale pScale;

        private void InitKeyboard()
        {
            pKey = new AdvKeyboard(this);
            pTxtCellNr.SetVirtualKeyboard(pKey);
            pTxtCellMaxLoad.SetVirtualKeyboard(pKey);
            pTxtInitialTare.SetVirtualKeyboard(pKey);
            pTxtSensitivity.SetVirtualKeyboard(pKey);
        }

        public FormEstimatedCalibration()
        {
            InitializeComponent();
        }

        private void uiButtonConfirm_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                //The number of cells
                int lCellNr = Convert.ToInt32(pTxtCellNr.Text);
                // Text that is not a number makes Convert throw; the catch below logs it like this
                // rejection of zero or negative counts.
                if (lCellNr < 1) throw new Exception("Wrong cells nr!");

                //Cell conversion factor:eg PD6AS3 (fs=2mv/v)only to indication parameter once.
                decimal lNcell;
                // Digital scales use a fixed 200000; the others start from a model-dependent base
                // scaled by sensitivity/2, e.g. the default 320000 with sensitivity 3 gives
                // 480000.
                if (pScale.IsDigital)
                {
                    lNcell = 0.25M * 800000M;
                }
                else
                {
                    switch (pScale.CmaRepeaterModel)
                    {
                        case "D404801":
                            lNcell = 0.25M * 2160000M;
                            break;
                        case "DILINK-A":
                            lNcell = 0.25M * 1576000M;
                            break;
                        default:
                            lNcell = 0.25M * 1280000M;
                            break;
                    }
                    // Sensitivity is read only here, so an empty sensitivity field throws just for
                    // non-digital scales.
                    lNcell = lNcell * (Convert.ToDecimal(pTxtSensitivity.Text) / 2);   //Cell conversion factor:PD6AS3(fs=2mv/v)
                }

                //Scale's capacity(fs)
                decimal lFs;
                lFs = Convert.ToDecimal(pScale.Capacity);

                //scale's InitialTare
                decimal lTare = 0;
                if (!string.IsNullOrEmpty(pTxtInitialTare.Text)) lTare = Convert.ToDecimal(pTxtInitialTare.Text);

                if (!string.IsNullOrEmpty(pTxtCellMaxLoad.Text)) pCellMaxLoad = Convert.ToDecimal(pTxtCellMaxLoad.Text);

                // A cell max load of 0 makes the divisions below throw, and the catch logs it.
                decimal lTotalCellFs = pCellMaxLoad * lCellNr;

                //calculate the value(c0)in program w/initialtare
                decimal lC0FactorTare = lNcell * lTare / lTotalCellFs;

                //calculate the value(c1)in program w/initialtare,set indication parameter once
                decimal lC1Factor = lC0FactorTare + lNcell * lFs / lTotalCellFs;

                pScale.PARAM_P_FS = string.Format("{0}", lFs);
                pScale.PARAM_C_FS = string.Format("{0}", lC1Factor);
                pScale.PARAM_C_ZERO = string.Format("{0}", lC0FactorTare);

                //Set intermediate step factor
                pScale.PARAM_P_INTC = "0";
                pScale.PARAM_C_INTC = "0";
                pScale.PARAM_P_INT2C = "0";
                pScale.PARAM_C_INT2C = "0";
                pScale.PARAM_P_INTS = "0";
                pScale.PARAM_C_INTS = "0";
                pScale.PARAM_P_INT2S = "0";
                pScale.PARAM_C_INT2S = "0";
                pScale.PARAM_CORRECTION = "0";

                //save parameters
                pScale.SaveParameters();
                Messagebox.OkMessage.ShowDialog(CbScaleConfiguration.Resource.Resource.CalibrationSuccess);
            }
            catch (Exception lex)
            {
                LogFile.ShowError(lex);
            }

            // Runs after success and after a logged failure alike, so a failed calibration closes
            // the form without saving.
            Close();
        }

        internal void Init(CbScaleCommunication.Scale scale)
        {
            pScale = scale;

            // Binds the grid to the scale, which feeds the disabled capacity box through its
            // "Capacity" binding.
            uiGridPanelEstimatedCalibration.DataContext = scale;

            // The name is appended to the caption text, so calling Init twice would append it
            // again.
            uiLabelEstimatedCalibrationForm.Text += pScale.InstanceName.ToString(CultureInfo.InvariantCulture);
            InitKeyboard();

            string lUnitName = pScale.MainMeasureUnit;
            uiLabelScaleMaxLoad.Text += " (" + lUnitName + ")";
            uiLabelCellMaxLoad.Text += " (" + lUnitName + ")";
            uiLabelInitialTare.Text += " (" + lUnitName + ")";

            pTxtCellNr.Text = pScale.PARAM_NCELLE;
            // A scale with cells keeps its stored cell count and hides the sensitivity field.
            if (pScale.HasCells)
            {
                pTxtSensitivity.Visible = false;
                pLblSensitivity.Visible = false;
                pTxtCellNr.Enabled = false;
            }
            else
            {
                pTxtSensitivity.Visible = true;
                pLblSensitivity.Visible = true;
                pTxtCellNr.Enabled = true;
            }

            // For "kg" the text matches the field's default; for "t" both change to 20; other
            // units keep the text from resources, which Confirm reads if not empty.
            if (lUnitName == "kg")
            {
                pTxtCellMaxLoad.Text = "20000";
            }
            else if (lUnitName == "t")
            {
                pTxtCellMaxLoad.Text = "20";
                pCellMaxLoad = 20;
            }
        }

        private void uiButtonCancel_Click(object sender, UIMouseEventArgs e)
        {
            Close();
        }
    }
}
