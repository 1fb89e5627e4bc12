/*
 * Configures and opens an editor form for a single EditableObject of type T. Callers set fonts,
 * captions and a DataManager, register fields through AddItem, and then call ShowWindow or
 * ShowDialogWindow. Both of those run InitForm, which builds a fresh EditorForm, copies every
 * setting onto it, picks insert or update mode from whether DataSource is null, and hands the
 * items over. The form's events are re-raised to the manager's own subscribers with the manager as
 * sender, and pForm_Closing undoes the subscriptions InitForm made on the form and the items.
 * DataSource stays in step with the form through DataSourceChanged, and with radio-button choices
 * through reflection on the bound property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AdvUIControls;
using DesignPatterns;
using Renvaren.UIElements;

namespace AdvUIDataManager.Editor
{
    public class EditorManager<T> where T : EditableObject
    {
        /// <summary>
        /// Item and header fonts share one instance, and help text is one point smaller. Saving
        /// closes the editor unless CloseAfterSave is turned off later.
        /// </summary>
        public EditorManager()
        {
            ItemHeaderFont = this.ItemFont = new Font("Roboto Medium", 14, FontStyle.Regular);
            HelpFont = new Font("Roboto Medium", 13, FontStyle.Regular);

            this.CloseAfterSave = true;
        }

        /// <summary>
        /// Template for new objects; it is handed out only as clones, never directly.
        /// </summary>
        private T _DefaultItem;

        public T DefaultItem
        {
            // Each read returns a fresh property-by-property copy, so callers and the form can
            // modify what they get without altering the stored template; it returns null when no
            // template is set.
            get
            {

                if (_DefaultItem != null)
                {
                    return _DefaultItem.CloneByProperties();
                }
                return null;
            }
            // The value is also pushed to an already built form, so a template set while the
            // editor exists takes effect there too.
            set
            {
                _DefaultItem = value;
                if (EditorForm != null)
                {
                    this.EditorForm.DefaultItem = value;
                }
            }
        }


        /// <summary>
        /// Zero leaves the form's own row count in place; see InitForm.
        /// </summary>
        public int RowsNumber { get; set; }

        public Font ItemFont { get; set; }

        public Font ItemHeaderFont { get; set; }

        public Font HelpFont { get; set; }

        public T DataSource { get; set; }

        public bool HelpVisible { get; set; }

        public bool CloseAfterSave { get; set; }

        public bool SaveNewItemVisible { get; set; }

        public bool EmptyItemVisible { get; set; }

        public string EditorCaption { get; set; }

        /// <summary>
        /// Supplies captions, choice lists and new instances. It must be set before AddItem is
        /// called for items to receive captions and lists.
        /// </summary>
        public virtual DBLib.DataManager.IDataManager<T> DataManager { get; set; }

        /// <summary>
        /// Created lazily by the first AddItem call. It stays null if no items are added, which
        /// InitForm and pForm_Closing check for.
        /// </summary>
        protected List<Item> pItems;

        /// <summary>
        /// The lookup name prefers the binding member over the column name; for example,
        /// BindingDataMember "Qty" with ColumnName "QTY" looks up "Qty".
        /// </summary>
        public void AddItem(Item item)
        {
            if (pItems == null)
            {
                pItems = new List<Item>();
            }

            // Without a DataManager, and for items that have neither name, the item is stored as
            // configured, with no caption or choice-list lookup.
            if (DataManager != null)
            {
                string name;
                if (!string.IsNullOrEmpty(item.BindingDataMember))
                {
                    name = item.BindingDataMember;
                }
                else if (!string.IsNullOrEmpty(item.ColumnName))
                {
                    name = item.ColumnName;
                }
                else
                {
                    //unable to bind item to database's data
                    pItems.Add(item);
                    return;
                }

                // The caption from the DataManager replaces whatever caption the item was given.
                item.Caption = DataManager.GetExtendedCaption(name);

                // Only radio-button and combo-box items take a choice list; other item kinds just
                // get the caption.
                if (item is RadioButtonBoxItem)
                {
                    ((RadioButtonBoxItem)item).DataSourceItems = DataManager.GetDataSourceItems(name);
                }
                else if (item is ComboBoxItem)
                {
                    ((ComboBoxItem)item).DataSourceItems = DataManager.GetDataSourceItems(name);
                }
            }

            pItems.Add(item);
        }

        #region events

        /// <summary>
        /// Backing delegate for ItemChanged; the explicit accessors only combine and remove
        /// handlers on it.
        /// </summary>
        EventHandler ItemChangedCallback;

        public event EventHandler ItemChanged
        {
            add
            {
                ItemChangedCallback += value;
            }
            remove
            {
                ItemChangedCallback -= value;
            }
        }

        /// <summary>
        /// Forwards the form's event with the manager as sender and the form's arguments unchanged;
        /// the saving and saved forwarders below follow the same pattern.
        /// </summary>
        private void pForm_ItemChanged(object sender, EventArgs e)
        {
            if (ItemChangedCallback != null)
            {
                ItemChangedCallback(this, e);
            }
        }

        EventHandler ItemsSavedCallback;

        public event EventHandler ItemsSaved
        {
            add
            {
                ItemsSavedCallback += value;
            }
            remove
            {
                ItemsSavedCallback -= value;
            }
        }

        private void pForm_ItemsSaved(object sender, EventArgs e)
        {
            if (ItemsSavedCallback != null)
            {
                ItemsSavedCallback(this, e);
            }
        }

        EventHandler ItemsSavingCallback;

        public event EventHandler ItemsSaving
        {
            add
            {
                ItemsSavingCallback += value;
            }
            remove
            {
                ItemsSavingCallback -= value;
            }
        }

        private void pForm_ItemsSaving(object sender, EventArgs e)
        {
            if (ItemsSavingCallback != null)
            {
                ItemsSavingCallback(this, e);
            }
        }

        /// <summary>
        /// Keeps DataSource pointing at whatever object the form now edits, so later reads of
        /// DataSource and radio-button writes target that same object.
        /// </summary>
        private void pForm_DataSourceChanged(object sender, EventArgs e)
        {
            DataSource = this.EditorForm.DataSource;
        }

        EventHandler EditorClosingCallback;

        public event EventHandler EditorClosing
        {
            add
            {
                EditorClosingCallback += value;
            }
            remove
            {
                EditorClosingCallback -= value;
            }
        }

        /// <summary>
        /// Reverses the wiring done in InitForm, so a later InitForm on a new form does not attach
        /// a second copy of each handler to the same items.
        /// </summary>
        protected virtual void pForm_Closing(object sender, CancelEventArgs e)
        {
            if (pItems != null)
            {
                foreach (Item item in pItems)
                {
                    if (item is RadioButtonBoxItem)
                    {
                        ((RadioButtonBoxItem)item).SelectedItemChanged -= this.radioButtonBoxItem_SelectedItemChanged;
                    }
                    // Key items are disabled during updates; re-enabling them here leaves the
                    // shared item usable for a later insert.
                    if (item.Key && !item.Enabled)
                    {
                        item.Enabled = true;
                    }

                    if (item is TextBoxItem && ((TextBoxItem)item).CloseEditorAfterEnter)
                    {
                        item.UIControl.KeyPress -= this.textBox_KeyPress;
                    }

                }
            }

            EditorForm.ItemChanged -= this.pForm_ItemChanged;
            EditorForm.Closing -= this.pForm_Closing;
            EditorForm.ItemsSaved -= this.pForm_ItemsSaved;
            EditorForm.ItemsSaving -= this.pForm_ItemsSaving;
            EditorForm.DataSourceChanged -= this.pForm_DataSourceChanged;

            // Subscribers receive the same CancelEventArgs instance the form raised.
            if (EditorClosingCallback != null)
            {
                EditorClosingCallback(this, e);
            }
        }
        #endregion


        /// <summary>
        /// Replaced on every InitForm call, so it refers to the most recently opened editor.
        /// </summary>
        protected EditorForm<T> EditorForm { get; set; }

        /// <summary>
        /// Order matters here. The form is created and subscribed before any setting is copied,
        /// DefaultItem is settled before DataSource is derived from it, and SaveOperationType is
        /// set before the item loop reads it to enable or disable key items.
        /// </summary>
        protected virtual void InitForm(IDbCommand command)
        {
            EditorForm = new EditorForm<T>();
            EditorForm.MaxItems = this.MaxItems;
            // Layout stays suspended while items are added and is resumed after the loop, whether
            // or not any items exist.
            this.EditorForm.SuspendLayout();

            EditorForm.ItemChanged += this.pForm_ItemChanged;
            EditorForm.Closing += this.pForm_Closing;
            EditorForm.ItemsSaved += this.pForm_ItemsSaved;
            EditorForm.ItemsSaving += this.pForm_ItemsSaving;
            EditorForm.DataSourceChanged += this.pForm_DataSourceChanged;

            if (RowsNumber != 0)
            {
                EditorForm.RowsNumber = RowsNumber;
            }

            EditorForm.ItemFont = ItemFont;
            EditorForm.HeaderFont = ItemHeaderFont;
            EditorForm.HelpFont = HelpFont;
            EditorForm.HelpVisible = HelpVisible;
            EditorForm.SaveNewItemVisible = SaveNewItemVisible;
            EditorForm.EmptyItemVisible = EmptyItemVisible;

            EditorForm.Caption = EditorCaption;
            if (DataManager != null)
            {
                // The DefaultItem getter already returns a clone; when no template is set, the
                // DataManager creates one.
                EditorForm.DefaultItem = DefaultItem ?? DataManager.Create();
            }

            if (!String.IsNullOrEmpty(SaveBtnText))
            {
                EditorForm.SaveBtnText = SaveBtnText;
            }

            // The icon enumeration value is passed as its underlying integer.
            EditorForm.SaveBtnImgIndex = (int)SaveBtnIcon;


            EditorForm.CloseAfterSave = CloseAfterSave;

            EditorForm.Command = command;
            EditorForm.DataManager = DataManager;

            // A null DataSource means a new record: the form edits a further clone of the template
            // in INSERT mode, so the template itself stays unmodified. Without a DataManager,
            // nothing is assigned and the operation type is left as the form has it.
            if (DataSource == null)
            {
                if (DataManager != null)
                {
                    EditorForm.DataSource = DataSource = (EditorForm.DefaultItem).CloneByProperties();


                    this.EditorForm.SaveOperationType = SaveOperationTypeEnum.INSERT;
                }
            }
            else
            {
                EditorForm.DataSource = DataSource;
                // An existing object is edited directly in UPDATE mode.
                EditorForm.SaveOperationType = SaveOperationTypeEnum.UPDATE;
            }

            if (pItems != null)
                foreach (var item in pItems)
                {

                    if (item.Key)
                    {
                        // Key items are editable only while inserting; for example, in UPDATE mode
                        // this yields false, so a key value cannot be changed.
                        item.Enabled = !(EditorForm.SaveOperationType == SaveOperationTypeEnum.UPDATE);
                    }

                    if (item is RadioButtonBoxItem)
                    {

                        // The initial selection is read through reflection from the DataSource
                        // property named by BindingDataMember and converted to text.
                        if (DataSource != null)
                        {
                            ((RadioButtonBoxItem)item).SelectedText = Convert.ToString(DataSource.GetType()
                                .GetProperty(item.BindingDataMember).GetGetMethod().Invoke
                                    (DataSource, null));
                        }

                        ((RadioButtonBoxItem)item).SelectedItemChanged += this.radioButtonBoxItem_SelectedItemChanged;

                    }

                    // Only text items that opt in can close the editor from the keyboard.
                    if ((item is TextBoxItem) && ((TextBoxItem)item).CloseEditorAfterEnter)
                    {
                        item.UIControl.KeyPress += this.textBox_KeyPress;
                    }


                    EditorForm.AddItem(item);
                }

                this.EditorForm.ResumeLayout();
        }

        /// <summary>
        /// Enter saves, and closes only when Save reports success, leaving the form open otherwise.
        /// Escape sets a Cancel result and closes without saving.
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (EditorForm.Save())
                {
                    EditorForm.Close();
                }
            }

            else if (e.KeyChar == '\u001b')
            {

                this.EditorForm.pDialogResult = DialogResult.Cancel;
                EditorForm.Close();
            }
        }

        /// <summary>
        /// Writes the choice back to the bound property: the selected entry's ValueMember when
        /// present, otherwise the displayed text. Errors such as a missing property or a type
        /// mismatch are shown, not thrown.
        /// </summary>
        private void radioButtonBoxItem_SelectedItemChanged(object sender, EventArgs e)
        {
            try
            {
                // Reflection Invoke takes its arguments as an object array, so the setter's single
                // argument goes in slot 0.
                var data = new object[1];
                if (((RadioButtonBoxItem)sender).SelectedItem.ValueMember != null)
                {
                    data[0] = ((RadioButtonBoxItem)sender).SelectedItem.ValueMember;
                }
                else
                {
                    data[0] = ((RadioButtonBoxItem)sender).SelectedText;
                }
                if (DataSource != null)
                {
                    DataSource.GetType().GetProperty(((Item)sender).BindingDataMember).GetSetMethod().Invoke(DataSource, data);
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }

        public void ShowWindow()
        {
            ShowWindow(null);
        }

        public void ShowWindow(IDbCommand command)
        {
            // Non-modal: the form is left alive after it is shown, and pForm_Closing still runs
            // when it closes.
            InitForm(command);
            EditorForm.Show();
        }

        public DialogResult ShowDialogWindow()
        {
            return ShowDialogWindow(null);
        }

        /// <summary>
        /// Modal: each call builds a brand-new form through InitForm, and the result is captured
        /// before the form is disposed.
        /// </summary>
        public DialogResult ShowDialogWindow(IDbCommand command)
        {
            InitForm(command);
            DialogResult resault = EditorForm.ShowDialog();
            EditorForm.Dispose();

            return resault;
        }

        public string SaveBtnText { get; set; }

        private AdvUITextBox.DataTypeEnum? pKeyboardOverride;

        public AdvUITextBox.DataTypeEnum? KeyboardOverride
        {
            get
            {
                return pKeyboardOverride;
            }
            set
            {
                pKeyboardOverride = value;
            }
        }

        public SaveBtnIconEnum SaveBtnIcon { get; set; }

        /// <summary>
        /// Defaults to int.MaxValue and is copied onto each new form as its MaxItems in InitForm.
        /// </summary>
        private int pMaxItems = int.MaxValue;

        public int MaxItems
        {
            get { return pMaxItems; }
            set { pMaxItems = value; }
        }
    }

}
