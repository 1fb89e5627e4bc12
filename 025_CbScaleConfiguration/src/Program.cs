using System;
using System.Threading;
using System.Windows.Forms;
using DorteTor.AdvUIControls;
using DorteTor.AdvUIControls.Drawing;
using DorteTor.Path;
using TaskManager;
using CbScaleConfiguration;
using CbScaleConfiguration.Resource;
using CbScaleConfiguration.Form;


namespace CbScaleConfiguration
{
    /// <summary>
    /// Classe principale 
    /// </summary>
    internal static class Program
    {
        [MTAThread]
        private static void Main(string[] args)
        {
            //Avvio Software di Base se non in esecuzione
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                // The base software is started only off the Windows desktop and only if it is not already
                // running.
                if (!TaskManager.TaskManager.IsRunning(EnvironmentInfo.Instance.NativeFrameworkFileName))
                {
                    using (new LoadingObject())
                    {
                        TaskManager.TaskManager.StartEXE(EnvironmentInfo.Instance.NativeFrameworkFullPath, "");
                        // The fixed five-second wait gives the base software time to start before
                        // a form opens; nothing checks that it is ready.
                        Thread.Sleep(5000);
                    }
                }
            }

            // Se chiamato con -setup, abilita la modalità setup, altrimenti avvia il configuratore
            if (args.Length > 0 && args[0].ToLower() == "-setup")
            {
                // The setup menu opens only when the first argument is "-setup", in any letter
                // case; any other or no argument opens the configurator.
                Application.Run(new MetroMenuForm());
            }
            else
            {
                Application.Run(new FormStart4());
            }
        }
    }
}
