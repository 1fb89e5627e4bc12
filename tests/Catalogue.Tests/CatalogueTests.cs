using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Catalogue.Coefficient;
using Catalogue.Coefficient.Configuration;
using Catalogue.Customer;
using Catalogue.Customer.Configuration;
using Catalogue.ErrorManager.Configuration;
using Catalogue.Field;
using Catalogue.Field.Configuration;
using Catalogue.Plate;
using Catalogue.Plate.Configuration;
using Catalogue.Product;
using Catalogue.Product.Configuration;
using AdvUIControls;
using DBLib;
using ManagedFramework.ConfigurationSystem;
using ManagedFramework.Device.Printer;
using Renvaren.UIElements;
using Xunit;

public class CatalogueTests : IClassFixture<Printer>, IDisposable
{
    readonly string db = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cataloguetests" + Guid.NewGuid().ToString("N"));

    /// <summary>As 018 starts: the settings and the error messages on "appconfig", then the catalogues on "app".</summary>
    public CatalogueTests()
    {
        Log.LogCfgManager.Instance.CurrentCfg.param_DisplayLVL = "";
        Directory.CreateDirectory(db);
        var cfg = DispatcherManager.Instance.AddConnection("appconfig", ConnectionTypeEnum.LOCAL_SQLITE, db + "/appconfig", true, false);
        var cmd = cfg.BeginTransaction();
        CustomerCfgDbManager.CustomerCfgDbMgr.Init(cfg, cmd);
        ProductCfgDbManager.ProductCfgDbMgr.Init(cfg, cmd);
        PlateCfgDbManager.PlateCfgDbMgr.Init(cfg, cmd);
        CoefficientCfgDbManager.CoefficientCfgDbMgr.Init(cfg, cmd);
        FieldCfgDbManager.FieldCfgDbMgr.Init(cfg, cmd);
        Catalogue.ErrorManager.ErrorManager.Init(cfg, cmd);
        cfg.Commit(true, cmd);
        var app = DispatcherManager.Instance.AddConnection("app", ConnectionTypeEnum.LOCAL_SQLITE, db + "/app", true, false);
        cmd = app.BeginTransaction();
        CustomerDbManager.CustomerDbMgr.Init(app, cmd);
        PlateDbManager.PlateDbMgr.Init(app, cmd);
        ProductDbManager.ProductDbMgr.Init(app, cmd);
        CoefficientDbManager.CoefficientDbMgr.Init(app, cmd);
        FieldDbManager.FieldDbMgr.Init(app, cmd);
        app.Commit(true, cmd);
    }

    public void Dispose()
    {
        foreach (var name in DispatcherManager.Instance.GetConnectionNames())
            DispatcherManager.Instance[name].CloseConnection();
        Directory.Delete(db, true);
        Ui.Reset();
        KeyboardClosed();
    }

    [Fact]
    public void Customer_AddedByCodeIsRecalledByCode_UnknownCodeIsNot()
    {
        var customers = CustomerDbManager.CustomerDbMgr;
        Assert.True(customers.AddByCode("C1"));
        Assert.True(customers.SetCurrentByCode("C1"));
        Assert.Equal("C1", customers.Current.Code);
        Assert.False(customers.SetCurrentByCode("C2"));
        Assert.False(customers.AddByCode("C1"));
    }

    [Fact]
    public void Product_MakesItsCoefficientCurrent_ResultIsRoundedWeightTimesValue()
    {
        CoefficientDbManager.CoefficientDbMgr.Insert(new Coefficient { Code = 3, Value = 2, Operation = CoefficientDbManager.Multiplication, Round = 0.5 });
        CoefficientDbManager.CoefficientDbMgr.Insert(new Coefficient { Code = 4, Value = 4, Operation = CoefficientDbManager.Division, Round = 0 });
        ProductDbManager.ProductDbMgr.Insert(new Product { Code = "P1", Description = "Gravel", CoeffCode = 3 });
        ProductDbManager.ProductDbMgr.Insert(new Product { Code = "P2", Description = "Sand", CoeffCode = 4 });
        Assert.True(ProductDbManager.ProductDbMgr.SetCurrentByCode("P1"));
        Assert.Equal(3, CoefficientDbManager.CoefficientDbMgr.Current.Code);
        Assert.Equal("24.5", CoefficientDbManager.CoefficientDbMgr.GetCurrentResult("12.30"));
        Assert.True(ProductDbManager.ProductDbMgr.SetCurrentByCode("P2"));
        Assert.Equal("3", CoefficientDbManager.CoefficientDbMgr.GetCurrentResult("12"));
    }

