/*
 * Runs a search dialog and turns what the user entered into an SQL-style filter string. InitForm
 * builds a SearchForm over pItems and switches each item into search mode. When the form closes
 * with DialogResult.Yes, pForm_Closing clears pFilter and turns each combo or text item that has a
 * value and a column name into a bracketed condition, joined with AND through AddFilter. The
 * Filter property then merges that text with the DataManager's own filter, and lstCurrentSearch
 * keeps the match type chosen for each text column.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DesignPatterns;
using System.ComponentModel;
using AdvUIDataManager.Editor;
using DBLib;
using AdvUIDataManager.Search;
using AdvUIDataManager.Resources;
using System.Collections.Generic;
using System.Linq;

namespace AdvUIDataManager.Search
{
    public class SearchManager<T> : EditorManager<T> where T : EditableObject
    {
        #region PROPERTIES

        public bool Ascending { get; set; }
        public string SortBy { get; set; }
        #endregion PROPERTIES

        #region FILTER

        /// <summary>
        /// When DataManager has a filter, pFilter is appended with AND and no WHERE is added;
        /// otherwise pFilter gets its own WHERE. For example, DataManager filter F and pFilter P
        /// give "F AND P", an empty DataManager filter gives " WHERE P", and both empty give an
        /// empty string.
        /// </summary>
        public string Filter
        {
            get
            {
                string filter = string.Empty;
                if (DataManager != null && !string.IsNullOrEmpty(DataManager.Filter))
                {
                    filter = DataManager.Filter;

                    if (!string.IsNullOrEmpty(pFilter))
                        filter += " AND " + pFilter;

                    return filter;
                }

                if (!string.IsNullOrEmpty(pFilter))
                    return " WHERE " + pFilter;

                return string.Empty;
            }
        }

        /// <summary>
        /// The first condition is stored as is and later ones are joined with AND, so "(A)"
        /// followed by "(B)" gives "(A) AND (B)".
        /// </summary>
        private void AddFilter(string value)
        {
            if (string.IsNullOrEmpty(pFilter))
                pFilter = value;
            else
                pFilter += " AND " + value;
        }

        public void ClearFilter()
        {
            pFilter = string.Empty;
        }

        #endregion FILTER

        private string pFilter = string.Empty;
        /// <summary>
        /// The outer key is a data manager type name and the inner key a column name; the value is
        /// the text match type last used for that column. pForm_Closing writes to it but never
        /// creates the outer entry.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> lstCurrentSearch = new Dictionary<string, Dictionary<string, string>>();


        #region FORM INITALIZE

        /// <summary>
        /// The form edits DefaultItem when one is set, otherwise a fresh DataManager.Create()
        /// object. Every item from pItems is put into search mode before it is added.
        /// </summary>
        protected override void InitForm(IDbCommand command)
        {
            this.EditorForm = new SearchForm<T>();
            this.EditorForm.Command = command;
            this.EditorForm.DataManager = DataManager;
            this.EditorForm.DataSource = DefaultItem != null ? DefaultItem : DataManager.Create();
            this.EditorForm.ItemFont = ItemFont;
            this.EditorForm.HeaderFont = ItemHeaderFont;
            this.EditorForm.Caption = EditorCaption;

            EditorForm.Closing += new System.ComponentModel.CancelEventHandler(pForm_Closing);
            this.EditorForm.SetFocusOnItem = true;
            this.EditorForm.KeyboardTypeOverride = KeyboardOverride;

            if (pItems != null)
            {
                foreach (Item item in pItems)
                {
                    item.SearchMode = true; 
                    EditorForm.AddItem(item);
                }
            }
        }

        #endregion FORM INITALIZE

        #region EVENTS
        protected override void pForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Removing the handler first means a later close of this form does not build the
                // filter again.
                EditorForm.Closing -= new System.ComponentModel.CancelEventHandler(pForm_Closing);

                // Any result other than Yes restores the items and returns before ClearFilter and
                // base.pForm_Closing, so the previous filter is kept.
                if (EditorForm.pDialogResult != DialogResult.Yes)
                {
                    if (pItems != null)
                    {
                        foreach (Item item in pItems)
                            item.SearchMode = false; 
                    }

                    return;
                }

                // Create filter condition ...
                ClearFilter();

                if (pItems != null)
                {
                    foreach (Item item in pItems)
                    {
                        if (item is ComboBoxItem || item is TextBoxItem)
                        {
                            // A combo with no selection or an empty selection text, or a text box
                            // with empty text, adds no condition and leaves search mode.
                            if ((item is ComboBoxItem && (((ComboBoxItem)item).SelectedItem == null || String.IsNullOrEmpty(((ComboBoxItem)item).SelectedItem.ToString())))
                                || (item is TextBoxItem && String.IsNullOrEmpty(((TextBoxItem)item).Text)))
                            {
                                item.SearchMode = false; 

                                continue;
                            }

                            string itemName = item.ColumnName;

                            // ColumnName is used when set, with BindingDataMember as the fallback;
                            // when both are empty the item adds nothing.
                            if (String.IsNullOrEmpty(itemName))
                                itemName = item.BindingDataMember;

                            if (!String.IsNullOrEmpty(itemName))
                            {
                                // The first matching type wins, so the From and To date checks
                                // must stay ahead of the plain DateItem and DateTimeItem checks.
                                // DateItem spans the whole day from StartOfDay to EndOfDay, while
                                // DateTimeItem uses the same value for both bounds.
                                if (item is ComboBoxItem)
                                    AddFilter(String.Format("([{0}] = '{1}')", itemName, Utility.GetValue(((ComboBoxItem)item).SelectedItem.ToString())));

                                else if (item is DateFromItem)
                                    AddFilter(String.Format("([{0}] >= {1})", itemName, Utility.GetValue(Utility.StartOfDay(((DateFromItem)item).DateTimeValue))));

                                else if (item is DateToItem)
                                    AddFilter(String.Format("([{0}] <= {1})", itemName, Utility.GetValue(Utility.EndOfDay(((DateToItem)item).DateTimeValue))));

                                else if (item is DateItem)
                                    AddFilter(String.Format("([{0}] >= {1} AND [{0}] <= {2})", itemName, Utility.GetValue(Utility.StartOfDay(((DateItem)item).DateTimeValue)), Utility.GetValue(Utility.EndOfDay(((DateItem)item).DateTimeValue))));

                                else if (item is DateTimeFromItem)
                                    AddFilter(String.Format("([{0}] >= {1})", itemName, Utility.GetValue(((DateTimeFromItem)item).DateTimeValue)));

                                else if (item is DateTimeToItem)
                                    AddFilter(String.Format("([{0}] <= {1})", itemName, Utility.GetValue(((DateTimeToItem)item).DateTimeValue)));

                                else if (item is DateTimeItem)
                                    AddFilter(String.Format("([{0}] >= {1} AND [{0}] <= {2})", itemName, Utility.GetValue(((DateTimeItem)item).DateTimeValue), Utility.GetValue(((DateTimeItem)item).DateTimeValue)));

                                else
                                {
                                    // Remaining items are text boxes, and FilterType picks the
                                    // pattern. For column Name and text ab, STARTS_WITH gives
                                    // ([Name] LIKE 'ab%'), while an unknown or null type falls
                                    // through to the exact match ([Name] = 'ab').
                                    TextBoxItem tb = ((TextBoxItem)item);
                                    switch(tb.FilterType)
                                    {
                                        case "CONTAINS":

                                            AddFilter(String.Format("([{0}] LIKE '%{1}%')", itemName, Utility.GetValue(((TextBoxItem)item).Text)));
                                            break;

                                        case "ENDS_WITH":

                                            AddFilter(String.Format("([{0}] LIKE '%{1}')", itemName, Utility.GetValue(((TextBoxItem)item).Text)));
                                            break;

                                        case "STARTS_WITH":

                                            AddFilter(String.Format("([{0}] LIKE '{1}%')", itemName, Utility.GetValue(((TextBoxItem)item).Text)));
                                            break;

                                        default:
                                        case "EXACT":

                                            AddFilter(String.Format("([{0}] = '{1}')", itemName, Utility.GetValue(((TextBoxItem)item).Text)));
                                            break;
                                    }
                                    // Single needs exactly one entry keyed by the DataManager's
                                    // type name. Without it an exception is thrown, the catch
                                    // below logs it, and base.pForm_Closing is skipped.
                                    lstCurrentSearch.Single(entry => entry.Key == DataManager.GetType().Name).Value[itemName] = tb.FilterType; 
                                    item.SearchMode = false; 
                                }
                            }
                        }
                    }
                }

                base.pForm_Closing(sender, e);
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }

        #endregion EVENTS

    }
}
