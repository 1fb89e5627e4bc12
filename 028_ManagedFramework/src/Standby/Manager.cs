/*
 * Standby sequence: runs set_backlight.exe from the utility folder with "off", waits in a modal
 * WakeUp form until the user dismisses it, then runs the same tool with "on".
 */
using ManagedFramework.Command;
using ManagedFramework.Utility;

namespace ManagedFramework.Standby
{
    internal class Manager : IExecuteCommands
    {
        #region IExecuteCommands Members

        public string Execute(string senderIP)
        {
            Execute();
            // The reply is always the text "True".
            return true.ToString();
        }

        #endregion

        public static void Execute()
        {
            EXEManager.StartEXE(Path.EnvironmentInfo.Instance.UtilityDir + "set_backlight.exe", "off");

            WakeUp frm = new WakeUp();
            frm.ShowDialog();
            frm.Dispose();

            EXEManager.StartEXE(Path.EnvironmentInfo.Instance.UtilityDir + "set_backlight.exe", "on");
        }
    }
}
