/*
 * Runs a two-point calibration of a scale. Init binds the scale, remembers whether weight reading
 * was locked and unlocks it, then starts a timer that keeps showing the live weight and internal
 * conversion. Recording the initial weight enables the final-weight button, and recording the
 * final weight enables Confirm. Confirm finishes the calibration and reloads the parameters.
 * Confirm and Cancel both stop the timer, relock the weight if it was locked on entry, and close
 * the form.
 */
using System;
using System.Windows.Forms;

using Renvaren.UIElements;

using DorteTor.AdvUIControls;
using Log;

namespace CbScaleConfiguration.Form.Scale.InternalScale
{
    /// <summary>
    /// Formulário de calirbração reversa
    /// </summary>
    partial class FormReverseExecution : System.Windows.Forms.Form
    {
        /// <summary>
        /// Teclado virtual
        /// </summary>
        AdvKeyboard pKey = null;
        /// <summary>
        /// Set only by Init. Every handler and the timer use it, so Init must run before the timer
        /// starts or any button is pressed.
        /// </summary>
        CbScaleCommunication.Scale pScale = null;
        /// <summary>
        /// Indica se a leitura de peso estava bloqueada antes da calibração
        /// </summary>
        bool pWasBlocked = false;

        /// <summary>
        /// Carrega informações do teclado virtual
        /// </summary>
        private void InitKeyboard()
        {
            pKey = new AdvKeyboard(this);
            this.genericScalePanelFinalWeight.InitKeyboard(pKey);
            this.genericScalePanelInitialWeght.InitKeyboard(pKey);
        }

        public FormReverseExecution()
        {
            InitializeComponent();
        }

        #region Events

        private void genericScalePanelInitialWeight_ButtonCalibrate_Click(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(this.genericScalePanelInitialWeght.WeightValue))
                {
                    Messagebox.OkMessage.ShowDialog(CbScaleConfiguration.Resource.Resource.err_weightEmpty);
                    return;
                }

                // The button is disabled before recording so it cannot be pressed again while the
                // scale is sampled.
                this.genericScalePanelInitialWeght.EnableButton = false;
                // Sampling is reset before reading, and the sampled value is shown first. The
                // entered weight is assigned to CalibrationWeight before RecordInitialWeight is
                // called. After that, the panel shows InternalConversion in place of the sample.
                pScale.ResetSampling();
                this.genericScalePanelInitialWeght.PointsValue = pScale.GetSamplingValue();
                pScale.CalibrationWeight = this.genericScalePanelInitialWeght.WeightValue;
                pScale.RecordInitialWeight();
                this.genericScalePanelInitialWeght.PointsValue = pScale.InternalConversion;
                // This runs only when every call above returns without throwing, so the final step
                // cannot start before the initial step succeeds.
                this.genericScalePanelFinalWeight.EnableButton = true;
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void genericScalePanelFinalWeight_ButtonCalibrate_Click(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(this.genericScalePanelFinalWeight.WeightValue))
                {
                    Messagebox.OkMessage.ShowDialog(CbScaleConfiguration.Resource.Resource.err_weightEmpty);
                    return;
                }

                // Same sequence as the initial step, but it uses RecordFinalWeight, and success
                // enables Confirm.
                this.genericScalePanelFinalWeight.EnableButton = false;
                pScale.ResetSampling();
                this.genericScalePanelFinalWeight.PointsValue = pScale.GetSamplingValue();
                pScale.CalibrationWeight = this.genericScalePanelFinalWeight.WeightValue;
                pScale.RecordFinalWeight();
                this.genericScalePanelFinalWeight.PointsValue = pScale.InternalConversion;
                this.dataCurrentGenericScalePanel1.EnableButtonConfirm = true;
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }

        }

        private void dataCurrentGenericScalePanel1_ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabled first, so no later tick updates the panel while the form is closing.
                pTimer.Enabled = false;
                pScale.ResetSampling();                
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
            finally
            {
                // This is in finally, so the lock state from before Init is restored and the form
                // closes even if the reset threw.
                if (pWasBlocked)
                {
                    pScale.WeightLock();
                }
                Close();
            }
        }

        private void dataCurrentGenericScalePanel1_ButtonConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                pTimer.Enabled = false;
                this.dataCurrentGenericScalePanel1.EnableButtonConfirm = false;

                // On failure the error is shown, and the return still passes through finally. The
                // form then relocks and closes without LoadParameters.
                if (!pScale.FinishCalibration())
                {
                    Messagebox.OkMessage.ShowDialog(CbScaleConfiguration.Resource.Resource.err_FinishCalibration);
                    return;
                }
                // Runs only after FinishCalibration returns true.
                pScale.LoadParameters();
                Messagebox.OkMessage.ShowDialog(CbScaleConfiguration.Resource.Resource.CalibrationSuccess);
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
            finally
            {
                // Same restore as in Cancel, which runs on success, failure or exception.
                if (pWasBlocked)
                {
                    pScale.WeightLock();
                }
                Close();
            }
        }


        #endregion

        #region External Methods

        internal void Init(CbScaleCommunication.Scale scale)
        {
            pScale = scale;

            #region GenericPanel
            this.genericScalePanelInitialWeght.ParamName = CbScaleConfiguration.Resource.Resource.MyNameInitialWeight;
            this.genericScalePanelFinalWeight.ParamName = CbScaleConfiguration.Resource.Resource.MyNameFinalWeight;
            #endregion GenericPanel
            uiLabelReverseExecution.Text += pScale.InstanceName.ToString();
            pScale.ResetSampling();            
            // The lock state is captured before unlocking, so Confirm and Cancel can put it back.
            // Weight is read with the lock released while the form is open.
            pWasBlocked = pScale.IsWeightLocked;
            if (pWasBlocked)
            {
                pScale.WeightUnLock();
            }
            // The unit is appended to the designer text. For example, a name "Weight" with unit
            // "kg" becomes "Weight (kg)".
            this.genericScalePanelFinalWeight.WeightName += " (" + pScale.MainMeasureUnit + ")";
            this.genericScalePanelInitialWeght.WeightName += " (" + pScale.MainMeasureUnit + ")";
            InitKeyboard();
            // The timer is started last, after the scale and panels are set up, because each tick
            // reads pScale.
            pTimer.Enabled = true;
        }

        #endregion

        /// <summary>
        /// Each tick copies the scale's weight with leading spaces trimmed, plus the internal
        /// conversion, into the live panel. Exceptions are logged, and the timer keeps running.
        /// </summary>
        private void pTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                this.dataCurrentGenericScalePanel1.WeightValue = pScale.Weight.TrimStart(' ');
                this.dataCurrentGenericScalePanel1.PointsValue = pScale.InternalConversion;
            }
            catch(Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
    }
}
