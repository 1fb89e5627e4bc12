/*
 * A form for editing the progressive number. The data grid is bound to the current general-data
 * record, so the text box's "Progressive" binding reads and writes that object. "Save and exit"
 * passes the text box string to GeneralDataManager.SetProgressive on a new command. It then closes
 * the command and the form whether or not the save succeeded.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AdvUIControls;
using Log;
using DoubleWeighing.GeneralData;
using Renvaren.UIElements;
using Renvaren.UIElements.Controls;
using AdvUIControls.Messagebox;

namespace DoubleWeighing.ProgressiveNumber
{
    public partial class Editor : AdvUIForm
    {
        public Editor()
        {
            this.InitializeComponent();

            this.initResources();

            // This must come after InitializeComponent, because the designer creates the binding
            // on "Progressive" that resolves against this context.
            this.uiGridPanelData.DataContext = GeneralDataManager.GeneralDataMgr.GetCurrent();

            // The on-screen keypad is attached to the progressive-number text box, which the
            // designer limits to integers from 0 to 999999.
            AdvKeyboard oKeypad = new AdvKeyboard(this);
            this.uiTextBoxProgressive.SetVirtualKeyboard(oKeypad);
        }

        private void initResources()
        {
            this.uiButtonClose.Text = Localization.Resource.txt_Close;
            this.uiButtonSaveExit.Text = Localization.Resource.txt_SaveAndExit;

            // The same localized title is used for the window text and the caption label.
            this.Text = this.uiLabelCaption.Text = Localization.Resource.txt_ProgressiveNumber;
            this.uiLabelProgressive.Text = Localization.Resource.txt_ProgressiveNumber;
        }
      
        private void uiButtonClose_Click(object sender, UIMouseEventArgs e)
        {
            Close();
        }

        private void uiButtonSaveExit_Click(object sender, UIMouseEventArgs e)
        {
            IDbCommand cmd = null;

            try
            {
                cmd = DBManager.Instance.AppDbConnectionManager.CreateCommand();
                // The raw text is passed as a string. Turning it into a number, and handling an
                // empty box, is left to SetProgressive.
                GeneralDataManager.GeneralDataMgr.SetProgressive(this.uiTextBoxProgressive.Text, cmd);
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
            finally
            {
                // In the finally block, the command is closed even if creating it or saving
                // failed, and the form closes in every case. A failed save therefore shows the
                // error and discards the entry.
                DBManager.Instance.AppDbConnectionManager.Close(cmd);
                Close();
            }
        }
    }
}
