/*
 * Admin popup that lists application setup areas as gallery items. A click dispatches on the
 * item's integer value to open the matching manager panel or to rename the application, and any
 * exception is shown in an error dialog.
 */
using System;
using System.Windows.Forms;
using SeltaTro.Controls;
using SeltaTro.Forms;
using SeltaTro.Template.Application;
using SeltaTro.Template.Forms;

namespace SeltaTro.Template.Admin {
	public partial class AppEditor : PopupPanel {
		string _AppName;

		/// <summary>
		/// Setting the name also sets the popup caption, so a rename shows at once.
		/// </summary>
		public string AppName {
			get {
				return _AppName;
			}
			set {
				_AppName = value;
				base.Caption = value;
			}
		}

		public AppEditor() {
			InitializeComponent();
		
			// The third argument becomes the item's Value, which the click handler casts to int to
			// choose the action; Admin Items is added first but carries 5.
			galleryControl1.AddItem("Admin Items", null, 5);
			galleryControl1.AddItem("Name", null, 0);
			galleryControl1.AddItem("Tables", null, 1);
			galleryControl1.AddItem("Macros", null, 2);
			galleryControl1.AddItem("Menu", null, 3);
			galleryControl1.AddItem("Templates", null, 4);
		}

		private void galleryControl1_ItemClicked(object sender, GalleryItem item) {
			try {
				switch ((int)item.Value) {
					case 0:
						RenameApplication();
						break;
					case 1:
						EditTables();
						break;
					case 2:
						EditSequences();
						break;
					case 3:
						EditMenu();
						break;
					case 4:
						EditTemplates();
						break;
					case 5:
						EditAdminItems();
						break;
					// Any value outside 0 to 5 reports Not implemented.
					default:
						ErrorDialog.ShowError("Not implemented");
						break;
				}
			} catch (Exception ex) {
				ErrorDialog.ShowException(ex);
			}
		}

        private void EditAdminItems() {
            using (AdminItemManager dlg = new AdminItemManager()) {
                dlg.Caption = "Admin Items";
                PopupDlg.ShowPanel(dlg);
            }
        }

		/// <summary>
		/// The application is closed for the rename and reopened in finally under AppName. AppName
		/// holds the new name only if the rename succeeded, so the application is reopened under
		/// the old name when the dialog is cancelled, the rename fails or an exception occurs.
		/// </summary>
		private void RenameApplication() {
			try {
				// Close the open application before renaming it
				ZendaliaApplication.CloseApplication();
				string NewAppName = AppName;
				if (frmDialog.Instance.GetStringValue("Application Name", ref NewAppName) == DialogResult.OK) {
					if (ZendaliaApplication.RenameApplication(AppName, NewAppName))
						AppName = NewAppName;
				}
			} finally {
				// Reopen to refresh the db
				ZendaliaApplication.OpenApplication(AppName);
			}
		}

		private void EditSequences() {
			// Each manager panel is shown through PopupDlg and disposed by its using block once
			// ShowPanel returns.
			using (SequenceManager dlg = new SequenceManager()) {
				dlg.Caption = "Macros";
				PopupDlg.ShowPanel(dlg);
			}
		}

		private void EditMenu() {
			using (MenuManager dlg = new MenuManager()) {
				dlg.Caption = AppName;
				PopupDlg.ShowPanel(dlg);
			}
		}

		private void EditTables() {
			using (TableManager dlg = new TableManager()) {
				dlg.Caption = "Tables";
				PopupDlg.ShowPanel(dlg);
			}
		}

		private void EditTemplates() {
			using (TemplateManager dlg = new TemplateManager()) {
				dlg.Caption = "Templates";
				PopupDlg.ShowPanel(dlg);
			}
		}
	}
}
