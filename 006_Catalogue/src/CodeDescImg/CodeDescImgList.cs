/*
 * Builds and shows a searchable list of CodeDescImg records. The shorter Show overloads chain into
 * the full one, filling in null or false for the arguments they lack. The full overload takes
 * defaults that an optional cfg can override, then creates a new EditableObjectListManager and
 * configures it. It chooses the row template, detail templates, code and description fields, an
 * optional image column and any extra items, and opens it as a list or a search, either in a
 * dialog or not. The manager is held in a static field, so each call replaces the one from the
 * previous call for the same T.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;

using Renvaren.UIElements;

using ManagedFramework.Utility;

using AdvUIDataManager;
using AdvUIDataManager.List;
using AdvUIControls;
using Catalogue.CodeDescImg.Configuration;


namespace Catalogue.CodeDescImg
{
    public class CodeDescImgList<T>
        where T: CodeDescImg
    {
        /// <summary>
        /// There is one static field per closed type T, and each full Show call overwrites it.
        /// </summary>
        private static EditableObjectListManager<T> listManager;

        #region Show List

        public static void Show(CodeDescImgDbManager<T> dbManager, bool closeFormOnSelectedItem)
        {
            // Each shorter overload adds one default: a null command, no dialog, then null page
            // size, templates, extra items and cfg.
            Show(dbManager, closeFormOnSelectedItem, null);
        }

        public static void Show(CodeDescImgDbManager<T> dbManager, bool closeFormOnSelectedItem, IDbCommand command)
        {
            Show(dbManager, closeFormOnSelectedItem, command, false);
        }

        public static void Show(CodeDescImgDbManager<T> dbManager, bool closeFormOnSelectedItem, IDbCommand command, bool showAsDialog)
        {
            Show(dbManager, closeFormOnSelectedItem, command, showAsDialog, null, null, null, null);
        }

        public static void Show(CodeDescImgDbManager<T> dbManager, bool closeFormOnSelectedItem, IDbCommand command, bool showAsDialog,
                                int? itemsNumber, UIPanel imageTemplate, UIPanel listTemplate, List<UIPanel> detailTemplates)
        {
            Show(dbManager, closeFormOnSelectedItem, command, showAsDialog, itemsNumber, imageTemplate, listTemplate, detailTemplates, null);
        }

        public static void Show(CodeDescImgDbManager<T> dbManager, bool closeFormOnSelectedItem, IDbCommand command, bool showAsDialog,
                                int? itemsNumber, UIPanel imageTemplate, UIPanel listTemplate, List<UIPanel> detailTemplates, List<Item> additionalItems)
        {
            Show(dbManager, closeFormOnSelectedItem, command, showAsDialog, itemsNumber, imageTemplate, listTemplate, detailTemplates, additionalItems, null);
        }

        public static void Show(CodeDescImgDbManager<T> dbManager, bool closeFormOnSelectedItem, IDbCommand command, bool showAsDialog, int? itemsNumber, 
                                UIPanel imageTemplate, UIPanel listTemplate, List<UIPanel> detailTemplates, List<Item> additionalItems, CodeDescImgCfg cfg)
        {    
            // Without cfg the window is a text list sorted ascending by code, using the
            // alphanumeric keyboard and opening the list rather than the search.
            bool isWindowWithImages = false;
            bool immediateSearch = false;
            string typeSorting = "Asc";
            string view = "CodeDescView";
            string searchKeyboard = "Alphanumeric";
            string defaultSorting = "CodeSorting";
            if (cfg != null)
            {
                // Only the exact value "WithImg" selects the image grid; any other value gives a
                // text list.
                isWindowWithImages = cfg.WindowType == "WithImg";
                // A null ImmediateSearch keeps the false default.
                if (cfg.ImmediateSearch.HasValue)
                    immediateSearch = cfg.ImmediateSearch.Value;
                // With a cfg these strings replace the defaults unconditionally. A null view falls
                // to the default template, a null sort direction gives descending because it is
                // not "Asc", and a null sorting gives code sorting.
                typeSorting = cfg.DefaultTypeSorting;
                defaultSorting = cfg.DefaultSorting;
                view = cfg.DefaultView;
                searchKeyboard = cfg.DefaultSearchKeyboard;
            }

            listManager = new EditableObjectListManager<T>(command);
            // Any value other than exactly "Asc", including "asc", sorts descending.
            listManager.SetAscending(typeSorting == "Asc");
            listManager.DataManager = dbManager;
            listManager.CloseFormOnSelectedItem = closeFormOnSelectedItem;
            // The window caption comes from the data manager's TextHeader.
            listManager.Caption = dbManager.TextHeader;
            listManager.EditorRowsNumber = 5;
            
            if (isWindowWithImages)
            {
                // A page size is applied only when the caller gives one; otherwise the manager's
                // own default stays.
                if (itemsNumber != null)
                {
                    listManager.PageItemsNumber = itemsNumber.Value;
                }
                if (imageTemplate == null)
                {
                    listManager.DataTemplate = new ImageTemplate();
                }
                else
                {
                    listManager.DataTemplate = imageTemplate;
                }
            }
            else
            {
                if (itemsNumber != null)
                {
                    listManager.PageItemsNumber = itemsNumber.Value;
                }
                // "CodeView" and "DescView" use one-line templates and add two items per page, so
                // a size of 8 becomes 10. Any other view, including "CodeDescView", uses
                // listTemplate or the default template. listTemplate is used only in that default
                // case.
                switch (view)
                {
                    case "CodeView":
                        listManager.PageItemsNumber = listManager.PageItemsNumber + 2;
                        listManager.DataTemplate = new Code.CodeListTemplate();
                        break;
                    case "DescView":
                        listManager.PageItemsNumber = listManager.PageItemsNumber + 2;
                        listManager.DataTemplate = new DescListTemplate();
                        break;
                    default:
                        if (listTemplate == null)
                        {
                            listManager.DataTemplate = new CodeDescImgListTemplate();
                        }
                        else
                        {
                            listManager.DataTemplate = listTemplate;
                        }
                        break;
                }
            }

            // A null or empty list gets one default zoom-in panel; otherwise each supplied panel
            // is added in order.
            if (detailTemplates == null || detailTemplates.Count == 0)
            {
                listManager.AddDetailsDataTemplate(new CodeDescImgListZoomInTemplate());
            }
            else
            {
                foreach (UIPanel uiPanel in detailTemplates)
                {
                    listManager.AddDetailsDataTemplate(uiPanel);
                }
            }

            // Code is the required key field; its maximum length comes from the data manager,
            // which starts at CodeOnly.Code_Max_Length (20).
            TextBoxItem codeItem = new TextBoxItem();
            codeItem.MaxLength = dbManager.Code_Max_Length;
            codeItem.BindingDataMember = "Code";
            codeItem.ShowVirtualKeyboardOnFocus = true;
            codeItem.Key = true;
            codeItem.Obligatory = true;

            TextBoxItem descItem = new TextBoxItem();
            descItem.MaxLength = dbManager.Description_Max_Length; 
            descItem.BindingDataMember = "Description";
            descItem.ShowVirtualKeyboardOnFocus = true;

            // The view decides which field takes focus: Code for "CodeView", Description for
            // "DescView", and neither for any other view.
            switch (view)
            {
                case "CodeView":
                    codeItem.ForceSetFocus = true;
                    break;
                case "DescView":
                    descItem.ForceSetFocus = true;
                    break;
                default:
                    break;
            }

            // Only "Numeric" changes the search keyboard; any other value keeps the manager's
            // default.
            if (searchKeyboard == "Numeric")
                listManager.SearchKeyboard = AdvUITextBox.DataTypeEnum.NUMERIC;
  
            // Both fields can be sorted; "DescSorting" sorts by description at start, and any
            // other value sorts by code.
            codeItem.Sort = true;
            descItem.Sort = true;
            switch (defaultSorting)
            {
                case "DescSorting":
                    listManager.EditableForm.SortBy = descItem;
                    break;
                default:
                    listManager.EditableForm.SortBy = codeItem;
                    break;
            }

            // Items are added in this order: code, description, image, then any extra items in
            // list order.
            listManager.AddItem(codeItem);
            listManager.AddItem(descItem);
            if (isWindowWithImages)
            {
                ImageItem image = new ImageItem();
                image.BindingDataMember = "Image";
                image.Search = false;
                image.Sort = false;
                // Reads the final page size and the size of the template already assigned above,
                // so the image column matches the grid. In image mode the view adjustment is
                // skipped.
                image.PageItemsNumber = listManager.PageItemsNumber;
                image.TemplateSize = listManager.DataTemplate.Size;
              
                listManager.AddItem(image); 
            }
            
            if (additionalItems != null)
            {
                foreach (Item item in additionalItems)
                {
                    listManager.AddItem(item); 
                }
            }

            // immediateSearch opens search first instead of the list, and showAsDialog selects the
            // dialog form of either.
            if (showAsDialog)
            {
                if (immediateSearch)
                {
                    listManager.ShowSearchDialog();
                }
                else
                {
                    listManager.ShowListDialog();
                }
            }
            else
            {
                if (immediateSearch)
                {
                    listManager.ShowSearch();
                }
                else
                {
                    listManager.ShowList();
                }
            }
        }

        #endregion Show List
    }
}
