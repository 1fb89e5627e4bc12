using Microsoft.Win32;

namespace Start.GUI
{
    /// <summary>
    /// Password asked before the service menu. The entered password picks the menu level
    /// (EnvInfo.CurrentLevel): an empty one opens the menu without functions (None); otherwise the
    /// Admin, CB and Client passwords set on the terminal (HKLM\SOFTWARE\Garvevo\Start, string
    /// values named after the level) are compared in that order. A wrong password keeps the form
    /// open.
    /// </summary>
    public class PwdForm : KeypadForm
    {
        private const string PWD_REG = @"SOFTWARE\Garvevo\Start";

        public PwdForm()
            : base(StartResourceManager.Instance.GetString("Pw"), StartResourceManager.Instance.GetString("Put_pw"),
                StartResourceManager.Instance.GetString("Login"), '*')
        {
        }

        protected override bool Accept(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                EnvInfo.CurrentLevel = EnvInfo.PwdLevel.None;
                return true;
            }
            RegistryKey key = Registry.LocalMachine.OpenSubKey(PWD_REG);
            if (key != null)
            {
                foreach (EnvInfo.PwdLevel level in new[] { EnvInfo.PwdLevel.Admin, EnvInfo.PwdLevel.CB, EnvInfo.PwdLevel.Client })
                {
                    string password = key.GetValue(level.ToString()) as string;
                    if (!string.IsNullOrEmpty(password) && password == value)
                    {
                        key.Close();
                        EnvInfo.CurrentLevel = level;
                        return true;
                    }
                }
                key.Close();
            }
            ApplicationLogger.WriteLog("Start menu: wrong password");
            Message.ShowMessage(StartResourceManager.Instance.GetString("Wrong_pw"));
            txtValue.Text = string.Empty;
            return false;
        }
    }
}
