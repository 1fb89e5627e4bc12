/*
 * Runs a step-by-step hysteresis calibration of a scale that records two intermediate points on
 * the way up and again on the way down. Init binds the scale, unlocks its weight if it was locked,
 * prefills the reference weights and starts a timer that copies the live weight and internal value
 * into the bottom panel. Each calibrate button samples the scale, passes on its weight, records
 * one point and then enables the next step's button, in the order zero, first loading, second
 * loading, full scale, second unloading, first unloading. The last step enables Confirm, which
 * finishes the calibration. Confirm and Cancel both stop the timer, restore the lock state and
 * close the form.
 */
using System;
using System.Windows.Forms;
using Log;
using CbScaleConfiguration.Resource;
using DorteTor.AdvUIControls;
using DorteTor.AdvUIControls.Messagebox;


namespace CbScaleConfiguration.Form.Scale.InternalScale
{
    internal partial class FormHysteresis2PT : System.Windows.Forms.Form
    {
        /// <summary>
        /// One on-screen keyboard, created in InitKeyboard and shared by the five editable weight
        /// panels.
        /// </summary>
        private DorteTor.AdvUIControls.AdvKeyboard pKey;
        /// <summary>
        /// The scale being calibrated, set by Init. Every handler and the timer use it, so Init
        /// must run before the form is used.
        /// </summary>
        private CbScaleCommunication.Scale pScale;
        /// <summary>
        /// Holds whether the scale's weight was locked when Init ran. Cancel and Confirm relock it
        /// in their finally blocks, so the scale is left in the lock state it was found in.
        /// </summary>
        private bool pWasBlocked;

        /// <summary>
        /// The zero panel gets no keyboard because the designer sets its WeightEnabled to false.
        /// </summary>
        private void InitKeyboard()
        {
            pKey = new DorteTor.AdvUIControls.AdvKeyboard(this);
            genericScalePanelFullScale.InitKeyboard(pKey);
            genericScalePanel1StLoading.InitKeyboard(pKey);
            genericScalePanel1StUnloading.InitKeyboard(pKey);
            genericScalePanel2NdLoading.InitKeyboard(pKey);
            genericScalePanel2NdUnloading.InitKeyboard(pKey);
        }

