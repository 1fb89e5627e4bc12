/*
 * A full-screen WinForms dialog that walks a scale through four recorded calibration points in a
 * fixed order: zero, first loading point, full scale, then first unloading point. Init must run
 * before the form is used, because it stores the scale, unlocks its weight if it was locked, fills
 * in default weights and starts the refresh timer. Each step's button disables itself and enables
 * the next step's button, so steps can only run once and in sequence. A one-second timer shows the
 * live weight and internal conversion. Confirm or Cancel stops the timer, restores the original
 * lock state and closes the form.
 */
using System;
using System.Windows.Forms;
using Renvaren.UIElements;

using ScaleDefinition;

using CbScaleCommunication;

using DorteTor;
using Log;
using DorteTor.AdvUIControls;

using CbScaleConfiguration.Resource;


namespace CbScaleConfiguration.Form.Scale.InternalScale
{
  class FormHysteresis1PT : System.Windows.Forms.Form
  {
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// One keyboard instance is shared by the three panels whose weight can be edited; it is
    /// created in InitKeyboard.
    /// </summary>
    AdvKeyboard pKey;
    /// <summary>
    /// This field is set only by Init, and every handler and timer tick reads it.
    /// </summary>
    CbScaleCommunication.Scale pScale;

    /// <summary>
    /// The zero panel is left out here because the designer sets its WeightEnabled to false.
    /// </summary>
    void InitKeyboard()
    {
      pKey = new AdvKeyboard(this);

      this.genericScalePanelFullScale.InitKeyboard(pKey);
      this.genericScalePanel1StLoading.InitKeyboard(pKey);
      this.genericScalePanel1StUnloading.InitKeyboard(pKey);
    }

    public FormHysteresis1PT()
    {
      InitializeComponent();
    }


    /// <summary>
    /// The zero step needs no weight. It resets sampling, shows the sampled value and records zero,
    /// then unlocks the loading step.
    /// </summary>
    private void genericScalePanelZero_ButtonCalibrate_Click(object sender, EventArgs e)
    {
      try
      {
        genericScalePanelZero.EnableButton = false;
        pScale.ResetSampling();
        genericScalePanelZero.PointsValue = pScale.GetSamplingValue();
        pScale.RecordZero();
        genericScalePanel1StLoading.EnableButton = true;
      }
      catch (Exception ex)
      {
        LogFile.ShowError(ex);
      }

    }

    /// <summary>
    /// An empty weight shows an error and returns before the button is disabled, so the step can be
    /// retried. CalibrationWeight is assigned before RecordIntermediate1 so that the recorded point
    /// uses the entered weight.
    /// </summary>
    private void genericScalePanel1StLoading_ButtonCalibrate_Click(object sender, EventArgs e)
    {
      try
      {
        if (String.IsNullOrEmpty(genericScalePanel1StLoading.WeightValue))
        {
          Messagebox.OkMessage.ShowDialog(Resource.Resource.err_weightEmpty);                    
          return;
        }
        genericScalePanel1StLoading.EnableButton = false;
        genericScalePanel1StLoading.PointsValue = pScale.GetSamplingValue();
        pScale.CalibrationWeight = genericScalePanel1StLoading.WeightValue;
        pScale.RecordIntermediate1();
        genericScalePanelFullScale.EnableButton = true;
      }
      catch (Exception ex)
      {
        LogFile.ShowError(ex);
      }
    }

    /// <summary>
    /// This follows the same pattern as the loading step, but records full scale and then enables
    /// the unloading step.
    /// </summary>
    private void genericScalePanelFullScale_ButtonCalibrate_Click(object sender, EventArgs e)
    {
      try
      {
        if (String.IsNullOrEmpty(genericScalePanelFullScale.WeightValue))
        {
          Messagebox.OkMessage.ShowDialog(Resource.Resource.err_weightEmpty);
          return;
        }
        genericScalePanelFullScale.EnableButton = false;
        genericScalePanelFullScale.PointsValue = pScale.GetSamplingValue();
        pScale.CalibrationWeight = genericScalePanelFullScale.WeightValue;
        pScale.RecordFullScale();
        genericScalePanel1StUnloading.EnableButton = true;
      }
      catch (Exception ex)
      {
        LogFile.ShowError(ex);
      }
    }

