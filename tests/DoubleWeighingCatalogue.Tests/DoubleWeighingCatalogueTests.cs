using System;
using System.IO;
using System.Linq;
using DBLib;
using DoubleWeighingCatalogue.ADR.Configuration;
using DoubleWeighingCatalogue.PartialDate;
using DoubleWeighingCatalogue.Total.Customer;
using DoubleWeighingCatalogue.Total.General;
using DoubleWeighingCatalogue.Total.Partial;
using DoubleWeighingCatalogue.Weighing;
using DoubleWeighingCatalogue.WeighingOperation.Configuration;
using Xunit;

public class DoubleWeighingCatalogueTests : IClassFixture<Devices>, IDisposable
{
    readonly string Dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dwctests" + Guid.NewGuid().ToString("N"));
    readonly DispatcherConnection app;
    static WeighingDbManager Weighings { get { return WeighingDbManager.WeighingDbMgr; } }

    public DoubleWeighingCatalogueTests(Devices devices)
    {
        Directory.CreateDirectory(Dir);
        // The app and appconfig databases, set up as 018's DBManager and CfgManager do.
        Open("appconfig", (c, cmd) =>
        {
            Catalogue.Customer.Configuration.CustomerCfgDbManager.CustomerCfgDbMgr.Init(c, cmd);
            Catalogue.Product.Configuration.ProductCfgDbManager.ProductCfgDbMgr.Init(c, cmd);
            Catalogue.Plate.Configuration.PlateCfgDbManager.PlateCfgDbMgr.Init(c, cmd);
            Catalogue.Coefficient.Configuration.CoefficientCfgDbManager.CoefficientCfgDbMgr.Init(c, cmd);
            Catalogue.Field.Configuration.FieldCfgDbManager.FieldCfgDbMgr.Init(c, cmd);
            WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr.Init(c, cmd);
            ADRCfgDbManager.ADRCfgDbMgr.Init(c, cmd);
        });
        app = Open("app", (c, cmd) =>
        {
            Catalogue.Customer.CustomerDbManager.CustomerDbMgr.Init(c, cmd);
            Catalogue.Plate.PlateDbManager.PlateDbMgr.Init(c, cmd);
            Catalogue.Product.ProductDbManager.ProductDbMgr.Init(c, cmd);
            Catalogue.Coefficient.CoefficientDbManager.CoefficientDbMgr.Init(c, cmd);
            Catalogue.Field.FieldDbManager.FieldDbMgr.Init(c, cmd);
            Weighings.Init(c, cmd);
            PartialDateManager.PartialDateMgr.Init(c, cmd);
            CustomerTotalDbManager.CustomerTotalDbMgr.Init(c, cmd);
            GeneralTotDbManager.GeneralTotDbMgr.Init(c, cmd);
            PartialTotDbManager.PartialTotDbMgr.Init(c, cmd);
        });
    }

    DispatcherConnection Open(string name, Action<DispatcherConnection, System.Data.IDbCommand> init)
    {
        var conn = DispatcherManager.Instance.AddConnection(name, ConnectionTypeEnum.LOCAL_SQLITE, Dir + "/" + name, true, false);
        var cmd = conn.BeginTransaction();
        init(conn, cmd);
        conn.Commit(true, cmd);
        return conn;
    }

    public void Dispose()
    {
        foreach (var name in DispatcherManager.Instance.GetConnectionNames())
            DispatcherManager.Instance[name].CloseConnection();
        Directory.Delete(Dir, true);
    }

    /// <summary>Stores a completed weighing of the customer with the given net weight.</summary>
    void Completed(string customer, string net, DateTime when)
    {
        Weighings.Repository.Create(new Weighing { CustomerCode = customer, NetWeight = net, Status = WeighingDbManager.StatusSecondWeighing, DateTimeOUT = when });
    }

