/*
 * A popup panel that lists administration tasks for one application in a gallery and runs the
 * matching editor when an item is clicked. Each gallery item carries an integer that the click
 * handler switches on. Each editor method builds its manager panel, sets its caption, shows it
 * through PopupDlg and disposes it once that call returns.
 */
using System;
using System.Windows.Forms;
using SeltaTro.Controls;
using SeltaTro.Forms;


namespace SeltaTro.Template.Admin
{
    public partial class AppEditor : SeltaTro.Controls.PopupPanel
    {
        #region Properties

        string _AppName;
        public string AppName
        {
            get { return _AppName; }
            // Setting the name also sets the panel caption, so the caption follows each name
            // assigned here.
            set { _AppName = value; this.Caption = value; }
        }
        #endregion

        public AppEditor()
        {
            this.InitializeComponent();
            // The third argument is the value the click handler switches on; display order differs
            // from value order, e.g. "Admin Items" is shown first but carries 5.
            galleryControl1.AddItem("Admin Items", null, 5);
            galleryControl1.AddItem("Name", null, 0);
            galleryControl1.AddItem("Tables", null, 1);
            galleryControl1.AddItem("Macros", null, 2);
            galleryControl1.AddItem("Menu", null, 3);
            galleryControl1.AddItem("Templates", null, 4);
        }

        private void galleryControl1_ItemClicked(object sender, GalleryItem item)
        {
            try
            {
                // A value with no case shows "Not implemented"; an exception from any editor, a
                // failed rename included, is caught below and shown rather than leaving the click
                // event.
                switch ((int) item.Value)
                {
                case 0: this.RenameApplication();
                    break;
                case 1: this.EditTables();
                    break;
                case 2: this.EditSequences();
                    break;
                case 3: this.EditMenu();
                    break;
                case 4: this.EditTemplates();
                    break;
                case 5: this.EditAdminItems();
                        break;
                default: ErrorDialog.ShowError("Not implemented");
                    break;
                }
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowException(ex);
            }
        }

        private void EditAdminItems()
        {
            using (AdminItemManager ef = new AdminItemManager())
            {
                ef.Caption = "Admin Items";
                PopupDlg.ShowPanel(ef);
            }
        }

        private void RenameApplication()
        {
            try
            {
                // The application is closed before renaming and reopened in the finally block even
                // if the prompt or the rename throws.
                SeltaTro.Template.Application.ZendaliaApplication.CloseApplication();

                string s = this.AppName;
                if (SeltaTro.Template.Forms.frmDialog.Instance.GetStringValue("Application Name", ref s) == DialogResult.OK)
                {
                    if (SeltaTro.Template.Application.ZendaliaApplication.RenameApplication(this.AppName, s)) this.AppName = s;
                }
                
            }
            finally
            {
                // AppName holds the new name only if the rename returned true, so a cancelled or
                // refused rename reopens under the old name.
                SeltaTro.Template.Application.ZendaliaApplication.OpenApplication(this.AppName);
            }

        }

        private void EditSequences()
        {
            using (SequenceManager ef = new SequenceManager())
            {
                ef.Caption = "Macros";
                PopupDlg.ShowPanel(ef);
            }
        }

        private void EditMenu()
        {
            using (MenuManager ef = new MenuManager())
            {
                // Unlike the other editors, the menu editor is captioned with the application
                // name, not a fixed label.
                ef.Caption = this.AppName;
                PopupDlg.ShowPanel(ef);
            }
        }

        private void EditTables()
        {
            using (TableManager ef = new TableManager())
            {
                ef.Caption = "Tables";
                PopupDlg.ShowPanel(ef);
            }
        }

        private void EditTemplates()
        {
            using (TemplateManager ef = new TemplateManager())
            {
                ef.Caption = "Templates";
                PopupDlg.ShowPanel(ef);
            }
        }
    }
}
