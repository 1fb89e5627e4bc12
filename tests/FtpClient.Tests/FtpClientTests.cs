/*
 * Exercises the FtpClient plugin against FtpListener and SftpListener on loopback. Settings saved
 * through Manager decide which client Manager.Client is. Uploads are checked in the listener's
 * root folder. Test's results are checked for a wrong password, a missing path and success. The
 * settings file is captured when each test instance is built and put back, or deleted, in Dispose,
 * so one test's settings don't carry into the next.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AdvUIControls;
using FtpClient;
using FtpClient.Config;
using Xunit;

public class FtpClientTests : IDisposable
{
    readonly FtpListener ftp = new FtpListener();
    const string Settings = "/FlashDisk/Public/ManagedFramework/Config/FtpClient.xml";
    readonly string saved = File.Exists(Settings) ? File.ReadAllText(Settings) : null;

    public FtpClientTests()
    {
        // Errors the code shows go to the log file only (in this process).
        Log.LogCfgManager.Instance.CurrentCfg.param_DisplayLVL = "";
    }

    public void Dispose()
    {
        if (saved != null) File.WriteAllText(Settings, saved); else File.Delete(Settings);
        ftp.Dispose();
        Ui.Reset();
    }

    [Fact]
    public void SavedSettings_MakeTheClientThatUploadsUnderTheFileName()
    {
        // Saving FTP settings makes Manager.Client an FTP client. The later SFTP save switches it,
        // so Client follows the last saved Protocol.
        Manager.Save(new Config { Host = "127.0.0.1", Port = ftp.Port, UserName = "weigh", Password = "secret", Protocol = "FTP" });
        Assert.Equal(ftp.Port, Manager.Load().Port);
        Directory.CreateDirectory(ftp.Root + "/in");
        string local = System.IO.Path.GetTempFileName();
        File.WriteAllText(local, "1;100");
        Assert.IsType<FTP>(Manager.Client);
        Assert.True(Manager.Client.Connect());
        Manager.Client.ChangeDirectory("in");
        using (var fs = File.OpenRead(local))
            Manager.Client.SendFile(fs, @"\FlashDisk\Extern\w.csv");
        Manager.Client.Disconnect();
        File.Delete(local);
        Assert.Equal("1;100", File.ReadAllText(ftp.Root + "/in/w.csv"));
        Manager.Save(new Config { Host = "127.0.0.1", Port = 22, UserName = "weigh", Password = "secret", Protocol = "SFTP" });
        Assert.IsType<SFTP>(Manager.Client);
    }

    [Fact]
    public void Test_TellsLogInFailureAndWrongPathFromSuccess()
    {
        var client = new FTP("127.0.0.1", ftp.Port);
        Assert.Equal(Manager.EsitoTest.ConnessioneFallita, client.Test("weigh", "wrong", "/"));
        Assert.Equal(Manager.EsitoTest.PathErrato, client.Test("weigh", "secret", "/missing"));
        Assert.Equal(Manager.EsitoTest.Completato, client.Test("weigh", "secret", "/"));
        // Test leaves no file behind in the server root.
        Assert.Empty(Directory.GetFiles(ftp.Root));
    }

    [Fact]
    public void SettingsScreen_TestsTheEnteredHostAndSavesIt()
    {
        string shown = null;
        // The first watcher fills the settings screen and presses Test. Test then asks for a path
        // in an input box, which the second watcher answers with / and OK. The third watcher reads
        // the result message, closes it and presses save-and-exit, which closes the screen so
        // ShowConfiguration returns.
        Ui.OnNextForm(f =>
        {
            var boxes = Ui.Find<AdvUITextBox>(f).ToDictionary(b => b.Name);
            boxes["uiTextBoxHost"].Text = "127.0.0.1";
            boxes["uiTextBoxPort"].Text = ftp.Port.ToString();
            boxes["uiTextBoxUserName"].Text = "weigh";
            boxes["uiTextBoxPassword"].Text = "secret";
            Ui.Find<AdvUIComboBox>(f).Single().SelectedItem = "FTP";
            Ui.OnNextForm(input =>
            {
                Ui.OnNextForm(box => { shown = string.Join("|", Ui.Find<Renvaren.UIElements.UILabel>(box).Select(l => l.Text)); box.Close(); Press(f, "uiButtonSaveAndExit"); });
                ((AdvUIControls.Messagebox.UIInputBoxForm)input).Value = "/";
                input.DialogResult = DialogResult.OK;
            });
            Press(f, "uiButtonTest");
        });
        FTP.ShowConfiguration();
        Assert.Contains("Test completed", shown);
        var c = Manager.Load();
        Assert.Equal(new object[] { "127.0.0.1", ftp.Port, "weigh", "FTP" }, new object[] { c.Host, c.Port, c.UserName, c.Protocol });
    }

    [Fact]
    public void Sftp_UploadsAndTestsLikeFtp()
    {
        using (var sftp = new SftpListener())
        {
            Manager.Save(new Config { Host = "127.0.0.1", Port = sftp.Port, UserName = "nobody", Password = "secret", Protocol = "SFTP" });
            string local = System.IO.Path.GetTempFileName();
            File.WriteAllText(local, "1;100");
            Assert.True(Manager.Client.Connect());
            // SFTP takes the server's absolute paths, so the root folder is given in full, unlike
            // the relative "in" used in the FTP test.
            Manager.Client.ChangeDirectory(sftp.Root + "/in");
            using (var fs = File.OpenRead(local))
                Manager.Client.SendFile(fs, @"\FlashDisk\Extern\w.csv");
            Manager.Client.Disconnect();
            File.Delete(local);
            Assert.Equal("1;100", File.ReadAllText(sftp.Root + "/in/w.csv"));
            // A client built directly from host and port is tested without going through the saved
            // settings.
            var client = new SFTP("127.0.0.1", sftp.Port);
            Assert.Equal(Manager.EsitoTest.ConnessioneFallita, client.Test("nobody", "wrong", "/"));
            Assert.Equal(Manager.EsitoTest.PathErrato, client.Test("nobody", "secret", sftp.Root + "/missing"));
            Assert.Equal(Manager.EsitoTest.Completato, client.Test("nobody", "secret", sftp.Root));
        }
    }

    static void Press(Form f, string name) { Ui.Find<AdvUIButton>(f).First(b => b.Name == name).PerformClick(); }
}