    [Fact]
    public void WeighingArchive_StoresTheFirstWeighingThenCompletesIt()
    {
        var cmd = app.CreateCommand();
        Assert.Null(Weighings.Repository.GetLastId(cmd));
        Weighings.Repository.Create(new Weighing { RecallCode = "A1", FirstWeight = "1200 kg", Status = WeighingDbManager.StatusFirstWeighing, DateTimeIN = new DateTime(2024, 5, 1, 8, 0, 0) }, cmd);
        int id = Weighings.Repository.GetLastId(cmd).Value;
        var w = Weighings.Repository.Select("WHERE Id = " + id, cmd);
        Assert.Equal(new object[] { "A1", "1200 kg", new DateTime(2024, 5, 1, 8, 0, 0) }, new object[] { w.RecallCode, w.FirstWeight, w.DateTimeIN });
        w.SecondWeight = "400 kg"; w.NetWeight = "800 kg"; w.Status = WeighingDbManager.StatusSecondWeighing;
        Assert.Equal(1, Weighings.Repository.Update(w, cmd));
        w = Weighings.Repository.Select("WHERE RecallCode = 'A1'", cmd);
        Assert.Equal(new[] { "400 kg", "800 kg", "SecondWeighing" }, new[] { w.SecondWeight, w.NetWeight, w.Status });
        Assert.Equal(1, Weighings.Repository.Delete(w, cmd));
        Assert.Equal(0, Weighings.Repository.Count("", cmd));
    }

    [Fact]
    public void Totals_SumTheCompletedWeighingsByCustomerAndInAll()
    {
        var day = new DateTime(2024, 5, 1);
        Completed("C1", "10 kg", day); Completed("C1", "5 kg", day); Completed("C2", "7 kg", day);
        Weighings.Repository.Create(new Weighing { CustomerCode = "C1", FirstWeight = "99 kg", Status = WeighingDbManager.StatusFirstWeighing });
        var cmd = app.CreateCommand();
        var byCustomer = CustomerTotalDbManager.CustomerTotalDbMgr.Select(0, 0, "CustomerCode", true, "", cmd);
        Assert.Equal(new[] { "C1 15 kg 2", "C2 7 kg 1" }, byCustomer.Select(t => t.Code + " " + t.Net + " " + t.WeighingNumber));
        Assert.Equal(2, CustomerTotalDbManager.CustomerTotalDbMgr.Count("", cmd));
        var all = GeneralTotDbManager.GeneralTotDbMgr.Select(0, 0, null, true, "", cmd).Single();
        Assert.Equal("22 kg 3", all.Net + " " + all.WeighingNumber);
    }

    [Fact]
    public void PartialTotals_CountOnlyWhatWasWeighedSinceTheReset()
    {
        Completed("C1", "10 kg", DateTime.Now.AddDays(-1));
        Assert.True(PartialDateManager.PartialDateMgr.SetLastResetPartialTot());
        Completed("C1", "4 kg", DateTime.Now.AddMinutes(1));
        var partial = PartialTotDbManager.PartialTotDbMgr.Select(0, 0, null, true, "", app.CreateCommand()).Single();
        Assert.Equal("4 kg 1", partial.Net + " " + partial.WeighingNumber);
    }

    [Fact]
    public void WeighingOperationSettings_DefaultRowAndProgressivePrinting()
    {
        var cfg = WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr.Configuration;
        Assert.Equal(new object[] { "SingleInstance", "Always", "Always", 3, false }, new object[] { cfg.Instance, cfg.IncreaseProgressiveNumber, cfg.PrintProgressiveNumber, cfg.MaxReprintNumber, cfg.OfflineMode });
        cfg.PrintProgressiveNumber = WeighingOperationCfgDbManager.ProgrNumberInput;
        cfg.IncreaseProgressiveNumber = WeighingOperationCfgDbManager.ProgrNumberOutput;
        WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr.Update(cfg);
        Assert.Equal("Input", WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr.Configuration.PrintProgressiveNumber);
        Assert.False(WeighingOperationCfgDbManager.PrintProgrNumberIN());
        Assert.False(WeighingOperationCfgDbManager.PrintProgrNumberOUT());
    }

    [Fact]
    public void ADRSettings_PrintBothTicketsByDefault_AndRefuseTooLongLayoutNames()
    {
        var cfg = ADRCfgDbManager.ADRCfgDbMgr.Configuration;
        Assert.Equal(ADRCfgDbManager.ADRCfgDbMgr.PrintAlways, cfg.PrintEnabled);
        Assert.True(cfg.Enabled.Value);
        cfg.MainPrinterTicketLayoutIN = new string('x', 41);
        Assert.Throws<ArgumentException>(() => ADRCfgDbManager.ADRCfgDbMgr.Repository.Update(cfg));
    }
}
