/*
 * Form that edits fields through a FieldPanel and saves them in one go. The constructor gives the
 * panel its keyboard and length limits, and the panel loads its data on the form's Load event.
 * Save and Exit writes through a command created from FieldDbManager's connection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Renvaren.UIElements;
using Catalogue.Field;
using AdvUIControls;
using AdvUIControls.Drawing;
using DBLib.DataManager;
using DBLib;

namespace Catalogue.Field.Shortcut
{
    internal partial class FieldsEditor : AdvUIForm
    {
        public FieldsEditor()
        {
            InitializeComponent();
            fieldPanel.SetVirtualKeyboard(new AdvKeyboard(this));
            fieldPanel.SetMaxLength();
            initResources();
        }

        private void initResources()
        {
            this.Text = uiLabelCaption.Text = Localization.Resource.txt_Fields;
            uiButtonClose.Text = Localization.Resource.txt_Close;
            uiButtonSaveExit.Text = Localization.Resource.txt_SaveAndExit;
        }

        private void uiButtonClose_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }
                
        private void uiButtonSaveExit_Click(object sender, UIMouseEventArgs e)
        {
            IDbCommand cmd = null;
            try
            {
                cmd = FieldDbManager.FieldDbMgr.ConnectionManager.CreateCommand();
                fieldPanel.Save(cmd);
                this.Close();
            }
            catch (Exception exc)
            {
                // A failed save is logged and the form stays open.
                Log.LogFile.StoreError(exc);
            }
            finally
            {
                // Commit runs in finally, so it is called with the command whether Save completed
                // or threw.
                if (cmd != null) FieldDbManager.FieldDbMgr.ConnectionManager.Commit(true, cmd);
            }
        }        

        private void FieldsEditor_Load(object sender, EventArgs e)
        {
            fieldPanel.LoadData();
        }
    }
}