        //---------------------------------------------
        // constructor
        //---------------------------------------------
        public FormHysteresis2PT()
        {
            InitializeComponent();
        }
        //---------------------------------------------
        // eventy
        //---------------------------------------------
        private void genericScalePanelZero_ButtonCalibrate_Click(object sender, EventArgs e)
        {
            try
            {
                // The button is disabled first so a second tap cannot record zero twice. Sampling
                // is reset before the read, so the points shown come from a fresh sample taken
                // before RecordZero.
                genericScalePanelZero.EnableButton = false;
                pScale.ResetSampling();
                genericScalePanelZero.PointsValue = pScale.GetSamplingValue();
                pScale.RecordZero();
                genericScalePanel1StLoading.EnableButton = true;
            }
            catch (Exception ex)
            {
                // Enabling the next step is the last statement in the try block, so if any call
                // above it throws, the next step's button stays disabled.
                LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// The loading and unloading handlers below share one pattern. An empty weight gets a
        /// message and returns with this button still enabled, so the user can correct the weight
        /// and retry. Otherwise the handler disables this step, shows the sampled points, passes
        /// the weight through CalibrationWeight and calls the matching Record method, then enables
        /// the next step.
        /// </summary>
        private void genericScalePanel1StLoading_ButtonCalibrate_Click(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(genericScalePanel1StLoading.WeightValue))
                {
                    DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(Resource.Resource.err_weightEmpty);
                    return;
                }

                genericScalePanel1StLoading.EnableButton = false;
                genericScalePanel1StLoading.PointsValue = pScale.GetSamplingValue();
                // CalibrationWeight is assigned before RecordIntermediate1 so the weight is
                // already in place when the point is recorded. Every later step keeps the same
                // order.
                pScale.CalibrationWeight = genericScalePanel1StLoading.WeightValue;
                pScale.RecordIntermediate1();
                genericScalePanel2NdLoading.EnableButton = true;
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void genericScalePanel2NdLoading_ButtonCalibrate_Click(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(genericScalePanel2NdLoading.WeightValue))
                {
                    DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(Resource.Resource.err_weightEmpty);
                    return;
                }

                genericScalePanel2NdLoading.EnableButton = false;
                genericScalePanel2NdLoading.PointsValue = pScale.GetSamplingValue();
                pScale.CalibrationWeight = genericScalePanel2NdLoading.WeightValue;
                pScale.RecordIntermediate2();
                genericScalePanelFullScale.EnableButton = true;
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void genericScalePanelFullScale_ButtonCalibrate_Click(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(genericScalePanelFullScale.WeightValue))
                {
                    DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(Resource.Resource.err_weightEmpty);
                    return;
                }

                genericScalePanelFullScale.EnableButton = false;
                genericScalePanelFullScale.PointsValue = pScale.GetSamplingValue();
                pScale.CalibrationWeight = genericScalePanelFullScale.WeightValue;
                pScale.RecordFullScale();
                // After full scale the chain turns to unloading, and it starts with the second
                // intermediate point.
                genericScalePanel2NdUnloading.EnableButton = true;
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void genericScalePanel2NdUnloading_ButtonCalibrate_Click(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(genericScalePanel2NdUnloading.WeightValue))
                {
                    DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(Resource.Resource.err_weightEmpty);
                    return;
                }

                genericScalePanel2NdUnloading.EnableButton = false;
                genericScalePanel2NdUnloading.PointsValue = pScale.GetSamplingValue();
                pScale.CalibrationWeight = genericScalePanel2NdUnloading.WeightValue;
                pScale.RecordUnloadIntermediate2();
                // Unloading runs in reverse order, so the second intermediate point is recorded
                // before the first.
                genericScalePanel1StUnloading.EnableButton = true;
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        private void genericScalePanel1StUnloading_ButtonCalibrate_Click(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(genericScalePanel1StUnloading.WeightValue))
                {
                    DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(Resource.Resource.err_weightEmpty);
                    return;
                }

                genericScalePanel1StUnloading.EnableButton = false;
                genericScalePanel1StUnloading.PointsValue = pScale.GetSamplingValue();
                pScale.CalibrationWeight = genericScalePanel1StUnloading.WeightValue;
                pScale.RecordUnloadIntermediate1();

                // No calibrate button follows this step, so the final point enables Confirm
                // instead.
                dataCurrentGenericScalePanel1.EnableButtonConfirm = true;
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }


        /// <summary>
        /// Stops the timer and resets sampling without recording anything. The finally block
        /// relocks the scale if needed and closes the form even when the reset throws.
        /// </summary>
        private void dataCurrentGenericScalePanel1_ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                pTimer.Enabled = false;
                pScale.ResetSampling();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
            finally
            {
                if (pWasBlocked)
                {
                    pScale.WeightLock();
                }

                this.Close();
            }

        }

        /// <summary>
        /// Confirm is disabled before finishing so a repeated tap cannot call FinishCalibration
        /// twice. On success, LoadParameters reloads the scale's parameters before the success
        /// message is shown. On failure, only an error message is shown. In both cases the finally
        /// block relocks the scale if needed and closes the form.
        /// </summary>
        private void dataCurrentGenericScalePanel1_ButtonConfirm_ClickdataCurrentGenericScalePanel1_ButtonConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                pTimer.Enabled = false;
                dataCurrentGenericScalePanel1.EnableButtonConfirm = false;
                if (!pScale.FinishCalibration())
                {
                    DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(Resource.Resource.err_FinishCalibration);
                }
                else
                {
                    pScale.LoadParameters();
                    DorteTor.AdvUIControls.Messagebox.OkMessage.ShowDialog(Resource.Resource.CalibrationSuccess);
                }
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
            finally
            {
                if (pWasBlocked)
                {
                    pScale.WeightLock();
                }
                this.Close();
            }
        }


