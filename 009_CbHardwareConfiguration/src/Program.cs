/*
 * Starts the configuration tool: on platforms other than Win32NT it launches the native framework
 * hidden if that process is not running and waits 3000 ms, then runs the port list form as the
 * main window.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DorteTor.Path;
using TaskManager;

namespace CbHardwareConfiguration
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT && 
                !TaskManager.TaskManager.IsRunning(EnvironmentInfo.Instance.NativeFrameworkFileName))
            {
                TaskManager.TaskManager.StartEXE(EnvironmentInfo.Instance.NativeFrameworkFullPath, global::CbHardwareConfiguration.Properties.Resources.CMD_ARG_HIDE);
                // This is a fixed pause, not a readiness check; the form's Init runs only after it
                // ends.
                Thread.Sleep(3000);
            }
            var form = new COMConfigurationListForm();
            form.Init();
            Application.Run(form);
            
        }
    }
}