    [Fact]
    public void Fields_SevenAreSeeded_ResetClearsOnlyThoseMarkedDelete()
    {
        var fields = FieldDbManager.FieldDbMgr;
        var all = fields.Repository.ToList();
        Assert.Equal(Enumerable.Range(1, 7), all.Select(f => f.Code.Value));
        foreach (var f in all) { f.Value = "v" + f.Code; f.Delete = f.Code == 2; fields.Update(f); }
        var cfg = Catalogue.Configuration.Manager.Instance.FieldCfg;
        cfg.Enabled = true;
        FieldCfgDbManager.FieldCfgDbMgr.Update(cfg);
        var app = DispatcherManager.Instance["app"];
        var cmd = app.BeginTransaction();
        Assert.True(fields.Reset(true, cmd));
        app.Commit(true, cmd);
        Assert.Equal(new[] { "v1", "", "v3" }, fields.Repository.ToList().Take(3).Select(f => f.Value));
    }

    [Fact]
    public void ErrorManager_SeedsEveryMessage_StatusCategoryRaisesItsText()
    {
        Assert.Equal(46, ErrorManagerCfgDbManager.ErrorManagerCfgDbMgr.Repository.Count(string.Empty));
        string shown = null;
        EventHandler<Catalogue.ErrorManager.MyMsgEvent> handler = (s, e) => shown = e.Message;
        Catalogue.ErrorManager.ErrorManager.MsgErrorChanged += handler;
        Catalogue.ErrorManager.ErrorManager.ShowById("db_RecallCodeNotValid", "X9");
        Catalogue.ErrorManager.ErrorManager.MsgErrorChanged -= handler;
        Assert.Equal("Recalled code not valid\nX9", shown);
    }

    [Fact]
    public void CustomerCsv_ExportThenImportRestoresTheRows()
    {
        var customers = CustomerDbManager.CustomerDbMgr;
        customers.Insert(new Customer { Code = "C1", Description = "Smith" });
        var done = new ManualResetEvent(false);
        customers.EndDataLoading += r => done.Set();
        Assert.True(customers.ExportCSV(db));
        Assert.True(done.WaitOne(10000));
        customers.Repository.Purge();
        done.Reset();
        Ui.OnNextForm(box => box.Close());
        Assert.True(customers.ImportCSV(db + "/" + customers.TextHeader + ".csv"));
        Ui.WaitFor(() => done.WaitOne(0));
        Assert.True(customers.SetCurrentByCode("C1"));
        Assert.Equal("Smith", customers.Current.Description);
    }

    /// <summary>The operator closes the on-screen keyboard (which a form shows no other form over), then presses the button.</summary>
    static void Press(object root, string name)
    {
        KeyboardClosed();
        Ui.Find<UIButton>(root).First(b => b.Name == name).PerformClick();
    }
    static void KeyboardClosed() { typeof(FormManager).GetProperty("ActiveKeyboard").SetValue(FormManager.Instance, false, null); }
    static AdvUITextBox Box(Form f, int i) { return Ui.Find<AdvUITextBox>(f).ElementAt(i); }
    static Form Shown(Action show)
    {
        var before = Application.OpenForms.Cast<Form>().ToList();
        show();
        return Application.OpenForms.Cast<Form>().Last(f => !before.Contains(f));
    }

