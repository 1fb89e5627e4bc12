/*
 * Lets the user choose which application starts, and keeps that choice in LocalSettings under
 * section "Application", key "Start". When the panel is shown, the list is filled from the same
 * file names AppManager uses and the current start application is selected. On save, the outgoing
 * settings are stored and the new name is recorded. That application's database settings are then
 * loaded from its own config file, or set to defaults if it has none.
 */
using System;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using SeltaTro.Utility;
using SeltaTro.DataControls;

namespace SeltaTro.Template.Admin
{
    public partial class AppPicker : SeltaTro.Controls.AdminPanel
    {
        public AppPicker()
        {
            InitializeComponent();
        }  
        public static string StartApplication
        {
            // Falls back to "STANDARD TRUCK" when no value is stored. AppManager also reads this
            // property to preselect the startup entry and to block its deletion.
            get { return SeltaTro.Utility.LocalSettings.ReadString("Application", "Start", "STANDARD TRUCK"); }
            set { SeltaTro.Utility.LocalSettings.WriteString("Application", "Start", value); }
        }

        void RefreshApplicationList()
        {
            try
            {
                listBox1.BeginUpdate();
                listBox1.Items.Clear();

                string[] appFiles = Application.ZendaliaApplication.GetApplications();
                string fname, appName;

                foreach (string app in appFiles)
                {
                    fname = Path.ChangeExtension(Path.GetFileName(app), "");
                    appName = fname.Trim(new char[] { '.' });
                    listBox1.Items.Add(appName);
                }
            }
            finally { listBox1.EndUpdate(); }
        }

        void AppPicker_OnShown()
        {
            RefreshApplicationList();
            // Selection is set only after the list is rebuilt, and a name that is missing gives
            // -1, which means no selection.
            listBox1.SelectedIndex = listBox1.Items.IndexOf(StartApplication);
        }

        void AppPicker_OnSave()
        {
            // Saving with nothing selected changes nothing.
            if (listBox1.SelectedIndex >= 0)
            {
                // Saves the current settings under the outgoing application's name before
                // StartApplication is overwritten. Swapping these two lines would save them under
                // the new name instead.
                SeltaTro.Utility.LocalSettings.SaveConfig(StartApplication);
                StartApplication = listBox1.Text;

                // The file path is ExternFolder combined with the application name given a .config
                // extension, so 'Demo' gives 'Demo.config'.
                string configFile = Path.Combine(SeltaTro.Garvevo.ScaleManager.ExternFolder, Path.ChangeExtension(listBox1.Text, ".config"));
                if (File.Exists(configFile))
                {
                    SeltaTro.Utility.LocalSettings.LoadFromConfig(listBox1.Text);
                    System.Diagnostics.Trace.WriteLine(SeltaTro.DataControls.DbSettings.Catalog);
                }
                else
                {
                    // With no config file, defaults are written: the catalog becomes '<name>.sdf',
                    // the credentials and data source are empty, the port is "0" and the provider
                    // is 1. They are then saved as that application's config, so the next pick
                    // finds the file.
                    SeltaTro.Utility.LocalSettings.WriteString("Database", "Catalog", Path.ChangeExtension(listBox1.Text, ".sdf"));
                    SeltaTro.Utility.LocalSettings.WriteString("Database", "Password", string.Empty);
                    SeltaTro.Utility.LocalSettings.WriteString("Database", "Port", "0");
                    SeltaTro.Utility.LocalSettings.WriteString("Database", "DataSource", "");
                    SeltaTro.Utility.LocalSettings.WriteString("Database", "User", string.Empty);
                    SeltaTro.Utility.LocalSettings.WriteInt("Database", "Provider", 1);
                    SeltaTro.Utility.LocalSettings.SaveConfig(listBox1.Text);
                }

                // The parameterless SaveConfig runs on both paths, after the per-application
                // handling.
                SeltaTro.Utility.LocalSettings.SaveConfig();
            }
        }
    }
}
