using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AdvUIControls;
using Renvaren.UIElements;
using DBLib;
using DBLib.DataManager;
using DesignPatterns;

namespace AdvUIDataManager.List
{
    /// <summary>
    /// EditableObjectListManager for IEditableObjectForm interface 
    /// </summary>
    /// <typeparam name="T"> IEditableObject item</typeparam>
    public class EditableObjectListManager<T> : ListManager where T : EditableObject
    {
        /// <summary>
        /// ItemsSaved Event occurred when is item saved
        /// </summary>
        public event EventHandler ItemsSaved;

        /// <summary>
        /// ItemsDeleted event occurred when is item deleted
        /// </summary>
        public event EventHandler ItemsDeleted;

        /// <summary>
        /// Set only by the command constructor. It stays null when the parameterless constructor is
        /// used.
        /// </summary>
        private readonly IDbCommand pCommand;

        /// <summary>
        /// EditableObjectListManager with command
        /// </summary>
        /// <param name="command">Database connection</param>
        public EditableObjectListManager(IDbCommand command)
        {
            // The command is stored before createForm because the form constructor receives
            // pCommand.
            pCommand = command;
            createForm();
            // initEvent must run after createForm, since it subscribes to the form that createForm
            // assigns.
            initEvent();
        }

        /// <summary>
        /// EditableObjectListManager that use command from transaction manager
        /// </summary>
        public EditableObjectListManager()
        {
            // pCommand is still null here, so the form is constructed with a null command.
            createForm();
            initEvent();
        }

        private void initEvent()
        {
            if(Form is EditableObjectForm<T>)
            {
                ((EditableObjectForm<T>)Form).ItemsSaved += new EventHandler(itemSaved);
                ((EditableObjectForm<T>)Form).ItemsDeleted += new EventHandler(itemsDeleted);
            }
        }

        private void itemsDeleted(object sender, EventArgs e)
        {
            if (ItemsDeleted != null)
            {
                // Re-raised with this manager as the sender. EditorClosing and FormClosed instead
                // pass the original sender through.
                ItemsDeleted(this, e);
            }
        }

        private void itemSaved(object sender, EventArgs e)
        {
            if(ItemsSaved != null)
            {
                ItemsSaved(this, e);
            }
        }

        /// <summary>
        /// Accept new item
        /// </summary>
        public T DefaultItem
        {
	        // Every typed member casts Form to EditableObjectForm<T>. If the public Form setter
	        // replaces it with another type, these casts throw InvalidCastException.
	        get {return ((EditableObjectForm<T>)Form).DefaultItem; }
	        set { ((EditableObjectForm<T>)Form).DefaultItem = value; }
        }

        private void createForm()
        {
            // Only the constructors call this, while Form is still null, so each manager creates
            // exactly one form and subscribes to it once.
            if (Form == null)
            {
                Form = new EditableObjectForm<T>(pCommand);
                ((EditableObjectForm<T>)Form).EditorClosing += editorClosing;
                ((EditableObjectForm<T>)Form).FormClosed += formClosed;
            }
        }

        /// <summary>
        /// Editor window was closing
        /// </summary>
        public event EventHandler EditorClosing;

        private void editorClosing(object sender, EventArgs e)
        {
            if(EditorClosing != null)
            {
                // Forwards the sender from the form, not this manager, so handlers receive the
                // form or its editor as sender.
                EditorClosing(sender, e);
            }
        }

        /// <summary>
        /// The form was closing
        /// </summary>
        public event EventHandler FormClosed;

        private void formClosed(object sender, EventArgs e)
        {
            if(FormClosed != null)
            {
                FormClosed(sender, e);
            }
        }   

        /// <summary>
        /// Method that shows EditableObjectListManager not block thread
        /// </summary>
        public override void ShowList()
        {   
            try
            {
                // The form is shown only when LoadDataSource returns true. On false nothing is
                // shown and nothing is logged.
                if (((EditableObjectForm<T>) Form).LoadDataSource())                                   
                    base.ShowList();
                
            }
            catch (Exception ex)
            {
                // Failures from loading or showing are logged and swallowed, so the caller gets no
                // exception.
                Log.LogFile.ShowError(ex);
            }
        }

