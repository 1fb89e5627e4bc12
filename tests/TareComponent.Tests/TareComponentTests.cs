using System;
using System.IO;
using System.Reflection;
using CbScale;
using DBLib;
using TareComponent;
using TareComponent.Configuration;
using TareComponent.UI;
using Xunit;

public class TareComponentTests : IClassFixture<Devices>, IDisposable
{
    readonly Devices devices;
    readonly string Dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "taretests" + Guid.NewGuid().ToString("N"));

    public TareComponentTests(Devices devices)
    {
        this.devices = devices;
        devices.Load("10.00");
        ScaleDevice.ClearTare("A");
        Directory.CreateDirectory(Dir);
        // The app and appconfig databases, set up as 018's DBManager and CfgManager do.
        Init("app", c => TareDbManager.Manager.Init(c.Item1, c.Item2));
        Init("appconfig", c => TareCfgDbManager.TareCfgDbMgr.Init(c.Item1, c.Item2));
        // The main screen's current scale.
        typeof(ScaleManager.ScaleManager).GetField("pCurrent", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, "A");
    }

    void Init(string name, Action<Tuple<DispatcherConnection, System.Data.IDbCommand>> init)
    {
        var conn = DispatcherManager.Instance.AddConnection(name, ConnectionTypeEnum.LOCAL_SQLITE, Dir + "/" + name, true, false);
        var cmd = conn.BeginTransaction();
        init(Tuple.Create(conn, cmd));
        conn.Commit(true, cmd);
    }

    public void Dispose()
    {
        foreach (var name in DispatcherManager.Instance.GetConnectionNames())
            DispatcherManager.Instance[name].CloseConnection();
        Directory.Delete(Dir, true);
    }

    [Fact]
    public void TareList_StoresEditsAndReadsTaresBack()
    {
        var repo = TareDbManager.Manager.IRepository;
        Assert.Equal(1, repo.Create(new Tare { Code = 7, Description = "Pallet", Value = "1.25" }));
        var pallet = repo.Select("WHERE Code = 7");
        Assert.Equal("Pallet", pallet.Description);
        pallet.Value = "1.50";
        Assert.Equal(1, repo.Update(pallet));
        Assert.Equal("1.50", repo.Select("WHERE Code = 7").Value);
        Assert.Equal(1, repo.Delete(pallet));
        Assert.Null(repo.Select("WHERE Code = 7"));
    }

    [Fact]
    public void PacksConfiguration_FirstReadStoresTheDefaultRow()
    {
        var cfg = TareCfgDbManager.TareCfgDbMgr.Configuration;
        Assert.Equal("SingleInstance", cfg.Instance);
        Assert.False(cfg.EnablePacks.Value);
        cfg.EnablePacks = true;
        TareCfgDbManager.TareCfgDbMgr.Repository.Update(cfg);
        Assert.True(TareCfgDbManager.TareCfgDbMgr.Configuration.EnablePacks.Value);
        Assert.False(TareCfgDbManager.TareCfgDbMgr.Configuration.EnablePacks1.Value);
    }

    [Fact]
    public void TareForm_SaveSetsThePresetTareTimesThePacks()
    {
        var form = new TareForm();
        Set(form, "txtTara", "1.25");
        Set(form, "txtNColli", "3");
        typeof(TareForm).GetMethod("btnSalva_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
        Assert.Equal("6.25 kg", ScaleDevice.GetNet("A").sValue);
        Assert.Equal(3, TareComponent.Manager.Instance.PacksNumber["A"]);
        Assert.Equal("1.25", TareComponent.Manager.Instance.PackTare["A"]);
    }

    static void Set(TareForm form, string field, string text)
    {
        ((AdvUIControls.AdvUITextBox)typeof(TareForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = text;
    }

    [Fact]
    public void AutoTare_TaresTheLoadThenClearsIt()
    {
        Assert.True(TareComponent.Manager.Instance.AutoTare());
        Assert.Equal("0.00 kg", ScaleDevice.GetNet("A").sValue);
        Assert.True(TareComponent.Manager.Instance.AutoTare());
        Assert.Equal("10.00 kg", ScaleDevice.GetNet("A").sValue);
    }

    [Fact]
    public void SetTare_RefusesAnEmptyTareOrAnUnknownScale()
    {
        Assert.False(TareComponent.Manager.Instance.SetTare("A", ""));
        Assert.False(TareComponent.Manager.Instance.SetTare("Q", "1.00"));
        Assert.False(TareComponent.Manager.Instance.SetTare("A", (Tare)null));
        Assert.Equal("10.00 kg", ScaleDevice.GetNet("A").sValue);
    }
}
