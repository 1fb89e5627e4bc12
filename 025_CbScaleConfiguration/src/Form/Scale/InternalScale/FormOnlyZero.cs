/*
 * Runs a single-step zero calibration of a scale on a full-screen form. Init unlocks the weight if
 * it was locked, shows the current weight and internal counts at once, and starts a one-second
 * timer that keeps them updated. Calibrate on the zero panel resets sampling, records zero and
 * enables Confirm; Confirm then finishes the calibration and reloads parameters. Cancel only stops
 * the timer and resets sampling. Both buttons re-lock the weight if it was locked at Init and
 * close the form.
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

	internal class FormOnlyZero : System.Windows.Forms.Form
	{
		private Scale pScale = null;

		/// <summary>
		/// Lock state of the scale's weight when Init ran; only when true do Cancel and Confirm
		/// call WeightLock.
		/// </summary>
		private Boolean pWasBlocked;

		#region FormDesigner
		private System.ComponentModel.IContainer components;
		private AdvUIElementPanelControl uiElementPanelControlOnlyZero;
		private System.Windows.Forms.Timer pTimer;
        private Renvaren.UIElements.UIGridPanel uiGridPanel1;
        private AdvUICaption uiLabelOnlyZero;
        private GenericScalePanel genericScalePanelZero;
        private DataCurrentGenericScalePanel dataCurrentGenericScalePanel1;
        #endregion // FormDesigner


        #region Init
        public FormOnlyZero()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Must be called before the form is used, since the handlers read pScale. The live panel
		/// is filled here so values appear before the first tick one second later.
		/// </summary>
		internal void Init(Scale scale)
		{
			//змінюємо текст у відповідному лейблі
			this.pScale = scale;
            this.pWasBlocked = pScale.IsWeightLocked;
            if (this.pWasBlocked)
            {
                this.pScale.WeightUnLock();
            }
            this.genericScalePanelZero.ParamName = Resource.MyNameEmptyScale;

            this.dataCurrentGenericScalePanel1.WeightValue = pScale.Weight.TrimStart(new char[] { ' ' });
            this.dataCurrentGenericScalePanel1.PointsValue = pScale.InternalConversion;


            // The instance name and unit are appended to the designer text, so repeated Init calls
            // would append them again.
            uiLabelOnlyZero.Text += scale.InstanceName.ToString();
            this.genericScalePanelZero.WeightName += (" (" + this.pScale.MainMeasureUnit + ")");

            pTimer.Enabled = true;
		}

        #endregion //Init

        /// <summary>
        /// After RecordZero the panel's points are overwritten with InternalConversion, so it ends
        /// showing the converted value rather than the raw sample.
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
                this.pScale.RecordZero();
                this.genericScalePanelZero.PointsValue = pScale.InternalConversion;

                this.dataCurrentGenericScalePanel1.EnableButtonConfirm = true;
            }
            catch (Exception aEx)
            {
                LogFile.ShowError(aEx);
            }

        }

        /// <summary>
        /// Cancel: the finally block restores the lock state and closes the form even if resetting
        /// the sampling throws.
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
        /// Confirm is disabled first. A false result from FinishCalibration only shows an error; on
        /// success, parameters are reloaded before the success message.
        /// </summary>
        private void dataCurrentGenericScalePanel1_ButtonConfirm_Click(object sender, EventArgs e)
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
        /// Refreshes the live weight, with leading spaces trimmed, and the internal counts every
        /// 1000 ms.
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
		/// The grid rows are a 40-pixel caption, a 120-pixel zero panel, a percent row left empty,
		/// and a 120-pixel live panel in row 3.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOnlyZero));
            this.uiElementPanelControlOnlyZero = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiLabelOnlyZero = new DorteTor.AdvUIControls.AdvUICaption();
            this.genericScalePanelZero = new CbScaleConfiguration.Form.Scale.InternalScale.GenericScalePanel();
            this.dataCurrentGenericScalePanel1 = new CbScaleConfiguration.Form.Scale.InternalScale.DataCurrentGenericScalePanel();
            this.pTimer = new System.Windows.Forms.Timer();
            this.uiElementPanelControlOnlyZero.SuspendElementLayout();
            this.genericScalePanelZero.SuspendLayout();
            this.dataCurrentGenericScalePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControlOnlyZero
            // 
            this.uiElementPanelControlOnlyZero.Children.Add(this.uiGridPanel1);
            resources.ApplyResources(this.uiElementPanelControlOnlyZero, "uiElementPanelControlOnlyZero");
            this.uiElementPanelControlOnlyZero.Name = "uiElementPanelControlOnlyZero";
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiLabelOnlyZero, 0, 0);
            this.uiGridPanel1.Children.Add(this.genericScalePanelZero, 0, 1);
            this.uiGridPanel1.Children.Add(this.dataCurrentGenericScalePanel1, 0, 3);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 480);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(40, Renvaren.UIElements.GridLineValueType.Fixed, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(120, Renvaren.UIElements.GridLineValueType.Fixed, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Percent, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(120, Renvaren.UIElements.GridLineValueType.Fixed, true));
            // 
            // uiLabelOnlyZero
            // 
            this.uiLabelOnlyZero.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
            this.uiLabelOnlyZero.Name = "uiLabelOnlyZero";
            resources.ApplyResources(this.uiLabelOnlyZero, "uiLabelOnlyZero");
            // 
            // genericScalePanelZero
            // 
            this.genericScalePanelZero.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 3, 3, 3, 3, 634, 114);
            this.genericScalePanelZero.Name = "genericScalePanelZero";
            this.genericScalePanelZero.Padding = new Renvaren.UIElements.Thickness(0);
            this.genericScalePanelZero.TabIndex = 1;
            this.genericScalePanelZero.WeightEnabled = false;
            this.genericScalePanelZero.WeightKeyboardPosition = DorteTor.AdvUIControls.AdvUITextBox.KeyboardPositionEnum.BOTTOM;
            this.genericScalePanelZero.ButtonCalibrate_Click += new System.EventHandler(this.genericScalePanelZero_ButtonCalibrate_Click);
            // 
            // dataCurrentGenericScalePanel1
            // 
            this.dataCurrentGenericScalePanel1.EnableButtonConfirm = false;
            this.dataCurrentGenericScalePanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 3, 3, 3, 3, 634, 114);
            this.dataCurrentGenericScalePanel1.Name = "dataCurrentGenericScalePanel1";
            this.dataCurrentGenericScalePanel1.TabIndex = 2;
            this.dataCurrentGenericScalePanel1.ButtonCancel_Click += new System.EventHandler(this.dataCurrentGenericScalePanel1_ButtonCancel_Click);
            this.dataCurrentGenericScalePanel1.ButtonConfirm_Click += new System.EventHandler(this.dataCurrentGenericScalePanel1_ButtonConfirm_Click);
            // 
            // pTimer
            // 
            this.pTimer.Interval = 1000;
            this.pTimer.Tick += new System.EventHandler(this.pTimer_Tick);
            // 
            // FormOnlyZero
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControlOnlyZero);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormOnlyZero";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.uiElementPanelControlOnlyZero.ResumeElementLayout(false);
            this.genericScalePanelZero.ResumeLayout();
            this.dataCurrentGenericScalePanel1.ResumeLayout();
            this.ResumeLayout(false);

        }
        #endregion // Form Designer Generated Code
    }
}
