namespace Start.GUI
{
    /// <summary>
    /// Asks the service key of a module: shows the module and its public code
    /// (KeyManager.GetPublicCode: MAC, module code, time and random parts), which the after-sales
    /// service answers with the key that KeyManager.CheckKey accepts.
    /// </summary>
    public class KeyForm : KeypadForm
    {
        private readonly string pPublicCode;

        public KeyForm(string module, int code)
            : this(module, KeyManager.GetPublicCode((byte)code))
        {
        }

        private KeyForm(string module, string publicCode)
            : base(StartResourceManager.Instance.GetString("Open"),
                StartResourceManager.Instance.GetString("Module") + ": " + module + "\n" + StartResourceManager.Instance.GetString("Code") + ": " + publicCode + "\n\n" + StartResourceManager.Instance.GetString("Key"),
                StartResourceManager.Instance.GetString("Unlock"), '\0')
        {
            pPublicCode = publicCode;
        }

        /// <summary>
        /// True when a valid key was entered.
        /// </summary>
        public bool ShowForm()
        {
            return ShowDialog() == System.Windows.Forms.DialogResult.OK;
        }

        protected override bool Accept(string value)
        {
            if (!KeyManager.CheckKey(pPublicCode, value))
            {
                Message.ShowMessage(StartResourceManager.Instance.GetString("msg_KeyNoValid"));
                txtValue.Text = string.Empty;
                return false;
            }
            Message.ShowMessage(StartResourceManager.Instance.GetString("msg_KeyValid"));
            return true;
        }
    }
}
