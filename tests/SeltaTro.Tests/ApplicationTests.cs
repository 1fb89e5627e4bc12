/*
 * Exercises the SeltaTro application layer through the shared Selta fixture. It covers the
 * main-menu rows in the open application's [Menu] table and the .sdf application files in
 * ApplicationFolder. Those files are cloned, renamed, deleted, opened, exported to /USB HD and
 * imported from it. Test names get random suffixes, and finally blocks remove what a test created.
 * Several tests check that "SELTATRO TEST" is still the open application afterwards.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SeltaTro.Controls;
using SeltaTro.Forms;
using SeltaTro.Template.Application;
using SeltaTro.Template.Forms;
using SeltaTro.Template.Code;
using zendalia.Panels;
using Xunit;

/// <summary>The main screen's menu and the applications kept as .sdf files.</summary>
[Collection("Selta")]
public class ApplicationTests
{
    readonly Selta selta;

    public ApplicationTests(Selta selta)
    {
        this.selta = selta;
        selta.Reset();
    }

    /// <summary>
    /// Appends six hex digits of a new GUID, for example "CLONE" → "CLONE3fa91c", so files left by
    /// earlier runs do not collide.
    /// </summary>
    static string Unique(string name) { return name + Guid.NewGuid().ToString("N").Substring(0, 6); }

    static string File(string application) { return System.IO.Path.Combine(ZendaliaApplication.ApplicationFolder, application + ".sdf"); }

    [Fact]
    public void MainMenu_ButtonRunsItsSequence()
    {
        // The sequence sets MENU_RESULT to "PRESSED"; its returned Guid is what the menu rows
        // refer to.
        Guid seq = selta.Sequence(Unique("MENU"), new object[] { Actions.SetVar, "PRESSED", "MENU_RESULT" });
        // The menu is replaced by two rows that share the sequence: WEIGH IN is enabled, and
        // HIDDEN is disabled and must not reach the gallery.
        ZendaliaApplication.Session.ExecSQL("DELETE FROM [Menu]");
        ZendaliaApplication.Session.ExecSQL("INSERT INTO [Menu] ([Oid],[Caption],[Sequence],[Index],[IsEnabled]) VALUES (@Param1,@Param2,@Param3,@Param4,@Param5)", Guid.NewGuid(), "WEIGH IN", seq, 1, true);
        ZendaliaApplication.Session.ExecSQL("INSERT INTO [Menu] ([Oid],[Caption],[Sequence],[Index],[IsEnabled]) VALUES (@Param1,@Param2,@Param3,@Param4,@Param5)", Guid.NewGuid(), "HIDDEN", seq, 2, false);
        string result = null;
        ZendaliaApplication.VariableDelegate changed = (n, v) => { if (n == "MENU_RESULT") result = (string)v; };
        ZendaliaApplication.OnVariableChanged += changed;
        try
        {
            selta.Ui(() =>
            {
                ucMain.Instance.MainMenu();
                GalleryControl gallery = (GalleryControl)Selta.Field(Selta.Field(ucMain.Instance, "ucMainMenu1"), "galleryControl1");
                GalleryItem button = gallery.Items.Find(i => i.Caption == "WEIGH IN");
                Assert.DoesNotContain(gallery.Items, i => i.Caption == "HIDDEN");
                // The press is made by marking the item down and then calling the protected
                // OnMouseUp by reflection, so the gallery runs the item on release.
                button.IsDown = true;
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(gallery, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
            });
        }
        finally
        {
            ZendaliaApplication.OnVariableChanged -= changed;
        }
        Assert.Equal("PRESSED", result);
    }

    [Fact]
    public void Applications_CloneRenameAndDelete()
    {
        string clone = Unique("CLONE"), renamed = Unique("RENAMED");
        bool ok = false;
        // Runs in Ui; the clone is listed, while the open application and its session stay the
        // same.
        selta.Ui(() => ok = ZendaliaApplication.CloneApplication(ZendaliaApplication.Name, clone));
        Assert.True(ok);
        Assert.Contains(File(clone), ZendaliaApplication.GetApplications());
        Assert.Equal("SELTATRO TEST", ZendaliaApplication.Name);
        Assert.NotNull(ZendaliaApplication.Session);
        // Cloning to an existing name returns false, and an "already exists" message is recorded
        // in selta.Errors.
        selta.Ui(() => ok = ZendaliaApplication.CloneApplication(ZendaliaApplication.Name, clone));
        Assert.False(ok);
        Assert.Contains("already exists", selta.Errors[0]);
        Assert.NotNull(ZendaliaApplication.Session);
        // A second rename whose source is already gone returns false.
        Assert.True(ZendaliaApplication.RenameApplication(clone, renamed));
        Assert.False(System.IO.File.Exists(File(clone)));
        Assert.False(ZendaliaApplication.RenameApplication(clone, renamed));
        Assert.True(ZendaliaApplication.DeleteApplication(renamed));
        Assert.False(System.IO.File.Exists(File(renamed)));
    }

    [Fact]
    public void Application_OpensAnotherAndBack()
    {
        string other = Unique("OTHER");
        try
        {
            // Opening a name that has no file creates it, with an empty Sequences table.
            selta.Ui(() => ZendaliaApplication.OpenApplication(other));
            Assert.Equal(other, ZendaliaApplication.Name);
            Assert.True(System.IO.File.Exists(File(other)));
            Assert.Equal(0, ZendaliaApplication.Session.GetRecords("SELECT * FROM [Sequences]").Rows.Count);
        }
        finally
        {
            // The test application is reopened first, so that the other one is no longer open when
            // it is deleted.
            selta.Ui(() => ZendaliaApplication.OpenApplication("SELTATRO TEST"));
            ZendaliaApplication.DeleteApplication(other);
        }
        Assert.Equal("SELTATRO TEST", ZendaliaApplication.Name);
    }

    [Fact]
    public void Export_CopiesTheChosenApplicationToUsb()
    {
        string usb = "/USB HD";
        // The folder is removed in the finally block only if this test created it.
        bool made = !Directory.Exists(usb);
        Directory.CreateDirectory(usb);
        string exported = System.IO.Path.Combine(usb, "SELTATRO TEST.sdf");
        try
        {
            AdminPageItem export = AdminDialog.RegisteredPanels.Find(i => i.GroupName == "Application" && i.Caption == "Export");
            // Puts the test application's path into the private result field of frmDialog and
            // answers OK, as if that file had been picked.
            selta.Answer = dialog =>
            {
                typeof(frmDialog).GetField("result", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, File("SELTATRO TEST"));
                return DialogResult.OK;
            };
            // Export copies the file into the folder under its own name, "SELTATRO TEST.sdf".
            selta.Ui(() => export.DoCallback());
            Assert.True(System.IO.File.Exists(exported));
            Assert.Empty(selta.Errors);
            Assert.Equal("SELTATRO TEST", ZendaliaApplication.Name);
        }
        finally
        {
            System.IO.File.Delete(exported);
            if (made) Directory.Delete(usb);
        }
    }

    [Fact]
    public void Import_CopiesTheChosenFileFromUsb()
    {
        string usb = "/USB HD", name = Unique("IMPORTED");
        bool made = !Directory.Exists(usb);
        Directory.CreateDirectory(usb);
        string source = System.IO.Path.Combine(usb, name + ".sdf");
        // A copy of the test application under a unique name serves as the file to import.
        System.IO.File.Copy(File("SELTATRO TEST"), source);
        try
        {
            selta.OnDialog = f =>
            {
                // The operator types the file's path and presses Open.
                object open = Selta.Field(f, "owner");
                ((Control)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open)).Text = source;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open)).PerformClick();
                // Null leaves the dialog to close through its own Open button.
                return null;
            };
            selta.Ui(() => AdminDialog.RegisteredPanels.Find(i => i.GroupName == "Application" && i.Caption == "Import").DoCallback());
            Assert.Empty(selta.Errors);
            Assert.Contains(File(name), ZendaliaApplication.GetApplications());
            Assert.Equal("SELTATRO TEST", ZendaliaApplication.Name);
        }
        finally
        {
            // Cleanup removes the imported application, its source file and, if created here, the
            // folder.
            ZendaliaApplication.DeleteApplication(name);
            System.IO.File.Delete(source);
            if (made) Directory.Delete(usb);
        }
    }
}
