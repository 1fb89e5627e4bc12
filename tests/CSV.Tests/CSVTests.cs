/*
 * Drives the CSV plugin's export, import, copy and delete screens, the automatic weighing export,
 * the FTP upload and the settings screens. The Ui helper runs a callback on the next form shown,
 * so each test queues its button presses before it opens the modal screen. Every test instance
 * gets a fresh SQLite settings connection in a unique temp folder that holds the DBCfg archive.
 * Dispose closes all connections, deletes that folder and the exported files, and resets Ui, so
 * tests do not see each other's files. WeighingArchive supplies the weighings to export from an
 * in-memory list. The export and upload tests point mail and FTP at local listeners through
 * Settings and switch the export settings off again in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AdvUIControls;
using AdvUIControls.Messagebox;
using CSV;
using DBLib;
using DBLib.DB;
using DBLib.DataManager;
using DesignPatterns;
using Renvaren.UIElements;
using Xunit;

/// <summary>A weighing record and the weighing archive the automatic export reads (019's in the program).</summary>
public class Weighing : EditableObject { public int Id; public DateTime Date; }

/// <summary>
/// Only Load and the two CSV writers do work: Load filters Rows by date, and the CSV is a line "Id"
/// followed by one Id per row.
/// </summary>
public class WeighingArchive : AWeighingDataManager<Weighing>
{
    public readonly List<Weighing> Rows = new List<Weighing>();
    public override Weighing Create() { return new Weighing(); }
    public override IRepository<Weighing> IRepository { get { return null; } }
    public override string TableName { get { return "Weighing"; } }
    public override string TableKey { get { return "Id"; } }
    public override string TextHeader { get; set; }
    public override List<Weighing> Load(DateTime? from) { return Load(from, null); }
    /// <summary>
    /// Keeps rows dated at or after from, or all rows when from is null; for example, rows at now−3
    /// h and now−1 h with from = now−2 h keep only the second.
    /// </summary>
    public override List<Weighing> Load(DateTime? from, IDbCommand command) { return Rows.Where(r => from == null || r.Date >= from).ToList(); }
    public override List<Weighing> Load_FromTo(DateTime? from, bool fromExcluded, DateTime? to, bool toExcluded) { return null; }
    public override string CreatePrDataStr(int id, bool checksum, string separator) { return null; }
    public override string CreatePrDataStrFromCurrentWeighing(bool checksum, string separator) { return null; }
    protected override void writeCSVHeader(StreamWriter file, IDbCommand command) { file.WriteLine("Id"); }
    protected override void writeCSVItem(StreamWriter file, Weighing item, IDbCommand command) { file.WriteLine(item.Id); }
}

public class CSVTests : IDisposable
{
    /// <summary>
    /// Backslashes become slashes so that paths joined with "/" below reach the real folder.
    /// </summary>
    static readonly string Extern = Path.EnvironmentInfo.Instance.ExternFolder.Replace('\\', '/');
    static DBCfgDbManager Archive { get { return DBCfgDbManager.DBCfgDbMgr; } }
    /// <summary>
    /// A new Guid per test instance keeps each test's SQLite files apart.
    /// </summary>
    readonly string db = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "csvtests" + Guid.NewGuid().ToString("N"));

    public CSVTests()
    {
        // An empty display level keeps logged messages out of dialogs that no test would close.
        Log.LogCfgManager.Instance.CurrentCfg.param_DisplayLVL = "";
        // Removes files left behind by an earlier failed run before this test starts.
        Clean();
        // As 018's CfgManager: the settings connection with the [DB] table (here also the archive to export).
        Directory.CreateDirectory(db);
        var conn = DispatcherManager.Instance.AddConnection("appconfig", ConnectionTypeEnum.LOCAL_SQLITE, db + "/appconfig", true, false);
        var cmd = conn.BeginTransaction();
        Archive.Init(conn, cmd);
        conn.Commit(true, cmd);
        Archive.SelectSingle("");
    }

    public void Dispose()
    {
        // Every connection is closed first, so the folder holding their files can be deleted.
        foreach (var name in DispatcherManager.Instance.GetConnectionNames())
            DispatcherManager.Instance[name].CloseConnection();
        Directory.Delete(db, true);
        Clean();
        Ui.Reset();
    }

    static void Clean()
    {
        foreach (var f in new[] { "DB.csv", "copied.csv", "old.csv" }) File.Delete(Extern + "/" + f);
        // Automatic exports name their files with a Weighing.csv ending, so a wildcard finds them
        // all.
        foreach (var f in Directory.GetFiles(Extern, "*Weighing.csv")) File.Delete(f);
    }

    static void Press(Form f, string name) { Ui.Find<UIButton>(f).First(b => b.Name == name).PerformClick(); }
    static void Check(Form f, string text) { Ui.Find<AdvUICheckBox>(f).First(b => b.Text == text).Checked = true; }
    /// <summary>Closes the end-of-job message, then the screen once its Close button is enabled again.</summary>
    static void CloseMessageThenScreen(Form f)
    {
        // Runs when the end-of-job message appears; the Close button is disabled while the job
        // runs, so a UI-thread timer checks it every 100 ms and disposes itself before pressing,
        // which presses it once.
        Ui.OnNextForm(box =>
        {
            box.Close();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) => { if (Ui.Find<UIButton>(f).First(b => b.Name == "uiButtonClose").Enabled) { timer.Dispose(); Press(f, "uiButtonClose"); } };
            timer.Start();
        });
    }

    /// <summary>
    /// Queued before the button that raises the question, so the message box is answered with the
    /// given result as soon as it opens.
    /// </summary>
    static void Answer(DialogResult result) { Ui.OnNextForm(box => Ui.Find<ButtonMessage>(box).First(b => b.Result == result).PerformClick()); }

    [Fact]
    public void ExportScreen_WritesTheCheckedArchiveToTheFlashDisk()
    {
        // The export writes this row as a line starting "A;ds A;", which the final assertion looks
        // for.
        Archive.Repository.Create(new DBCfg { Instance = "A", param_Remote = 1, param_DataSource = "ds A" });
        Ui.OnNextForm(f =>
        {
            Press(f, "uiButtonNandFlash");
            Check(f, "Database");
            // The handler for the end message is queued before Export is pressed, so the message
            // is caught when the job ends.
            CloseMessageThenScreen(f);
            Press(f, "uiButtonExport");
        });
        new ShowExport().Execute(new List<ItemType> { new ItemType(Archive, "Database") });
        Assert.Contains(File.ReadAllLines(Extern + "/DB.csv"), l => l.StartsWith("A;ds A;"));
    }

    [Fact]
    public void ImportScreen_ReadsTheCheckedFileIntoTheCheckedArchive()
    {
        Archive.Repository.Create(new DBCfg { Instance = "B", param_Remote = 2, param_DataSource = "ds B" });
        var done = new ManualResetEvent(false);
        EndDataLoadingHandler end = r => done.Set();
        Archive.EndDataLoading += end;
        // ExportCSV finishes in the background; EndDataLoading signals the end, with a 10 s limit.
        Assert.True(Archive.ExportCSV(Extern));
        Assert.True(done.WaitOne(10000));
        // Empties the archive, so the value read after the import can only have come from DB.csv.
        Archive.Repository.Purge();
        Ui.OnNextForm(f =>
        {
            Press(f, "uiButtonNandFlash");
            Check(f, "DB.csv");
            Check(f, "Database");
            CloseMessageThenScreen(f);
            Press(f, "uiButtonImport");
        });
        new ShowImport().Execute(new List<ItemType> { new ItemType(Archive, "Database") });
        // Archive is a shared singleton, so the handler is removed before the next test.
        Archive.EndDataLoading -= end;
        Assert.Equal("ds B", Archive.Repository.Select("WHERE Instance = 'B'").param_DataSource);
    }

    [Fact]
    public void CopyScreen_CopiesToTheUsbDrive_AsksBeforeOverwriting()
    {
        // Records whether this test creates the folder, so that finally removes it only in that
        // case.
        bool made = !Directory.Exists("/USB HD");
        Directory.CreateDirectory("/USB HD");
        try
        {
            File.WriteAllText(Extern + "/copied.csv", "new");
            File.WriteAllText("/USB HD/copied.csv", "old");
            Ui.OnNextForm(f =>
            {
                Press(f, "uiButtonHD1");
                Check(f, "copied.csv");
                // A No answer must leave the existing "old" file untouched.
                Answer(DialogResult.No);
                Press(f, "uiButtonCopy");
                Assert.Equal("old", File.ReadAllText("/USB HD/copied.csv"));
                // A Yes answer overwrites it, which the assertion after Execute checks.
                Answer(DialogResult.Yes);
                Press(f, "uiButtonCopy");
                Press(f, "uiButtonClose");
            });
            new ShowCopy().Execute();
            Assert.Equal("new", File.ReadAllText("/USB HD/copied.csv"));
        }
        finally
        {
            File.Delete("/USB HD/copied.csv");
            if (made) Directory.Delete("/USB HD");
        }
    }

    [Fact]
    public void DeleteScreen_DeletesTheCheckedFileOnlyAfterYes()
    {
        File.WriteAllText(Extern + "/copied.csv", "x");
        Ui.OnNextForm(f =>
        {
            Check(f, "copied.csv");
            // A No answer must keep the file; the second press, answered Yes, deletes it.
            Answer(DialogResult.No);
            Press(f, "uiButtonDelete");
            Assert.True(File.Exists(Extern + "/copied.csv"));
            Answer(DialogResult.Yes);
            Press(f, "uiButtonDelete");
            Press(f, "uiButtonClose");
        });
        new ShowDelete().Execute();
        Assert.False(File.Exists(Extern + "/copied.csv"));
    }

    /// <summary>Points mail and FTP at the listeners and the export settings at the flash disk, as the settings screen stores them.</summary>
    static void Settings(SmtpListener smtp, FtpListener ftp, bool enabled)
    {
        var mail = EMail.Client.Service.Instance.Config;
        mail.param_Host = "127.0.0.1"; mail.param_Port = smtp.Port; mail.param_FromMail = "terminal@example.com"; mail.param_Security = "None";
        FtpClient.Config.Manager.Save(new FtpClient.Config.Config { Host = "127.0.0.1", Port = ftp.Port, UserName = "weigh", Password = "secret", Protocol = "FTP" });
        var export = CSV.DBStore.WeighingExport.Manager.Record;
        // With ExportType 0 and Weighing 2, a file is written once two weighings exist; the test
        // shows that 1 row writes nothing and 2 rows write the file.
        export.Enabled = enabled; export.ExportType = 0; export.Weighing = 2; export.Path = Path.EnvironmentInfo.Instance.ExternFolder;
        export.EnableMail = enabled; export.MailTo = "office@example.com"; export.Subject = "Weighings"; export.LastExportTime = null; export.ExportNumbersToSplit = 1;
        CSV.DBStore.WeighingExport.Manager.Update(export);
        var options = CSV.DBStore.SentFileOptions.Manager.Record;
        // Zero days keeps the sent-file cleanup from deleting files during these tests.
        options.Enabled = enabled; options.FtpHostFolder = "in"; options.DelSentFileAfterDays = 0;
        CSV.DBStore.SentFileOptions.Manager.Update(options);
    }

    [Fact]
    public void AutomaticExport_OnceTheSetWeighingsExist_WritesMailsAndUploadsTheFile()
    {
        WithServers((smtp, ftp) =>
        {
            var archive = new WeighingArchive { TextHeader = "Weighing" };
            archive.Init(DispatcherManager.Instance["appconfig"], null);
            var cfg = Archive.Configuration;
            cfg.Path = db;
            Archive.Update(cfg);
            var manager = WeighingExportManager<Weighing>.Instance;
            manager.DataManager = archive;
            manager.Setup();
            // Export is non-public; calling it directly runs a single export pass at a known
            // moment.
            var export = typeof(WeighingExportManager<Weighing>).GetMethod("Export", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            archive.Rows.Add(new Weighing { Id = 1, Date = DateTime.Now });
            export.Invoke(manager, null);
            Assert.Empty(Directory.GetFiles(Extern, "*Weighing.csv"));
            archive.Rows.Add(new Weighing { Id = 2, Date = DateTime.Now });
            export.Invoke(manager, null);
            string file = Directory.GetFiles(Extern, "*Weighing.csv").Single();
            Assert.Equal(new[] { "Id", "1", "2" }, File.ReadAllLines(file));
            Assert.Equal(new[] { "office@example.com" }, smtp.Rcpt);
            Assert.Contains(System.IO.Path.GetFileName(file), smtp.Data);
            // Carriage returns are dropped, because WriteLine can end lines with CRLF.
            Assert.Equal("Id\n1\n2\n", File.ReadAllText(ftp.Root + "/in/" + System.IO.Path.GetFileName(file)).Replace("\r", ""));
            Assert.NotNull(CSV.DBStore.WeighingExport.Manager.Record.LastExportTime);
        });
    }

    /// <summary>Runs a test with SMTP and FTP listeners on this machine and the export settings on; the FTP settings file is put back.</summary>
    static void WithServers(Action<SmtpListener, FtpListener> test)
    {
        FtpClient.Config.Manager.Load();
        // The settings file's text is kept so that finally can write it back after Settings has
        // overwritten it.
        string xml = File.ReadAllText("/FlashDisk/Public/ManagedFramework/Config/FtpClient.xml");
        // The try sits inside both usings, so finally resets the settings while the listeners'
        // ports are still valid.
        using (var smtp = new SmtpListener())
        using (var ftp = new FtpListener())
        try
        {
            Directory.CreateDirectory(ftp.Root + "/in");
            Settings(smtp, ftp, true);
            test(smtp, ftp);
        }
        finally
        {
            Settings(smtp, ftp, false);
            File.WriteAllText("/FlashDisk/Public/ManagedFramework/Config/FtpClient.xml", xml);
        }
    }

    [Fact]
    public void FtpUpload_KeepsAFailedFileAndSendsItWithTheNextOne()
    {
        FtpClient.Config.Manager.Load();
        string xml = File.ReadAllText("/FlashDisk/Public/ManagedFramework/Config/FtpClient.xml");
        // Not in a using block, because the listener is replaced partway through; finally disposes
        // whichever one is current.
        var ftp = new FtpListener();
        using (var smtp = new SmtpListener())
        try
        {
            Settings(smtp, ftp, true);
            File.WriteAllText(Extern + "/copied.csv", "1");
            File.WriteAllText(Extern + "/DB.csv", "2");
            // The listener is stopped, so the next upload fails and copied.csv stays pending.
            ftp.Dispose();
            CSV.Ftp.Manager.SendFileFTP(Path.EnvironmentInfo.Instance.ExternFolder + "\\copied.csv");
            ftp = new FtpListener();
            Directory.CreateDirectory(ftp.Root + "/in");
            Settings(smtp, ftp, true);
            // Uploading DB.csv to the new listener also sends the pending copied.csv, so both
            // reach "in".
            CSV.Ftp.Manager.SendFileFTP(Path.EnvironmentInfo.Instance.ExternFolder + "\\DB.csv");
            Assert.Equal(new[] { "copied.csv", "DB.csv" }, Directory.GetFiles(ftp.Root + "/in").Select(System.IO.Path.GetFileName).OrderBy(n => n));
        }
        finally
        {
            Settings(smtp, ftp, false);
            ftp.Dispose();
            File.WriteAllText("/FlashDisk/Public/ManagedFramework/Config/FtpClient.xml", xml);
        }
    }

    [Fact]
    public void FtpUpload_RemovesSentFilesOlderThanTheSetDays()
    {
        WithServers((smtp, ftp) =>
        {
            File.WriteAllText(Extern + "/old.csv", "1");
            File.WriteAllText(Extern + "/DB.csv", "2");
            CSV.Ftp.Manager.SendFileFTP(Path.EnvironmentInfo.Instance.ExternFolder + "\\old.csv");
            using (var c = CSV.DBStore.EntityBase.CreateCommand(null))
            {
                c.CommandText = "UPDATE SentFile SET SentDate = @d WHERE FileName LIKE '%old.csv'";
                // SentDate is stored as a short date string; moving old.csv's date back 3 days and
                // setting the limit to 3 makes it due for removal on the next upload.
                c.Parameters.AddWithValue("@d", DateTime.Today.AddDays(-3).ToShortDateString());
                c.ExecuteNonQuery();
            }
            var options = CSV.DBStore.SentFileOptions.Manager.Record;
            options.DelSentFileAfterDays = 3;
            CSV.DBStore.SentFileOptions.Manager.Update(options);
            CSV.Ftp.Manager.SendFileFTP(Path.EnvironmentInfo.Instance.ExternFolder + "\\DB.csv");
            Assert.False(File.Exists(Extern + "/old.csv"));
            Assert.True(File.Exists(Extern + "/DB.csv"));
            // The file just sent is kept locally and reaches the server; only the older one is
            // removed.
            Assert.True(File.Exists(ftp.Root + "/in/DB.csv"));
        });
    }

    [Fact]
    public void AutomaticExport_EveryXHoursAndAtTheSetTime_RunOnTheExportThread()
    {
        var archive = new WeighingArchive { TextHeader = "Weighing" };
        archive.Init(DispatcherManager.Instance["appconfig"], null);
        archive.Rows.Add(new Weighing { Id = 1, Date = DateTime.Now.AddHours(-3) });
        // With LastExportTime at now−2 h, only the row from 1 h ago is newer, so each export holds
        // just Id 2.
        archive.Rows.Add(new Weighing { Id = 2, Date = DateTime.Now.AddHours(-1) });
        var manager = WeighingExportManager<Weighing>.Instance;
        manager.DataManager = archive;
        manager.CSVConnectionManager = null;
        var done = new AutoResetEvent(false);
        EventHandler completed = (s, e) => done.Set();
        manager.ExportCompleted += completed;
        var export = CSV.DBStore.WeighingExport.Manager.Record;
        try
        {
            foreach (var mode in new[] { 1, 2 })
            {
                // Mode 1 uses Hour = 1 with the last export 2 h ago, and mode 2 uses Time set to
                // the current minute, so each mode is due at once after Start.
                export.Enabled = true; export.ExportType = mode; export.Hour = 1; export.Time = DateTime.Now.ToString("t");
                export.Path = Path.EnvironmentInfo.Instance.ExternFolder; export.EnableMail = false; export.ExportNumbersToSplit = 1;
                export.LastExportTime = DateTime.Now.AddHours(-2);
                CSV.DBStore.WeighingExport.Manager.Update(export);
                manager.Start();
                // ExportCompleted fires from the export thread; the 10 s wait bounds a run that
                // never finishes.
                Assert.True(done.WaitOne(10000));
                string file = Directory.GetFiles(Extern, "*Weighing.csv").Single();
                Assert.Equal(new[] { "Id", "2" }, File.ReadAllLines(file));
                File.Delete(file);
            }
        }
        finally
        {
            manager.ExportCompleted -= completed;
            export.Enabled = false;
            CSV.DBStore.WeighingExport.Manager.Update(export);
            // Setup after disabling reapplies the stored settings to the manager for later tests.
            manager.Setup();
        }
    }

    [Fact]
    public void AutomaticExport_MissingTargetFolder_AsksThenWritesToTheFlashDisk()
    {
        var archive = new WeighingArchive { TextHeader = "Weighing" };
        archive.Init(DispatcherManager.Instance["appconfig"], null);
        archive.Rows.Add(new Weighing { Id = 5, Date = DateTime.Now });
        var export = CSV.DBStore.WeighingExport.Manager.Record;
        // The path points to a drive that does not exist, so the export asks first and, after Yes,
        // writes to the flash disk.
        export.Enabled = true; export.ExportType = 0; export.Weighing = 1; export.Path = "\\USB HD9"; export.EnableMail = false;
        export.LastExportTime = null; export.ExportNumbersToSplit = 1;
        CSV.DBStore.WeighingExport.Manager.Update(export);
        var manager = WeighingExportManager<Weighing>.Instance;
        manager.DataManager = archive;
        manager.CSVConnectionManager = null;
        manager.Setup();
        string asked = null;
        // Keeps the question's label text and answers Yes; a null value afterwards would mean no
        // question was shown.
        Ui.OnNextForm(box => { asked = string.Join(" ", Ui.Find<UILabel>(box).Select(l => l.Text)); Ui.Find<ButtonMessage>(box).First(b => b.Result == DialogResult.Yes).PerformClick(); });
        try
        {
            typeof(WeighingExportManager<Weighing>).GetMethod("Export", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(manager, null);
            Assert.NotNull(asked);
            Assert.Equal(new[] { "Id", "5" }, File.ReadAllLines(Directory.GetFiles(Extern, "*Weighing.csv").Single()));
        }
        finally
        {
            export.Enabled = false;
            CSV.DBStore.WeighingExport.Manager.Update(export);
            manager.Setup();
        }
    }

    [Fact]
    public void RemoteDatabase_TurnsTheAutomaticWeighingDeletionOff()
    {
        // Config.Instance is created before the remote setting changes.
        Assert.NotNull(Config.Instance);
        var export = CSV.DBStore.WeighingExport.Manager.Record;
        export.DelWeighingOlderThan = 30;
        CSV.DBStore.WeighingExport.Manager.Update(export);
        string shown = null;
        Ui.OnNextForm(box => { shown = string.Join(" ", Ui.Find<UILabel>(box).Select(l => l.Text)); box.Close(); });
        var cfg = Archive.Configuration;
        // Switching the archive to remote sets the 30-day deletion to 0 and shows a message, which
        // the callback records and closes.
        cfg.param_Remote = 2;
        Archive.Update(cfg);
        Assert.Equal(0, CSV.DBStore.WeighingExport.Manager.Record.DelWeighingOlderThan);
        Assert.Contains("automatic deletion of old weighings has been disabled", shown);
    }

    static T Field<T>(Form f, string name) where T : UIElement { return Ui.Find<T>(f).First(e => e.Name == name); }

    /// <summary>
    /// The new form is found by comparing the open forms before and after show.
    /// </summary>
    static Form Shown(Action show)
    {
        var before = Application.OpenForms.Cast<Form>().ToList();
        show();
        return Application.OpenForms.Cast<Form>().Last(f => !before.Contains(f));
    }

    [Fact]
    public void SettingsScreen_SavesTheModeAndRaisesAZeroIntervalToOne()
    {
        var f = Shown(Config.ShowWeighingExportForm);
        Field<AdvUICheckBox>(f, "pSwitchEnableExport").Checked = true;
        Field<UIRadioButton>(f, "pRadioHour").Checked = true;
        // An interval of 0 is saved as 1, as the assertion on Hour checks.
        Field<AdvUITextBox>(f, "pTxtHour").Text = "0";
        Field<AdvUITextBox>(f, "pTxtMailTo").Text = "office@example.com";
        Press(f, "uiButtonSave");
        var saved = CSV.DBStore.WeighingExport.Manager.Record;
        Assert.Equal(new object[] { true, 1, 1 }, new object[] { saved.Enabled, saved.ExportType, saved.Hour });
        saved.Enabled = false;
        CSV.DBStore.WeighingExport.Manager.Update(saved);
    }

    [Fact]
    public void ColumnExclusions_SavesTheCheckedColumns()
    {
        var f = Shown(() => Config.ShowWeighingColumnExclusionsForm(new List<CSV.DBStore.WeighingColumnExclusions.ExclusionItem> {
            new CSV.DBStore.WeighingColumnExclusions.ExclusionItem("Plate", "Plate"), new CSV.DBStore.WeighingColumnExclusions.ExclusionItem("Tare", "Tare") }));
        // Each item's check box shows its text followed by its name in brackets.
        Check(f, "Tare [Tare]");
        Press(f, "uiButtonSave");
        Assert.Equal(new[] { "Tare" }, Config.Instance.ColumnExclusions);
        // The list is emptied so that later exports keep all columns.
        Config.Instance.ColumnExclusions = new List<string>();
    }
}
