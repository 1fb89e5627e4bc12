/*
 * Edits the terminal parameters on a full-screen form. The constructor builds the designer layout,
 * swaps in localized texts, sets input limits, and gives both numeric boxes one shared on-screen
 * keyboard. It then points the grid's data context at the shared terminal configuration object,
 * which the boxes' bindings read and write. Save hands that object to the repository update.
 */
using System;
using System.Windows.Forms;
using Renvaren.UIElements;
using TransmissionManager.Localization;
using TransmissionManager.DBStore.PluginTransmissionManager;

namespace TransmissionManager.Configuration
{
	internal partial class TerminalNumberForm : AdvUIControls.AdvUIForm
	{
		public TerminalNumberForm()
		{
			InitializeComponent();
			initResources();

			pTxtTerminal.MaxValue = 99;
			pTxtTerminal.MinValue = 0;
			// Two characters keep typed input within the 0–99 range.
			pTxtTerminal.MaxLength = 2;

			pTxtProgressiveBrametro.MaxLength = 6;

			initKeyboard();
			// This runs after InitializeComponent so the boxes' designer bindings exist when the
			// data context is assigned.
			init();
		}

        private void initResources() 
        {
            pBtnCancel.Text = Resource.pBtnCancel;
            pBtnSave.Text = Resource.pBtnSave;

            pLblNr.Text = Resource.pLblNr;
            pLblProgressiveBrametro.Text = Resource.pLblProgressiveBrametro;
            pLblTitle.Text = Resource.pLblTitleTerminalNumberForm;
        }
        
		private void initKeyboard()
		{
			AdvUIControls.AdvKeyboard keyboard = new AdvUIControls.AdvKeyboard(this);
			pTxtTerminal.SetVirtualKeyboard(keyboard);
			pTxtProgressiveBrametro.SetVirtualKeyboard(keyboard);
		}

		private void init()
		{
			uiGridPanel1.DataContext = ConfigFunctions.Instance.ConfigTerminalNumber;
		}

		private void uiButton1_Click(object sender, UIMouseEventArgs e)
		{
			this.Close();
		}

		private void pBtnSave_Click(object sender, Renvaren.UIElements.UIMouseEventArgs e)
		{
			try
			{
                // Any exception from the update is logged and shown, and the screen stays open
                // so the operator knows the save did not happen.
                ConfigFunctions.Instance.ConfigRepository.TerminalNumber.Update(uiGridPanel1.DataContext as TerminalNumber);
                Close();
			}
			catch (Exception ex)
			{
				Log.LogFile.ReportError(ex);
				MessageBox.Show(this, ex.Message);
            }
		}
	}
}
