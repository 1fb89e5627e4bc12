/*
 * Builds and opens an editable list window for any code–description record type, driven by the
 * given CodeDescDbManager. The four-argument Show gets a list manager from CreateListManager and
 * attaches the data manager and the card template. It then adds a key Code text box and a
 * Description text box, whose maximum lengths come from the manager. Finally it opens the list
 * either as a dialog or as a plain window. The shorter Show and CreateListManager overloads only
 * pass a null command, and the Show overloads also pass non-dialog mode.
 */
using AdvUIControls;
using AdvUIDataManager.List;
using System.Data;
using DBLib.DataManager;
using AdvUIDataManager;
using Renvaren.UIElements;

namespace Catalogue.CodeDesc
{
    public class CodeDescList
    {
        #region Code_Description list

        /// <summary>
        /// Shows list of Code_Description
        /// </summary>
        /// <param name="closeFormOnSelectedItem"></param>
        public static void Show<T>(CodeDescDbManager<T> dbManager, bool closeFormOnSelectedItem)
            where T : CodeDesc
        {
            // The null command is passed on unchanged to the EditableObjectListManager constructor
            // in CreateListManager.
            Show<T>(dbManager, closeFormOnSelectedItem, null, false);
        }

        // ---------------------------------

        /// <summary>
        /// Shows list of Code_Description
        /// </summary>
        /// <param name="closeFormOnSelectedItem"></param>
        public static void Show<T>(CodeDescDbManager<T> dbManager, bool closeFormOnSelectedItem, IDbCommand command)
            where T : CodeDesc
        {
            Show<T>(dbManager, closeFormOnSelectedItem, command, false);
        }
        /// <summary>
        /// Shows list of Code_Description
        /// </summary>
        /// <param name="closeFormOnSelectedItem"></param>
        public static void Show<T>(CodeDescDbManager<T> dbManager, bool closeFormOnSelectedItem, IDbCommand command, bool showAsDialog)
            where T : CodeDesc
        {
            EditableObjectListManager<T> listManager = CreateListManager<T>(dbManager, closeFormOnSelectedItem, command);
            listManager.DataManager = dbManager;
            listManager.DataTemplate = new CodeDescListTemplate();
            // The zoom-in details template is attached only when picking an item leaves the form
            // open. A picker list that closes on selection shows only the compact cards.
            if(!closeFormOnSelectedItem)
                listManager.DetailsDataTemplate = new CodeDescListZoomInTemplate();
            // Code is added before Description. Only the Code item is marked as the key.
            listManager.AddItem(CreateCodeItem<T>(dbManager));
            listManager.AddItem(CreateDescrItem<T>(dbManager));

            if(showAsDialog)
                listManager.ShowListDialog();
            else
            listManager.ShowList();
        }

        public static EditableObjectListManager<T> CreateListManager<T>(CodeDescDbManager<T> dbManager, bool closeFormOnSelectedItem)
            where T : CodeDesc
        {
            return CreateListManager<T>(dbManager, closeFormOnSelectedItem, null);
        }

        public static EditableObjectListManager<T> CreateListManager<T>(CodeDescDbManager<T> dbManager, bool closeFormOnSelectedItem,
            IDbCommand command)
            where T : CodeDesc
        {
            EditableObjectListManager<T> listManager = new EditableObjectListManager<T>(command);
            listManager.CloseFormOnSelectedItem = closeFormOnSelectedItem;
            listManager.Caption = dbManager.TextHeader;
            // Every code–description list gets the manager's TextHeader as its caption and a fixed
            // editor height of 5 rows.
            listManager.EditorRowsNumber = 5;

            return listManager;
        }

        public static TextBoxItem CreateDescrItem<T>(CodeDescDbManager<T> dbManager)
            where T : CodeDesc
        {
            TextBoxItem item = new TextBoxItem();
            item.MaxLength = dbManager.Description_Max_Length;
            item.BindingDataMember = "Description";
            return item;
        }


        public static TextBoxItem CreateCodeItem<T>(CodeDescDbManager<T> dbManager)
            where T : CodeDesc
        {
            TextBoxItem item = new TextBoxItem();
            item.MaxLength = dbManager.Code_Max_Length;
            item.BindingDataMember = "Code";
            // Key marks Code as the field that identifies a record, as in
            // CodeDescRepository.Update, which matches rows by Code.
            item.Key = true;
            return item;
        }

        #endregion
    }
}
