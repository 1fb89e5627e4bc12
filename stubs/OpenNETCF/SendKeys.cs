// Stand-in for OpenNETCF.Windows.Forms.SendKeys (OpenNETCF Smart Device Framework, Windows CE only):
// the keystrokes go to the active window through WinForms' SendKeys.
namespace OpenNETCF.Windows.Forms
{
    public static class SendKeys
    {
        public static void Send(string keys)
        {
            System.Windows.Forms.SendKeys.SendWait(keys);
        }
    }
}
