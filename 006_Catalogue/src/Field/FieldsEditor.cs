/*
 * A form that lists the fields in panelFields and lets the user open one in the SetFieldEditor
 * panel. On load it reads every row through the field manager's repository, using the form's
 * command, and wraps each row in a UIDataItem. The GetFieldN, GetFieldNPrintTextAlways and
 * FieldNNot_Editabel accessors read the item at position N minus one, so they depend on the load
 * having run, and position N minus one holds whichever row the repository returned there. The
 * command is created by the two-argument constructor or passed in by the caller, and it is
 * disposed when the form closes.
 */
namespace Catalogue.Field
{
    using SQLite = DBLib.SQLiteClient;
    using Scale = ScaleDefinition;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using AccessLvl;
    using Catalogue.Localization;
    using Renvaren.Controls.CommonControls;
    using Renvaren.Controls.OutlookControls;
    using Renvaren.SmartGrid;
    using AdvUIControls;
    using Survey = ScaleDefinition.Survey;
    using AdvTools;
    using ScaleDefinition.Configuration;
    using DBLib.Configuration;
    using DBLib;
    using DBLib.ArticleDataManager;
    using Log;

    using DBLib.DataManager;
    using DBLib.ArticleDataManager.EditorTemplates.Fields;
    using Renvaren.UIElements;

    public partial class FieldsEditor : AdvUIForm
    {
        /// <summary>
        /// Connection and command used for all reads. The command is disposed in
        /// FieldsEditor_Closing.
        /// </summary>
        private DispatcherConnection pConnManager;
        private IDbCommand pCommand;
        private Article pArticle;
        private int? pSelectedItem;
        /// <summary>
        /// Chains with a null article and a null selection, so the form uses the shared manager's
        /// connection and a new command.
        /// </summary>
        public FieldsEditor()
            : this(null, null)
        {
        }

        /// <summary>
        /// Reads the shared field manager's connection and creates a new command on it, which this
        /// form then owns.
        /// </summary>
        public FieldsEditor(Article article, int? selectedItem)
            : this(FieldDbManager.FieldDbMgr.ConnectionManager, FieldDbManager.FieldDbMgr.ConnectionManager.CreateCommand(), article, selectedItem)
        {
        }

        /// <summary>
        /// Sets the theme colors after InitializeComponent so they replace the values set there,
        /// then initializes afwForm.
        /// </summary>
        public FieldsEditor(DispatcherConnection dispatcherConnection, IDbCommand command, Article article, int? selectedItem)
        {
            pConnManager = dispatcherConnection;
            pCommand = command;
            pArticle = article;
            pSelectedItem = selectedItem;

            InitializeComponent();

            BackColor = ColorSet.ThemeBackgroundColor;
            ForeColor = ColorSet.ThemeTextColor;

            this.afwForm.Init();
            this.UpdateStyles();
        }

