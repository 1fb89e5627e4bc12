/*
 * Turns the shared editor form into a two-row sort dialog without help or save-new buttons,
 * showing the sort icon and caption on its save button.
 */
using System;
using System.Windows.Forms;
using DesignPatterns;
using AdvUIDataManager.Editor;
using AdvUIDataManager;
using AdvUIDataManager.Resources;
using Renvaren.UIElements;

namespace AdvUIDataManager.Sort
{
    class SortForm<T> : EditorForm<T> where T : EditableObject
    {
        protected override void Init()
        {
            this.HelpVisible = false;
            this.SaveNewItemVisible = false;
            this.RowsNumber = 2;
            this.SaveBtnImgIndex = (int)SaveBtnIconEnum.SORT;
            this.SaveBtnText = Resource.Sort;
        }

        /// <summary>
        /// The save button sets the form's own DialogResult rather than pDialogResult and then
        /// closes; any exception is logged instead of thrown.
        /// </summary>
        protected override void uiButtonSaveClose_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
            catch (Exception ex) { Log.LogFile.ShowError(ex); }
        }
    }
}
