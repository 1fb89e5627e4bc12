/*
 * Runs a three-step calibration of a scale on a full-screen form: zero on the empty scale, then a
 * first loading, then full scale, then Confirm. Init fills the panels from the Scale object,
 * unlocks the weight if it was locked, and starts a one-second timer that shows the live weight
 * and internal counts. Each successful calibrate handler disables its own button and enables the
 * next one, so the steps can only run in order. Cancel and Confirm both stop the timer, re-lock
 * the weight if pWasBlocked is set, and close the form.
 */
using System;
using System.Windows.Forms;

using CbScaleConfiguration;
using CbScaleConfiguration.Resource;

using Log;
using DorteTor.AdvUIControls;

using CbScaleCommunication;

namespace CbScaleConfiguration.Form.Scale.InternalScale
{
    using Scale = CbScaleCommunication.Scale;
    using Resource = CbScaleConfiguration.Resource.Resource;

	internal class FormLinearized1PT : System.Windows.Forms.Form
	{
        /// <summary>
        /// One keyboard, created in InitKeyboard, is shared by the first-loading and full-scale
        /// panels.
        /// </summary>
        private AdvKeyboard pKey = null;
        private Scale pScale = null;

        /// <summary>
        /// Lock state of the scale's weight when Init ran; Cancel and Confirm re-lock only when
        /// this is true.
        /// </summary>
        private Boolean pWasBlocked;

		#region FormDesigner
		private System.ComponentModel.IContainer components;
		private AdvUIElementPanelControl uiElementPanelControlLinearized1PT;
		private System.Windows.Forms.Timer pTimer;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private AdvUICaption uiLabelLinearized1PT;
        private GenericScalePanel genericScalePanelZero;
        private GenericScalePanel genericScalePanel1StLoading;
        private DataCurrentGenericScalePanel dataCurrentGenericScalePanel1;
        private GenericScalePanel genericScalePanelFullScale;
        #endregion // FormDesigner

        /// <summary>
        /// The zero panel gets no keyboard; its weight entry is turned off in InitializeComponent
        /// with WeightEnabled = false.
        /// </summary>
        private void InitKeyboard()
        {
            pKey = new AdvKeyboard(this); //створюєм клавіатуру
            this.genericScalePanelFullScale.InitKeyboard(pKey);
            this.genericScalePanel1StLoading.InitKeyboard(pKey);
        }


        #region Init
        public FormLinearized1PT()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Must run after construction and before the form is used, because every handler reads
        /// pScale. Label text and unit suffixes are appended with +=, so a second call would append
        /// them twice.
        /// </summary>
        internal void Init(Scale scale)
        {
            //змінюємо текст у відповідному лейблі
            this.pScale = scale;
            uiLabelLinearized1PT.Text += scale.InstanceName.ToString();
            this.genericScalePanelZero.WeightName += (" (" + this.pScale.MainMeasureUnit + ")");
            this.genericScalePanel1StLoading.WeightName += (" (" + this.pScale.MainMeasureUnit + ")");
            this.genericScalePanelFullScale.WeightName += (" (" + this.pScale.MainMeasureUnit + ")");
            
            //розблоковуємо вагу, якщо вона була заблокована
            pWasBlocked = pScale.IsWeightLocked;
            // The weight is unlocked for the whole session and re-locked only in the Cancel and
            // Confirm handlers.
            if (pWasBlocked)
            {
                pScale.WeightUnLock();
            }

            this.genericScalePanelZero.ParamName = Resource.MyNameEmptyScale;
            this.genericScalePanelFullScale.ParamName = Resource.MyNameFullScale;
            this.genericScalePanel1StLoading.ParamName = Resource.MyName1StLoading;

            // Full scale defaults to the scale capacity. Its button stays off until the first
            // loading has been recorded.
            this.genericScalePanelFullScale.WeightValue = pScale.Capacity;
            this.genericScalePanelFullScale.WeightValue = pScale.Capacity;
            this.genericScalePanelFullScale.PointsValue = "";
            this.genericScalePanelFullScale.EnableButton = false;
            // This float.Parse is outside any try, so a capacity string that is not a number makes
            // Init throw to its caller.
            float lFloatFullScale = float.Parse(this.genericScalePanelFullScale.WeightValue);
            
            this.genericScalePanel1StLoading.WeightValue = pScale.PARAM_P_INTC;
            float lFloatFirstLoading = float.Parse(this.genericScalePanel1StLoading.WeightValue);
            // Fallback chain for the first-loading weight. If PARAM_P_INTC is "0", PARAM_MAX1 is
            // tried. If that is also 0 or equals the full scale, half the full scale is used; for
            // example, capacity "30" gives "15".
            if (lFloatFirstLoading == 0)
            {
                this.genericScalePanel1StLoading.WeightValue = pScale.PARAM_MAX1;
                lFloatFirstLoading = float.Parse(this.genericScalePanel1StLoading.WeightValue);
                if (lFloatFirstLoading == 0 || lFloatFirstLoading == lFloatFullScale)
                {
                    this.genericScalePanel1StLoading.WeightValue = String.Format("{0}", lFloatFullScale / 2);
                }
            }
            this.genericScalePanel1StLoading.ParamName = Resource.MyName1StLoading;
            this.genericScalePanel1StLoading.PointsValue = "";
            this.genericScalePanel1StLoading.EnableButton = false;
            
            //инициализируем клавиатуру
            InitKeyboard();
            pTimer.Enabled = true;
        }

