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

public class WeighingArchive : AWeighingDataManager<Weighing>
{
    public readonly List<Weighing> Rows = new List<Weighing>();
    public override Weighing Create() { return new Weighing(); }
    public override IRepository<Weighing> IRepository { get { return null; } }
    public override string TableName { get { return "Weighing"; } }
    public override string TableKey { get { return "Id"; } }
    public override string TextHeader { get; set; }
    public override List<Weighing> Load(DateTime? from) { return Load(from, null); }
    public override List<Weighing> Load(DateTime? from, IDbCommand command) { return Rows.Where(r => from == null || r.Date >= from).ToList(); }
    public override List<Weighing> Load_FromTo(DateTime? from, bool fromExcluded, DateTime? to, bool toExcluded) { return null; }
    public override string CreatePrDataStr(int id, bool checksum, string separator) { return null; }
    public override string CreatePrDataStrFromCurrentWeighing(bool checksum, string separator) { return null; }
    protected override void writeCSVHeader(StreamWriter file, IDbCommand command) { file.WriteLine("Id"); }
    protected override void writeCSVItem(StreamWriter file, Weighing item, IDbCommand command) { file.WriteLine(item.Id); }
}

public class CSVTests : IDisposable
{
    static readonly string Extern = Path.EnvironmentInfo.Instance.ExternFolder.Replace('\\', '/');
    static DBCfgDbManager Archive { get { return DBCfgDbManager.DBCfgDbMgr; } }
    readonly string db = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "csvtests" + Guid.NewGuid().ToString("N"));

    public CSVTests()
    {
        Log.LogCfgManager.Instance.CurrentCfg.param_DisplayLVL = "";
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
        foreach (var name in DispatcherManager.Instance.GetConnectionNames())
            DispatcherManager.Instance[name].CloseConnection();
        Directory.Delete(db, true);
        foreach (var f in new[] { "DB.csv", "Weighing.csv", "copied.csv" }) File.Delete(Extern + "/" + f);
        Ui.Reset();
    }

    static void Press(Form f, string name) { Ui.Find<UIButton>(f).First(b => b.Name == name).PerformClick(); }
    static void Check(Form f, string text) { Ui.Find<AdvUICheckBox>(f).First(b => b.Text == text).Checked = true; }
    /// <summary>Closes the end-of-job message, then the screen once its Close button is enabled again.</summary>
    static void CloseMessageThenScreen(Form f)
    {
        Ui.OnNextForm(box =>
        {
            box.Close();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) => { if (Ui.Find<UIButton>(f).First(b => b.Name == "uiButtonClose").Enabled) { timer.Dispose(); Press(f, "uiButtonClose"); } };
            timer.Start();
        });
    }

    static void Answer(DialogResult result) { Ui.OnNextForm(box => Ui.Find<ButtonMessage>(box).First(b => b.Result == result).PerformClick()); }

    [Fact]
    public void ExportScreen_WritesTheCheckedArchiveToTheFlashDisk()
    {
        Archive.Repository.Create(new DBCfg { Instance = "A", param_Remote = 1, param_DataSource = "ds A" });
        Ui.OnNextForm(f =>
        {
            Press(f, "uiButtonNandFlash");
            Check(f, "Database");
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
        Assert.True(Archive.ExportCSV(Extern));
        Assert.True(done.WaitOne(10000));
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
        Archive.EndDataLoading -= end;
        Assert.Equal("ds B", Archive.Repository.Select("WHERE Instance = 'B'").param_DataSource);
    }

    [Fact]
    public void CopyScreen_CopiesToTheUsbDrive_AsksBeforeOverwriting()
    {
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
                Answer(DialogResult.No);
                Press(f, "uiButtonCopy");
                Assert.Equal("old", File.ReadAllText("/USB HD/copied.csv"));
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
}
