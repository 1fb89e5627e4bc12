/*
 * Static entry points that open the framework's screens: date and time setting, system
 * configuration, test menu, log viewer, standby and the fatal error screen. Setting the date runs
 * from a modal picker, through an optional password check, to DateTimeManager. The configuration,
 * test and log windows are shown modelessly, so those calls return at once, while the date and
 * fatal error dialogs block until closed.
 */
using System;
using System.Windows.Forms;

using CbWeightViewer;
using CbWeightViewer.Graphic;
using AdvUIControls.DateTimeComponent;
using ManagedFramework.Localization.Resources;
using ManagedFramework.SysManagers;

namespace ManagedFramework
{
    public static class GraphicCommand
    {
        #region DATETIME

        public static void ShowDataTimeForm()
        {
            DateTimeForm dtForm = new DateTimeForm(true);
            
            if (dtForm.ShowDialog() == DialogResult.OK)
            {
                SetSystemDate(dtForm.DateTimeValue);
            }
        }
        /// <summary>
        /// Any exception, including one from setting the clock, is shown through ShowError rather
        /// than passed to the caller.
        /// </summary>
        private static void SetSystemDate(DateTime newDateTime)
        {
            try
            {
                DateTime currentDateTime = DateTimeManager.GetLocalDateTime();
                // When password protection is on, a change within 15 days either side of the
                // current local time needs no password. For example, with the clock at 10 March,
                // moving to 20 March applies directly, while moving to 1 April (22 days ahead)
                // asks for the password.
                if ( VersionManager.ConfigurationPasswordEnabled )
                {
                    // Se esiste la necessita di cambiare l'anno, allora inserisco la password
                    if (newDateTime > currentDateTime.AddDays(15) || newDateTime < currentDateTime.AddDays(-15))
                    {
                        YearPwdForm pwdForm = new YearPwdForm();
                        // Cancelling or failing the password shows msg_QuitSetData, logs both
                        // times and leaves the clock unchanged.
                        if (pwdForm.ShowDialog() != DialogResult.OK)
                        {
                            Log.LogFile.ShowMessage(Resource.msg_QuitSetData);
                            Log.LogFile.StoreMessage(string.Format("YearPwdForm incorrect: currentDateTime --> {0}, NewDateTime --> {1}",
                                                                          currentDateTime, newDateTime)); 
                            return;
                        }
                    }
                }
                
                // Reached when the check is off, the change is within the window, or the password
                // was accepted.
                DateTimeManager.SetLocalDateTime(newDateTime);
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }

        #endregion

        /// <summary>
        /// Show is modeless, so this returns while the window stays open.
        /// </summary>
        public static void ShowConfigurationForm()
        {
            ManagedFramework.Configuration.SystemForm sysForm = new ManagedFramework.Configuration.SystemForm();
            sysForm.Show();
        }
        public static void ShowConfigurationForm(bool showSetDateTime)
        {
            ManagedFramework.Configuration.SystemForm sysForm = new ManagedFramework.Configuration.SystemForm(showSetDateTime);
            sysForm.Show();
        }
        public static void Standby()
        {
            ManagedFramework.Standby.Manager.Execute();
            
        }
        public static void ShowTestMenu()
        {
            ManagedFramework.Device.Test.TestMenu testMenu = new ManagedFramework.Device.Test.TestMenu();
            testMenu.Show();
        }
        public static void ShowLogForm()
        {
            ManagedFramework.SysManagers.LogManager.UILogForm form = new ManagedFramework.SysManagers.LogManager.UILogForm();
            form.Show();
        }
        /// <summary>
        /// Fills the error screen from the exception and blocks until the form is closed.
        /// </summary>
        public static void ShowFatalException(Exception ex)
        {
            FatalExceptionForm form = new FatalExceptionForm();
            form.ExceptionText = ex.GetType().ToString();
            form.ExceptionMessage = ex.Message;
            form.ExceptionStackTrace = ex.StackTrace;
            form.ShowDialog();
        }
        public static void ShowFatalException(string text, string message)
        {
            FatalExceptionForm form = new FatalExceptionForm();
            form.ExceptionText = text;
            form.ExceptionMessage = message;
            // With no stack trace available, the message text fills both the message and stack
            // trace labels.
            form.ExceptionStackTrace = message;
            form.ShowDialog();
        }
    }
}
