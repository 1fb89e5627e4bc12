/*
 * Supplies each table command button with its image and caption text, building each pair on first
 * request and caching it for reuse. Callers reach the single TableCmdResourceManager through
 * Instance and call GetResource with a TableCmd.Button value. The first request for a button
 * creates a BtnResources from the localized Resource entries and stores it under the enum name.
 * Later requests return that same stored object. BtnResources is only a holder for the image and
 * caption pair.
 */
using System.Collections.Generic;
using System.Drawing;

using AccessLvl.Localization;

namespace AccessLvl
{
    #region Class BtnResources

    /// <summary>
    /// Pairs one button's image with its caption, and its setters are public, so a change made
    /// through a cached instance is seen by every later caller of GetResource for that button.
    /// </summary>
    internal class BtnResources
    {
        public Image Image { get; set; }
        public string Text { get; set; }

        public BtnResources(Image image, string text)
        {
            Image = image;
            Text = text;
        }
    }

    #endregion

    #region Class TableCmdResourceManager

    internal class TableCmdResourceManager
    {
        /// <summary>
        /// Stays null until Instance is first read, which creates the only instance.
        /// </summary>
        private static TableCmdResourceManager pInstance;

        /// <summary>
        /// Maps the button's enum name to its cached resources, and stays null until the first
        /// GetResource call.
        /// </summary>
        private Dictionary<string, BtnResources> resList;

        public static TableCmdResourceManager Instance
        {
            get
            {
                if (pInstance == null)
                {
                    pInstance = new TableCmdResourceManager();
                }
                return pInstance;
            }
        }

        /// <summary>
        /// Being private, this leaves Instance as the only way to get an object.
        /// </summary>
        private TableCmdResourceManager()
        {
            // EMPTY
        }

        /// <summary>
        /// Builds the entry for the requested button only if it is not yet cached, then reads it
        /// back from the dictionary by enum name.
        /// </summary>
        public BtnResources GetResource(TableCmd.Button item)
        {
            if (resList == null)
            {
                // An initial capacity of 20 is above the 14 buttons handled below, so the
                // dictionary never has to grow.
                resList = new Dictionary<string, BtnResources>(20);
            }
            switch (item)
            {
                // Every case follows one pattern: for example, the first NEXT request creates a
                // pair from Resource.Next and Resource.uiButtonNext and stores it under "NEXT",
                // and later NEXT requests skip the creation.
                case TableCmd.Button.NEXT:
                    if (!resList.ContainsKey(TableCmd.Button.NEXT.ToString()))
                    {
                        BtnResources resource = new BtnResources(Resource.Next, Resource.uiButtonNext);
                        resList.Add(TableCmd.Button.NEXT.ToString(), resource);
                    }
                    break;
                case TableCmd.Button.PREV:
                    if (!resList.ContainsKey(TableCmd.Button.PREV.ToString()))
                    {
                        BtnResources resource = new BtnResources(Resource.Prev, Resource.uiButtonPrev);
                        resList.Add(TableCmd.Button.PREV.ToString(), resource);
                    }
                    break;
                case TableCmd.Button.LAST:
                    if (!resList.ContainsKey(TableCmd.Button.LAST.ToString()))
                    {
                        BtnResources resource = new BtnResources(Resource.Last, Resource.uiButtonLast);
                        resList.Add(TableCmd.Button.LAST.ToString(), resource);
                    }
                    break;
                case TableCmd.Button.FIRST:
                    if (!resList.ContainsKey(TableCmd.Button.FIRST.ToString()))
                    {
                        BtnResources resource = new BtnResources(Resource.First, Resource.uiButtonFirst);
                        resList.Add(TableCmd.Button.FIRST.ToString(), resource);
                    }
                    break;
                case TableCmd.Button.SEARCH:
                    if (!resList.ContainsKey(TableCmd.Button.SEARCH.ToString()))
                    {
                        BtnResources resource = new BtnResources(Resource.Search, Resource.uiButtonSearch);
                        resList.Add(TableCmd.Button.SEARCH.ToString(), resource);
                    }
                    break;
                case TableCmd.Button.CLOSE:
                    if (!resList.ContainsKey(TableCmd.Button.CLOSE.ToString()))
                    {
                        BtnResources resource = new BtnResources(Resource.Close, Resource.uiButtonClose);
                        resList.Add(TableCmd.Button.CLOSE.ToString(), resource);
                    }
                    break;
                // NEXT_CMD and PREV_CMD get only an arrow image, with an empty caption.
                case TableCmd.Button.NEXT_CMD:
                    if (!resList.ContainsKey(TableCmd.Button.NEXT_CMD.ToString()))
                    {
                        BtnResources resource = new BtnResources(Resource.Arrow_Right, string.Empty);
                        resList.Add(TableCmd.Button.NEXT_CMD.ToString(), resource);
                    }
                    break;
                case TableCmd.Button.PREV_CMD:
                    if (!resList.ContainsKey(TableCmd.Button.PREV_CMD.ToString()))
                    {
                        BtnResources resource = new BtnResources(Resource.Arrow_Left, string.Empty);
                        resList.Add(TableCmd.Button.PREV_CMD.ToString(), resource);
                    }
                    break;

                case TableCmd.Button.INSERT:
                    if (!resList.ContainsKey(TableCmd.Button.INSERT.ToString()))
                    {
                        BtnResources resource = new BtnResources(Resource.Add, Resource.uiButtonAdd);
                        resList.Add(TableCmd.Button.INSERT.ToString(), resource);
                    }
                    break;
                case TableCmd.Button.UPDATE:
                    if (!resList.ContainsKey(TableCmd.Button.UPDATE.ToString()))
                    {
                        BtnResources resource = new BtnResources(Resource.Edit, Resource.uiButtonModify);
                        resList.Add(TableCmd.Button.UPDATE.ToString(), resource);
                    }
                    break;
                case TableCmd.Button.DELETE:
                    if (!resList.ContainsKey(TableCmd.Button.DELETE.ToString()))
                    {
                        BtnResources resource = new BtnResources(Resource.Trash, Resource.uiButtonDelete);
                        resList.Add(TableCmd.Button.DELETE.ToString(), resource);
                    }
                    break;
                case TableCmd.Button.PRINT:
                    if (!resList.ContainsKey(TableCmd.Button.PRINT.ToString()))
                    {
                        BtnResources resource = new BtnResources(Resource.Printer, Resource.uiButtonPrint);
                        resList.Add(TableCmd.Button.PRINT.ToString(), resource);
                    }
                    break;
                case TableCmd.Button.SORT:
                    if (!resList.ContainsKey(TableCmd.Button.SORT.ToString()))
                    {
                        BtnResources resource = new BtnResources(Resource.View_sort, Resource.uiButtonSort);
                        resList.Add(TableCmd.Button.SORT.ToString(), resource);
                    }
                    break;
                case TableCmd.Button.EXPORT:
                    if (!resList.ContainsKey(TableCmd.Button.EXPORT.ToString()))
                    {
                        BtnResources resource = new BtnResources(Resource.ExportCSV, Resource.uiButtonExportCSV);
                        resList.Add(TableCmd.Button.EXPORT.ToString(), resource);
                    }
                    break;

                // A value not listed above adds no entry, so the lookup below throws
                // KeyNotFoundException unless that key is already in the dictionary.
                default:
                    break;
            }
            // Returns the cached object itself, so repeated calls for one button yield the same
            // instance.
            return resList[item.ToString()];
        }
    }

    #endregion
}
