/*
 * Checks LocalSettings in two ways: through the running plugin's System admin panels (Backup and
 * Restore to the "/Hard disk" folder) and directly (string lists, the ReadSettings and
 * ApplySettings round trip, and Reboot). Each test gets the shared Selta fixture after Reset, so
 * error dialogs are closed and recorded in Errors and prompts are answered by Answer.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SeltaTro.Forms;
using SeltaTro.Garvevo;
using SeltaTro.Utility;
using Xunit;

/// <summary>Local settings: backup to and restore from the USB drive (\Hard disk), and reboot.</summary>
[Collection("Selta")]
public class SettingsTests
{
    readonly Selta selta;

    public SettingsTests(Selta selta)
    {
        this.selta = selta;
        selta.Reset();
    }

    static void Admin(Selta selta, string caption)
    {
        AdminPageItem item = AdminDialog.RegisteredPanels.Find(i => i.GroupName == "System" && i.Caption == caption);
        // Ui invokes synchronously, so the panel's work is finished when this returns. Any dialog
        // it opens is handled meanwhile by the fixture's timer.
        selta.Ui(() => item.DoCallback());
    }

    [Fact]
    public void Backup_ThenRestore_BringsTheSettingsBack()
    {
        string drive = "/Hard disk", backup = System.IO.Path.Combine(drive, "LocalSettings.config");
        // made records whether the folder was created here, so that finally removes only a folder
        // this test created.
        bool made = !Directory.Exists(drive);
        Directory.CreateDirectory(drive);
        try
        {
            File.Delete(backup);
            selta.Answer = dialog => { typeof(SeltaTro.Template.Forms.frmDialog).GetField("button", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dialog, "YES"); return DialogResult.OK; };
            Admin(selta, "Restore");
            // With no backup file, Restore raises an error dialog, and its text is the first
            // recorded error.
            Assert.Equal("Backup file not found.", selta.Errors[0]);

            LocalSettings.WriteString("Ticket", "Header", "ACME QUARRY");
            Admin(selta, "Backup");
            Assert.Contains("ACME QUARRY", File.ReadAllText(backup));
            LocalSettings.WriteString("Ticket", "Header", "CHANGED");
            Admin(selta, "Restore");
            Assert.Equal("ACME QUARRY", LocalSettings.ReadString("Ticket", "Header", ""));
            // Restore writes the restored value both to memory and to the settings file on disk.
            Assert.Contains("ACME QUARRY", File.ReadAllText(LocalSettings.FileName));
            // Only the missing-file error was recorded; Backup and the second Restore raised none.
            Assert.Single(selta.Errors);
        }
        finally
        {
            File.Delete(backup);
            if (made) Directory.Delete(drive);
        }
    }

    [Fact]
    public void StringList_IsSavedWithTheOtherSettings()
    {
        LocalSettings.WriteStrings("Ticket", "Lines", new string[] { "LINE 1", "LINE 2" });
        LocalSettings.WriteString("Ticket", "Footer", "THANK YOU");
        string file = File.ReadAllText(LocalSettings.FileName);
        Assert.Contains("LINE 2", file);
        Assert.Contains("THANK YOU", file);
        Assert.Equal(new string[] { "LINE 1", "LINE 2" }, LocalSettings.ReadStrings("Ticket", "Lines", new string[0]));
    }

    [Fact]
    public void ApplySettings_TakesTheTextOfReadSettings()
    {
        LocalSettings.WriteString("Ticket", "Header", "ACME QUARRY");
        string text = LocalSettings.ReadSettings();
        LocalSettings.WriteString("Ticket", "Header", "CHANGED");
        LocalSettings.ApplySettings(text);
        Assert.Equal("ACME QUARRY", LocalSettings.ReadString("Ticket", "Header", ""));
    }

    [Fact]
    public void Reboot_AsksTheSystemThroughCoredll()
    {
        // There is no assert: the test passes if Reboot returns without throwing.
        ScaleManager.Reboot();
    }
}