        //---------------------------------------------
        // funkcni metody
        //---------------------------------------------
        internal void Init(CbScaleCommunication.Scale scale)
        {
            pScale = scale;
            genericScalePanelZero.ParamName = Resource.Resource.MyNameEmptyScale;
            genericScalePanelFullScale.ParamName = Resource.Resource.MyNameFullScale;
            genericScalePanel1StLoading.ParamName = Resource.Resource.MyName1StLoading;
            genericScalePanel2NdLoading.ParamName = Resource.Resource.MyName2NdLoading;
            genericScalePanel1StUnloading.ParamName = Resource.Resource.MyName1StLoading;
            genericScalePanel2NdUnloading.ParamName = Resource.Resource.MyName2NdUnloading;
            uiLabelHysteresis2PT.Text += pScale.InstanceName.ToString();
            // The lock state is stored before unlocking so that Cancel and Confirm can restore it
            // later.
            pWasBlocked = pScale.IsWeightLocked;
            if (pWasBlocked)
            {
                pScale.WeightUnLock();
            }
            // Capacity becomes the full-scale weight and also the maximum that the fallbacks below
            // compare against.
            genericScalePanelFullScale.WeightValue = pScale.Capacity;
            float maximum = float.Parse(genericScalePanelFullScale.WeightValue);

            //probare Intermediate
            genericScalePanel1StLoading.WeightValue = pScale.PARAM_P_INTC;
            // The first loading weight falls back in order: stored P_INTC, then MAX1, then half of
            // capacity when MAX1 is zero or equals capacity. For example, capacity 30 with P_INTC
            // 0 and MAX1 30 gives 15.
            float probarIntermediate = float.Parse(genericScalePanel1StLoading.WeightValue);
            if (probarIntermediate == 0)
            {
                genericScalePanel1StLoading.WeightValue = pScale.PARAM_MAX1;
                probarIntermediate = float.Parse(genericScalePanel1StLoading.WeightValue);
                if (probarIntermediate == 0 || probarIntermediate == maximum)
                {
                    //nemelo by existovat
                    genericScalePanel1StLoading.WeightValue = String.Format("{0}", (maximum * (1.0f / 2.0f)));
                    probarIntermediate = float.Parse(genericScalePanel1StLoading.WeightValue);
                }
            }

            // The second loading weight uses the same fallback with two thirds instead of half.
            // For example, capacity 30 with P_INT2C 0 and MAX2 0 gives 20.
            genericScalePanel2NdLoading.WeightValue = pScale.PARAM_P_INT2C;
            float loading = float.Parse(genericScalePanel2NdLoading.WeightValue);
            if (loading == 0)
            {
                genericScalePanel2NdLoading.WeightValue = pScale.PARAM_MAX2;
                loading = float.Parse(genericScalePanel2NdLoading.WeightValue);
                if (loading == 0 || loading == maximum)
                {
                    genericScalePanel2NdLoading.WeightValue = String.Format("{0}", (maximum * 2.0f / 3.0f));
                    loading = float.Parse(genericScalePanel2NdLoading.WeightValue);
                }
            }

            genericScalePanel2NdUnloading.WeightValue = pScale.PARAM_P_INT2S;
            float unloading = float.Parse(genericScalePanel2NdUnloading.WeightValue);
            // A stored zero copies the second loading weight, so with the example above this panel
            // defaults to 20 as well.
            if (unloading == 0)
            {
                unloading = loading;
                genericScalePanel2NdUnloading.WeightValue = String.Format("{0}", unloading);
            }

            genericScalePanel1StUnloading.WeightValue = pScale.PARAM_P_INTS;
            float probarIntermediateUnload = float.Parse(genericScalePanel1StUnloading.WeightValue);
            // A stored zero copies the first loading weight after its fallbacks, for example 15,
            // so the down-going points mirror the up-going ones.
            if (probarIntermediateUnload == 0)
            {
                probarIntermediateUnload = probarIntermediate;
                genericScalePanel1StUnloading.WeightValue = String.Format("{0}", probarIntermediateUnload);
            }

            // Appends the scale's main unit in parentheses to each weight label.
            genericScalePanelZero.WeightName += " (" + pScale.MainMeasureUnit + ")";
            genericScalePanel1StLoading.WeightName += " (" + pScale.MainMeasureUnit + ")";
            genericScalePanel2NdLoading.WeightName += " (" + pScale.MainMeasureUnit + ")";
            genericScalePanel1StUnloading.WeightName += " (" + pScale.MainMeasureUnit + ")";
            genericScalePanel2NdUnloading.WeightName += " (" + pScale.MainMeasureUnit + ")";
            genericScalePanelFullScale.WeightName += " (" + pScale.MainMeasureUnit + ")";
            InitKeyboard();

            // The timer starts last, after pScale, the panels and the keyboard are all set up.
            pTimer.Enabled = true;
        }


        //---------------------------------------------
        // eventy
        //---------------------------------------------
        private void pTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The designer sets Interval to 1000, so this runs about once a second while the
                // timer is enabled. Leading spaces are trimmed from the weight string, and a
                // failure is logged for that tick only, without stopping the timer.
                dataCurrentGenericScalePanel1.WeightValue = pScale.Weight.TrimStart(' ');
                dataCurrentGenericScalePanel1.PointsValue = pScale.InternalConversion;
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
    }
}
