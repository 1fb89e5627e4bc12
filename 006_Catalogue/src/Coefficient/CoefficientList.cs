/*
 * Opens the coefficient list through the shared CoefficientDbMgr manager, as a dialog unless told
 * otherwise. Each row has editors for Code, Value, Operation and Round, added in that order. Only
 * Code keeps its default search and sort settings. The page size depends on the height of the
 * primary screen.
 */
using System;
using AdvUIControls;
using AdvUIDataManager;
using AdvUIDataManager.List;
using DBLib;
using System.Windows.Forms;
using Catalogue.Localization;

namespace Catalogue.Coefficient
{
    public class CoefficientList
    {
        #region Coefficient list

        /// <summary>
        /// Shows list of Coefficient
        /// </summary>
        /// <param name="closeFormOnSelectedItem"></param>
        public static void Show(bool closeFormOnSelectedItem)
        {
            // The one-argument overload shows the list as a dialog, unlike the shorter
            // CodeDescList.Show, which opens a plain window.
            Show(closeFormOnSelectedItem, true);
        }

        /// <summary>
        /// Shows list of Coefficient
        /// </summary>
        /// <param name="closeFormOnSelectedItem"></param>
        public static void Show(bool closeFormOnSelectedItem, bool showAsDialog)
        {
            EditableObjectListManager<Coefficient> listManager = new EditableObjectListManager<Coefficient>();

            // A primary screen taller than 600 pixels shows 21 items per page, and anything else
            // shows 15. For example, a screen 600 pixels high fails the test and gets 15.
            if(Screen.PrimaryScreen.Bounds.Height > 600)
            {
                listManager.PageItemsNumber = 21;
            }
            else
            {
                listManager.PageItemsNumber = 15;
            }

            listManager.Caption = CoefficientDbManager.CoefficientDbMgr.TextHeader;
            listManager.DataManager = CoefficientDbManager.CoefficientDbMgr;
            listManager.DataTemplate = new CoeffListTemplate();
            // As in CodeDescList, the details template is attached only when selecting an item
            // leaves the form open.
            if (!closeFormOnSelectedItem)
                listManager.DetailsDataTemplate = new CoeffListZoomInTemplate();
            listManager.CloseFormOnSelectedItem = closeFormOnSelectedItem;

            // ------------------------

            TextBoxItem itemCode = new TextBoxItem();

            itemCode.BindingDataMember = "Code";
            // Code is limited to 9 characters and uses the numeric keyboard, while Value and Round
            // use the decimal one.
            itemCode.MaxLength = 9;
            itemCode.VirtualKeyboardType = AdvUITextBox.DataTypeEnum.NUMERIC;

            listManager.AddItem(itemCode);

            TextBoxItem itemValue = new TextBoxItem();

            itemValue.BindingDataMember = "Value";
            itemValue.MaxLength = 9;
            itemValue.Search = false;
            itemValue.Sort = false;
            itemValue.VirtualKeyboardType = AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
            listManager.AddItem(itemValue);

            // ------------------------

            ComboBoxItem operatorItem = new ComboBoxItem();

            operatorItem.BindingDataMember = "Operation";
            // Operation, Value and Round are excluded from search and sort, so searching and
            // sorting work only on Code.
            operatorItem.Search = false;
            operatorItem.Sort = false;
            listManager.AddItem(operatorItem);

            // ------------------------

            TextBoxItem roundItem = new TextBoxItem();
            roundItem.BindingDataMember = "Round";
            roundItem.MaxLength = 9;
            roundItem.Search = false;
            roundItem.Sort = false;
            roundItem.VirtualKeyboardType = AdvUITextBox.DataTypeEnum.NUMERIC_DEC;
            listManager.AddItem(roundItem);

            if (showAsDialog)
                listManager.ShowListDialog();
            else
                listManager.ShowList();
        }

        #endregion
    }
}
