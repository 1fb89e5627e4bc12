/*
 * Defines admin pages that bind labelled entries to a section and key of LocalSettings, plus one
 * page that copies images. Each SettingsPanel constructor sets its caption, group and user level,
 * then registers its entries with AddSetting. Static properties read the same section and key with
 * the same default, so other code sees what the page stores. ImageLoader instead hosts a single
 * button that copies a chosen file from ScaleManager.USBDrive into ScaleManager.ExternFolder.
 */
using SeltaTro.Controls;
using SeltaTro.Utility;

namespace SeltaTro
{
    /// <summary>The mail relay ScaleManager.SendMail logs in to (SMTP settings).</summary>
    public class MailServerSettings : SettingsPanel
    {
        public MailServerSettings()
        {
            Caption = "E-Mail Server";
            GroupName = "E-Mail";
            Mode = AdminGroup.Technician;
            // The password entry is the only one given true as the sixth argument, and the port is
            // given true as the fifth, like every entry in this file with a numeric default.
            AddSetting("Server", "SMTP", "SERVER", "");
            AddSetting("Port", "SMTP", "PORT", "8196", true);
            AddSetting("User", "SMTP", "USER", "");
            AddSetting("Password", "SMTP", "PASSWORD", "", false, true);
        }
    }

    /// <summary>The kiosk server an unattended terminal logs in to; no server means local mode.</summary>
    public class UnattendedSettings : SettingsPanel
    {
        public UnattendedSettings()
        {
            Caption = "Unattended";
            GroupName = "ScaleSoft";
            Mode = AdminGroup.Both;
            AddSetting("Server", "Unattended", "Server", "");
            AddSetting("Port", "Unattended", "Port", "8185", true);
            AddSetting("Station", "Unattended", "Station", "");
            AddSetting("Restart (hours)", "Unattended", "Restart", "1", true);
        }

        /// <summary>
        /// These properties read the keys the entries above write, with the same defaults (empty,
        /// 8185, empty). A change of key or default must be made in both places.
        /// </summary>
        public static string Server
        {
            get { return LocalSettings.ReadString("Unattended", "Server", string.Empty); }
            set { LocalSettings.WriteString("Unattended", "Server", value); }
        }

        public static int Port
        {
            get { return LocalSettings.ReadInt("Unattended", "Port", 8185); }
            set { LocalSettings.WriteInt("Unattended", "Port", value); }
        }

        public static string Station
        {
            get { return LocalSettings.ReadString("Unattended", "Station", string.Empty); }
            set { LocalSettings.WriteString("Unattended", "Station", value); }
        }
    }
}

namespace SeltaTro
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using SeltaTro.Controls;
    using SeltaTro.Garvevo;

    /// <summary>Loads an image (banner, menu icon) from the USB drive into the extern folder, where the screens read them.</summary>
    public class ImageLoader : AdminPanel
    {
        public ImageLoader()
        {
            Caption = "Image Loader";
            GroupName = "System";
            Mode = AdminGroup.Technician;
            Button load = new Button { Text = "LOAD IMAGE", Location = new Point(10, 10), Size = new Size(300, 60), Font = new Font("Arial", 14F, FontStyle.Bold), BackColor = Color.Silver };
            // Any failure, from the file dialog or from the copy, is shown in an ErrorDialog
            // instead of escaping the click handler.
            load.Click += delegate
            {
                try
                {
                    // The file keeps its name and is copied with overwrite on, so loading a file
                    // whose name is already present replaces the earlier image.
                    using (OpenFileDialog dlg = new OpenFileDialog { InitialDirectory = ScaleManager.USBDrive, Filter = "Image|*.jpg;*.png;*.bmp" })
                        if (dlg.ShowDialog() == DialogResult.OK)
                            File.Copy(dlg.FileName, Path.Combine(ScaleManager.ExternFolder, Path.GetFileName(dlg.FileName)), true);
                }
                catch (Exception ex)
                {
                    SeltaTro.Forms.ErrorDialog.ShowException(ex);
                }
            };
            Controls.Add(load);
        }
    }
}

namespace SeltaTro.Scales
{
    using SeltaTro.Controls;
    using SeltaTro.Utility;

    /// <summary>The zero button: how far from zero (percent of the maximum load) it may zero, and its countdown.</summary>
    public class ScaleButtonSettings : SettingsPanel
    {
        public ScaleButtonSettings()
        {
            Caption = "Zero Button";
            GroupName = "Scales";
            Mode = AdminGroup.Both;
            AddSetting("Zero Range (%)", "ScaleControl", "ZeroPercent", "50", true);
            AddSetting("Zero Timer (seconds)", "Zero", "Timer", "0", true);
        }

        /// <summary>
        /// Reads the key of the Zero Range entry with the same default of 50 percent; Zero Timer is
        /// stored under its own section, Zero, and has no accessor here.
        /// </summary>
        public static double ZeroPercent
        {
            get { return LocalSettings.ReadDouble("ScaleControl", "ZeroPercent", 50); }
        }
    }

    /// <summary>
    /// The photo-eyes at the scale's entry and exit: the input each is wired to (0 = none), the
    /// state it reads when the beam is clear, and the message shown while it is not.
    /// </summary>
    public class ucPhotoeye : SettingsPanel
    {
        public ucPhotoeye()
        {
            Caption = "Photo Eyes";
            // Both input numbers default to 0, the value meaning no photo-eye, so both start as
            // none.
            AddSetting("Entry Input", "PhotoEyes", "Entry", "0", true);
            // Clear states are stored as the text False or True and read back with ReadBool, where
            // the defaults "False" and false agree.
            AddSetting("Entry Clear State", "PhotoEyes", "InState", "False");
            AddSetting("Entry Message", "PhotoEyes", "InMessage", "ENTRY PHOTO-EYE BLOCKED");
            AddSetting("Exit Input", "PhotoEyes", "Exit", "0", true);
            AddSetting("Exit Clear State", "PhotoEyes", "OutState", "False");
            AddSetting("Exit Message", "PhotoEyes", "OutMessage", "EXIT PHOTO-EYE BLOCKED");
        }

        /// <summary>
        /// Each accessor repeats its entry's section, key and default, so callers get the same
        /// value the page shows even before anything is saved.
        /// </summary>
        public static int Entry { get { return LocalSettings.ReadInt("PhotoEyes", "Entry", 0); } }
        public static int Exit { get { return LocalSettings.ReadInt("PhotoEyes", "Exit", 0); } }
        public static bool InState { get { return LocalSettings.ReadBool("PhotoEyes", "InState", false); } }
        public static bool OutState { get { return LocalSettings.ReadBool("PhotoEyes", "OutState", false); } }
        public static string InMessage { get { return LocalSettings.ReadString("PhotoEyes", "InMessage", "ENTRY PHOTO-EYE BLOCKED"); } }
        public static string OutMessage { get { return LocalSettings.ReadString("PhotoEyes", "OutMessage", "EXIT PHOTO-EYE BLOCKED"); } }
    }
}
