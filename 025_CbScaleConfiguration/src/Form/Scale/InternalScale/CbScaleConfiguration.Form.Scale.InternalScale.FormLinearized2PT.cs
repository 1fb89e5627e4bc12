/*
 * Runs a four-point calibration of a scale: the empty scale, a first and a second intermediate
 * load and the full load are recorded in that order, and each step's button is enabled only when
 * the previous step has succeeded. Init must be called before the form is used; it stores the
 * scale, unlocks weight if it was locked, fills each panel with a suggested reference weight and
 * starts the timer that shows the live weight and internal conversion. Confirm becomes available
 * only after the full-scale step; it asks the scale to finish the calibration and reload its
 * parameters. Cancel and confirm both restore the lock state saved in Init and close the form.
 */
using System;
using System.Windows.Forms;
using CbScaleCommunication;
using DorteTor.AdvUIControls;
using Log;

namespace CbScaleConfiguration.Form.Scale.InternalScale
{
	internal partial class FormLinearized2PT : System.Windows.Forms.Form
	{
		#region VARIABLES
		/// <summary>
		/// One on-screen keyboard, created in InitKeyboard and shared by the three panels whose
		/// reference weight can be typed; the empty-scale panel gets none because its weight entry
		/// is disabled in the designer.
		/// </summary>
		private DorteTor.AdvUIControls.AdvKeyboard pKey = null;
        /// <summary>
        /// Null until Init assigns it; every click handler and the timer tick dereference it, so
        /// Init must run before the form is shown.
        /// </summary>
        private CbScaleCommunication.Scale pScale = null;
        /// <summary>
        /// Whether the scale was weight-locked when Init ran; Init unlocks it so that calibration
        /// can proceed, and cancel and confirm lock it again on the way out.
        /// </summary>
        private bool pWasBlocked;
		#endregion

		#region INIT
		//
        // nastaveni klavesnice
        //
        private void InitKeyboard()
        {
            pKey = new AdvKeyboard(this);
            genericScalePanelFullScale.InitKeyboard(pKey);
            genericScalePanel1StLoading.InitKeyboard(pKey);
            genericScalePanel2NdLoading.InitKeyboard(pKey);
        }
		#endregion

		#region CONSTRUCTOR
		//
        // konstruktor
        //
        public FormLinearized2PT()
        {
            InitializeComponent();
        }
		#endregion

		#region SCALE
		#region CALIBRATE EMPTY SCALE
        //
        // impuls vaha se prazdnou miskou
        //
        private void genericScalePanelZero_ButtonCalibrate_Click(object sender, EventArgs e)
        {
            try
            {
                // The button is disabled before any scale call, so if one of them throws, this
                // step stays off, the next step stays disabled and the error is only reported
                // through LogFile.
                genericScalePanelZero.EnableButton = false;
                // Sampling is reset first; the points value shown is read before RecordZero runs.
                pScale.ResetSampling();
                genericScalePanelZero.PointsValue = pScale.GetSamplingValue();
                pScale.RecordZero();
                // Only now may the first loading be calibrated; the chain continues first loading,
                // second loading, full scale, then confirm.
                genericScalePanel1StLoading.EnableButton = true;
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
		}
		#endregion

		#region CALIBRATE 1st LOADING
        //
        // impuls vaha se prvni zatezi
        //
        private void genericScalePanel1StLoading_ButtonCalibrate_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty weight field stops the step with a message and leaves the button
                // enabled, so the operator can type a weight and press again; a non-empty value is
                // handed to the scale as text, not parsed here.
                if (string.IsNullOrEmpty(genericScalePanel1StLoading.WeightValue))
                {
                    DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(CbScaleConfiguration.Resource.Resource.err_weightEmpty);
                    return;
                }
                genericScalePanel1StLoading.EnableButton = false;
                genericScalePanel1StLoading.PointsValue = pScale.GetSamplingValue();
                // The reference weight is set before the record call, so that call sees this
                // step's weight rather than the weight left over from an earlier step.
                pScale.CalibrationWeight = genericScalePanel1StLoading.WeightValue;
                pScale.RecordIntermediate1();
                genericScalePanel2NdLoading.EnableButton = true;
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
		}
		#endregion

