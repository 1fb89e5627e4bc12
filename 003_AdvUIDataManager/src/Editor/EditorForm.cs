/*
 * Edits one EditableObject held as the form's DataContext and writes it through an IDataManager.
 * Save raises ItemsSaving, ends the edit, checks the key and every obligatory or predicate-checked
 * item, then inserts or updates (with Command when set), raises ItemsSaved and resets state.
 * EmptyAndSave follows the same steps but skips the item checks and calls SaveEmpty. The button
 * handlers catch database errors and turn unique-key violations into a DuplicateCode warning. Each
 * action records its outcome in pDialogResult, which OnClosed copies into DialogResult.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DesignPatterns;
using static System.SystemExtension;
using Log;
using Renvaren.UIElements;
using AdvUIControls;
using DBLib;
using DBLib.DataManager;
using AdvUIDataManager.Resources;
using System.Linq;
using System.Data.SQLite;
using System.Data.SqlServerCe;
using System.Data.SqlClient;
using Messagebox = AdvUIControls.Messagebox;


namespace AdvUIDataManager.Editor
{
    public class EditorForm<T> : Form where T : EditableObject
    {
        #region Public properties

        /// <summary>
        /// DataManager performs every write. DefaultItem is copied by properties to start each new
        /// record after save-and-new.
        /// </summary>
        public IDataManager<T> DataManager { get; set; }
        public T DefaultItem { get; set; }


        /// <summary>
        /// Upper bound on stored records. It defaults to Int32.MaxValue, so save-and-new closes the
        /// form on count only if a caller lowers it.
        /// </summary>
        private int pMaxItems = Int32.MaxValue;
        public int MaxItems { get { return pMaxItems; } set { pMaxItems = value; } }

        /// <summary>
        /// Hides the base DataSource and reads and writes DataContext. Setting it also begins an
        /// edit, which Save ends with EndEdit and the close button may undo with CancelEdit.
        /// </summary>
        public new T DataSource
        {
            get { return (T)base.DataContext; }
            set
            {
                base.DataContext = value;
                value.BeginEdit();

            }
        }



        /// <summary>
        /// When set, Save passes it to the Insert and Update overloads that take a command instead
        /// of the plain ones.
        /// </summary>
        internal IDbCommand Command { get; set; }

        #endregion // Public properties

        #region Form behaviour
        protected override void form_Load(object sender, EventArgs e)
        {
            try
            {
                base.form_Load(sender, e);
                // Counts inserts made since this load. It is added to DataManager.LastSize for the
                // MaxItems check.
                InsertNum = 0;
                if (DataSource != null)
                {
                    DataSource.ResetState();
                    // Starts as Yes for a bound object. The close button overwrites it with No
                    // when nothing changed.
                    pDialogResult = DialogResult.Yes;
                }
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
        
        /// <summary>
        /// Set once save-and-new succeeds. OnClosed then forces DialogResult to Yes, whatever later
        /// buttons recorded.
        /// </summary>
        private bool SavePlusPressed = false;

        private int InsertNum = 0;

        public event EventHandler ItemsSaved;
        public event EventHandler ItemsSaving;

        internal virtual bool Save()
        {

            // With nothing bound there is nothing to check or write, so the save counts as
            // successful.
            if (DataSource == null)
                return true;

            // Raised before EndEdit so handlers can still change the object. It fires even if a
            // check below then returns false.
            if (ItemsSaving != null)
                ItemsSaving(this, null);

            DataSource.EndEdit();
            // IsChanged is read after EndEdit, so ItemChanged sees the committed values before the
            // write below.
            if (DataSource.IsChanged)
                onItemChanged();

            if (pItemKey != null) //when Code is unique  and empty
                if (DataSource.GetType().GetProperty(pItemKey.BindingDataMember).GetGetMethod().Invoke(DataSource, null) == null)
                {
                    Messagebox.OkMessage.ShowDialog(Resource.EmptyCode);
                    return false;
                }

            // Stops at the first failing item and shows its header text. A TextBoxItem fails when
            // it is key or obligatory and empty, or when its ValidationPredicate returns false.
            // Combo items fail only when obligatory and their selection is null or empty text.
            foreach (Item item in pItems)
            {
                if (item is TextBoxItem)
                {
                    TextBoxItem tbi = item as TextBoxItem;
                    if (item.Key || item.Obligatory)
                    {
                        if (string.IsNullOrEmpty(tbi.Text))
                        {
                            Messagebox.OkMessage.ShowDialog(String.Format(Resource.Obligatory, item.HeaderText));
                            return false;
                        }
                    }


                    if (tbi.ValidationPredicate != null
                        && tbi.ValidationPredicate(tbi.Text) == false)
                    {
                        Messagebox.OkMessage.ShowDialog(String.Format(Resource.ValidationFailed, item.HeaderText));
                        return false;
                    }
                }
                else if (item is ComboBoxItem)
                {
                    if (item.Obligatory && string.IsNullOrEmpty(((ComboBoxItem)item).SelectedText))
                    {
                        Messagebox.OkMessage.ShowDialog(String.Format(Resource.Obligatory, item.HeaderText));
                        return false;
                    }
                }
                else if (item is COMComboBoxItem)
                {
                    if (item.Obligatory && (((COMComboBoxItem)item).SelectedCOM == null || String.IsNullOrEmpty(((COMComboBoxItem)item).SelectedCOM.ToString())))
                    {
                        Messagebox.OkMessage.ShowDialog(String.Format(Resource.Obligatory, item.HeaderText));
                        return false;
                    }
                }
            }

            // With no DataManager nothing is written, yet ItemsSaved still fires, the state resets
            // and the method returns true. Exceptions from Insert or Update leave before
            // ItemsSaved and are handled by the calling button.
            if (DataManager != null)
                if (Command == null)
                {
                    if (SaveOperationType == SaveOperationTypeEnum.INSERT)
                    {
                        DataManager.Insert(DataSource);
                        InsertNum++;
                    }
                    else
                    {
                        DataManager.Update(DataSource);
                    }
                }
                else
                {
                    if (SaveOperationType == SaveOperationTypeEnum.INSERT)
                    {
                        DataManager.Insert(DataSource, Command);
                        InsertNum++;
                    }
                    else
                    {
                        DataManager.Update(DataSource, Command);
                    }
                }


            if (ItemsSaved != null)
                ItemsSaved(this, null);

            // Clears IsChanged after the write, so a following close does not ask to save again.
            DataSource.ResetState();


            return true;
        }

        /// <summary>
        /// Save null for every DatabaseItem and Save
        /// </summary>
        internal virtual bool EmptyAndSave()
        {
            // Writes the empty record only after ItemsSaving fires and the key check passes, so a
            // false result here means nothing was written.
            



            if (ItemsSaving != null)
                ItemsSaving(this, null);

            // DataSource must be set here, because this method has no null guard. It also skips
            // the per-item validation that Save runs.
            DataSource.EndEdit();
            if (DataSource.IsChanged)
                onItemChanged();

            if (pItemKey != null) //when Code is unique  and empty
                if (DataSource.GetType().GetProperty(pItemKey.BindingDataMember).GetGetMethod().Invoke(DataSource, null) == null)
                {
                    Messagebox.OkMessage.ShowDialog(Resource.EmptyCode);
                    return false;
                }

            // Requires DataManager to be set, since this call is not checked for null.
            DataManager.SaveEmpty(DataSource);

            if (ItemsSaved != null)
                ItemsSaved(this, null);

            DataSource.ResetState();
            return true;
        }
        
        /// <summary>
        /// Raised when Item Changed - to set column XXX to DateTime.Now for example
        /// </summary>
        public event EventHandler ItemChanged;

        private void onItemChanged()
        {
            if (ItemChanged != null)
                ItemChanged(this, null);
        }

        protected override void OnClosed(System.EventArgs e)
        {

            // Save-and-new wins over any recorded result. Otherwise a recorded pDialogResult other
            // than None replaces whatever DialogResult the closing path set.
            if (SavePlusPressed)
                DialogResult = DialogResult.Yes;
            else if (DialogResult != pDialogResult && pDialogResult != DialogResult.None)
                DialogResult = pDialogResult;
            base.OnClosed(e);
        }

        public event EventHandler DataSourceChanged;
        private void onDataSourceChanged()
        {
            if (DataSourceChanged != null)
                DataSourceChanged(this, null);
        }
        
        #endregion // Form behaviour
        #region Buttons

        protected override void uiButtonSaveNewItem_Click(object sender, UIMouseEventArgs e)
        {
            try
            {

                // Forces an insert whatever SaveOperationType the caller set, and it stays INSERT
                // for later saves.
                SaveOperationType = SaveOperationTypeEnum.INSERT;
                if (!Save())
                    return;

                pDialogResult = DialogResult.Yes;

                // Worked case: LastSize 8 plus InsertNum 2 after this insert reaches MaxItems 10,
                // so Close is called. The method still continues with the steps below.
                if (DataManager.LastSize + InsertNum >= MaxItems)
                    Close();

                SavePlusPressed = true;
                pFirstUIControl.Focus();

                // The next record starts as a property copy of DefaultItem, and
                // onDataSourceChanged tells listeners the bound object was replaced.
                DataSource = DefaultItem.CloneByProperties<T>();
                DataSource.BeginEdit();
                onDataSourceChanged();

            }
            catch (SqlCeException ex)
            {
                // The code maps SQL CE native error 25016, SQL Server error 2627 and an SQLite
                // constraint failure whose message contains UNIQUE to the DuplicateCode warning
                // and stores the error in the log. Other errors go to LogFile.ShowError.
                if (ex.NativeError == 25016)
                {
                    Messagebox.OkMessage.ShowDialog(Resource.DuplicateCode, null, MessageBoxIcon.Warning);
                    LogFile.StoreError(ex, Resource.DuplicateCode);
                }
                else
                {
                    LogFile.ShowError(ex);
                }
            }
            catch (SqlException ex)
            {
                if (ex.Number == 2627)
                {
                    Messagebox.OkMessage.ShowDialog(Resource.DuplicateCode, null, MessageBoxIcon.Warning);
                    LogFile.StoreError(ex, Resource.DuplicateCode);
                }
                else
                {
                    LogFile.ShowError(ex);
                }
            }
            catch (SQLiteException ex)
            {
                if (ex.ResultCode == SQLiteErrorCode.Constraint && ex.Message.Contains("UNIQUE"))
                {
                    Messagebox.OkMessage.ShowDialog(Resource.DuplicateCode, null, MessageBoxIcon.Warning);
                    LogFile.StoreError(ex, Resource.DuplicateCode);
                }
                else
                {
                    LogFile.ShowError(ex);
                }
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        protected override void uiButtonSaveClose_Click(object sender, UIMouseEventArgs e)
        {
            // Starts false so that Close in the finally block runs only when Save returned true,
            // when CloseAfterSave is set.
            bool saved = false;
            try
            {
                
                // Save shows its own message and returns false when a check fails. An exception
                // leaves saved false, so the form stays open after the error is shown.
                saved = Save();
                if (saved)

                    pDialogResult = DialogResult.Yes;

            }
            catch (SqlCeException ex)
            {
                if (ex.NativeError == 25016)
                {
                    Messagebox.OkMessage.ShowDialog(Resource.DuplicateCode, null, MessageBoxIcon.Warning);
                    LogFile.StoreError(ex, Resource.DuplicateCode);
                }
                else
                {
                    LogFile.ShowError(ex);
                }
            }
            catch (SqlException ex)
            {
                if (ex.Number == 2627)
                {
                    Messagebox.OkMessage.ShowDialog(Resource.DuplicateCode,null,MessageBoxIcon.Warning);
                    LogFile.StoreError(ex, Resource.DuplicateCode);
                }
                else
                {
                    LogFile.ShowError(ex);
                }
            }
            catch (SQLiteException ex)
            {
                if (ex.ResultCode == SQLiteErrorCode.Constraint && ex.Message.Contains("UNIQUE"))
                {
                    Messagebox.OkMessage.ShowDialog(Resource.DuplicateCode, null, MessageBoxIcon.Warning);
                    LogFile.StoreError(ex, Resource.DuplicateCode);
                }
                else
                {
                    LogFile.ShowError(ex);
                }
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
            finally
            {
                if (saved && pCloseAfterSave)
                    Close();
            }




        }

        protected override void uiButtonClose_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                if (DataSource != null)
                {
                    if (DataSource.IsChanged)
                    {
                        // Yes runs the save-and-close handler, which closes the form itself when
                        // the save succeeds and CloseAfterSave is true. Cancel returns before
                        // Close, so editing continues. No undoes the edit with CancelEdit and
                        // falls through to Close.
                        DialogResult dlgRes = Messagebox.YesNoCancelMessage.ShowDialog(Resource.SaveChanges);

                        if (dlgRes == DialogResult.Cancel)
                        {
                            pDialogResult = DialogResult.Cancel;
                            return;
                        }
                        else
                        {
                            switch (dlgRes)
                            {
                                case DialogResult.Yes:
                                    uiButtonSaveClose_Click(this, null);
                                    pDialogResult = DialogResult.Yes;
                                    return;
                                case DialogResult.No:
                                    if (DataSource != null)
                                        DataSource.CancelEdit();
                                    pDialogResult = DialogResult.No;
                                    break;
                                default:
                                    break;
                            }

                        }
                    }
                }

                // When nothing is bound or nothing changed, the recorded result becomes No.
                if (DataSource == null || !DataSource.IsChanged)
                    pDialogResult = DialogResult.No;
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
            // Also runs after a caught exception, so an error in the prompt or the save still
            // closes the form.
            Close();


        }
        protected override void uiButtonEmptyItem_Click(object sender, UIMouseEventArgs e)
        {
            bool saved = false;
            try
            {
                // Same flow as save-and-close, but writes an empty record through EmptyAndSave.
                saved = EmptyAndSave();
                if (saved)

                    pDialogResult = DialogResult.Yes;

            }
            catch (SqlCeException ex)
            {
                if (ex.NativeError == 25016)
                {
                    Messagebox.OkMessage.ShowDialog(Resource.DuplicateCode, null, MessageBoxIcon.Warning);
                    LogFile.StoreError(ex, Resource.DuplicateCode);
                }
                else
                {
                    LogFile.ShowError(ex);
                }
            }
            catch (SqlException ex)
            {
                if (ex.Number == 2627)
                {
                    Messagebox.OkMessage.ShowDialog(Resource.DuplicateCode, null, MessageBoxIcon.Warning);
                    LogFile.StoreError(ex, Resource.DuplicateCode);
                }
                else
                {
                    LogFile.ShowError(ex);
                }
            }
            catch (SQLiteException ex)
            {
                if (ex.ResultCode == SQLiteErrorCode.Constraint && ex.Message.Contains("UNIQUE"))
                {
                    Messagebox.OkMessage.ShowDialog(Resource.DuplicateCode, null, MessageBoxIcon.Warning);
                    LogFile.StoreError(ex, Resource.DuplicateCode);
                }
                else
                {
                    LogFile.ShowError(ex);
                }
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
            finally
            {
                if (saved && pCloseAfterSave)
                    Close();
            }


            
        }
        #endregion // Buttons

       
        #region Public Property SaveOperationType
        /// <summary>
        /// Chooses Insert or Update in Save. Save-and-new sets it to INSERT, and callers set it for
        /// other saves.
        /// </summary>
        private SaveOperationTypeEnum pSaveOperationType;
        public SaveOperationTypeEnum SaveOperationType
        {
            get { return pSaveOperationType; }
            set { pSaveOperationType = value; }
        }
        #endregion

        #region CloseAfterSave

        /// <summary>
        /// Defaults to true. When false, save-and-close and the empty-record button keep the form
        /// open after a successful write.
        /// </summary>
        private bool pCloseAfterSave = true;

        public bool CloseAfterSave
        {
            get
            {
                return pCloseAfterSave;
            }
            set
            {
                pCloseAfterSave = value;
            }
        }
        #endregion

        /// <summary>
        /// Outcome recorded by the buttons and by load. OnClosed copies it into DialogResult unless
        /// it is None or save-and-new ran.
        /// </summary>
        internal DialogResult pDialogResult;
    }
}
