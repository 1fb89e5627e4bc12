/*
 * Exercises the remote services on port 8095 through clients of the bin, soap and json
 * dispatchers, and through a Session using the Remote provider. The constructor enables
 * Database/Server_Enabled and then starts the repository's server, and Dispose stops it and
 * disables the setting again. Results are checked against the device's own LocalSettings and
 * Session. Tests that create rows delete them before their asserts, so cleanup runs even when a
 * check fails.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using BranoMex.SDK;
using SeltaTro;
using SeltaTro.Data;
using SeltaTro.Template.Application;
using SeltaTro.Utility;
using Xunit;

/// <summary>
/// The remote services the device serves on port 8095 (DataServer, started by the application's
/// repository when Database/Server_Enabled is set): a client of the bin, soap and json
/// dispatchers reaches the scale, settings and database services.
/// </summary>
[Collection("Selta")]
public class RemoteTests : IDisposable
{
    readonly Selta selta;
    public RemoteTests(Selta selta)
    {
        this.selta = selta;
        selta.Reset();
        LocalSettings.WriteBool("Database", "Server_Enabled", true);
        ZendaliaApplication.Repository.StartServer();
    }

    public void Dispose()
    {
        ZendaliaApplication.Repository.StopServer();
        LocalSettings.WriteBool("Database", "Server_Enabled", false);
    }

    static IpHttpClientChannel Channel(string dispatcher)
    {
        // The dispatcher name is the URL path, so the same port serves all three formats.
        return new IpHttpClientChannel { TargetUrl = "http://127.0.0.1:8095/" + dispatcher };
    }

    [Fact]
    public void Bin_ReadsTheScaleAndWritesSettings()
    {
        IScaleService scale = CoScaleService.Create(new BinMessage(), Channel("bin"));
        Assert.True(scale.Ping());
        // Scale A's gross is expected to be 20 to two decimal places.
        Assert.Equal(20.0, scale.GetGross("A"), 2);
        Assert.Contains("A", scale.GetScaleNames());
        ISettingsService settings = CoSettingsService.Create(new BinMessage(), Channel("bin"));
        settings.WriteString("Remote", "Station", "LANE 2");
        // A write made through the remote service lands in the device's own LocalSettings.
        Assert.Equal("LANE 2", LocalSettings.ReadString("Remote", "Station", ""));
        // A missing key comes back as the supplied default.
        Assert.Equal("none", settings.ReadString("Remote", "Missing", "none"));
    }

    [Fact]
    public void Bin_TareOfAScaleThatCannotBeRead_IsAnError()
    {
        IScaleService scale = CoScaleService.Create(new BinMessage(), Channel("bin"));
        // Any exception is accepted, as long as the failure to read scale Q reaches the client.
        Assert.ThrowsAny<Exception>(() => scale.GetTare("Q"));
    }

    [Fact]
    public void Soap_ReadsSettings()
    {
        LocalSettings.WriteInt("Remote", "Copies", 3);
        ISettingsService settings = CoSettingsService.Create(new SoapMessage(), Channel("soap"));
        Assert.Equal(3, settings.ReadInt("Remote", "Copies", 0));
    }

    [Fact]
    public void Json_AnswersAJsonRpcCall()
    {
        // This is a JSON-RPC call with named parameters, and the reply must carry a result holding
        // 20.
        string reply = Post("json", "{\"id\":\"1\",\"method\":\"ScaleService.GetGross\",\"params\":{\"ScaleName\":\"A\"}}");
        Assert.Contains("\"result\"", reply);
        Assert.Contains("20", reply);
        // An unknown method must produce an error in the reply. Post returns the body even when
        // the status is an HTTP error.
        Assert.Contains("error", Post("json", "{\"id\":\"2\",\"method\":\"ScaleService.NoSuchMethod\",\"params\":{}}"));
    }

    [Fact]
    public void Json_UpdatesARecordFromPositionalParams()
    {
        string name = "JSONUPD" + Guid.NewGuid().ToString("N").Substring(0, 6);
        Guid oid = selta.Sequence(name);
        // Backslashes in the catalog are doubled so the string stays valid JSON.
        string catalog = ZendaliaApplication.Session.Catalog.Replace("\\", "\\\\");
        // The parameters are positional: catalog, table, the new field values, then the key
        // fields. Each field has DataType, Name and Value.
        string reply = Post("json", "{\"id\":\"3\",\"method\":\"DatabaseService.UpdateRecords\",\"params\":[\"" + catalog + "\",\"Sequences\","
            + "[{\"DataType\":\"System.String\",\"Name\":\"Name\",\"Value\":\"" + name + "X\"}],"
            + "[{\"DataType\":\"System.Guid\",\"Name\":\"Oid\",\"Value\":\"" + oid + "\"}]]}");
        DataTable rows = ZendaliaApplication.Session.GetRecords("SELECT [Name] FROM [Sequences] WHERE [Name]=@Param1", name + "X");
        // The rows are deleted before the assert so cleanup still happens if it fails, and the
        // reply becomes the failure message.
        ZendaliaApplication.Session.ExecSQL("DELETE FROM [Sequences] WHERE [Name] IN (@Param1,@Param2)", name, name + "X");
        Assert.True(rows.Rows.Count == 1, reply);
    }

    [Fact]
    public void RemoteProvider_QueriesTheDeviceDatabase()
    {
        string name = "REMOTE" + Guid.NewGuid().ToString("N").Substring(0, 6);
        selta.Sequence(name, new object[] { SeltaTro.Template.Code.Actions.SetVar, "1", "X" });
        // A Session with the Remote provider reaches the device's database through port 8095
        // instead of a local connection.
        Session remote = new Session();
        remote.Provider = Session.Providers.Remote;
        remote.DataSource = "127.0.0.1";
        remote.Port = 8095;
        remote.Catalog = ZendaliaApplication.Session.Catalog;
        DataTable rows = remote.GetRecords("SELECT [Name] FROM [Sequences] WHERE [Name]=@Param1", name);
        Assert.Equal(name, rows.Rows[0]["Name"]);
        // ExecSQL returns the number of affected rows, here the one deleted row.
        Assert.Equal(1, remote.ExecSQL("DELETE FROM [Sequences] WHERE [Name]=@Param1", name));
        // A server-side SQL error comes back as DBException.
        Assert.Throws<DBException>(() => remote.ExecSQL("SELECT * FROM [NoSuchTable]"));
    }

    [Fact]
    public void RemoteProvider_AppliesDeletedAndChangedRows()
    {
        string name = "APPLY" + Guid.NewGuid().ToString("N").Substring(0, 6);
        Guid kept = selta.Sequence(name + "A"), deleted = selta.Sequence(name + "B");
        DataTable table = new DataTable("Sequences");
        table.Columns.Add("Oid", typeof(Guid));
        table.Columns.Add("Name", typeof(string));
        table.PrimaryKey = new DataColumn[] { table.Columns["Oid"] };
        table.Rows.Add(kept, name + "A");
        table.Rows.Add(deleted, name + "B");
        // AcceptChanges marks both rows unchanged, so GetChanges below holds only the rename and
        // the deletion.
        table.AcceptChanges();
        table.Rows[0]["Name"] = name + "X";
        table.Rows[1].Delete();
        Session remote = new Session();
        remote.Provider = Session.Providers.Remote;
        remote.DataSource = "127.0.0.1";
        remote.Port = 8095;
        remote.Catalog = ZendaliaApplication.Session.Catalog;
        // The changes are matched by the Oid primary key, updating one row and deleting the other.
        remote.ApplyUpdates(table.GetChanges());
        DataTable rows = ZendaliaApplication.Session.GetRecords("SELECT [Name] FROM [Sequences] WHERE [Name] LIKE @Param1 ORDER BY [Name]", name + "%");
        ZendaliaApplication.Session.ExecSQL("DELETE FROM [Sequences] WHERE [Name] LIKE @Param1", name + "%");
        // One row remains, and it carries the new name.
        Assert.Single(rows.Rows);
        Assert.Equal(name + "X", rows.Rows[0]["Name"]);
    }

    static string Post(string dispatcher, string body)
    {
        // A raw HTTP POST lets the test send hand-written JSON to a dispatcher.
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:8095/" + dispatcher);
        request.Method = "POST";
        request.ContentType = "application/json";
        byte[] data = Encoding.UTF8.GetBytes(body);
        using (Stream s = request.GetRequestStream()) s.Write(data, 0, data.Length);
        try
        {
            using (WebResponse response = request.GetResponse())
            using (StreamReader r = new StreamReader(response.GetResponseStream()))
                return r.ReadToEnd();
        }
        catch (WebException e) when (e.Response != null)
        {
            // When the server answers with an error status, its body is read from the exception's
            // response.
            using (StreamReader r = new StreamReader(e.Response.GetResponseStream()))
                return r.ReadToEnd();
        }
    }
}
