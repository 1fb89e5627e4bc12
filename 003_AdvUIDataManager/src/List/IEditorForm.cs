using System.Data;


namespace AdvUIDataManager.List
{
    /// <summary>
    /// Must be mplement for EditableObjectForm
    /// </summary>
    public abstract class IEditorForm : AdvUIControls.AdvUIForm
    {
        /// <summary>
        /// Database connection
        /// </summary>
        public IDbCommand Command { get; set; }
    }
}