        /// <summary>
        /// Each row becomes a UIDataItem; the accessors and the click handler cast its Data back to
        /// Field.
        /// </summary>
        private void FieldsEditor_Load(object sender, EventArgs e)
        {
            try
            {
                // Uses the form's own command. Any failure is shown to the user, and the list
                // stays partly or wholly empty.
                List<Field> lstFields = FieldDbManager.FieldDbMgr.Repository.ToList(pCommand);

                foreach (Field item in lstFields)
                {
                    Renvaren.UIElements.UIDataItem dataItem = new Renvaren.UIElements.UIDataItem(item);

                    panelFields.Items.Add(dataItem);
                }
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// Returns the first listed field's Value, or an empty string when that item holds no
        /// Field. Indexing requires at least one loaded item. GetField2 to GetField7 follow the
        /// same pattern for items 1 to 6.
        /// </summary>
        public string GetField1()
        {
            UIDataItem uiDataItem = panelFields.Items[0] as UIDataItem;
            Field item = uiDataItem.Data as Field;
            if (item != null)
            {
                return item.Value;
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns false, not null, when the item holds no Field. A stored null is returned as it
        /// is.
        /// </summary>
        public bool? GetField1PrintTextAlways()
        {
            UIDataItem uiDataItem = panelFields.Items[0] as UIDataItem;
            Field item = uiDataItem.Data as Field;
            if (item != null)
            {
                return item.PrintTextAlways;
            }

            return false;
        }

        /// <summary>
        /// True when the first field's Print mode equals PrintAlways, compared case-sensitively.
        /// The other FieldNNot_Editabel methods do the same for their items.
        /// </summary>
        public bool Field1Not_Editabel()
        {
            UIDataItem uiDataItem = panelFields.Items[0] as UIDataItem;
            Field item = uiDataItem.Data as Field;
            return item.Print.Equals(FieldDbManager.PrintAlways);
        }

        public string GetField2()
        {
            UIDataItem uiDataItem = panelFields.Items[1] as UIDataItem;
            Field item = uiDataItem.Data as Field;
            if (item != null)
            {
                return item.Value;
            }

            return string.Empty;
        }

        public bool? GetField2PrintTextAlways()
        {
            UIDataItem uiDataItem = panelFields.Items[1] as UIDataItem;
            Field item = uiDataItem.Data as Field;
            if (item != null)
            {
                return item.PrintTextAlways;
            }

            return false;
        }

        public bool Field2Not_Editabel()
        {
            UIDataItem uiDataItem = panelFields.Items[1] as UIDataItem;
            Field item = uiDataItem.Data as Field;
            return item.Print.Equals(FieldDbManager.PrintAlways);
        }

        public string GetField3()
        {
            UIDataItem uiDataItem = panelFields.Items[2] as UIDataItem;
            Field item = uiDataItem.Data as Field;
            if (item != null)
            {
                return item.Value;
            }

            return string.Empty;
        }

        public bool? GetField3PrintTextAlways()
        {
            UIDataItem uiDataItem = panelFields.Items[2] as UIDataItem;
            Field item = uiDataItem.Data as Field;
            if (item != null)
            {
                return item.PrintTextAlways;
            }

            return false;
        }

        public bool Field3Not_Editabel()
        {
            UIDataItem uiDataItem = panelFields.Items[2] as UIDataItem;
            Field item = uiDataItem.Data as Field;
            return item.Print.Equals(FieldDbManager.PrintAlways);
        }

        public string GetField4()
        {
            UIDataItem uiDataItem = panelFields.Items[3] as UIDataItem;
            Field item = uiDataItem.Data as Field;
            if (item != null)
            {
                return item.Value;
            }

            return string.Empty;
        }

        public bool Field4Not_Editabel()
        {
            UIDataItem uiDataItem = panelFields.Items[3] as UIDataItem;
            Field item = uiDataItem.Data as Field;
            return item.Print.Equals(FieldDbManager.PrintAlways);
        }

        public bool? GetField4PrintTextAlways()
        {
            UIDataItem uiDataItem = panelFields.Items[3] as UIDataItem;
            Field item = uiDataItem.Data as Field;
            if (item != null)
            {
                return item.PrintTextAlways;
            }

            return false;
        }

        public string GetField5()
        {
            UIDataItem uiDataItem = panelFields.Items[4] as UIDataItem;
            Field item = uiDataItem.Data as Field;
            if (item != null)
            {
                return item.Value;
            }

            return string.Empty;
        }

        public bool? GetField5PrintTextAlways()
        {
            UIDataItem uiDataItem = panelFields.Items[4] as UIDataItem;
            Field item = uiDataItem.Data as Field;
            if (item != null)
            {
                return item.PrintTextAlways;
            }

            return false;
        }

        public bool Field5Not_Editabel()
        {
            UIDataItem uiDataItem = panelFields.Items[4] as UIDataItem;
            Field item = uiDataItem.Data as Field;
            return item.Print.Equals(FieldDbManager.PrintAlways);
        }

        public string GetField6()
        {
            UIDataItem uiDataItem = panelFields.Items[5] as UIDataItem;
            Field item = uiDataItem.Data as Field;
            if (item != null)
            {
                return item.Value;
            }

            return string.Empty;
        }

        public bool? GetField6PrintTextAlways()
        {
            UIDataItem uiDataItem = panelFields.Items[5] as UIDataItem;
            Field item = uiDataItem.Data as Field;
            if (item != null)
            {
                return item.PrintTextAlways;
            }

            return false;
        }

        public bool Field6Not_Editabel()
        {
            UIDataItem uiDataItem = panelFields.Items[5] as UIDataItem;
            Field item = uiDataItem.Data as Field;
            return item.Print.Equals(FieldDbManager.PrintAlways);
        }

        public string GetField7()
        {
            UIDataItem uiDataItem = panelFields.Items[6] as UIDataItem;
            Field item = uiDataItem.Data as Field;
            if (item != null)
            {
                return item.Value;
            }

            return string.Empty;
        }

        public bool? GetField7PrintTextAlways()
        {
            UIDataItem uiDataItem = panelFields.Items[6] as UIDataItem;
            Field item = uiDataItem.Data as Field;
            if (item != null)
            {
                return item.PrintTextAlways;
            }

            return false;
        }

        public bool Field7Not_Editabel()
        {
            UIDataItem uiDataItem = panelFields.Items[6] as UIDataItem;
            Field item = uiDataItem.Data as Field;
            return item.Print.Equals(FieldDbManager.PrintAlways);
        }

        /// <summary>
        /// Opens the selected row in the field editor. Errors, such as a SelectedIndex outside the
        /// items, are logged rather than shown.
        /// </summary>
        private void listItems_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                UIDataItem uiDataItem = panelFields.Items[panelFields.SelectedIndex] as UIDataItem;
                Field item = uiDataItem.Data as Field;

                if (item != null)
                {
                    editField(FieldDbManager.FieldDbMgr, item, SelectMode.ListItem);
                }
            }
            catch (Exception ex)
            {
                LogFile.ReportError(ex);
            }
        }

        /// <summary>
        /// If the editor is already visible, it and its apply menu are hidden first, so switching
        /// fields starts over with the new item. The editor is then initialized with the manager,
        /// item and mode, the header menu is hidden, and the apply submenu is shown before the
        /// editor.
        /// </summary>
        private void editField(FieldDbManager fieldDbMgr, Field fieldItem, SelectMode selectMode)
        {
            if (SetFieldEditor.IsContentVisible())
            {
                SetFieldEditor.Hide();
                ApplyMenu.Hide();
            }

            SetFieldEditor.Initialize(fieldDbMgr, fieldItem, selectMode);

            HeaderMenu.Visible = false;

            ApplyMenu.ShowSubMenu();
            SetFieldEditor.Show();
        }

        /// <summary>
        /// Disposes the command the form owns. The check is made on the connection manager, not on
        /// the command.
        /// </summary>
        private void FieldsEditor_Closing(Object sender, CancelEventArgs e)
        {
            if (pConnManager != null)
            {
                pCommand.Dispose();
            }
        }
    }
}
