namespace EMail.Configuration
{
    using System.Windows.Forms;
    using AdvUIControls;

    using Log;

    public partial class EmailForm : AdvUIForm
    {
        #region [ Declaration ]
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Settings panel. The Save button calls its Save and closes the form only if that
        /// succeeds.
        /// </summary>
        private EmailPanel pPnlEmail;
        private AdvUIElementPanelControl uiElementPanelControl1;
        private Renvaren.UIElements.UIUniformGrid uiUniformGrid1;
        private AdvUIButton pBtnCancel;
        private AdvUIButton pBtnSave;
        #endregion
    }
}
