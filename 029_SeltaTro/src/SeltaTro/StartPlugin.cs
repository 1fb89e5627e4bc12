/*
 * Plugin start-up that points local settings at a config file in the scale manager's extern
 * folder, turns event logging off and runs the main form on a separate named thread; stop, restart
 * and set-up do nothing.
 */
using ManagedFramework.Plugin;
using System.Threading;
using System.Windows.Forms;
using SeltaTro.Template;

namespace SeltaTro
{
    class StartPlugin : ManagedFramework.Plugin.IPluginProcessor
    {


        public void Start()
        {
            Utility.LocalSettings.FileName = System.IO.Path.Combine(Garvevo.ScaleManager.ExternFolder, "Aurora.config");

            SeltaTro.Utility.EventLog.Level = SeltaTro.Utility.EventLog.EventLevel.lgNone;
            // Application.Run blocks until the form closes, so a separate thread lets Start return
            // immediately.
            Thread startApplicationThread = new Thread(startApplication);
            startApplicationThread.Name = "StartApplication";
            startApplicationThread.Start();
        }

        private void startApplication()
        {
            Application.Run(new frmMain());
        }

        #region IPluginProcessor Members

        public void Stop()
        {
           
        }

        public void Restart()
        {
            
        }

        public void SetUp()
        {
            
        }

        #endregion
    }

}