        /// <summary>
        /// The show List method blocks process
        /// </summary>
        public override DialogResult ShowListDialog()
        {       
            try
            {
                if (((EditableObjectForm<T>)Form).LoadDataSource())            
                    return base.ShowListDialog();
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
            // Reached when LoadDataSource returned false or something threw. DialogResult.None
            // lets callers tell that case apart from a normal dialog result.
            return DialogResult.None;
        }

        /// <summary>
        /// DAta manager for EditableObject Item.
        /// </summary>
        public IDataManager<T> DataManager
        {
            get { return ((EditableObjectForm<T>)Form).DataManager; }
            set { ((EditableObjectForm<T>)Form).DataManager = value; }
        }

        /// <summary>
        /// Determines how the page starts to scroll.
        /// </summary>
        public DetailsScrollMode DetailsScrollMode
        {
            get { return ((EditableObjectForm<T>)Form).DetailsScrollMode; }
            set { ((EditableObjectForm<T>)Form).DetailsScrollMode = value; }
        }

        /// <summary>
        /// Selected item, only chose one selected item wrap data panel
        /// </summary>
        public T SelectedItem
        {
            get { return ((EditableObjectForm<T>)Form).SelectedItem; }
            set { ((EditableObjectForm<T>)Form).SelectedItem = value; }
        }

        /// <summary>
        /// To Show Edit Box
        /// </summary>
        public bool EditEnabled
        {
            get { return Form.EditEnabled; }
            set { Form.EditEnabled = value; }
        }

        /// <summary>
        /// To Show Sort Box
        /// </summary>
        public bool SortEnabled
        {
            get { return Form.SortEnabled; }
            set { Form.SortEnabled = value; }
        }

        /// <summary>
        /// To show Print box
        /// </summary>
        public bool PrintEnabled
        {
            get { return Form.PrintEnabled; }
            set { Form.PrintEnabled = value; }
        }

        /// <summary>
        /// To show Delete box
        /// </summary>
        public bool DeleteEnabled
        {
            get { return Form.DeleteEnabled; }
            set { Form.DeleteEnabled = value; }
        }

        /// <summary>
        /// To show Export box
        /// </summary>
        public bool ExportEnabled
        {           
            get { return Form.ExportEnabled; }
            set { Form.ExportEnabled = value; }
        }

        /// <summary>
        /// To show Search box
        /// </summary>
        public bool SearchEnabled
        {
            get { return Form.SearchEnabled; }
            set { Form.SearchEnabled = value; }
        }

        /// <summary>
        /// Max item in data source (use only if DataManager is null)
        /// </summary>
        public int MaxItems
        {
            get { return ((EditableObjectForm<T>)Form).MaxItems; }
            set { ((EditableObjectForm<T>)Form).MaxItems = value; }
        }


        /// <summary>
        /// Allow to show or hide Delete window.
        /// </summary>
        public bool ShowDeleteBox
        {
            get { return ((EditableObjectForm<T>)Form).ShowDeleteBox; }
            set { ((EditableObjectForm<T>)Form).ShowDeleteBox = value; }
        }

        /// <summary>
        /// Allow to show or hide Print window.
        /// </summary>
        public bool ShowPrintBox
        {
            get { return ((EditableObjectForm<T>)Form).ShowPrintBox; }
            set { ((EditableObjectForm<T>)Form).ShowPrintBox = value; }
        }

        /// <summary>
        /// Filter
        /// </summary>
        public String Filter
        {
            get {return ((EditableObjectForm<T>)Form).Filter; }
        }

        /// <summary>
        /// The datasource filter.
        /// </summary>
        public string FilterDataSource
        {
            set {((EditableObjectForm<T>) Form).FilterDataSource = value; }
        }

        /// <summary>
        /// The sort by clause : Column name.
        /// </summary>
        public string SortByValue
        {
            set { ((EditableObjectForm<T>)Form).SortByValue = value;}
        }

        /// <summary>
        /// You can set own EditorForm.
        /// </summary>
        public IEditorForm EditorForm
        {
            get { return ((EditableObjectForm<T>)Form).EditorForm; }
            set { ((EditableObjectForm<T>)Form).EditorForm = value; }
        }

        /// <summary>
        /// Get a reference to the Form
        /// </summary>
        public EditableObjectForm<T> EditableForm
        {
            // Returns the same instance as Form, typed; no new form is created.
            get { return (EditableObjectForm<T>) Form; }
        }

        /// <summary>
        /// ItemFont
        /// </summary>
        public Font ItemFont
        {
            get { return ((EditableObjectForm<T>)Form).ItemFont; }
            set { ((EditableObjectForm<T>)Form).ItemFont = value; }
        }

        /// <summary>
        /// ItemHeaderFont
        /// </summary>
        public Font ItemHeaderFont
        {
            get { return ((EditableObjectForm<T>)Form).ItemHeaderFont; }
            set { ((EditableObjectForm<T>)Form).ItemHeaderFont = value; }
        }

        /// <summary>
        /// HelpFont
        /// </summary>
        public Font HelpFont
        {
            get { return ((EditableObjectForm<T>)Form).HelpFont; }
            set { ((EditableObjectForm<T>)Form).HelpFont = value; }
        }

        /// <summary>
        /// Item template
        /// </summary>
        public UIPanel DataTemplate
        {
            get { return Form.DataTemplate; }
            set { Form.DataTemplate = value; }
        }

        /// <summary>
        /// SelectedDataTemplate
        /// </summary>
        public UIPanel SelectedDataTemplate
        {
            get { return Form.SelectedDataTemplate; }
            set { Form.SelectedDataTemplate = value; }
        }

        /// <summary>
        /// DetailsDataTemplate
        /// </summary>
        public UIPanel DetailsDataTemplate
        {
            get { return ((EditableObjectForm<T>)Form).DetailsDataTemplate; }
            set { ((EditableObjectForm<T>)Form).DetailsDataTemplate = value; }
        }

        /// <summary>
        /// add template to details 
        /// </summary>
        public void AddDetailsDataTemplate(UIPanel item)
        {
            ((EditableObjectForm<T>)Form).AddDetailsDataTemplate(item);
        }

        /// <summary>
        /// Number of rows in editor
        /// </summary>
        public int EditorRowsNumber
        {
        	get { return ((EditableObjectForm<T>)Form).EditorRowsNumber; }
        	set { ((EditableObjectForm<T>)Form).EditorRowsNumber = value; }
        }

        /// <summary>
        /// Add item.
        /// </summary>
        public void AddItem(Item item)
        {
            ((EditableObjectForm<T>)Form).AddItem(item);
        }

        /// <summary>
        /// Shows the list with the search window first, not block thread.
        /// </summary>
        public void ShowSearch()
        {
            ((EditableObjectForm<T>)Form).ShowSearchWindowAsFirst = true;
            // The flag is set before ShowList so it is already in place while the data loads and
            // the form shows. It is not reset here.
            ShowList();
        }

        /// <summary>
        /// Shows the list with the search window first, blocks process.
        /// </summary>
        public DialogResult ShowSearchDialog()
        {
            ((EditableObjectForm<T>)Form).ShowSearchWindowAsFirst = true;
            // As with ShowListDialog, a failed or throwing load returns DialogResult.None.
            return ShowListDialog();
        }
    
        /// <summary>
        /// Add command button
        /// </summary>
        public void AddCmdButton(AdvUIButton item)
        {
            Form.AddCmdButton(item);
        }

        /// <summary>
        /// Set sorting direction
        /// </summary>
        /// <param name="asc">true -> ascending sorting (A-Z)</param>
        public void SetAscending(bool asc)
        {
            ((EditableObjectForm<T>) Form).AscSorting = asc;
        }

        /// <summary>
        /// Set keyboard for filtering purposes
        /// </summary>
        public AdvUITextBox.DataTypeEnum? SearchKeyboard
        {
            get {return ((EditableObjectForm<T>) Form).SearchKeyboardOverride; }
            set {((EditableObjectForm<T>) Form).SearchKeyboardOverride = value; }
        }
    }
}
