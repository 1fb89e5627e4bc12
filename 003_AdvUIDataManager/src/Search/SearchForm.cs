/*
 * Turns the shared editor form into a search dialog: a five-row layout without help or save-new
 * buttons, whose save button shows the search icon and caption.
 */
using System.Windows.Forms;
using DesignPatterns;
using AdvUIDataManager.Editor;
using AdvUIDataManager;
using AdvUIDataManager.Resources;
using Renvaren.UIElements;

namespace AdvUIDataManager.Search
{
    class SearchForm<T> : EditorForm<T> where T : EditableObject
    {
        protected override void Init()
        {
            this.HelpVisible = false;
            this.SaveNewItemVisible = false;
            this.RowsNumber = 5;
            this.SaveBtnImgIndex = (int)SaveBtnIconEnum.SEARCH;
            this.SaveBtnText = Resource.Search;
        }

        /// <summary>
        /// Stores nothing; a Yes in pDialogResult is what tells SearchManager to build a filter
        /// when the form closes.
        /// </summary>
        internal override bool Save()
        {
            pDialogResult = DialogResult.Yes;
            return true;
        }

        /// <summary>
        /// Cancel makes SearchManager restore its items and skip building the filter.
        /// </summary>
        protected override void uiButtonClose_Click(object sender, UIMouseEventArgs e)
        {
            pDialogResult = DialogResult.Cancel;
            this.Close();
        }

    }
}
