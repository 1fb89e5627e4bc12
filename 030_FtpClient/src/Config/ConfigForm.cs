/*
 * Shows the stored configuration for editing and ends that edit one of two ways. On load it gets
 * settings from Manager, opens an edit and binds them to the panel. Close cancels the edit, logs
 * any error and always closes. Save and exit writes through Manager before ending the edit.
 */
using System;
using System.Windows.Forms;

namespace FtpClient.Config {
  partial class ConfigForm : AdvUIControls.AdvUIForm {
    Config pConfig;
    public ConfigForm() {
      InitializeComponent();
      // Runs after InitializeComponent so the localized texts replace the designer's fixed
      // captions.
      initResources();
    }

    void initResources() {
      uiButtonClose.Text = Localization.Resource.uiButtonClose;
      uiButtonSaveAndExit.Text = Localization.Resource.uiButtonSaveAndExit;
      uiLabelCaption.Text = Localization.Resource.uiLabelCaption;
 
    }
    private void form_Load(object sender, EventArgs e) {
      pConfig = Manager.Load();
      pConfig.BeginEdit();
      configPanel.DataContext = pConfig;
      configPanel.Keyboard = new AdvUIControls.AdvKeyboard(this);
    }

    private void uiButtonClose_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e) {
      try {
        // pConfig stays null until form_Load assigns it, and a failure here is only logged so the
        // form still closes.
        if (pConfig != null) pConfig.CancelEdit();
      } catch (Exception ex) {
        Log.LogFile.ReportError(ex);
      }
      this.Close();
    }
    private void uiButtonSaveAndExit_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e) {
      try{ 
        if (pConfig != null) {
          // Save runs before EndEdit. If Save throws, EndEdit is skipped, the error is reported
          // and the form stays open.
          Manager.Save(pConfig);
          pConfig.EndEdit();
        }
        this.Close();
      } catch (Exception ex) {
        Log.LogFile.ShowError(ex);
      }
    }
  }
}
