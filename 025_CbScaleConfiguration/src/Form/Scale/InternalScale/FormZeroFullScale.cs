/*
 * Runs a two-point calibration of a Scale, first zero and then full scale, followed by confirm or
 * cancel. Init saves and clears the scale's weight lock, fills the three panels and starts a timer
 * that polls the live weight. The zero button records the empty reading and is the only thing that
 * enables the full-scale button. That button records the reference weight and enables confirm.
 * Confirm and cancel both restore the saved lock and close the form.
 */
namespace CbScaleConfiguration.Form.Scale.InternalScale
{
    using CbScaleCommunication;
    using DorteTor.AdvUIControls;
    using Log;
    using CbScaleConfiguration.Resource;
    using Resource = CbScaleConfiguration.Resource.Resource;
    using Renvaren.UIElements;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal partial class FormZeroFullScale : System.Windows.Forms.Form
    {
        private AdvKeyboard pKey;
        /// <summary>
        /// Set only by Init, which must run before the form is used, since every handler and the
        /// timer dereference it.
        /// </summary>
        private Scale pScale;
        /// <summary>
        /// Lock state at open time, restored in the finally blocks of confirm and cancel.
        /// </summary>
        private bool pWasBlocked;

        private void InitKeyboard()
        {
            this.pKey = new AdvKeyboard(this);
            // Only the full-scale panel gets the keyboard; the zero panel's weight field is
            // disabled in the designer.
            this.genericScalePanelFullScale.InitKeyboard(this.pKey);
        }

        public FormZeroFullScale()
        {
            this.InitializeComponent();
        }

        internal void Init(Scale scale)
        {
            this.pScale = scale;
            // Read before unlocking, so the original state survives until the form closes.
            this.pWasBlocked = this.pScale.IsWeightLocked;
            if (this.pWasBlocked)
            {
                this.pScale.WeightUnLock();
            }
            this.InitKeyboard();
            AdvUICaption caption1 = this.uiLabelZeroFullScale;
            caption1.Text = caption1.Text + this.pScale.InstanceName.ToString();
            GenericScalePanel panel1 = this.genericScalePanelZero;
            // A label "X" with unit kg becomes "X (kg)".
            panel1.WeightName = panel1.WeightName + " (" + this.pScale.MainMeasureUnit + ")";
            this.genericScalePanelZero.ParamName = Resource.MyNameEmptyScale;
            this.genericScalePanelZero.EnableButton = true;
            GenericScalePanel panel2 = this.genericScalePanelFullScale;
            panel2.WeightName = panel2.WeightName + " (" + this.pScale.MainMeasureUnit + ")";
            this.genericScalePanelFullScale.ParamName = Resource.MyNameFullScale;
            // Keeps zero first: this button turns on only after RecordZero returns.
            this.genericScalePanelFullScale.EnableButton = false;
            // Capacity is offered as the default reference weight, and the user may edit it.
            this.genericScalePanelFullScale.WeightValue = this.pScale.Capacity;
            // TrimStart drops only leading spaces, e.g. "   12.5" becomes "12.5".
            this.dataCurrentGenericScalePanel1.WeightValue = this.pScale.Weight.TrimStart(new char[] { ' ' });
            this.dataCurrentGenericScalePanel1.PointsValue = this.pScale.InternalConversion;
            // Polling starts last, once the panels are filled, and runs about three times a
            // second.
            this.pTimer.Interval = 300;
            this.pTimer.Enabled = true;
        }

        private void dataCurrentGenericScalePanel1_ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.pTimer.Enabled = false;
                this.pScale.ResetSampling();
            }
            catch (Exception exception1)
            {
                LogFile.ShowError(exception1);
            }
            finally
            {
                // Runs even if ResetSampling throws, so the lock is restored and the form always
                // closes.
                if (this.pWasBlocked)
                {
                    this.pScale.WeightLock();
                }
                this.Close();
            }
        }

        private void dataCurrentGenericScalePanel1_ButtonConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                this.pTimer.Enabled = false;
                this.dataCurrentGenericScalePanel1.EnableButtonConfirm = false;
                // A false result only shows an error. LoadParameters runs only on success, and
                // either way the form closes afterwards.
                if (!this.pScale.FinishCalibration())
                {
                    DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(Resource.err_FinishCalibration);
                }
                else
                {
                    this.pScale.LoadParameters();
                    DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(Resource.CalibrationSuccess);
                }
            }
            catch (Exception exception1)
            {
                LogFile.ShowError(exception1);
            }
            finally
            {
                if (this.pWasBlocked)
                {
                    this.pScale.WeightLock();
                }
                this.Close();
            }
        }

        private void genericScalePanelFullScale_ButtonCalibrate_Click(object sender, EventArgs e)
        {
            try
            {
                // Only null or empty text is rejected, and any other text goes to
                // CalibrationWeight as is.
                if (string.IsNullOrEmpty(this.genericScalePanelFullScale.WeightValue))
                {
                    DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(Resource.err_weightEmpty);
                }
                else
                {
                    // Disabled before the scale calls, so if one throws, the button stays off and
                    // only cancel remains.
                    this.genericScalePanelFullScale.EnableButton = false;
                    this.genericScalePanelFullScale.PointsValue = this.pScale.GetSamplingValue();
                    this.pScale.CalibrationWeight = this.genericScalePanelFullScale.WeightValue;
                    this.pScale.RecordFullScale();
                    // Reached only if RecordFullScale returned without an exception.
                    this.dataCurrentGenericScalePanel1.EnableButtonConfirm = true;
                }
            }
            catch (Exception exception1)
            {
                LogFile.ShowError(exception1);
            }
        }

        private void genericScalePanelZero_ButtonCalibrate_Click(object sender, EventArgs e)
        {
            try
            {
                // The raw sample shown here is overwritten with InternalConversion once RecordZero
                // succeeds.
                this.pScale.ResetSampling();
                this.genericScalePanelZero.PointsValue = this.pScale.GetSamplingValue();
                this.pScale.RecordZero();
                // An exception before this line leaves the zero button enabled, so zeroing can be
                // retried.
                this.genericScalePanelZero.EnableButton = false;
                this.genericScalePanelZero.PointsValue = this.pScale.InternalConversion;
                this.genericScalePanelFullScale.EnableButton = true;
            }
            catch (Exception exception1)
            {
                LogFile.ShowError(exception1);
            }
        }

        private void pTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                this.dataCurrentGenericScalePanel1.WeightValue = this.pScale.Weight.TrimStart(new char[] { ' ' });
                this.dataCurrentGenericScalePanel1.PointsValue = this.pScale.InternalConversion;
            }
            catch (Exception exception1)
            {
                // Errors are logged on each tick and the timer keeps running, so a lasting failure
                // reports every 300 ms.
                LogFile.ShowError(exception1);
            }
        }
    }
}
