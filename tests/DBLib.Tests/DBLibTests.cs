/*
 * Tests DBLib's dispatcher connections, the repository of the [DB] configuration table, its CSV
 * export and import, the dispatcher and legacy-device servers, and the SQL literal helpers. Every
 * test opens its databases in its own temporary folder through Open, which adds a named connection
 * to DispatcherManager and runs DBCfgDbManager.Init on it in a committed transaction before
 * reading through the shared Cfg. Dispose closes every connection the manager holds and only then
 * deletes the folder. CSV export and import finish after their call returns, so those tests wait
 * on EndDataLoading; the server tests stop the private server in a finally block so the port is
 * free for the next test.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DBLib;
using DBLib.DB;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DBLibTests : IDisposable
{
    // SqlCeConnectionManager lowercases its path, so the folder name is lowercase.
    readonly string Dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dblibtests" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// One manager for all tests; Open, and some tests directly, call Init on it with a new
    /// connection before reading through its repository.
    /// </summary>
    static DBCfgDbManager Cfg { get { return DBCfgDbManager.DBCfgDbMgr; } }

    /// <summary>
    /// xUnit builds a new test object for each test, so each test gets a folder of its own with a
    /// new GUID in its name.
    /// </summary>
    public DBLibTests() { Directory.CreateDirectory(Dir); }

    public void Dispose()
    {
        // Connections are closed before the folder goes, so the database files in it are released.
        foreach (var name in DispatcherManager.Instance.GetConnectionNames())
            DispatcherManager.Instance[name].CloseConnection();
        Directory.Delete(Dir, true);
    }

    /// <summary>Opens a connection as 018 does and sets the [DB] table up on it.</summary>
    DispatcherConnection Open(string name, ConnectionTypeEnum type, bool startLegacyServer = false)
    {
        // The file goes into the test folder under the connection name; the library adds the
        // extension for the kind (app.sqlite, accesslevel.sdf).
        var conn = DispatcherManager.Instance.AddConnection(name, type, Dir + "/" + name, true, startLegacyServer);
        var cmd = conn.BeginTransaction();
        Cfg.Init(conn, cmd);
        conn.Commit(true, cmd);
        Cfg.SelectSingle("");
        return conn;
    }

    static DBCfg Row(string instance, int remote)
    {
        // The data source is derived from the instance ("ds C" for C), so tests can check that a
        // row's fields stay together.
        return new DBCfg { Instance = instance, param_Remote = remote, param_DataSource = "ds " + instance, param_PersistentSecurityInfo = true };
    }

    [Fact]
    public void SqliteConnection_RepositoryCrudAndPaging()
    {
        var conn = Open("app", ConnectionTypeEnum.LOCAL_SQLITE);
        Assert.True(File.Exists(Dir + "/app.sqlite"));
        Assert.Equal(ConnectionTypeEnum.LOCAL_SQLITE, conn.RealConnectionType);
        var repo = Cfg.Repository;
        foreach (var i in "ABCDE")
            Assert.Equal(1, repo.Create(Row(i.ToString(), (int)ConnectionTypeEnum.REMOTE_SQLSERVER)));
        var c = repo.Select("WHERE Instance = 'C'");
        Assert.Equal("ds C", c.param_DataSource);
        Assert.Equal(ConnectionTypeEnum.REMOTE_SQLSERVER, (ConnectionTypeEnum)c.param_Remote);
        Assert.True(c.param_PersistentSecurityInfo);
        c.param_DataSource = "changed";
        Assert.Equal(1, repo.Update(c));
        Assert.Equal(1, repo.Delete(repo.Select("WHERE Instance = 'A'")));
        // After A is deleted the rows sorted by Instance are B, C, D, E; skipping 1 and taking 2
        // leaves C and D.
        Assert.Equal(new[] { "C", "D" }, repo.ToList(1, 2, "Instance", true, "").Select(r => r.Instance));
        // A count of 0 returns every matching row, here only C.
        Assert.Equal("changed", repo.ToList(0, 0, "Instance", false, "WHERE Instance = 'C'").Single().param_DataSource);
        Assert.Equal(4, repo.Count(""));
        // A negative start gives null, not an empty list.
        Assert.Null(repo.ToList(-1, 2, "Instance", true, ""));
    }

    [Fact]
    public void DBCfgRow_DefaultsToSqliteAndStoredTypesMapToTheEnum()
    {
        var conn = Open("appconfig", ConnectionTypeEnum.Mobile);
        // A Mobile connection reports itself as a local SQL CE one, while the stored row still
        // says SQLite.
        Assert.Equal(ConnectionTypeEnum.LOCAL_SQLCE, conn.ConnectionType);
        Assert.Equal(ConnectionTypeEnum.LOCAL_SQLITE, (ConnectionTypeEnum)Cfg.Configuration.param_Remote);
        // The values the settings screen stores (0..4) read back as the same connection kinds.
        foreach (ConnectionTypeEnum type in new[] { ConnectionTypeEnum.REMOTE_DISPATCHER, ConnectionTypeEnum.REMOTE_SQLSERVER,
                     ConnectionTypeEnum.LOCAL_SQLCE, ConnectionTypeEnum.LOCAL_SQLITE, ConnectionTypeEnum.REMOTE_LEGACY_DEVICE })
        {
            var cfg = Cfg.Configuration;
            cfg.param_Remote = (int)type;
            Cfg.Update(cfg);
            // Each value is read back through a fresh SelectSingle, not from the object just
            // written.
            Assert.Equal(type, (ConnectionTypeEnum)Cfg.SelectSingle("").param_Remote);
        }
    }

    [Fact]
    public void DBCfgRow_WithAQuoteInItsValues_IsSavedAsTyped()
    {
        Open("app", ConnectionTypeEnum.LOCAL_SQLITE);
        var row = Row("Q", 3);
        // Single quotes go through Create and Update and read back unchanged.
        row.param_Password = "pa'ss";
        Assert.Equal(1, Cfg.Repository.Create(row));
        row.Path = "/FlashDisk/O'Neil";
        Assert.Equal(1, Cfg.Repository.Update(row));
        var saved = Cfg.Repository.Select("WHERE Instance = 'Q'");
        Assert.Equal("pa'ss", saved.param_Password);
        Assert.Equal("/FlashDisk/O'Neil", saved.Path);
    }

    [Fact]
    public void SqliteTableOver50000Rows_PagesPastTheMiddleAreTheRowsAsked()
    {
        var conn = Open("app", ConnectionTypeEnum.LOCAL_SQLITE);
        var cmd = conn.CreateCommand();
        // The recursive query inserts 50010 rows, R00000 to R50009, all with param_Remote 3.
        cmd.CommandText = "INSERT INTO [DB] (Instance, param_Remote) WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 50009) " +
            "SELECT printf('R%05d', i), 3 FROM n";
        cmd.ExecuteNonQuery();
        conn.Close(cmd);
        // A repository decides on the paging of a big table at its first read: a new one, as at a start.
        cmd = conn.BeginTransaction();
        Cfg.Init(conn, cmd);
        conn.Commit(true, cmd);
        // R00000 is at position 0, so starting at 50000 gives R50000 onward.
        Assert.Equal(new[] { "R50000", "R50001", "R50002" }, Cfg.Repository.ToList(50000, 3, "Instance", true, "").Select(r => r.Instance));
        // The filter starts the rows at R20000, so position 30000 of the filtered rows is R50000.
        Assert.Equal(new[] { "R50000", "R50001" }, Cfg.Repository.ToList(30000, 2, "Instance", true, "WHERE Instance >= 'R20000'").Select(r => r.Instance));
        // 50010 rows minus a start of 50000 leaves 10; a count of 0 returns them all.
        Assert.Equal(10, Cfg.Repository.ToList(50000, 0, "Instance", true, "").Count);
    }

    [Fact]
    public void CsvExportThenImport_RestoresTheRows()
    {
        Open("csv", ConnectionTypeEnum.LOCAL_SQLITE);
        Cfg.Repository.Create(Row("A", 1));
        Cfg.Repository.Create(Row("B", 2));
        var c = Row("C", 3);
        // The semicolon in this value must come out quoted in the file, as the check on the last
        // line of the export shows.
        c.param_DataSource = "ds;C";
        c.param_InitCatalog = "cat C";
        Cfg.Repository.Create(c);
        var done = new ManualResetEvent(false);
        Cfg.EndDataLoading += r => done.Set();
        Assert.True(Cfg.ExportCSV(Dir));
        Assert.True(done.WaitOne(10000));
        // The end of loading is raised just before the file is closed.
        string[] lines = null;
        // Up to 50 tries 100 ms apart; an IOException while the file is still held is ignored and
        // the read tried again.
        for (int i = 0; i < 50 && (lines == null || lines.Length < 4); i++) { Thread.Sleep(100); try { lines = File.ReadAllLines(Dir + "/DB.csv"); } catch (IOException) { } }
        // One header line and three rows.
        Assert.Equal(4, lines.Length);
        Assert.StartsWith("A;ds A;", lines[1]);
        Assert.StartsWith("C;\"ds;C\";cat C;", lines[3]);

        // The table is emptied so the rows read afterwards can only come from the file.
        Cfg.Repository.Purge();
        // The handler from the export is still attached and signals the end of the import too.
        done.Reset();
        Assert.True(Cfg.ImportCSV(Dir + "/DB.csv"));
        // The import ends with a "rows inserted" message: wait for it and close it.
        Form shown = null;
        // The message box is polled for up to 10 s and closed through Invoke on the thread that
        // owns it.
        for (int i = 0; i < 100 && shown == null; i++) { Thread.Sleep(100); shown = Application.OpenForms.Cast<Form>().FirstOrDefault(); }
        if (shown != null) shown.Invoke(new Action(shown.Close));
        Assert.True(done.WaitOne(10000));
        // The quoted value from the file reads back as ds;C without its quotes.
        Assert.Equal(new[] { "ds A", "ds B", "ds;C" }, Cfg.Repository.ToList(0, 0, "Instance", true, "").Select(r => r.param_DataSource));
        Assert.Equal("cat C", Cfg.Repository.Select("WHERE Instance = 'C'").param_InitCatalog);
    }

    [Fact]
    public void CsvImport_RefusedAtCommit_IsRolledBackAndEnds()
    {
        var conn = Open("csv", ConnectionTypeEnum.LOCAL_SQLITE);
        // Each row written to [DB] also writes a row whose deferred reference only fails at commit.
        var cmd = conn.CreateCommand();
        // With foreign keys on, each insert into [DB] fires the trigger, which adds a C row
        // pointing at P id 1; P stays empty, and the deferred check makes the import's commit
        // fail.
        cmd.CommandText = "PRAGMA foreign_keys = ON; CREATE TABLE P (Id INT PRIMARY KEY); CREATE TABLE C (P INT REFERENCES P (Id) DEFERRABLE INITIALLY DEFERRED); " +
            "CREATE TRIGGER T AFTER INSERT ON [DB] BEGIN INSERT INTO C VALUES (1); END";
        cmd.ExecuteNonQuery();
        conn.Close(cmd);
        File.WriteAllLines(Dir + "/DB.csv", new[] { "Instance;Data source;Catalog;User;Security;Password;Provider;Remote", "Z;ds Z;;;False;;;3" });
        var done = new ManualResetEvent(false);
        Cfg.EndDataLoading += r => done.Set();
        Assert.True(Cfg.ImportCSV(Dir + "/DB.csv"));
        Assert.True(done.WaitOne(10000));
        // The commit was refused, so no Z row remains.
        Assert.Equal(0, Cfg.Repository.Count("WHERE Instance = 'Z'"));
    }

    [Fact]
    public void CsvExport_ToAFolderThatIsNotThere_ShowsTheErrorAndEnds()
    {
        Open("csv", ConnectionTypeEnum.LOCAL_SQLITE);
        var done = new ManualResetEvent(false);
        // Only the end raised with a null result counts, which is how this export ends after its
        // error.
        Cfg.EndDataLoading += r => { if (r == null) done.Set(); };
        // The call returns true even though the folder is missing; the failure shows up only
        // later.
        Assert.True(Cfg.ExportCSV(Dir + "/gone"));
        // The error is shown in a message box: wait for it and close it.
        Form shown = null;
        for (int i = 0; i < 100 && shown == null; i++) { Thread.Sleep(100); shown = Application.OpenForms.Cast<Form>().FirstOrDefault(); }
        if (shown != null) shown.Invoke(new Action(shown.Close));
        Assert.True(done.WaitOne(10000));
    }

    [Fact]
    public void CsvImport_OfAFileHeldByAnotherProgram_Ends()
    {
        Open("csv", ConnectionTypeEnum.LOCAL_SQLITE);
        File.WriteAllLines(Dir + "/DB.csv", new[] { "Instance;Data source;Catalog;User;Security;Password;Provider;Remote", "Z;ds Z;;;False;;;3" });
        var done = new ManualResetEvent(false);
        Cfg.EndDataLoading += r => done.Set();
        // FileShare.None keeps the file locked against the import for as long as the stream is
        // open.
        using (new FileStream(Dir + "/DB.csv", FileMode.Open, FileAccess.ReadWrite, FileShare.None))
        {
            Assert.True(Cfg.ImportCSV(Dir + "/DB.csv"));
            Assert.True(done.WaitOne(10000));
        }
        Assert.Equal(0, Cfg.Repository.Count("WHERE Instance = 'Z'"));
    }

    [Fact]
    public void CsvImport_OfAFileNoLongerThere_Ends()
    {
        Open("csv", ConnectionTypeEnum.LOCAL_SQLITE);
        var done = new ManualResetEvent(false);
        Cfg.EndDataLoading += r => done.Set();
        // A missing file is accepted at the call and the loading still ends.
        Assert.True(Cfg.ImportCSV(Dir + "/gone.csv"));
        Assert.True(done.WaitOne(10000));
    }

    [Fact]
    public void SqlCeRows_AreCopiedIntoTheNewSqliteFile()
    {
        // The SDF file is created under the lowercased name, as the assertion below shows.
        var ce = Open("AccessLevel", ConnectionTypeEnum.SDF);
        Assert.True(File.Exists(Dir + "/accesslevel.sdf"));
        Assert.Equal("SingleInstance", Cfg.Configuration.Instance);
        Cfg.Repository.Create(Row("B", 4));
        // B sorts before SingleInstance, the configuration row the SDF database already holds.
        Assert.Equal(new[] { "B", "SingleInstance" }, Cfg.Repository.ToList(0, 5, "Instance", true, "").Select(r => r.Instance));
        // The SDF connection is closed before the SQLite one takes over its file.
        ce.CloseConnection();

        var lite = Open("accesslevel", ConnectionTypeEnum.LOCAL_SQLITE);
        // RestoreDBData copies the SDF rows into the SQLite file and renames the SDF file to
        // accesslevel_old.sdf.
        Assert.True(lite.RestoreDBData());
        Assert.False(File.Exists(Dir + "/accesslevel.sdf"));
        Assert.True(File.Exists(Dir + "/accesslevel_old.sdf"));
        var rows = Cfg.Repository.ToList(0, 0, "Instance", true, "");
        Assert.Equal(new[] { "B", "SingleInstance" }, rows.Select(r => r.Instance));
        // The connection kind and the boolean survive the copy with their values.
        Assert.Equal(4, rows[0].param_Remote);
        Assert.Equal(true, rows[0].param_PersistentSecurityInfo);
    }

    [Fact]
    public void DispatcherServer_AnswersDbCommandsOverLoopback()
    {
        var app = Open("app", ConnectionTypeEnum.LOCAL_SQLITE);
        var cfg = Cfg.Configuration;
        cfg.DataSourceRemote = "127.0.0.1";
        Cfg.Update(cfg);
        // A server already on the dispatcher port would answer in place of this one, so the test
        // stops here.
        Assert.False(PortOpen(DispatcherConst.DISPATCHER_PORT), "port 2201 is taken by another program");
        DispatcherManager.Instance.StartServer();
        try
        {
            WaitForPort(DispatcherConst.DISPATCHER_PORT);
            // The path names the database on the server; the link then reports the kind of
            // connection behind it, SQLite.
            var remote = DispatcherManager.Instance.AddConnection("remote", ConnectionTypeEnum.REMOTE_DISPATCHER, "app");
            Assert.Equal(ConnectionTypeEnum.LOCAL_SQLITE, remote.RealConnectionType);
            var cmd = remote.CreateCommand();
            cmd.CommandText = "SELECT DataSourceRemote FROM [DB] WHERE Instance = @Instance";
            var p = cmd.CreateParameter(); p.ParameterName = "@Instance"; p.Value = "SingleInstance";
            cmd.Parameters.Add(p);
            Assert.Equal("127.0.0.1", cmd.ExecuteScalar());
            cmd.CommandText = "SELECT * FROM [Missing]";
            // A failing query on the server comes back as a DataException.
            Assert.Throws<DataException>(() => cmd.ExecuteScalar());
            remote.Close(cmd);

            // Database control taken through the link belongs to the link's address.
            Assert.True(remote.GetDbControl("ignored"));
            // While the link holds control, a request from another address through the local
            // connection is refused.
            Assert.False(app.GetDbControl("10.0.0.9"));
            Assert.True(remote.ReleaseDbControl("ignored"));
        }
        finally
        {
            // The server field is private, so it is stopped by reflection; this frees the port for
            // the later server tests.
            var server = typeof(DispatcherManager).GetField("pServer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(DispatcherManager.Instance);
            server.GetType().GetMethod("Stop").Invoke(server, null);
        }
    }

    [Fact]
    public void DispatcherServer_ListsDatabasesAndTableSchemas_RefusesMissingTable()
    {
        Open("app", ConnectionTypeEnum.LOCAL_SQLITE);
        DispatcherManager.Instance.StartServer();
        try
        {
            WaitForPort(DispatcherConst.DISPATCHER_PORT);
            var link = new DBLib.Dispatcher.DispatcherDbConnection("127.0.0.1");
            // A raw link sends requests itself; the list of databases includes the one Open
            // created.
            Assert.Contains("app", ((Newtonsoft.Json.Linq.JArray)link.Send(new Request { Command = "DB_ListDatabase" }).Object).ToObject<string[]>());
            Assert.Contains("DataSourceRemote", link.Send(new Request { Command = "DB_GetXMLSchema", Database = "app", TableName = "DB" }).Text);
            var missing = link.Send(new Request { Command = "DB_GetXMLSchema", Database = "app", TableName = "Missing" });
            // A schema request for a missing table answers status false with this text.
            Assert.Equal(new object[] { false, "Table not exist!" }, new[] { missing.Status, missing.Object });
            link.Close();
        }
        finally
        {
            var server = typeof(DispatcherManager).GetField("pServer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(DispatcherManager.Instance);
            server.GetType().GetMethod("Stop").Invoke(server, null);
        }
    }

    [Fact]
    public void DispatcherServer_TwoLinksFromOneAddress_AreEachAnsweredTheirOwnRequest()
    {
        Open("app", ConnectionTypeEnum.LOCAL_SQLITE);
        DispatcherManager.Instance.StartServer();
        try
        {
            WaitForPort(DispatcherConst.DISPATCHER_PORT);
            var encryption = typeof(DispatcherConst).Assembly.GetType("DBLib.DispatcherEncryption");
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(new Request { Command = "DB_ListDatabase" }, Newtonsoft.Json.Formatting.None, DispatcherConst.StandardJsonSettings);
            // A raw request as the server reads it: the encrypted JSON followed by a "?" marker.
            byte[] request = System.Text.Encoding.UTF8.GetBytes(encryption.GetMethod("EncryptString", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { json }) + "?");
            using (var first = new TcpClient("127.0.0.1", DispatcherConst.DISPATCHER_PORT) { ReceiveTimeout = 5000 })
            {
                // The first link has sent part of its request when the second one sends its own.
                first.GetStream().Write(request, 0, 10);
                Thread.Sleep(500);
                var second = new DBLib.Dispatcher.DispatcherDbConnection("127.0.0.1");
                Assert.Contains("app", ((Newtonsoft.Json.Linq.JArray)second.Send(new Request { Command = "DB_ListDatabase" }).Object).ToObject<string[]>());
                second.Close();
                // The first link's request is completed only after the second link has had its
                // answer.
                first.GetStream().Write(request, 10, request.Length - 10);
                string answer = "";
                // Reads until the closing "?", since one answer may arrive in several reads.
                while (!answer.EndsWith("?")) { var buffer = new byte[2048]; answer += System.Text.Encoding.UTF8.GetString(buffer, 0, first.GetStream().Read(buffer, 0, buffer.Length)); }
                string plain = (string)encryption.GetMethod("DecryptString", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { answer.TrimEnd('?') });
                Assert.Contains("app", ((Newtonsoft.Json.Linq.JArray)Newtonsoft.Json.JsonConvert.DeserializeObject<Response>(plain, DispatcherConst.StandardJsonSettings).Object).ToObject<string[]>());
            }
        }
        finally
        {
            var server = typeof(DispatcherManager).GetField("pServer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(DispatcherManager.Instance);
            server.GetType().GetMethod("Stop").Invoke(server, null);
        }
    }

    [Fact]
    public void LegacyDeviceServer_ServesPagedRowsToARemoteDevice()
    {
        // Passing true also starts the legacy-device server, which the test then waits for on port
        // 2101.
        Open("app", ConnectionTypeEnum.LOCAL_SQLCE, true);
        var cfg = Cfg.Configuration;
        cfg.DataSourceRemote = "127.0.0.1";
        Cfg.Update(cfg);
        Cfg.Repository.Create(Row("B", 4));
        WaitForPort(2101);
        var remote = DispatcherManager.Instance.AddConnection("legacy", ConnectionTypeEnum.REMOTE_LEGACY_DEVICE, "app");
        Assert.Equal(ConnectionTypeEnum.LOCAL_SQLCE, remote.RealConnectionType);
        var cmd = remote.CreateCommand();
        // Init on the legacy link makes Cfg's repository read through it.
        Cfg.Init(remote, cmd);
        remote.Close(cmd);
        // Rows B and SingleInstance sorted, skip 1 and take 1, leave SingleInstance.
        var rows = Cfg.Repository.ToList(1, 1, "Instance", true, "");
        Assert.Equal("SingleInstance", rows.Single().Instance);
        Assert.Equal(false, rows[0].param_PersistentSecurityInfo);
        Assert.True(remote.GetDbControl("10.0.0.7"));
        Assert.True(remote.ReleaseDbControl("10.0.0.7"));
    }

    /// <summary>
    /// A successful connect means something is listening on the port.
    /// </summary>
    static bool PortOpen(int port)
    {
        try { using (new TcpClient("127.0.0.1", port)) return true; }
        catch (SocketException) { return false; }
    }

    static void WaitForPort(int port)
    {
        // Waits up to 100 × 100 ms = 10 s and returns with no error if the port never opens.
        for (int i = 0; i < 100 && !PortOpen(port); i++) Thread.Sleep(100);
    }

    [Fact]
    public void DbControl_IsHeldByOneAddressUntilItReleases()
    {
        var conn = Open("app", ConnectionTypeEnum.LOCAL_SQLITE);
        // The first request takes control; the same address asking again is refused too.
        Assert.True(conn.GetDbControl("10.0.0.5"));
        Assert.False(conn.GetDbControl("10.0.0.5"));
        Assert.False(conn.GetDbControl("10.0.0.6"));
        // Only the holding address may release, and a second release fails once control is free.
        Assert.False(conn.ReleaseDbControl("10.0.0.6"));
        Assert.True(conn.ReleaseDbControl("10.0.0.5"));
        Assert.False(conn.ReleaseDbControl("10.0.0.5"));
    }

    [Fact]
    public void Utility_WritesSqlLiteralsTheRepositoriesExpect()
    {
        Assert.Equal("NULL", Utility.GetValue((int?)null));
        Assert.Equal("1.5", Utility.GetValue((double?)1.5));
        // Dates are written quoted as year-month-day hours:minutes:seconds.
        Assert.Equal("'2024-03-01 14:05:00'", Utility.GetValue((DateTime?)new DateTime(2024, 3, 1, 14, 5, 0)));
        Assert.Equal("True", Utility.GetValue(true));
        // An empty string is written as NULL, not as an empty literal.
        Assert.Equal("NULL", Utility.GetValueNullable(""));
        // The single quote inside the value is doubled.
        Assert.Equal("'O''Neil'", Utility.GetValueNullable("O'Neil"));
        Assert.Equal(false, Utility.GetBoolField("False"));
        Assert.Null(Utility.GetIntField(DBNull.Value));
        // A CSV value holding a semicolon is wrapped in double quotes.
        Assert.Equal("\"a;b\"", Cfg.GetWriteableValue("a;b"));
        // End of day keeps the date and sets the time to 23:59:59.
        Assert.Equal(new DateTime(2024, 3, 1, 23, 59, 59), Utility.EndOfDay(new DateTime(2024, 3, 1, 8, 0, 0)));
    }
}
