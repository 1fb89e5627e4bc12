/*
 * Starts the application as a plugin. Start points the local settings file at an "Aurora.config"
 * file in the scale manager's external folder. It then runs the main form's message loop on a
 * separate named thread, so Start returns at once. Stop, Restart and SetUp do nothing.
 */
namespace Aurora
{
    using SeltaTro.Controls;
    using SeltaTro.Forms;
    using SeltaTro.Utility;
    using ManagedFramework.Plugin;
    using System;
    using System.Data.SqlServerCe;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    internal class StartPlugin : IPluginProcessor
    {
        public void Start()
        {
            try
            {
                LocalSettings.FileName = Path.Combine(SeltaTro.Garvevo.ScaleManager.ExternFolder, "Aurora.config");
                new Thread(new ThreadStart(startApplication)) { Name = "StartApplication" }.Start();

            }
            catch (Exception ex)
            {
                // Only a failure in setting the file name or starting the thread ends up here;
                // exceptions inside the new thread are not caught by this block.
                MessageBox.Show(ex.Message);
            }
        }

        private void startApplication()
        {
            Application.Run(new SeltaTro.Template.frmMain());
        }

        public void Stop()
        {
        }

        public void Restart()
        {
        }

        public void SetUp()
        {
        }
    }
}
