/*
 * Exercises UpdateManager's backup, restore, export, update, logo-upload and ghost-image
 * operations against the real flash-disk folders of the device. Tests build small packages in the
 * temp folder with Zip and set the private sealed flag with Sealed. Each then calls UpdateManager
 * and checks the files left on disk or the localized text in the exception message. Every test
 * saves the sealed state it changes and removes what it created in a finally block, because all
 * tests share one device and run one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Ionic.Zip;
using Start;
using Start.GUI;
using Xunit;

/// <summary>The Update, Backup and Restore tabs, on the configuration folders of the flash disk.</summary>
public class BackupTests : StartTest
{
    /// <summary>
    /// UpdateManager receives this folder in backslash form with a lowercase extern, while the
    /// tests reach the same files through /FlashDisk/Extern/customized.
    /// </summary>
    const string Customized = @"\FlashDisk\extern\customized";
    /// <summary>
    /// A progress handler that ignores every event, for the calls that require one.
    /// </summary>
    static readonly EventHandler<ExtractProgressEventArgs> Progress = (s, e) => { };

    /// <summary>
    /// Writes a zip named name into the temp folder and returns its path. Entries come in pairs,
    /// entry name then text content: Zip("a.zip", "x.txt", "1") gives one entry x.txt holding 1.
    /// The count must be even, or the read at entries[i + 1] runs past the array.
    /// </summary>
    static string Zip(string name, params string[] entries)
    {
        string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name);
        using (var zip = new ZipFile())
        {
            for (int i = 0; i < entries.Length; i += 2)
                zip.AddEntry(entries[i], entries[i + 1]);
            zip.Save(path);
        }
        return path;
    }

    /// <summary>
    /// Writes UpdateManager's private static pIsSealed field through reflection, so a test can
    /// choose the sealed state and later put back the value it read from IsSealed, null included.
    /// </summary>
    static void Sealed(bool? value)
    {
        typeof(UpdateManager).GetField("pIsSealed", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
    }

    [Fact]
    public void BackupRestoresTheCustomizationsOnlyIfRegisteredWhenSealed()
    {
        // A file to back up, so the restore has something to bring back.
        Directory.CreateDirectory("/FlashDisk/Extern/customized/Logos");
        File.WriteAllText("/FlashDisk/Extern/customized/Logos/logo.txt", "logo");
        string backup = null;
        // Saved so the finally block can hand the next tests the sealed state they expect.
        bool? wasSealed = UpdateManager.IsSealed;
        try
        {
            Sealed(true);
            string name;
            // The metrological System folder always goes with the chosen folders.
            Assert.Equal(2, UpdateManager.BackupCreation(new List<string> { Customized }, @"\FlashDisk\Extern", null, null, out name));
            // The archive name comes back through the out parameter and is kept here so cleanup
            // can delete it even if a later assert fails.
            backup = name;
            Assert.Matches(@"_bkp\.zip$", backup);
            // Deleting the file first proves that the restore, not the earlier state, produced the
            // content read next.
            File.Delete("/FlashDisk/Extern/customized/Logos/logo.txt");
            // This restore succeeds because the backup was made on this sealed terminal just
            // before.
            UpdateManager.BackupRestore(new List<string> { Customized }, backup, @"\FlashDisk", Progress);
            Assert.Equal("logo", File.ReadAllText("/FlashDisk/Extern/customized/Logos/logo.txt"));
            // A sealed terminal restores only the backups it made itself (listed in bkplist.txt).
            File.Delete("/FlashDisk/Private/bkplist.txt");
            // The same archive is now refused. The message is compared with Text("Checksum_err"),
            // so it matches the en-US texts that StartTest selects.
            var refused = Assert.ThrowsAny<Exception>(() => UpdateManager.BackupRestore(new List<string> { Customized }, backup, @"\FlashDisk", Progress));
            Assert.Contains(Text("Checksum_err"), refused.Message);
        }
        finally
        {
            // Cleanup runs whether or not the asserts passed. Deleting bkplist.txt keeps this
            // test's registered backup from reaching other tests.
            Sealed(wasSealed);
            Directory.Delete("/FlashDisk/Extern/customized/Logos", true);
            if (backup != null) File.Delete(backup);
            File.Delete("/FlashDisk/Private/bkplist.txt");
        }
    }

    [Fact]
    public void LogsAndEvdelixAreExported()
    {
        // An EVDELIX record that the export must carry.
        Directory.CreateDirectory("/FlashDisk/Metro/EVDELIX");
        File.WriteAllText("/FlashDisk/Metro/EVDELIX/20240101.evdelix", "1;000000;");
        // A temp export folder; FullName gives the absolute path handed to both exports.
        string dest = Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "export")).FullName;
        try
        {
            UpdateManager.ExportLog(dest, null, null);
            UpdateManager.ExportEVDELIX(dest, null, null);
            // Single fails the test unless exactly one archive with each suffix was written. The
            // entry checks use EndsWith, so a file may sit at any depth inside the zip.
            using (var log = ZipFile.Read(Directory.GetFiles(dest, "*_log.zip").Single()))
                Assert.Contains(log.EntryFileNames, n => n.EndsWith("ipconfig.txt"));
            using (var evdelix = ZipFile.Read(Directory.GetFiles(dest, "*_evdelix.zip").Single()))
                Assert.Contains(evdelix.EntryFileNames, n => n.EndsWith("20240101.evdelix"));
        }
        finally
        {
            // Removes the export folder and the record folder, so later tests see neither.
            Directory.Delete(dest, true);
            Directory.Delete("/FlashDisk/Metro/EVDELIX", true);
        }
    }

    [Fact]
    public void UpdatePackageMustHoldTheApplication()
    {
        string package = Zip("update.zip", "Public/build.xml", "<Build><PlatformVersion Name=\"4321\" Version=\"2.0.0.0\" /></Build>");
        // A zip with no Public entry, which Update must refuse.
        string noPublic = Zip("nopublic.zip", "readme.txt", "no application");
        try
        {
            UpdateInformation info = UpdateManager.GetUpdateArchiveInformation(package);
            Assert.Equal("4321", info.Name);
            Assert.Equal("2.0.0.0", info.Version);
            Version start;
            // start is the out parameter Update requires; the refusal must carry the localized
            // Update_zipError text.
            var refused = Assert.ThrowsAny<Exception>(() => UpdateManager.Update(noPublic, @"\FlashDisk", Progress, out start));
            Assert.Contains(Text("Update_zipError"), refused.Message);
        }
        finally
        {
            File.Delete(package);
            File.Delete(noPublic);
        }
    }

    [Fact]
    public void StartUpdateNeedsTheChecksumOfTheNewStart()
    {
        // checksum.txt holds a value that is not the MD5 of the Start.exe content, so UpdateStart
        // must refuse the package.
        string package = Zip("start.zip", "Start.exe", "new start", "checksum.txt", "0000", "StartUpdater.exe", "", "checksumup.txt", "");
        try
        {
            var refused = Assert.ThrowsAny<Exception>(() => UpdateManager.UpdateStart(package, Progress));
            // Unlike the backup refusals, here the message must equal Checksum_err exactly, not
            // just contain it.
            Assert.Equal(Text("Checksum_err"), refused.Message);
            // The refusal must come before the bkp folder, which a successful start update leaves
            // behind, is created.
            Assert.False(Directory.Exists("/FlashDisk/bkp"));
        }
        finally { File.Delete(package); }
    }

    [Fact]
    public void LogosAreUploadedToTheirFolder()
    {
        // One image entry and one text entry; only the image may land in the logo folder.
        string package = Zip("logos.zip", "company.png", "png", "notes.txt", "text");
        try
        {
            // The first folder from GetImgFolderList is the target, and the asserts below expect
            // it to be the customized Logos folder.
            UpdateManager.UploadLogo(package, UpdateManager.GetImgFolderList()[0], Progress);
            Assert.True(File.Exists("/FlashDisk/Extern/customized/Logos/company.png"));
            Assert.False(File.Exists("/FlashDisk/Extern/customized/Logos/notes.txt"));
        }
        finally
        {
            File.Delete(package);
            File.Delete("/FlashDisk/Extern/customized/Logos/company.png");
        }
    }

    [Fact]
    public void StartReplacesItselfThroughStartUpdater()
    {
        // The installed Start.exe and StartUpdater.exe are read so the package carries real
        // executables and the original Start.exe can be written back afterwards.
        byte[] start = File.ReadAllBytes("/FlashDisk/Start.exe"), updater = File.ReadAllBytes("/FlashDisk/Public/Utility/StartUpdater.exe");
        // The new Start: this one with a byte more at its end.
        byte[] newStart = start.Concat(new byte[1]).ToArray();
        // Lowercase hex MD5 of the bytes, the form the two checksum files hold in this package.
        Func<byte[], string> md5 = b => string.Concat(System.Security.Cryptography.MD5.Create().ComputeHash(b).Select(x => x.ToString("x2")));
        string package = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "start.zip");
        using (var zip = new ZipFile())
        {
            // Each executable comes with its own checksum file: checksum.txt for Start.exe,
            // checksumup.txt for StartUpdater.exe.
            zip.AddEntry("Start.exe", newStart);
            zip.AddEntry("checksum.txt", md5(newStart));
            zip.AddEntry("StartUpdater.exe", updater);
            zip.AddEntry("checksumup.txt", md5(updater));
            zip.Save(package);
        }
        // Deleted so that WaitFor sees only the log written by this update.
        File.Delete("/windows/update.log");
        try
        {
            UpdateManager.UpdateStart(package, Progress);
            // StartUpdater waits for Start to end, puts the new Start.exe in place and reboots.
            Assert.Equal("/rc", WaitFor("/windows/update.log").Trim());
            // The installed Start.exe must now be the new one, one byte longer than before.
            Assert.Equal(newStart, File.ReadAllBytes("/FlashDisk/Start.exe"));
        }
        finally
        {
            // Start's Application.Exit leaves a quit that would end this thread's next modal dialog at once.
            System.Windows.Forms.Application.DoEvents();
            // Whatever happened, the original Start.exe goes back and the bkp folder left by the
            // update is removed.
            File.WriteAllBytes("/FlashDisk/Start.exe", start);
            File.Delete(package);
            Directory.Delete("/FlashDisk/bkp", true);
        }
    }

    [Fact]
    public void ConfigurationRestoreBringsBackTheSavedFolders()
    {
        // A marker in the NativeFramework Config folder whose content shows which state the
        // restore left.
        const string marker = "/FlashDisk/Public/NativeFramework/Config/restore.txt";
        string dest = Directory.CreateDirectory("/FlashDisk/Extern/restoretest").FullName;
        bool? wasSealed = UpdateManager.IsSealed;
        try
        {
            // Unsealed, so the restore does not need the backup to be registered in bkplist.txt.
            Sealed(false);
            File.WriteAllText(marker, "saved");
            string archive;
            // The backup is taken while the marker reads saved and the marker is then changed, so
            // only a working restore can bring saved back.
            UpdateManager.BackupCreation(new List<string> { @"\FlashDisk\Public\NativeFramework\Config" }, @"\FlashDisk\Extern\restoretest", null, null, out archive);
            File.WriteAllText(marker, "changed");
            // The folders as the restore screen names them.
            using (var panel = new Start.GUI.Panel.UIRestorePanel())
            {
                // Checking this switch makes GetCheckedItems return the folder list that the
                // switch stands for, and BackupRestore restores that list.
                Field<Renvaren.UIElements.UISwitchButton>(panel, "uiSwitchConfHW").Checked = true;
                UpdateManager.BackupRestore(panel.GetCheckedItems(), archive, @"\FlashDisk", Progress);
            }
            Assert.Equal("saved", File.ReadAllText(marker));
        }
        finally
        {
            Sealed(wasSealed);
            File.Delete(marker);
            Directory.Delete(dest, true);
        }
    }

    [Fact]
    public void ConfigurationRestoreOfADamagedBackupFails()
    {
        // The outer archive holds an inner damaged_bkp.zip entry that is plain text, not a zip,
        // beside a log entry.
        string archive = Zip("damaged_bkp.zip", "damaged/damaged_bkp.zip", "not a zip", "Logs/StartLog.txt", "");
        bool? wasSealed = UpdateManager.IsSealed;
        try
        {
            Sealed(false);
            // The archive is named the way the restore panel names files, device folder then file
            // name. The restore must throw because the inner backup cannot be read.
            Assert.ThrowsAny<Exception>(() => UpdateManager.BackupRestore(new List<string> { @"\NativeFramework\Config" }, @"\tmp\damaged_bkp.zip", @"\FlashDisk", Progress));
        }
        finally
        {
            Sealed(wasSealed);
            File.Delete(archive);
        }
    }

    [Fact]
    public void StartUpdateFromTheMenuHandsOverToStartUpdater()
    {
        byte[] start = File.ReadAllBytes("/FlashDisk/Start.exe");
        // Hex MD5 of the current Start.exe, so the package passes the checksum check while
        // carrying the same bytes.
        string md5 = string.Concat(System.Security.Cryptography.MD5.Create().ComputeHash(start).Select(x => x.ToString("x2")));
        // The first package of the first storage device, as the screen offers it.
        string package = "/FlashDisk/Extern/0start.zip";
        using (var zip = new ZipFile())
        {
            zip.AddEntry("Start.exe", start);
            zip.AddEntry("checksum.txt", md5);
            // build.xml gives the package the platform information that the form shows.
            zip.AddEntry("Public/build.xml", "<Build><PlatformVersion Name=\"1234\" Version=\"1.0.0.0\" /></Build>");
            zip.Save(package);
        }
        // Cleared so that the wait below sees only this handover's log.
        File.Delete("/windows/update.log");
        try
        {
            using (var form = new StartUpdateForm())
            {
                form.Show();
                // Start hands over to StartUpdater and ends: the application's windows close.
                Tap(Field<Renvaren.UIElements.UIButton>(form, "pBtnNext"));
                // /rc in update.log is the sign that StartUpdater ran and rebooted.
                Assert.Equal("/rc", WaitFor("/windows/update.log").Trim());
            }
        }
        finally
        {
            System.Windows.Forms.Application.DoEvents();   // the quit Start's Application.Exit leaves (see above)
            File.WriteAllBytes("/FlashDisk/Start.exe", start);
            File.Delete(package);
            // bkp is removed only if the update got far enough to create it.
            if (Directory.Exists("/FlashDisk/bkp")) Directory.Delete("/FlashDisk/bkp", true);
        }
    }

    [Fact]
    public void GhostImageHoldsTheApplicationAndASealedTerminalRestoresOnlyItsOwn()
    {
        string dest = Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ghost")).FullName;
        bool? wasSealed = UpdateManager.IsSealed;
        try
        {
            Sealed(true);
            // Made while sealed, so the image is recorded as this terminal's own, the record that
            // deleting bkplist.txt later removes.
            UpdateManager.GhostCreation(dest, null, null);
            // As the restore panel names it: device folder, backslash, file name.
            string image = @"\tmp\ghost\" + System.IO.Path.GetFileName(Directory.GetFiles(dest, "*_img.zip").Single());
            using (var zip = ZipFile.Read(image))
            {
                // The outer zip wraps one inner _img.zip, extracted into dest so its entries can
                // be read.
                ZipEntry inner = zip.Entries.Single(e => e.FileName.EndsWith("_img.zip"));
                inner.Extract(dest);
                // Each folder of the application once: not again under its other spellings (links here).
                using (var app = ZipFile.Read(System.IO.Path.Combine(dest, inner.FileName)))
                    Assert.Empty(app.EntryFileNames.Where(n => n.Contains("/managedframework/") || n.Contains("/config/")));
            }
            // Without the list of its own backups, the sealed terminal no longer knows this image.
            File.Delete("/FlashDisk/Private/bkplist.txt");
            // Refused before anything of the installed application is touched.
            var refused = Assert.ThrowsAny<Exception>(() => UpdateManager.GhostRestore(dest, image, Progress));
            Assert.Contains(Text("Checksum_err"), refused.Message);
            // StartUpdater.exe still in place shows that the installed application was not
            // touched.
            Assert.True(File.Exists("/FlashDisk/Public/Utility/StartUpdater.exe"));
            // An unsealed terminal puts the image's application back in its place.
            Sealed(false);
            UpdateManager.GhostRestore(dest, image, Progress);
            Assert.True(File.Exists("/FlashDisk/Public/ManagedFramework/ManagedFramework.exe"));
            // After the unsealed restore, no folder whose name holds an underscore may remain in
            // Public.
            Assert.Empty(Directory.GetDirectories("/FlashDisk/Public", "*_*"));
        }
        finally
        {
            // The layout's other spellings (links) and the modes of the launcher and the device tools, as the build lays them.
            Sh("cd /FlashDisk/Public && ln -sfn ManagedFramework managedframework && ln -sfn NativeFramework nativeframework && ln -sfn Config NativeFramework/config && ln -sfn Config ManagedFramework/config && ln -sfn DBStore ManagedFramework/dbstore && chmod +x ManagedFramework/managedframework.exe Utility/bil_loader.exe Utility/set_backlight.exe");
            Sealed(wasSealed);
            Directory.Delete(dest, true);
            File.Delete("/FlashDisk/Private/bkplist.txt");
            if (Directory.Exists("/FlashDisk/bkp")) Directory.Delete("/FlashDisk/bkp", true);
        }
    }
}