		#region CALIBRATE 2nd LOADING
        //
        // impuls vaha se druhou zatezi
        //
        private void genericScalePanel2NdLoading_ButtonCalibrate_Click(object sender, EventArgs e)
        {
            try
            {
                // Same empty-weight guard as the first loading; the button stays enabled for a
                // retry.
                if (string.IsNullOrEmpty(genericScalePanel2NdLoading.WeightValue))
                {
                    DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(CbScaleConfiguration.Resource.Resource.err_weightEmpty);
                    return;
                }
                genericScalePanel2NdLoading.EnableButton = false;
                genericScalePanel2NdLoading.PointsValue = pScale.GetSamplingValue();
                // Same order as the first loading: weight first, then the record call for the
                // second intermediate point.
                pScale.CalibrationWeight = genericScalePanel2NdLoading.WeightValue;
                pScale.RecordIntermediate2();
                genericScalePanelFullScale.EnableButton = true;
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
		#endregion

		#region CALIBRATE FULL SCALE
        //
        // impuls vaha s plnou zatezi
        //
        private void genericScalePanelFullScale_ButtonCalibrate_Click(object sender, EventArgs e)
        {
            try
            {
                // Same guard again; after this step succeeds, only confirm or cancel remain.
                if (string.IsNullOrEmpty(genericScalePanelFullScale.WeightValue))
                {
                    DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(CbScaleConfiguration.Resource.Resource.err_weightEmpty);
                    return;
                }
                genericScalePanelFullScale.EnableButton = false;
                genericScalePanelFullScale.PointsValue = pScale.GetSamplingValue();
                pScale.CalibrationWeight = genericScalePanelFullScale.WeightValue;
                pScale.RecordFullScale();
                // enable confirmation button (last step)
                dataCurrentGenericScalePanel1.EnableButtonConfirm = true;
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
		#endregion

		#region CALIBRATION CANCEL
        //
        // stop
        //
        private void dataCurrentGenericScalePanel1_ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The timer is stopped first so that no tick reads the scale while it is reset or
                // after the form closes.
                pTimer.Enabled = false;
                pScale.ResetSampling();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
            finally
            {
                // Runs even when the reset threw, so a scale that was locked before Init is locked
                // again and the form closes in every case.
                if (pWasBlocked)
                {
                    pScale.WeightLock();
                }
                Close();
            }
		}
		#endregion

		#region CALIBRATION CONFIRM
        //
        // kalibrace
        //
        private void dataCurrentGenericScalePanel1_ButtonConfirm_ClickdataCurrentGenericScalePanel1_ButtonConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                // The timer is stopped and confirm disabled before finishing, so a second press
                // cannot start another finish.
                pTimer.Enabled = false;
                dataCurrentGenericScalePanel1.EnableButtonConfirm = false;
                // A false result only shows the error and skips LoadParameters; on success the
                // scale's parameters are reloaded before success is reported.
                if (false == pScale.FinishCalibration())
                {
                    DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(CbScaleConfiguration.Resource.Resource.err_FinishCalibration);
                    
                }
                else
                {
                    pScale.LoadParameters();
                    DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(CbScaleConfiguration.Resource.Resource.CalibrationSuccess);
                }
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
            finally
            {
                // Whether finishing failed, succeeded or threw, the lock state is restored and the
                // form closes, so confirm runs at most once per form.
                if (pWasBlocked)
                {
                    pScale.WeightLock();
                }
                Close();
            }
		}
		#endregion

		#region INIT FORM
        //
        // inicializace vah
        //
        internal void Init(CbScaleCommunication.Scale scale)
        {
            pScale = scale;
            // Appends to the caption text loaded from resources, so calling Init a second time
            // would add the name twice.
            uiLabelLinearized2PT.Text = uiLabelLinearized2PT.Text + pScale.InstanceName.ToString();
            // Saved before unlocking, because after the unlock IsWeightLocked would no longer tell
            // whether the lock must be restored.
            pWasBlocked = pScale.IsWeightLocked;
            if (pWasBlocked == true)
            {
                pScale.WeightUnLock();
            }
            //
            // scale in empty
            //
            genericScalePanelZero.WeightName = genericScalePanelZero.WeightName + " (" + pScale.MainMeasureUnit + ")";
            genericScalePanelZero.ParamName = CbScaleConfiguration.Resource.Resource.MyNameEmptyScale;
            //
            // scale full
            //
            genericScalePanelFullScale.ParamName = CbScaleConfiguration.Resource.Resource.MyNameFullScale;
            genericScalePanel1StLoading.ParamName = CbScaleConfiguration.Resource.Resource.MyName1StLoading;
            genericScalePanel2NdLoading.ParamName = CbScaleConfiguration.Resource.Resource.MyName2NdLoading;
            
            // The full-scale suggestion is the capacity; fC is parsed from it and serves as the
            // fallback base for both intermediate loads. The parses in Init are outside any try,
            // so a non-numeric value throws to the caller of Init.
            genericScalePanelFullScale.WeightValue = pScale.Capacity;
            genericScalePanelFullScale.WeightValue = pScale.Capacity;
            genericScalePanelFullScale.PointsValue = "";
            genericScalePanelFullScale.WeightName = genericScalePanelFullScale.WeightName + " (" + pScale.MainMeasureUnit + ")";
            float fC = float.Parse(genericScalePanelFullScale.WeightValue);
            //
            // scale 1st loading
            //
            genericScalePanel1StLoading.WeightValue = pScale.PARAM_P_INTC;
            // First choice is PARAM_P_INTC; if it parses to 0, PARAM_MAX1 is tried, and if that is
            // 0 or equals the capacity, half the capacity is used: capacity 30 with both
            // parameters at 0 gives 15.
            float f = float.Parse(genericScalePanel1StLoading.WeightValue);
            if (f == 0)
            {
                genericScalePanel1StLoading.WeightValue = pScale.PARAM_MAX1;
                f = float.Parse(genericScalePanel1StLoading.WeightValue);
                if (f == 0 || f == fC)
                {
                    genericScalePanel1StLoading.WeightValue = string.Format("{0}", fC/2);
                }
            }
            genericScalePanel1StLoading.ParamName = CbScaleConfiguration.Resource.Resource.MyName1StLoading;
            genericScalePanel1StLoading.PointsValue = "";
            // Both intermediate buttons start disabled; only a recorded zero enables the first
            // one.
            genericScalePanel1StLoading.EnableButton = false;
            genericScalePanel1StLoading.WeightName = genericScalePanel1StLoading.WeightName + " (" + pScale.MainMeasureUnit + ")";
            //
            // scale 2nd loading
            //
            genericScalePanel2NdLoading.WeightValue = pScale.PARAM_P_INT2C;
            // Same fallback chain with PARAM_P_INT2C, then PARAM_MAX2, then two thirds of
            // capacity: capacity 30 with both parameters at 0 gives 20.
            float f2 = float.Parse(genericScalePanel2NdLoading.WeightValue);
            if (f2 == 0)
            {
                genericScalePanel2NdLoading.WeightValue = pScale.PARAM_MAX2;
                f2 = float.Parse(genericScalePanel2NdLoading.WeightValue);
                if (f2 == 0 || f2 == fC)
                {
                    genericScalePanel2NdLoading.WeightValue = string.Format("{0}", fC * 2 / 3);
                    f2 = float.Parse(genericScalePanel2NdLoading.WeightValue);
                }
            }
            genericScalePanel2NdLoading.ParamName = CbScaleConfiguration.Resource.Resource.MyName2NdLoading;
            genericScalePanel2NdLoading.PointsValue = "";
            genericScalePanel2NdLoading.EnableButton = false;
            genericScalePanel2NdLoading.WeightName = genericScalePanel2NdLoading.WeightName + " (" + pScale.MainMeasureUnit + ")";
            // Keyboard and timer come last, so the timer never ticks before pScale is set.
            InitKeyboard();
            pTimer.Enabled = true;
        }
		#endregion

		#region EVENTS
        //
        // udalost
        //
        private void pTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Called once per timer interval, one second as set in the designer; leading
                // spaces are trimmed from the weight text, and an exception is logged while the
                // timer keeps running, so the next tick tries again.
                dataCurrentGenericScalePanel1.WeightValue = pScale.Weight.TrimStart(' ');
                dataCurrentGenericScalePanel1.PointsValue = pScale.InternalConversion;
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
		#endregion

        #endregion

    }
}