    /// <summary>
    /// This is the last recorded point, so success enables Confirm instead of another step.
    /// </summary>
    private void genericScalePanel1StUnloading_ButtonCalibrate_Click(object sender, EventArgs e)
    {
      try
      {
        if (String.IsNullOrEmpty(genericScalePanel1StUnloading.WeightValue))
        {
          Messagebox.OkMessage.ShowDialog(Resource.Resource.err_weightEmpty);
          return;
        }
        genericScalePanel1StUnloading.EnableButton = false;
        genericScalePanel1StUnloading.PointsValue = pScale.GetSamplingValue();
        pScale.CalibrationWeight = genericScalePanel1StUnloading.WeightValue;
        pScale.RecordUnloadIntermediate1();
        dataCurrentGenericScalePanel1.EnableButtonConfirm = true;
      }
      catch (Exception ex)
      {
        LogFile.ShowError(ex);
      }
    }

    /// <summary>
    /// The timer is stopped first so no tick queries the scale while the form closes. The finally
    /// block restores the lock and closes even if ResetSampling throws.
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
        Close();
      }
    }

    /// <summary>
    /// If FinishCalibration returns false, only the error message is shown. On success the
    /// parameters are reloaded from the scale before the success message. In both cases the finally
    /// block relocks if needed and closes the form.
    /// </summary>
    private void dataCurrentGenericScalePanel1_ButtonConfirm_ClickdataCurrentGenericScalePanel1_ButtonConfirm_Click(object sender, EventArgs e)
    {
      try
      {
        pTimer.Enabled = false;
        dataCurrentGenericScalePanel1.EnableButtonConfirm = false;

        if (!pScale.FinishCalibration())
        {
          Messagebox.OkMessage.ShowDialog(Resource.Resource.err_FinishCalibration);
        }
        else
        {
          pScale.LoadParameters();
          Messagebox.OkMessage.ShowDialog(Resource.Resource.CalibrationSuccess);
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
        Close();
      }
    }

    /// <summary>
    /// This field holds the lock state captured in Init, so that Cancel and Confirm can put the
    /// scale back as it was.
    /// </summary>
    bool pWasBlocked;
    internal void Init(CbScaleCommunication.Scale scale)
    {
      pScale = scale;

      genericScalePanelZero.ParamName = Resource.Resource.MyNameEmptyScale;
      genericScalePanelFullScale.ParamName = Resource.Resource.MyNameFullScale;
      genericScalePanel1StLoading.ParamName = Resource.Resource.MyName1StLoading;
      genericScalePanel1StUnloading.ParamName = Resource.Resource.MyName1StUnloading;

      // The caption text is appended to, so calling Init a second time would add the instance name
      // twice.
      uiLabelHysteresis1PT.Text += pScale.InstanceName.ToString();

      //Unlock and read params
      pWasBlocked = pScale.IsWeightLocked;
      if (pWasBlocked)
      {
        pScale.WeightUnLock();
      }      

      // Init has no try block, so a non-numeric parameter makes float.Parse throw to the caller.
      genericScalePanelFullScale.WeightValue = pScale.Capacity;
      float fFull = float.Parse(genericScalePanelFullScale.WeightValue);

      genericScalePanel1StLoading.WeightValue = pScale.PARAM_P_INTC;
      float fLoad = float.Parse(genericScalePanel1StLoading.WeightValue);

      // If the loading weight is 0, it falls back to PARAM_MAX1, and then to half of capacity if
      // MAX1 is 0 or equals capacity. Example: Capacity 30, PARAM_P_INTC 0 and PARAM_MAX1 30 give
      // a loading weight of 15.
      if(fLoad == 0)
      {
        genericScalePanel1StLoading.WeightValue = pScale.PARAM_MAX1;
        fLoad = float.Parse(genericScalePanel1StLoading.WeightValue);
        if (fLoad == 0 || fLoad == fFull)
        {
          fLoad = fFull / 2.0f;
          genericScalePanel1StLoading.WeightValue = String.Format("{0}", fLoad);
        }
      }

      genericScalePanel1StUnloading.WeightValue = pScale.PARAM_P_INTS;
      float fUnload = float.Parse(genericScalePanel1StUnloading.WeightValue);
      // An unset unloading weight reuses the loading weight, so a default of 15 above also gives
      // 15 here.
      if (fUnload == 0)
      {
        fUnload = fLoad;
        genericScalePanel1StUnloading.WeightValue = String.Format("{0}", fUnload);
      }

      genericScalePanelZero.WeightName += " (" + pScale.MainMeasureUnit + ")";
      genericScalePanel1StLoading.WeightName += " (" + pScale.MainMeasureUnit + ")";
      genericScalePanel1StUnloading.WeightName += " (" + pScale.MainMeasureUnit + ")";
      genericScalePanelFullScale.WeightName += " (" + pScale.MainMeasureUnit + ")";
      InitKeyboard();      

      // The timer is enabled last, after pScale is assigned, because every tick reads it.
      pTimer.Enabled = true;
    }

    /// <summary>
    /// This runs every 1000 ms and strips leading spaces from the weight string before showing it.
    /// </summary>
    private void pTimer_Tick(object sender, EventArgs e)
    {
      try
      {
        dataCurrentGenericScalePanel1.WeightValue = pScale.Weight.TrimStart(' ');
        dataCurrentGenericScalePanel1.PointsValue = pScale.InternalConversion;
      }
      catch (Exception ex)
      {
        LogFile.ShowError(ex);
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CbScaleConfiguration.Form.Scale.InternalScale.FormHysteresis1PT));
      this.uiElementPanelControlHysteresis1PT = new DorteTor.AdvUIControls.AdvUIElementPanelControl();
      this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
      this.genericScalePanelZero = new CbScaleConfiguration.Form.Scale.InternalScale.GenericScalePanel();
      this.genericScalePanel1StLoading = new CbScaleConfiguration.Form.Scale.InternalScale.GenericScalePanel();
      this.genericScalePanelFullScale = new CbScaleConfiguration.Form.Scale.InternalScale.GenericScalePanel();
      this.genericScalePanel1StUnloading = new CbScaleConfiguration.Form.Scale.InternalScale.GenericScalePanel();
      this.dataCurrentGenericScalePanel1 = new CbScaleConfiguration.Form.Scale.InternalScale.DataCurrentGenericScalePanel();
      this.uiLabelHysteresis1PT = new DorteTor.AdvUIControls.AdvUICaption();
      this.pTimer = new System.Windows.Forms.Timer();
      this.uiElementPanelControlHysteresis1PT.SuspendElementLayout();
      this.genericScalePanelZero.SuspendLayout();
      this.genericScalePanel1StLoading.SuspendLayout();
      this.genericScalePanelFullScale.SuspendLayout();
      this.genericScalePanel1StUnloading.SuspendLayout();
      this.dataCurrentGenericScalePanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // uiElementPanelControlHysteresis1PT
      // 
      this.uiElementPanelControlHysteresis1PT.Children.Add(this.uiGridPanel1);
      this.uiElementPanelControlHysteresis1PT.Children.Add(this.uiLabelHysteresis1PT);
      resources.ApplyResources(this.uiElementPanelControlHysteresis1PT, "uiElementPanelControlHysteresis1PT");
      this.uiElementPanelControlHysteresis1PT.Name = "uiElementPanelControlHysteresis1PT";
      // 
      // uiGridPanel1
      // 
      this.uiGridPanel1.CellPadding = new Renvaren.UIElements.Thickness(3);
      this.uiGridPanel1.Children.Add(this.genericScalePanelZero, 0, 0);
      this.uiGridPanel1.Children.Add(this.genericScalePanel1StLoading, 0, 1);
      this.uiGridPanel1.Children.Add(this.genericScalePanelFullScale, 0, 2);
      this.uiGridPanel1.Children.Add(this.genericScalePanel1StUnloading, 0, 3);
      this.uiGridPanel1.Children.Add(this.dataCurrentGenericScalePanel1, 0, 4);
      this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
      this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 40, 0, 0, 640, 440);
      this.uiGridPanel1.Name = "uiGridPanel1";
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100D, Renvaren.UIElements.GridLineValueType.Relative, true));
      this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(125D, Renvaren.UIElements.GridLineValueType.Relative, true));
      // 
      // genericScalePanelZero
      // 
      this.genericScalePanelZero.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 634, 77);
      this.genericScalePanelZero.Name = "genericScalePanelZero";
      this.genericScalePanelZero.TabIndex = 1;
      this.genericScalePanelZero.WeightEnabled = false;
      this.genericScalePanelZero.ButtonCalibrate_Click += new System.EventHandler(this.genericScalePanelZero_ButtonCalibrate_Click);
      // 
      // genericScalePanel1StLoading
      // 
      this.genericScalePanel1StLoading.EnableButton = false;
      this.genericScalePanel1StLoading.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 634, 77);
      this.genericScalePanel1StLoading.Name = "genericScalePanel1StLoading";
      this.genericScalePanel1StLoading.TabIndex = 3;
      this.genericScalePanel1StLoading.WeightKeyboardPosition = DorteTor.AdvUIControls.AdvUITextBox.KeyboardPositionEnum.TOP;
      this.genericScalePanel1StLoading.ButtonCalibrate_Click += new System.EventHandler(this.genericScalePanel1StLoading_ButtonCalibrate_Click);
      // 
      // genericScalePanelFullScale
      // 
      this.genericScalePanelFullScale.EnableButton = false;
      this.genericScalePanelFullScale.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 634, 77);
      this.genericScalePanelFullScale.Name = "genericScalePanelFullScale";
      this.genericScalePanelFullScale.TabIndex = 3;
      this.genericScalePanelFullScale.WeightKeyboardPosition = DorteTor.AdvUIControls.AdvUITextBox.KeyboardPositionEnum.BOTTOM;
      this.genericScalePanelFullScale.ButtonCalibrate_Click += new System.EventHandler(this.genericScalePanelFullScale_ButtonCalibrate_Click);
      // 
      // genericScalePanel1StUnloading
      // 
      this.genericScalePanel1StUnloading.EnableButton = false;
      this.genericScalePanel1StUnloading.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 634, 77);
      this.genericScalePanel1StUnloading.Name = "genericScalePanel1StUnloading";
      this.genericScalePanel1StUnloading.TabIndex = 3;
      this.genericScalePanel1StUnloading.WeightKeyboardPosition = DorteTor.AdvUIControls.AdvUITextBox.KeyboardPositionEnum.TOP;
      this.genericScalePanel1StUnloading.ButtonCalibrate_Click += new System.EventHandler(this.genericScalePanel1StUnloading_ButtonCalibrate_Click);
      // 
      // dataCurrentGenericScalePanel1
      // 
      this.dataCurrentGenericScalePanel1.EnableButtonConfirm = false;
      this.dataCurrentGenericScalePanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Bottom, 0, 0, 0, 0, 634, 98);
      this.dataCurrentGenericScalePanel1.Name = "dataCurrentGenericScalePanel1";
      this.dataCurrentGenericScalePanel1.TabIndex = 2;
      this.dataCurrentGenericScalePanel1.ButtonCancel_Click += new System.EventHandler(this.dataCurrentGenericScalePanel1_ButtonCancel_Click);
      this.dataCurrentGenericScalePanel1.ButtonConfirm_Click += new System.EventHandler(this.dataCurrentGenericScalePanel1_ButtonConfirm_ClickdataCurrentGenericScalePanel1_ButtonConfirm_Click);
      // 
      // uiLabelHysteresis1PT
      // 
      this.uiLabelHysteresis1PT.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 640, 40);
      this.uiLabelHysteresis1PT.Name = "uiLabelHysteresis1PT";
      this.uiLabelHysteresis1PT.TabIndex = 1;
      resources.ApplyResources(this.uiLabelHysteresis1PT, "uiLabelHysteresis1PT");
      // 
      // pTimer
      // 
      this.pTimer.Interval = 1000;
      this.pTimer.Tick += new System.EventHandler(this.pTimer_Tick);
      // 
      // FormHysteresis1PT
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      resources.ApplyResources(this, "$this");
      this.ControlBox = false;
      this.Controls.Add(this.uiElementPanelControlHysteresis1PT);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "FormHysteresis1PT";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.uiElementPanelControlHysteresis1PT.ResumeElementLayout(false);
      this.genericScalePanelZero.ResumeLayout();
      this.genericScalePanel1StLoading.ResumeLayout();
      this.genericScalePanelFullScale.ResumeLayout();
      this.genericScalePanel1StUnloading.ResumeLayout();
      this.dataCurrentGenericScalePanel1.ResumeLayout();
      this.ResumeLayout(false);

    }
    #endregion

    private AdvUIElementPanelControl uiElementPanelControlHysteresis1PT;
    private System.Windows.Forms.Timer pTimer;
    private UIGridPanel uiGridPanel1;
    private GenericScalePanel genericScalePanelZero;
    private GenericScalePanel genericScalePanel1StLoading;
    private GenericScalePanel genericScalePanelFullScale;
    private GenericScalePanel genericScalePanel1StUnloading;
    private DataCurrentGenericScalePanel dataCurrentGenericScalePanel1;
    private AdvUICaption uiLabelHysteresis1PT;
  }//class
}
