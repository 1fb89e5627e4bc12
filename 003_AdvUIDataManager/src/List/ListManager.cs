using System.Windows.Forms;

namespace AdvUIDataManager.List
{
    /// <summary>
    /// ListManager
    /// </summary>
    public abstract class ListManager
    {
        /// <summary>
        /// UiForm
        /// </summary>
        public Form Form { get; set; }

        /// <summary>
        /// Show List
        /// </summary>
        public virtual void ShowList()
        {
            // Every member forwards to Form, so a subclass constructor must assign Form before any
            // of them is called.
            Form.Show();
        }

        /// <summary>
        /// Show List Dialog
        /// </summary>
        public virtual DialogResult ShowListDialog()
        {
            return Form.ShowDialog();
        }

        /// <summary>
        /// Dispose 
        /// </summary>
        public void Dispose()
        {
            Form.Dispose();                      
        }

        /// <summary>
        /// Close
        /// </summary>
        public void Close()
        {
            // Close is followed by Dispose. Form is not cleared afterwards and still refers to the
            // disposed form, so this manager should not be shown again.
            Form.Close();
            Dispose();
        }

        /// <summary>
        /// Title
        /// </summary>
        public string Caption
        {
            get { return Form.Caption; }
            set { Form.Caption = value; }
        }

        /// <summary>
        /// PageItemsNumber
        /// </summary>
        public int PageItemsNumber
        {
            get { return Form.PageItemsNumber; }
            set { Form.PageItemsNumber = value; }
        }

        /// <summary>
        /// CloseFormOnSelectedItem
        /// </summary>
        public bool CloseFormOnSelectedItem
        {          
            get { return Form.CloseFormOnSelectedItem; }
            set { Form.CloseFormOnSelectedItem = value; }
        }
    }
}