        #endregion //Init

        /// <summary>
        /// Step one: reset sampling, show the sampled counts, record zero, then open the
        /// first-loading step.
        /// </summary>
        private void genericScalePanelZero_ButtonCalibrate_Click(object sender, EventArgs e)
        {
            try
            {
                this.genericScalePanelZero.EnableButton = false;
                //Сбрасываем сэмплинг
                pScale.ResetSampling();
                //Получаем текущее знач.
                this.genericScalePanelZero.PointsValue = pScale.GetSamplingValue();
                pScale.RecordZero();
                this.genericScalePanel1StLoading.EnableButton = true;
            }
            catch (Exception aEx)
            {
                LogFile.ShowError(aEx);
            }

        }

        private void genericScalePanel1StLoading_ButtonCalibrate_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty weight is refused before any scale call. The button stays enabled so
                // the user can type a value and retry.
                if (String.IsNullOrEmpty(this.genericScalePanel1StLoading.WeightValue))
                {
                    Messagebox.OkMessage.ShowDialog(Resource.err_weightEmpty);
                    return;
                }
                this.genericScalePanel1StLoading.EnableButton = false;
                // The sampled counts are shown first, then the typed weight is passed to the scale
                // as a string before RecordIntermediate1 runs.
                this.genericScalePanel1StLoading.PointsValue = pScale.GetSamplingValue();
                // Устанавливаем значение грузика калибровки
                pScale.CalibrationWeight = this.genericScalePanel1StLoading.WeightValue;
                // Full scale becomes available only if this record call does not throw.
                pScale.RecordIntermediate1();
                this.genericScalePanelFullScale.EnableButton = true;
            }
            catch (Exception aEx)
            {
                LogFile.ShowError(aEx);
            }
        }

        /// <summary>
        /// Step three follows the same pattern as the first loading but calls RecordFullScale, and
        /// on success enables Confirm.
        /// </summary>
        private void genericScalePanelFullScale_ButtonCalibrate_Click(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(this.genericScalePanelFullScale.WeightValue))
                {
                    Messagebox.OkMessage.ShowDialog(Resource.err_weightEmpty);
                    return;
                }

                this.genericScalePanelFullScale.EnableButton = false;
                this.genericScalePanelFullScale.PointsValue = pScale.GetSamplingValue();

                // Устанавливаем значение грузика калибровки
                pScale.CalibrationWeight = this.genericScalePanelFullScale.WeightValue;
                
                pScale.RecordFullScale();
                this.dataCurrentGenericScalePanel1.EnableButtonConfirm = true;
            }
            catch (Exception lEx)
            {
                LogFile.ShowError(lEx);
            }
        }

        /// <summary>
        /// Stops live updates and resets sampling. The finally block restores the lock state and
        /// closes the form even if the reset throws.
        /// </summary>
        private void dataCurrentGenericScalePanel1_ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                pTimer.Enabled = false;
                //Сбрасываем сэмплинг
                pScale.ResetSampling();
            }
            catch (Exception aEx)
            {
                LogFile.ShowError(aEx);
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
        /// FinishCalibration returning false only shows an error. On true, parameters are reloaded
        /// from the scale before the success message. Either way the form closes.
        /// </summary>
        private void dataCurrentGenericScalePanel1_ButtonConfirm_ClickdataCurrentGenericScalePanel1_ButtonConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                pTimer.Enabled = false;
                this.dataCurrentGenericScalePanel1.EnableButtonConfirm = false;

                if (!pScale.FinishCalibration())
                {
                    Messagebox.OkMessage.ShowDialog(Resource.err_FinishCalibration);
                }
                else
                {
                    pScale.LoadParameters();
                    Messagebox.OkMessage.ShowDialog(Resource.CalibrationSuccess);
                }
            }
            catch (Exception lEx)
            {
                LogFile.ShowError(lEx);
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
        /// Fires every 1000 ms while the timer is enabled. Leading spaces are trimmed from the
        /// weight string, and an error is shown on each failing tick.
        /// </summary>
        private void pTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                this.dataCurrentGenericScalePanel1.WeightValue = pScale.Weight.TrimStart(new char[] { ' ' });
                this.dataCurrentGenericScalePanel1.PointsValue = pScale.InternalConversion;
            }
            catch (Exception lEx)
            {
                LogFile.ShowError(lEx);
            }
        }

        #region Form Designer Generated Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The grid has a fixed 40-pixel caption row, then four equal percent rows: the zero,
		/// first-loading and full-scale panels, and the live-data panel at the bottom.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLinearized1PT));
            this.uiElementPanelControlLinearized1PT = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelLinearized1PT = new DorteTor.AdvUIControls.AdvUICaption();
            this.genericScalePanelZero = new CbScaleConfiguration.Form.Scale.InternalScale.GenericScalePanel();
            this.genericScalePanel1StLoading = new CbScaleConfiguration.Form.Scale.InternalScale.GenericScalePanel();
            this.genericScalePanelFullScale = new CbScaleConfiguration.Form.Scale.InternalScale.GenericScalePanel();
            this.dataCurrentGenericScalePanel1 = new CbScaleConfiguration.Form.Scale.InternalScale.DataCurrentGenericScalePanel();
            this.pTimer = new System.Windows.Forms.Timer();
            this.uiElementPanelControlLinearized1PT.SuspendElementLayout();
            this.genericScalePanelZero.SuspendLayout();
            this.genericScalePanel1StLoading.SuspendLayout();
            this.genericScalePanelFullScale.SuspendLayout();
            this.dataCurrentGenericScalePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControlLinearized1PT
            // 
            this.uiElementPanelControlLinearized1PT.Children.Add(this.uiGridPanel1);
            resources.ApplyResources(this.uiElementPanelControlLinearized1PT, "uiElementPanelControlLinearized1PT");
            this.uiElementPanelControlLinearized1PT.Name = "uiElementPanelControlLinearized1PT";
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiLabelLinearized1PT, 0, 0);
            this.uiGridPanel1.Children.Add(this.genericScalePanelZero, 0, 1);
            this.uiGridPanel1.Children.Add(this.genericScalePanel1StLoading, 0, 2);
            this.uiGridPanel1.Children.Add(this.genericScalePanelFullScale, 0, 3);
            this.uiGridPanel1.Children.Add(this.dataCurrentGenericScalePanel1, 0, 4);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40, Renvaren.UIElements.GridLineValueType.Fixed, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            // 
            // uiLabelLinearized1PT
            // 
            this.uiLabelLinearized1PT.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiLabelLinearized1PT.Name = "uiLabelLinearized1PT";
            resources.ApplyResources(this.uiLabelLinearized1PT, "uiLabelLinearized1PT");
            // 
            // genericScalePanelZero
            // 
            this.genericScalePanelZero.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 3, 3, 3, 3, 634, 104);
            this.genericScalePanelZero.Name = "genericScalePanelZero";
            this.genericScalePanelZero.Padding = new Renvaren.UIElements.Thickness(0);
            this.genericScalePanelZero.TabIndex = 1;
            this.genericScalePanelZero.WeightEnabled = false;
            this.genericScalePanelZero.WeightKeyboardPosition = DorteTor.AdvUIControls.AdvUITextBox.KeyboardPositionEnum.BOTTOM;
            this.genericScalePanelZero.ButtonCalibrate_Click += new System.EventHandler(this.genericScalePanelZero_ButtonCalibrate_Click);
            // 
            // genericScalePanel1StLoading
            // 
            this.genericScalePanel1StLoading.EnableButton = false;
            this.genericScalePanel1StLoading.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 3, 3, 3, 3, 634, 104);
            this.genericScalePanel1StLoading.Name = "genericScalePanel1StLoading";
            this.genericScalePanel1StLoading.Padding = new Renvaren.UIElements.Thickness(0);
            this.genericScalePanel1StLoading.TabIndex = 3;
            this.genericScalePanel1StLoading.WeightKeyboardPosition = DorteTor.AdvUIControls.AdvUITextBox.KeyboardPositionEnum.BOTTOM;
            this.genericScalePanel1StLoading.ButtonCalibrate_Click += new System.EventHandler(this.genericScalePanel1StLoading_ButtonCalibrate_Click);
            // 
            // genericScalePanelFullScale
            // 
            this.genericScalePanelFullScale.EnableButton = false;
            this.genericScalePanelFullScale.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 3, 3, 3, 3, 634, 104);
            this.genericScalePanelFullScale.Name = "genericScalePanelFullScale";
            this.genericScalePanelFullScale.Padding = new Renvaren.UIElements.Thickness(0);
            this.genericScalePanelFullScale.TabIndex = 3;
            this.genericScalePanelFullScale.WeightKeyboardPosition = DorteTor.AdvUIControls.AdvUITextBox.KeyboardPositionEnum.BOTTOM;
            this.genericScalePanelFullScale.ButtonCalibrate_Click += new System.EventHandler(this.genericScalePanelFullScale_ButtonCalibrate_Click);
            // 
            // dataCurrentGenericScalePanel1
            // 
            this.dataCurrentGenericScalePanel1.EnableButtonConfirm = false;
            this.dataCurrentGenericScalePanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 3, 3, 3, 3, 634, 104);
            this.dataCurrentGenericScalePanel1.Name = "dataCurrentGenericScalePanel1";
            this.dataCurrentGenericScalePanel1.TabIndex = 2;
            this.dataCurrentGenericScalePanel1.ButtonCancel_Click += new System.EventHandler(this.dataCurrentGenericScalePanel1_ButtonCancel_Click);
            this.dataCurrentGenericScalePanel1.ButtonConfirm_Click += new System.EventHandler(this.dataCurrentGenericScalePanel1_ButtonConfirm_ClickdataCurrentGenericScalePanel1_ButtonConfirm_Click);
            // 
            // pTimer
            // 
            this.pTimer.Interval = 1000;
            this.pTimer.Tick += new System.EventHandler(this.pTimer_Tick);
            // 
            // FormLinearized1PT
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControlLinearized1PT);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormLinearized1PT";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControlLinearized1PT.ResumeElementLayout(false);
            this.genericScalePanelZero.ResumeLayout();
            this.genericScalePanel1StLoading.ResumeLayout();
            this.genericScalePanelFullScale.ResumeLayout();
            this.dataCurrentGenericScalePanel1.ResumeLayout();
            this.ResumeLayout(false);

        }
		#endregion // Form Designer Generated Code
	}
}