    [Fact]
    public void CustomerList_AddsThroughTheEditor_SearchFindsIt_PrintsWhatIsFound()
    {
        CustomerDbManager.CustomerDbMgr.Insert(new Customer { Code = "C1", Description = "Smith" });
        int found = 0;
        string message = null;
        File.Delete(Printer.Paper);
        Ui.OnNextForm(f =>
        {
            Press(f, "TableCMDuiButtonNextCmd");
            Ui.OnNextForm(e => { Box(e, 0).Text = "C2"; Box(e, 1).Text = "Jones"; Press(e, "DMFORMuiButtonSaveClose"); });
            Press(f, "TCuiButtonAdd");
            Ui.OnNextForm(s => { Box(s, 0).Text = "C2"; Press(s, "DMFORMuiButtonSaveClose"); });
            Press(f, "TableCMDuiButtonSearch");
            found = Ui.Find<WrapDataView>(f).First().DataSource.Count;
            Ui.OnNextForm(m => { message = string.Join(" ", Ui.Find<UILabel>(m).Select(l => l.Text)); m.Close(); });
            Press(f, "TCuiButtonNext2");
            Press(f, "TCuiButtonPrint");
            Press(f, "TableCMDuiButtonClose");
        });
        CustomerList.Show(false, true);
        Assert.Equal("Jones", CustomerDbManager.CustomerDbMgr.Repository.Select("WHERE Code = 'C2'").Description);
        Assert.Equal(1, found);
        Assert.Contains("Printed items: 1", message);
        Assert.Contains("Customer code C2\nCustomer description Jones\n", File.ReadAllText(Printer.Paper));
    }

    [Fact]
    public void CustomerSettings_CustomHeaderNamesTheCatalogue()
    {
        var f = Shown(CustomerCfgEditor.Show);
        Ui.Find<AdvUITextBox>(f).Last().Text = "Clients";
        Press(f, "DMFORMuiButtonSaveClose");
        Assert.Equal("Clients", CustomerDbManager.CustomerDbMgr.TextHeader);
        var cfg = Catalogue.Configuration.Manager.Instance.CustomerCfg;
        cfg.CustomTextHeader = "";
        CustomerCfgDbManager.CustomerCfgDbMgr.Update(cfg);
    }

    [Fact]
    public void FieldsScreen_SavesTheTypedValues()
    {
        var cfg = Catalogue.Configuration.Manager.Instance.FieldCfg;
        cfg.Enabled = true;
        FieldCfgDbManager.FieldCfgDbMgr.Update(cfg);
        var f = Shown(Catalogue.Field.Shortcut.FieldsShortcut.ShowFieldsForm);
        Box(f, 2).Text = "north gate";
        Press(f, "uiButtonSaveExit");
        Assert.Equal("north gate", FieldDbManager.FieldDbMgr.Repository.ToList()[2].Value);
    }
}

/// <summary>The printer Printer1 of the native framework stand-in, set up as ManagedFramework's start does.</summary>
public class Printer : IDisposable
{
    public const string Paper = "/FlashDisk/Public/NativeFramework/Printer.Printer1.txt";
    readonly System.Diagnostics.Process framework = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono",
        "\"" + System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../FlashDisk/Public/NativeFramework/Framework.exe") + "\"") { UseShellExecute = false });

    public Printer()
    {
        for (int i = 0; i < 100; i++, Thread.Sleep(100))
            try { using (new System.Net.Sockets.TcpClient("127.0.0.1", 5001)) break; } catch (System.Net.Sockets.SocketException) { }
        PrinterService.Instance.Start();
        typeof(ConfigurationManager).GetMethod("LoadLocalUMF", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(ConfigurationManager.Instance, null);
        PrinterService.Instance.CreatePrinterDevice("Printer1", new ManagedFramework.Device.Printer.NativePrinter.NativePrinterDriver("Printer", "Printer1"));
        LayoutManager.Instance.LoadPrintLayouts();
    }

    public void Dispose()
    {
        framework.Kill();
        framework.WaitForExit();
        File.Delete(Paper);
    }
}
