/*
 * Shows a scale's per-cell coefficients as editable text boxes bound to it, next to read-only
 * corner adjustment values read from each cell's diagnostic. Init must run before any button is
 * used: it stores the scale, binds the coefficient grid, hides rows beyond the cell count, fills
 * the diagnostics and attaches the keyboard. The two transfer buttons move coefficients between
 * scale and cells, save parameters and refresh the diagnostics. Ok offers to save pending changes,
 * then closes. Errors go to LogFile.ShowError.
 */
using System;
using System.Windows.Forms;
using Renvaren.UIElements;
using Renvaren.Drawing;
using System.Threading;
using DorteTor.AdvUIControls;
using DorteTor.AdvUIControls.Messagebox;
using Log;
using CbScaleCommunication;
using ScaleDefinition;
using CbWeightViewer;
using CbScaleConfiguration.Resource;

namespace CbScaleConfiguration.Form.Scale.InternalScale
{
  internal partial class FormCellCoefficientData : System.Windows.Forms.Form
  {

    /// <summary>
    /// One keyboard instance shared by all sixteen coefficient text boxes; created in InitKeyboard.
    /// </summary>
    private AdvKeyboard pKey;
    private void InitKeyboard()
    {
      // Init Keyboard
      pKey = new AdvKeyboard(this);
      this.uiTextBoxScaleBoard1.SetVirtualKeyboard(pKey);
      this.uiTextBoxScaleBoard2.SetVirtualKeyboard(pKey);
      this.uiTextBoxScaleBoard3.SetVirtualKeyboard(pKey);
      this.uiTextBoxScaleBoard4.SetVirtualKeyboard(pKey);
      this.uiTextBoxScaleBoard5.SetVirtualKeyboard(pKey);
      this.uiTextBoxScaleBoard6.SetVirtualKeyboard(pKey);
      this.uiTextBoxScaleBoard7.SetVirtualKeyboard(pKey);
      this.uiTextBoxScaleBoard8.SetVirtualKeyboard(pKey);
      this.uiTextBoxScaleBoard9.SetVirtualKeyboard(pKey);
      this.uiTextBoxScaleBoard10.SetVirtualKeyboard(pKey);
      this.uiTextBoxScaleBoard11.SetVirtualKeyboard(pKey);
      this.uiTextBoxScaleBoard12.SetVirtualKeyboard(pKey);
      this.uiTextBoxScaleBoard13.SetVirtualKeyboard(pKey);
      this.uiTextBoxScaleBoard14.SetVirtualKeyboard(pKey);
      this.uiTextBoxScaleBoard15.SetVirtualKeyboard(pKey);
      this.uiTextBoxScaleBoard16.SetVirtualKeyboard(pKey);
    }


    private CbScaleCommunication.Scale pScale;
    /// <summary>
    /// Taken from PARAM_NCELLE_INT; it bounds both the hiding loop in Init and the diagnostics
    /// loop.
    /// </summary>
    private int pCellsNr; //Cells Number

    public FormCellCoefficientData()
    {
      InitializeComponent();
    }

    public void Init(CbScaleCommunication.Scale scale)
    {
      using (LoadingObject loading = new LoadingObject())
      {
        pScale = scale;
        // The text boxes bind Text to PARAM_COEF1 to PARAM_COEF16, so setting the DataContext on
        // their parent grid makes those bindings resolve against this scale.
        uiGridPanel2.DataContext = pScale;
        uiLabelCellCoefficientDataForm.Text += pScale.InstanceName;

        pCellsNr = pScale.PARAM_NCELLE_INT;

        // With 4 cells, indices 5 to 16 are hidden in both grids; with 16 or more cells, nothing
        // is hidden.
        for (int i = pCellsNr + 1; i <= 16; i++)
        {
          uiGridPanel3.ElementByName("uiTextBoxCell" + i).Visible = false;
          uiGridPanel3.ElementByName("uiLabelCell" + i + "Name").Visible = false;

          uiGridPanel4.ElementByName("uiTextBoxScaleBoard" + i).Visible = false;
          uiGridPanel4.ElementByName("uiLabelScaleBoard" + i + "Name").Visible = false;
        }

        refreshCellsDiagnostics();
      }

      InitKeyboard();
    }

    private void refreshCellsDiagnostics()
    {
      // Cells are numbered from 1. A box not found by name is skipped instead of failing.
      for (int i = 1; i <= pCellsNr; i++)
      {
        UIControl control = uiGridPanel3.ElementByName("uiTextBoxCell" + i) as UIControl;
        if (null != control)
        {
          // Each cell's diagnostic is looked up by the scale's instance name and its 1-based
          // index.
          IDCellStatus cellDiag = DigitalScale.GetCellDiagnostic(pScale.InstanceName.ToString(), i);
          control.Text = cellDiag.CornerAdjustment.ToString();
        }
      }
    }

    private void uiButtonOk_Click(object sender, UIMouseEventArgs e)
    {
      try
      {
        if (pScale.IsConfigurationModified)
        {
          DialogResult dialogResult = YesNoCancelMessage.ShowDialog(Resource.Resource.msg_ask_savecfg);

          // Cancel returns and leaves the form open. No closes it without saving.
          if (dialogResult == DialogResult.Cancel)
            return;

          if (dialogResult == DialogResult.Yes)
          {
            pScale.SaveParameters();
            OkMessage.ShowDialog(Resource.Resource.save_ok);
          }
        }
      }
      catch (Exception ex)
      {
        // When saving throws, the error is logged and the form still closes.
        LogFile.ShowError(ex);
      }

      this.Close();
    }

    private void uiButtonCellsToScale_Click(object sender, UIMouseEventArgs e)
    {
      try
      {
        using (LoadingObject loading = new LoadingObject())
        {
          // A false result is turned into an exception so the shared catch reports it. Nothing is
          // saved in that case.
          if (!pScale.GetParamFromCells())
            throw new Exception(Resource.Resource.msg_err_RetrieveFromCell);

          //Auto Save
          pScale.SaveParameters();

          pScale.ForceUpdateCoeff();

          refreshCellsDiagnostics();
        }
      }
      catch (Exception ex)
      {
        LogFile.ShowError(ex);
      }
    }

    private void uiButtonScaleToCells_Click(object sender, UIMouseEventArgs e)
    {
      try
      {
        using (LoadingObject loading = new LoadingObject())
        {
          //Auto Save
          pScale.SaveParameters();

          // Blocks the UI thread for ten seconds between saving and writing to the cells, then for
          // one more second before the diagnostics are read.
          Thread.Sleep(10000);
          if (!pScale.SetParamToCells())
            throw new Exception(Resource.Resource.msg_err_StoreToCell);
          Thread.Sleep(1000);

          refreshCellsDiagnostics();
        }
      }
      catch (Exception ex)
      {
        LogFile.ShowError(ex);
      }
    }    
  }
}
