/*
 * Entry point of the start application: it installs a logger for unhandled exceptions, styles the
 * shared message box, and briefly shows a blank full-screen form when explorer.exe is not running.
 * It then puts two native libraries in place and runs SplashForm as the message loop.
 * RegistryFlush writes the four root registry hives to persistent storage and is called by
 * SoftwareProtection after it changes the free-start counter. Startup failures are caught and
 * logged with the InitError text rather than shown.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Start.GUI;
using Renvaren.Controls.MessageBox;

using System.Drawing;

using Start.TaskManager;

namespace Start
{
    class Program
    {
        #region Registry Flush Value

        /// <summary>
        /// Predefined root key handle values of the Windows registry API, passed to RegFlushKey.
        /// </summary>
        private const UInt32 HKEY_CLASSES_ROOT = 0x80000000;
        private const UInt32 HKEY_CURRENT_USER = 0x80000001;
        private const UInt32 HKEY_LOCAL_MACHINE = 0x80000002;
        private const UInt32 HKEY_USERS = 0x80000003;
        [DllImport("coredll.dll")]
        private static extern int RegFlushKey(uint hKey);
        public static void RegistryFlush()
        {
            RegFlushKey(HKEY_CLASSES_ROOT);
            RegFlushKey(HKEY_CURRENT_USER);
            RegFlushKey(HKEY_LOCAL_MACHINE);
            RegFlushKey(HKEY_USERS);
        }

        #endregion

        static void Main(string[] args)
        {
            // Registered first so that exceptions escaping any later step, including those on
            // other threads, are still logged.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            // The settings are read, changed and assigned back to MessageBoxEx.Settings, so
            // message boxes shown afterwards use these fonts and colors.
            Renvaren.Controls.MessageBox.MessageBoxSettings mbs = Renvaren.Controls.MessageBox.MessageBoxEx.Settings;
            mbs.TitleFont = new System.Drawing.Font("Roboto Medium", 14f, System.Drawing.FontStyle.Regular);
            mbs.TextFont = new System.Drawing.Font("Roboto", 14f, System.Drawing.FontStyle.Bold);
            mbs.MultilineSpace = true;
            mbs.InputBoxTextFont = new System.Drawing.Font("Roboto Medium", 14f, System.Drawing.FontStyle.Regular);
            mbs.WidthWeight = 90;
            mbs.TitleBackground = System.Drawing.Color.FromArgb(33, 60, 89); // Ultimate Color
            mbs.TitleForeground = System.Drawing.Color.White;
            mbs.Background = System.Drawing.Color.White;
            mbs.Foreground = System.Drawing.Color.FromArgb(33, 60, 89); // Ultimate Color
            mbs.SelectedBackground = System.Drawing.Color.FromArgb(33, 70, 109);
            mbs.SelectedForeground = System.Drawing.Color.Gainsboro;
            
            Renvaren.Controls.MessageBox.MessageBoxEx.Settings = mbs;




            try
            {
                
                #region disable start screen

                #region launch a dummy window

                if (TaskManager.TaskManager.IsRunning("explorer.exe") == false)
				{
					// however it is necessary to launch a dummy form
					Form form_dummy = new Form
					{
						BackColor = Color.Black,
						AutoScaleMode = AutoScaleMode.Dpi,
						AutoScroll = true,
						ClientSize = new Size(640, 480),
						ControlBox = false,
						FormBorderStyle = FormBorderStyle.None,
						MaximizeBox = false,
						MinimizeBox = false,
						WindowState = FormWindowState.Maximized
					};
					// Shown, painted once by Update, then closed and disposed at once, so it
					// covers the screen only briefly.
					form_dummy.Show();
                    form_dummy.Update();
					form_dummy.Close();
					form_dummy.Dispose();
				}
                #endregion 

                
                #endregion
                

                #region resource extraction
                // Rewrites the embedded library on every start; SoftwareProtection imports its
                // native functions from a library named UtilityLibCE.dll.
                ResourceExtractor.ExtractResourceToFile("Start.UtilityLibCE_CE7.dll", @"\FlashDisk\UtilityLibCE.dll");
                #region copy TdxAllLibrariesDll.dll to system folder
                // Although called "Tools", this library
                // has to be in the right system folder
                if (!File.Exists(@"\FlashDisk\System\TdxAllLibrariesDll.dll"))
                    FileSystemManager.CopyFile(@"\FlashDisk\Tools\TdxAllLibrariesDll.dll", @"\FlashDisk\System\TdxAllLibrariesDll.dll");
                #endregion 
                #endregion

                // Blocks until the message loop started for SplashForm ends.
                Application.Run(new SplashForm());
            }
            catch (Exception e)
            {
                ApplicationLogger.WriteLog(StartResourceManager.Instance.GetString("InitError") + " " + e.Message);
            }
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // The handler logs both the message and the stack trace, unlike the catch in Main,
            // which logs only the message.
            Exception ex = (Exception)e.ExceptionObject;
            if (ex != null)
            {
                ApplicationLogger.WriteLog(StartResourceManager.Instance.GetString("InitError") + " " + ex.Message + ex.StackTrace);
            }
        }

    }
}
