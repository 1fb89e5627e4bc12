using System;
using System.IO;
using System.Linq;
using DBLib;
using ManagedFramework.Device.Printer;
using DoubleWeighingCatalogue.ADR;
using DoubleWeighingCatalogue.ADR.Configuration;
using DoubleWeighingCatalogue.CardEncoding;
using DoubleWeighingCatalogue.CardEncoding.Configuration;
using DoubleWeighingCatalogue.QUALETRO;
using DoubleWeighingCatalogue.PartialDate;
using DoubleWeighingCatalogue.Total.Customer;
using DoubleWeighingCatalogue.Total.General;
using DoubleWeighingCatalogue.Total.Partial;
using DoubleWeighingCatalogue.Weighing;
using DoubleWeighingCatalogue.WeighingOperation.Configuration;
using System.Windows.Forms;
using AdvUIControls.Messagebox;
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
            DoubleWeighingCatalogue.PDR.Configuration.PDRCfgDbManager.PDRCfgDbMgr.Init(c, cmd);
            DoubleWeighingCatalogue.PW.Configuration.PresetWeightCfgDbManager.PresetWeightCfgDbMgr.Init(c, cmd);
            DoubleWeighingCatalogue.QUALETRO.Configuration.QUALETROCfgDbManager.QUALETROCfgDbMgr.Init(c, cmd);
            DoubleWeighingCatalogue.Configuration.Layouts.LayoutsCfgDbManager.LayoutsCfgDbMgr.Init(c, cmd);
            CardEncodingCfgDbManager.CardEncodingCfgDbMgr.Init(c, cmd);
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
            ADRDbManager.ADRDbMgr.Init(c, cmd);
            QUALETROWeighingDbManager.QUALETROWeighingDbMgr.Init(c, cmd);
            QUALETRODbManager.QUALETRODbMgr.Init(c, cmd);
            CardEncodingDbManager.CardEncodingDbMgr.Init(c, cmd);
            DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.Init(c, cmd);
            Transmissions.Instance.Init(c, cmd);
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

    /// <summary>Runs act on the modal form that shows next.</summary>
    static void OnNextForm(Action<Form> act)
    {
        var before = Application.OpenForms.Cast<Form>().ToList();
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !before.Contains(f));
            if (form == null) return;
            timer.Dispose();
            act(form);
        };
        timer.Start();
    }

    /// <summary>Every element below root, through WinForms controls and UI toolkit children.</summary>
    static System.Collections.Generic.IEnumerable<object> All(object root)
    {
        var children = root is Control ? ((Control)root).Controls.Cast<object>() : Enumerable.Empty<object>();
        var prop = root.GetType().GetProperties().FirstOrDefault(p => p.Name == "Children");
        if (prop != null && prop.GetValue(root, null) is System.Collections.IEnumerable) children = children.Concat(((System.Collections.IEnumerable)prop.GetValue(root, null)).Cast<object>());
        return new[] { root }.Concat(children.SelectMany(All));
    }

    static void Choose(int index)
    {
        OnNextForm(f => All(f).OfType<ButtonMessage>().First(b => b.Index == index).PerformClick());
    }

    /// <summary>The rows a list form shows, after which it is closed.</summary>
    static int Rows(Form f)
    {
        int rows = All(f).OfType<AdvUIControls.WrapDataView>().First().DataSource.Count;
        f.Close();
        return rows;
    }

    static Form Shown(Action show)
    {
        var before = Application.OpenForms.Cast<Form>().ToList();
        show();
        return Application.OpenForms.Cast<Form>().Last(f => !before.Contains(f));
    }

    [Fact]
    public void Screens_ShowTheirData()
    {
        var cmd = app.CreateCommand();
        Completed("C1", "10 kg", DateTime.Now);
        Weighings.Repository.Create(new Weighing { RecallCode = "R1", OperationType = WeighingDbManager.OperationTypeADR, Status = WeighingDbManager.StatusFirstWeighing }, cmd);
        DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.Repository.Create(new DoubleWeighingCatalogue.PDR.PDR { Code = "P1", PresetWeight = "500 kg" }, cmd);
        CardEncodingDbManager.CardEncodingDbMgr.Repository.Create(new CardEncoding { CardCode = "K1", UserCode = "12" }, cmd);
        Assert.Equal(2, Rows(Shown(WeighingList.Show)));
        Assert.Equal(1, Rows(Shown(() => ADRList.Show(false))));
        Assert.Equal(1, Rows(Shown(() => DoubleWeighingCatalogue.PDR.PDRList.Show(false))));
        int cards = 0;
        OnNextForm(f => cards = Rows(f));
        CardEncodingList.Show(false);
        Assert.Equal(1, cards);
        var layouts = Shown(DoubleWeighingCatalogue.Configuration.Layouts.LayoutsCfgEditor.Show);
        Assert.Contains(All(layouts).OfType<AdvUIControls.AdvUITextBox>(), c => c.Text == "pdroutput.xml");
        layouts.Close();
        OnNextForm(f => { All(f).OfType<AdvUIControls.AdvUITextBox>().First().Text = "450"; All(f).OfType<ButtonMessage>().First(b => b.Result == DialogResult.OK).PerformClick(); });
        DoubleWeighingCatalogue.PW.PresetWeightEditor.Show();
        Assert.Equal("450", DoubleWeighingCatalogue.PW.PresetWeightManager.PresetWeightMgr.Current.InputWeight);
        DoubleWeighingCatalogue.Configuration.Manager.Instance.CardEncodingCfg.InitialCheckCode = 3;
        using (var test = new DW_BarcodeFilterTestForm())
        {
            test.Show();
            typeof(ManagedFramework.Device.Reader.Manager).GetMethod("onEventReceived", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(ManagedFramework.Device.Reader.Manager.Instance, new object[] { null, new ManagedFramework.Sys.ObjectEventArgs("", "", "<Number Value=\"3012343012349\"/>") });
            Assert.Contains(All(test).OfType<AdvUIControls.AdvUILabel>(), l => l.Text == "3012343012349");
        }
    }

    [Fact]
    public void Archives_PrintTheirListsAndAWeighingsData_ReprintAsksForTheTicket()
    {
        // The printer Printer1 of the native framework stand-in, set up as ManagedFramework's start does.
        const string paper = "/FlashDisk/Public/NativeFramework/Printer.Printer1.txt";
        File.Delete(paper);
        PrinterService.Instance.Start();
        typeof(ManagedFramework.ConfigurationSystem.ConfigurationManager).GetMethod("LoadLocalUMF", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(ManagedFramework.ConfigurationSystem.ConfigurationManager.Instance, null);
        PrinterService.Instance.CreatePrinterDevice("Printer1", new ManagedFramework.Device.Printer.NativePrinter.NativePrinterDriver("Printer", "Printer1"));
        LayoutManager.Instance.LoadPrintLayouts();
        Completed("C1", "10 kg", new DateTime(2024, 5, 1));
        var cmd = app.CreateCommand();
        QUALETRODbManager.QUALETRODbMgr.Repository.Create(new QUALETRO { Code = "Q1", Description = "Gravel" }, cmd);
        DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.Repository.Create(new DoubleWeighingCatalogue.PDR.PDR { Code = "P1", PresetWeight = "500 kg" }, cmd);
        CardEncodingDbManager.CardEncodingDbMgr.Repository.Create(new CardEncoding { CardCode = "K1", UserCode = "12" }, cmd);
        Assert.Equal(1, Weighings.Print("Id", true, "", cmd));
        Assert.Equal(1, QUALETRODbManager.QUALETRODbMgr.Print("Code", true, "", cmd));
        Assert.Equal(1, DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.Print("Code", true, "", cmd));
        Assert.Equal(1, CardEncodingDbManager.CardEncodingDbMgr.Print("CardCode", true, "", cmd));
        Assert.Equal(1, CustomerTotalDbManager.CustomerTotalDbMgr.Print("CustomerCode", true, "", cmd));
        var w = Weighings.Repository.Select("WHERE CustomerCode = 'C1'", cmd);
        int reprints = 0;
        Weighings.TicketReprinting += (o, e) => reprints++;
        foreach (int choice in new[] { 1, 0 })
        {
            Choose(choice);
            Assert.Equal(1, Weighings.Print(w, cmd));
        }
        Assert.Equal(1, reprints);
        string printed = File.ReadAllText(paper);
        foreach (string line in new[] { "Net 10 kg", "Code Q1", "Preset weight 500 kg", "Card code K1", "Code C1\nNet 10 kg\nWeighings 1" })
            Assert.Contains(line, printed);
        Assert.Equal(2, printed.Split(new[] { "Customer C1" }, StringSplitOptions.None).Length - 1);
    }

    [Fact]
    public void Export_WritesTheClosedWeighings_DeletesThoseNotPendingTransmission_PurgesOldOnes()
    {
        var cmd = app.CreateCommand();
        Completed("C1", "10 kg", DateTime.Now.AddDays(-60));
        Transmissions.Instance.Repository.Create(new PrintedDataString.PrDataStr { IdWeighing = Weighings.Repository.GetLastId(cmd) }, cmd);
        Completed("C2", "7 kg", DateTime.Now);
        Weighings.Repository.Create(new Weighing { CustomerCode = "C3", Status = WeighingDbManager.StatusFirstWeighing }, cmd);
        // As CSV's export manager: the weighings closed since the last export, the file, then their deletion.
        var closed = Weighings.Load(null, cmd);
        string[] file = File.ReadAllLines(Weighings.AutomaticExportCSV(Dir, closed, cmd));
        Assert.StartsWith("Id;Serial number IN;", file[0]);
        Assert.Equal(3, file.Length);
        Assert.Equal(1, Weighings.DeleteExported(closed, cmd));
        Assert.Equal(new[] { "C1", "C3" }, Weighings.Repository.ToList(0, 0, "Id", true, "", cmd).Select(w => w.CustomerCode));
        // The purge of weighings older than the CSV setting's days keeps those still to transmit.
        Completed("C4", "1 kg", DateTime.Now.AddDays(-60));
        var export = CSV.Config.Instance.ConfigWeighingExport;
        export.DelWeighingOlderThan = 30;
        try
        {
            Assert.Equal(1, Weighings.DeleteOldWeighings());
        }
        finally
        {
            export.DelWeighingOlderThan = 0;
        }
        Assert.Equal(new[] { "C1", "C3" }, Weighings.Repository.ToList(0, 0, "Id", true, "", cmd).Select(w => w.CustomerCode));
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

    [Fact]
    public void ADR_RecallCodeFindsTheOpenWeighing_AndDeletingTheWeighingDropsItsDependents()
    {
        var cmd = app.CreateCommand();
        Weighings.Repository.Create(new Weighing { RecallCode = "R7", FirstWeight = "900 kg", Status = WeighingDbManager.StatusFirstWeighing }, cmd);
        int id = Weighings.Repository.GetLastId(cmd).Value;
        ADRDbManager.ADRDbMgr.Repository.Create(new ADR { RecallCode = "R7", Id = id }, cmd);
        Transmissions.Instance.Repository.Create(new PrintedDataString.PrDataStr { IdWeighing = id }, cmd);
        Assert.True(ADRDbManager.ADRDbMgr.SetCurrentByCode("R7", cmd));
        Assert.Equal("900 kg", ADRDbManager.ADRDbMgr.SelectWeighing("R7", cmd).FirstWeight);
        Assert.Equal(1, Weighings.Delete("WHERE RecallCode = 'R7'", cmd));
        Assert.Null(ADRDbManager.ADRDbMgr.SelectByRecallCode("R7", cmd));
        Assert.Equal(0, Transmissions.Instance.Repository.Count("", cmd));
    }

    [Fact]
    public void QUALETRO_CodeRecallsItsPendingFirstWeighing()
    {
        var cmd = app.CreateCommand();
        QUALETRODbManager.QUALETRODbMgr.Repository.Create(new QUALETRO { Code = "Q1", Description = "Gravel" }, cmd);
        Assert.True(QUALETRODbManager.QUALETRODbMgr.SetCurrentByCode("Q1", cmd));
        Assert.Null(WeighingDbManager.WeighingDbMgr.Current);
        Weighings.Repository.Create(new Weighing { RecallCode = "Q1", FirstWeight = "700 kg", Status = WeighingDbManager.StatusFirstWeighing }, cmd);
        QUALETROWeighingDbManager.QUALETROWeighingDbMgr.Repository.Create(new QUALETROWeighing { RecallCode = "Q1", Id = Weighings.Repository.GetLastId(cmd) }, cmd);
        Assert.True(QUALETRODbManager.QUALETRODbMgr.SetCurrentByCode("Q1", cmd));
        Assert.Equal("700 kg", WeighingDbManager.WeighingDbMgr.Current.FirstWeight);
        Assert.False(QUALETRODbManager.QUALETRODbMgr.SetCurrentByCode("Q2", cmd));
    }

    [Fact]
    public void PrintedDataString_IsAFixedWidthRecordEndingInACarriageReturn()
    {
        var cmd = app.CreateCommand();
        Weighings.Repository.Create(new Weighing { OperationType = 1, FirstWeight = "12.5 kg", NetWeight = "8.5 kg", Status = WeighingDbManager.StatusSecondWeighing }, cmd);
        int id = Weighings.Repository.GetLastId(cmd).Value;
        string record = Transmissions.Instance.CreatePrDataStr(id, false, "Comma");
        Assert.StartsWith("$" + id.ToString().PadLeft(6) + " 1", record);
        Assert.EndsWith("      8,5kg\r", record);
        Assert.Null(Transmissions.Instance.CreatePrDataStr(id + 1, false, "Comma"));
    }

    [Fact]
    public void CardEncoding_CbCardRules_AndTheLastUserCode()
    {
        DoubleWeighingCatalogue.Configuration.Manager.Instance.CardEncodingCfg.InitialCheckCode = 3;
        var cards = CardEncodingCfgDbManager.CardEncodingCfgDbMgr;
        Assert.True(cards.IsCbCard("3012343012349"));
        Assert.False(cards.IsCbCard("301234"));
        Assert.False(cards.IsCbCard("4012344012349"));
        Assert.False(cards.IsCbCard("3012343012359"));
        Assert.Equal("Galrania card not symmetrical 301234 301235", cards.LastError);
        var cmd = app.CreateCommand();
        Assert.Equal(0, CardEncodingDbManager.CardEncodingDbMgr.Repository.GetLastUserCode(cmd));
        CardEncodingDbManager.CardEncodingDbMgr.Repository.Create(new CardEncoding { CardCode = "C1", UserCode = "12" }, cmd);
        Assert.Equal(12, CardEncodingDbManager.CardEncodingDbMgr.Repository.GetLastUserCode(cmd));
        Assert.Equal("12", CardEncodingDbManager.CardEncodingDbMgr.Repository.SelectByCode("C1", cmd).UserCode);
    }
}

/// <summary>The printed-data-string manager as 018's PrDataStrManager joins it to the weighings archive.</summary>
class Transmissions : PrintedDataString.PrDataStrDbManager
{
    public static readonly Transmissions Instance = new Transmissions();
    Transmissions() { SetManager(this); }
    public override string CreatePrDataStr(int idWeighing, bool checksum, string decimalSeparator) { return WeighingDbManager.WeighingDbMgr.CreatePrDataStr(idWeighing, checksum, decimalSeparator); }
    public override string CreatePrDataStrFromCurrentWeighing(bool checksum, string decimalSeparator) { return null; }
    protected override void writeCSVHeader(StreamWriter file, System.Data.IDbCommand command) { }
    protected override void writeCSVItem(StreamWriter file, PrintedDataString.PrDataStr item, System.Data.IDbCommand command) { }
    public override System.Collections.Generic.List<PrintedDataString.PrDataStr> Load(DateTime? datetime) { return null; }
    public override System.Collections.Generic.List<PrintedDataString.PrDataStr> Load(DateTime? datetime, System.Data.IDbCommand command) { return null; }
    public override System.Collections.Generic.List<PrintedDataString.PrDataStr> Load_FromTo(DateTime? f, bool fe, DateTime? t, bool te) { return null; }
}
