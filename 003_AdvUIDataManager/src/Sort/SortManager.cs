/*
 * Shows a sort dialog with two radio lists, preselected from SortBy and SortType. The first lists
 * the header text of every item in pItems, and the second offers ascending and descending. When
 * the form closes, the selected texts are mapped back: the header text to the matching Item in
 * SortBy, and the sort label to SortTypeEnum. Ascending is a bool view of SortType.
 */
using System;
using System.Windows.Forms;
using DesignPatterns;
using System.ComponentModel;
using AdvUIDataManager.Editor;
using DBLib;
using AdvUIDataManager.Sort;
using System.Data.Common;
using AdvUIDataManager.Resources;

namespace AdvUIDataManager.Sort
{
    public enum SortTypeEnum
    {
        ASC, // Normal
        DESC // Invert
    }

    public class SortManager<T> : EditorManager<T> where T : EditableObject
    {
        #region FORM INITALIZE

        protected override void InitForm(System.Data.IDbCommand command)
        {
            EditorForm = new SortForm<T>();

            EditorForm.Closing += new System.ComponentModel.CancelEventHandler(pForm_Closing);

            EditorForm.Command = command;
            EditorForm.DataManager = DataManager;
            EditorForm.ItemFont = ItemFont;
            EditorForm.HeaderFont = ItemHeaderFont;
            EditorForm.Caption = EditorCaption;

            pSortByItem = new RadioButtonBoxItem();
            pSortByItem.CustomHeaderText = Resource.SortBy;
            if (pItems != null)
            {
                foreach (Item item in pItems)
                {
                    pSortByItem.AddDataSourceItem(item.HeaderText);
                }
            }

            if (SortBy != null)
                pSortByItem.SelectedText = SortBy.HeaderText;

            EditorForm.AddItem(pSortByItem);

            pSortTypeItem = new RadioButtonBoxItem();
            pSortTypeItem.CustomHeaderText = Resource.SortType;
            pSortTypeItem.AddDataSourceItem(Resource.SortAsc);
            pSortTypeItem.AddDataSourceItem(Resource.SortDesc);
            pSortTypeItem.GridRowSize = 20;

            // SortType defaults to ASC, the enum's first value, so a new manager preselects
            // ascending.
            if (SortType == SortTypeEnum.ASC)
                pSortTypeItem.SelectedText = Resource.SortAsc;
            else if (SortType == SortTypeEnum.DESC)
                pSortTypeItem.SelectedText = Resource.SortDesc;

            EditorForm.AddItem(pSortTypeItem);
        }
        #endregion FORM INITALIZE

        #region PROPERTIES

        public SortTypeEnum SortType { get; set; }

        private RadioButtonBoxItem pSortByItem { get; set; }
        public Item SortBy { get; set; }
        public string Filter { get; set; }
        private RadioButtonBoxItem pSortTypeItem { get; set; }
        /// <summary>
        /// true maps to ASC and false to DESC, in both directions.
        /// </summary>
        public bool Ascending { get { return SortType == SortTypeEnum.ASC; } set { SortType = value ? SortTypeEnum.ASC : SortTypeEnum.DESC; } }
        #endregion PROPERTIES

        #region EVENTS
        /// <summary>
        /// The selections are read whatever the dialog result, so closing without sorting also
        /// applies them. The first item whose header equals the selected text wins; with no match,
        /// SortBy and SortType keep their earlier values.
        /// </summary>
        protected override void pForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                EditorForm.Closing -= new System.ComponentModel.CancelEventHandler(pForm_Closing);
                if (pItems != null)
                {
                    foreach (Item item in pItems)
                    {
                        if (pSortByItem.SelectedText == item.HeaderText)
                        {
                            SortBy = item;
                            break;
                        }
                    }
                }

                if (pSortTypeItem.SelectedText == Resource.SortAsc)
                    SortType = SortTypeEnum.ASC;
                else if (pSortTypeItem.SelectedText == Resource.SortDesc)
                    SortType = SortTypeEnum.DESC;

                base.pForm_Closing(sender, e);
            }
            catch (Exception ex) { Log.LogFile.ShowError(ex); }
        }
        #endregion EVENTS
    }
}
