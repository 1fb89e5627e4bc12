/*
 * Runs the catalogue managers (customers, products, plates, coefficients, fields and error
 * messages) against new SQLite databases for each test, and drives their list, editor and settings
 * forms. The constructor creates the "appconfig" and "app" connections in a unique temp folder and
 * initialises each manager inside one transaction per connection. Dispose closes every connection
 * before deleting that folder. The managers and Catalogue.Configuration.Manager are static
 * instances, so tests that change shared settings set them back at the end. The Printer fixture is
 * built once for the class and provides the printer whose output file the print test reads.
 */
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

/// <summary>
/// With IClassFixture, xUnit creates one Printer before the first test of this class and disposes
/// it after the last one.
/// </summary>
public class CatalogueTests : IClassFixture<Printer>, IDisposable
{
    /// <summary>
    /// Each test instance gets its own folder, so every test starts from empty databases.
    /// </summary>
    readonly string db = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "cataloguetests" + Guid.NewGuid().ToString("N"));

    /// <summary>As 018 starts: the settings and the error messages on "appconfig", then the catalogues on "app".</summary>
    public CatalogueTests()
    {
        Log.LogCfgManager.Instance.CurrentCfg.param_DisplayLVL = "";
        Directory.CreateDirectory(db);
        var cfg = DispatcherManager.Instance.AddConnection("appconfig", ConnectionTypeEnum.LOCAL_SQLITE, db + "/appconfig", true, false);
        // All configuration managers and the error manager share one transaction, committed at the
        // end. The catalogue managers on "app" then do the same.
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
        // Every registered connection is closed first, so the database files are no longer held
        // open when the folder is deleted recursively.
        foreach (var name in DispatcherManager.Instance.GetConnectionNames())
            DispatcherManager.Instance[name].CloseConnection();
        Directory.Delete(db, true);
        Ui.Reset();
    }

    [Fact]
    public void Customer_AddedByCodeIsRecalledByCode_UnknownCodeIsNot()
    {
        var customers = CustomerDbManager.CustomerDbMgr;
        // AddByCode succeeds once and refuses the same code a second time. SetCurrentByCode fails
        // for a code that was never added.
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
        // P1 links to coefficient 3 (multiply by 2, round 0.5): 12.30 × 2 = 24.6, which rounds to
        // the multiple of 0.5 shown as "24.5". P2 links to coefficient 4 (divide by 4, round 0):
        // 12 / 4 gives "3".
        Assert.Equal("24.5", CoefficientDbManager.CoefficientDbMgr.GetCurrentResult("12.30"));
        Assert.True(ProductDbManager.ProductDbMgr.SetCurrentByCode("P2"));
        Assert.Equal("3", CoefficientDbManager.CoefficientDbMgr.GetCurrentResult("12"));
    }

    [Fact]
    public void Fields_SevenAreSeeded_ResetClearsOnlyThoseMarkedDelete()
    {
        var fields = FieldDbManager.FieldDbMgr;
        var all = fields.Repository.ToList();
        // Seven fields are seeded, with codes 1 to 7 in order.
        Assert.Equal(Enumerable.Range(1, 7), all.Select(f => f.Code.Value));
        // Each field gets the value "v" plus its code, and only code 2 is marked Delete. After
        // Reset, only field 2 must be blank.
        foreach (var f in all) { f.Value = "v" + f.Code; f.Delete = f.Code == 2; fields.Update(f); }
        var cfg = Catalogue.Configuration.Manager.Instance.FieldCfg;
        // The field configuration is enabled before Reset runs. Reset runs inside an "app"
        // transaction, which is committed before the values are read back.
        cfg.Enabled = true;
        FieldCfgDbManager.FieldCfgDbMgr.Update(cfg);
        var app = DispatcherManager.Instance["app"];
        var cmd = app.BeginTransaction();
        Assert.True(fields.Reset(true, cmd));
        app.Commit(true, cmd);
        Assert.Equal(new[] { "v1", "", "v3" }, fields.Repository.ToList().Take(3).Select(f => f.Value));
    }

    [Fact]
    public void FieldSettings_SavedWithACommand_SetTheFieldsValueLength()
    {
        var cfg = Catalogue.Configuration.Manager.Instance.FieldCfg;
        cfg.ValueMaxLength = 12;
        var conn = DispatcherManager.Instance["appconfig"];
        var cmd = conn.BeginTransaction();
        FieldCfgDbManager.FieldCfgDbMgr.Update(cfg, cmd);
        conn.Commit(true, cmd);
        // Saving the configuration through the "appconfig" command must update the live length
        // limit on the field manager.
        Assert.Equal(12, FieldDbManager.FieldDbMgr.Value_Max_Length);
        // The field manager is static and outlives this test, so its limit is changed again here
        // rather than left at 12.
        FieldDbManager.FieldDbMgr.Value_Max_Length = 30;
    }

    [Fact]
    public void ErrorManager_SeedsEveryMessage_StatusCategoryRaisesItsText()
    {
        // Count with an empty filter counts every seeded message row.
        Assert.Equal(46, ErrorManagerCfgDbManager.ErrorManagerCfgDbMgr.Repository.Count(string.Empty));
        string shown = null;
        EventHandler<Catalogue.ErrorManager.MyMsgEvent> handler = (s, e) => shown = e.Message;
        Catalogue.ErrorManager.ErrorManager.MsgErrorChanged += handler;
        // For a status-category message, the event must carry the text and its argument joined by
        // a newline. The handler is removed before the assert, so a failure cannot leave it
        // attached.
        Catalogue.ErrorManager.ErrorManager.ShowById("db_RecallCodeNotValid", "X9");
        Catalogue.ErrorManager.ErrorManager.MsgErrorChanged -= handler;
        Assert.Equal("Recalled code not valid\nX9", shown);
    }

    [Fact]
    public void PlateList_TappedPlateBecomesCurrent_RecallShortcutShowsItsCode()
    {
        PlateDbManager.PlateDbMgr.Insert(new Plate { Code = "AB123", Description = "Truck" });
        var shortcut = new Catalogue.Plate.Shortcut.PlateRecallCodeShortcut("PlateRecallCode", false);
        // The list is filled after the form appears, so the hook waits for a list item before
        // tapping the first one. The shortcut was created before the list opens and must show the
        // code made current.
        Ui.OnNextForm(f => { Ui.WaitFor(() => Ui.Find<Catalogue.CodeDescImg.CodeDescImgListTemplate>(f).Any()); Ui.Tap(Ui.Find<Catalogue.CodeDescImg.CodeDescImgListTemplate>(f).First()); });
        PlateList.Show(true, true);
        Assert.Equal("AB123", PlateDbManager.PlateDbMgr.Current.Code);
        Assert.Equal("AB123", shortcut.Text);
        shortcut.Dispose();
    }

    [Fact]
    public void ErrorManager_OtherCategoriesAndUnknownIdsShowAnErrorBox()
    {
        var cfg = ErrorManagerCfgDbManager.ErrorManagerCfgDbMgr.Repository.Select("WHERE IdResource = 'db_RecallCodeNotValid'");
        // Moving the message to category 3 makes it show in a message box instead of the event. An
        // unknown id must also open a box that names the id.
        cfg.CategoryNumber = 3;
        ErrorManagerCfgDbManager.ErrorManagerCfgDbMgr.Update(cfg);
        var shown = new System.Collections.Generic.List<string>();
        Ui.OnNextForm(box => { shown.Add(string.Join(" ", Ui.Find<UILabel>(box).Select(l => l.Text))); box.Close(); });
        Catalogue.ErrorManager.ErrorManager.ShowById("db_RecallCodeNotValid", "X9");
        Ui.OnNextForm(box => { shown.Add(string.Join(" ", Ui.Find<UILabel>(box).Select(l => l.Text))); box.Close(); });
        Catalogue.ErrorManager.ErrorManager.ShowById("no_such_message");
        Assert.Contains("Recalled code not valid\nX9", shown[0]);
        Assert.Contains("no_such_message", shown[1]);
    }

    [Fact]
    public void CustomerCsv_ExportThenImportRestoresTheRows()
    {
        var customers = CustomerDbManager.CustomerDbMgr;
        customers.Insert(new Customer { Code = "C1", Description = "Smith" });
        var done = new ManualResetEvent(false);
        // EndDataLoading marks the end of both the export and the import. The event is reset
        // between them, and each wait is bounded.
        customers.EndDataLoading += r => done.Set();
        Assert.True(customers.ExportCSV(db));
        Assert.True(done.WaitOne(10000));
        customers.Repository.Purge();
        done.Reset();
        // Closes the message box that the import opens, so the import does not stay blocked.
        Ui.OnNextForm(box => box.Close());
        // The export writes a file named after the catalogue's TextHeader into the db folder.
        // Importing it after Purge must bring back C1 with its description.
        Assert.True(customers.ImportCSV(db + "/" + customers.TextHeader + ".csv"));
        Ui.WaitFor(() => done.WaitOne(0));
        Assert.True(customers.SetCurrentByCode("C1"));
        Assert.Equal("Smith", customers.Current.Description);
    }

    /// <summary>The operator's tap comes after the form's pending focus work (the keyboard it opens on focus) is done.</summary>
    static void Press(object root, string name)
    {
        Pump();
        Ui.Find<UIButton>(root).First(b => b.Name == name).PerformClick();
    }
    /// <summary>
    /// Five DoEvents passes about 10 ms apart let queued focus and keyboard work finish before a
    /// click.
    /// </summary>
    static void Pump() { for (int i = 0; i < 5; i++, Thread.Sleep(10)) Application.DoEvents(); }
    static AdvUITextBox Box(Form f, int i) { return Ui.Find<AdvUITextBox>(f).ElementAt(i); }
    /// <summary>
    /// Returns the newest form that was not open before show ran. Last throws if show opened no
    /// form that stays open.
    /// </summary>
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
        // Deletes the paper file so that only this test's printout is read at the end.
        File.Delete(Printer.Paper);
        Ui.OnNextForm(f =>
        {
            Press(f, "TableCMDuiButtonNextCmd");
            // Fills the editor with code C2 and description Jones and saves. This hook is queued
            // before the add button that opens the editor.
            Ui.OnNextForm(e => { Box(e, 0).Text = "C2"; Box(e, 1).Text = "Jones"; Press(e, "DMFORMuiButtonSaveClose"); });
            Press(f, "TCuiButtonAdd");
            Ui.OnNextForm(s => { Box(s, 0).Text = "C2"; Press(s, "DMFORMuiButtonSaveClose"); });
            Press(f, "TableCMDuiButtonSearch");
            // Searching for C2 must leave exactly one row, and the print that follows must report
            // one printed item.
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
        // The header is set back to empty through the shared configuration object, so other tests
        // see the default name.
        cfg.CustomTextHeader = "";
        CustomerCfgDbManager.CustomerCfgDbMgr.Update(cfg);
    }

    [Fact]
    public void CustomerSettings_ClosedAfterAnEdit_AsksToSaveIt()
    {
        var f = Shown(CustomerCfgEditor.Show);
        Ui.Find<AdvUITextBox>(f).Last().Text = "Clients";
        bool asked = false;
        // Closing after an unsaved edit must ask first. Yes is answered, and the form must be
        // hidden afterwards.
        Ui.OnNextForm(m => { asked = true; Ui.Find<AdvUIControls.Messagebox.ButtonMessage>(m).First(b => b.Result == DialogResult.Yes).PerformClick(); });
        Press(f, "DMFORMuiButtonClose");
        Assert.True(asked);
        Assert.False(f.Visible);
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
        // The third text box must map to the third field in repository order.
        Box(f, 2).Text = "north gate";
        Press(f, "uiButtonSaveExit");
        Assert.Equal("north gate", FieldDbManager.FieldDbMgr.Repository.ToList()[2].Value);
    }

    [Fact]
    public void CoefficientSettings_CustomResultHeaderNamesTheResult()
    {
        // The result header set in the settings form must become the text that GetTextResult
        // returns.
        var f = Shown(CoeffcientCfgEditor.Show);
        Ui.Find<AdvUITextBox>(f).Last().Text = "Net";
        Press(f, "DMFORMuiButtonSaveClose");
        Assert.Equal("Net", CoefficientCfgDbManager.GetTextResult());
        var cfg = Catalogue.Configuration.Manager.Instance.CoefficientCfg;
        cfg.CustomResultHeader = "";
        CoefficientCfgDbManager.CoefficientCfgDbMgr.Update(cfg);
    }

    [Fact]
    public void FieldSettings_TappedHeaderOpensTheFieldEditor_ItsTextIsSaved()
    {
        string label = null;
        Ui.OnNextForm(f =>
        {
            Ui.OnNextForm(e => { Ui.Find<AdvUITextBox>(e).First(b => b.Name == "uiTextBoxText").Text = "Driver"; Press(e, "uiButtonSaveExit"); });
            // Tapping the header label of field 1 opens the field editor. The labels are read
            // after it returns, so the new text must already show on this form.
            Ui.Tap(Ui.Find<UILabel>(f).First(l => l.Text == Catalogue.Localization.Resource.txt_Field1));
            label = string.Join(" ", Ui.Find<UILabel>(f).Select(l => l.Text));
            Press(f, "DMFORMuiButtonClose");
        });
        FieldCfgEditor.Show(true);
        Assert.Equal("Driver", FieldDbManager.FieldDbMgr.Repository.SelectByCode("1").Text);
        Assert.Contains("Driver", label);
    }

    [Fact]
    public void ProductEditor_CoefficientLinkPicksFromTheCoefficientList()
    {
        CoefficientDbManager.CoefficientDbMgr.Insert(new Coefficient { Code = 5, Value = 2, Operation = CoefficientDbManager.Multiplication, Round = 0 });
        var cfg = CoefficientCfgDbManager.CoefficientCfgDbMgr.Configuration;
        // Coefficients are enabled, so the product editor shows the coefficient header label that
        // is tapped below.
        cfg.Enabled = true;
        CoefficientCfgDbManager.CoefficientCfgDbMgr.Update(cfg);
        Ui.OnNextForm(list =>
        {
            Ui.OnNextForm(e =>
            {
                Box(e, 0).Text = "P9";
                Pump();
                AdvKeyboard.SendBaseKey((int)Keys.Enter);
                // The coefficient list's hook is queued before the tap on the header label that
                // opens it. Tapping its first item links coefficient 5 to product P9.
                Ui.OnNextForm(c => { Ui.WaitFor(() => Ui.Find<CoeffListTemplate>(c).Any()); Ui.Tap(Ui.Find<CoeffListTemplate>(c).First()); });
                Ui.Tap(Ui.Find<UILabel>(e).First(l => l.Text == CoefficientDbManager.CoefficientDbMgr.TextHeader));
                Press(e, "DMFORMuiButtonSaveClose");
            });
            Press(list, "TableCMDuiButtonNextCmd");
            Press(list, "TCuiButtonAdd");
            Press(list, "TableCMDuiButtonClose");
        });
        ProductList.Show(false, true);
        Assert.Equal(5, ProductDbManager.ProductDbMgr.Repository.Select("WHERE Code = 'P9'").CoeffCode);
    }

    [Fact]
    public void CoefficientList_TappedItemIsModifiedThroughTheEditor()
    {
        CoefficientDbManager.CoefficientDbMgr.Insert(new Coefficient { Code = 7, Value = 2, Operation = CoefficientDbManager.Multiplication, Round = 0 });
        Ui.OnNextForm(f =>
        {
            Ui.WaitFor(() => Ui.Find<CoeffListTemplate>(f).Any());
            Ui.Tap(Ui.Find<CoeffListTemplate>(f).First());
            // Changes the second text box to 3 in the editor that opens from the modify button.
            Ui.OnNextForm(e => { Box(e, 1).Text = "3"; Press(e, "DMFORMuiButtonSaveClose"); });
            Press(f, "TableCMDuiButtonNextCmd");
            Press(f, "TCuiButtonModify");
            Press(f, "TableCMDuiButtonClose");
            Press(f, "TableCMDuiButtonClose");
        });
        CoefficientList.Show(false, true);
        Assert.Equal(3, CoefficientDbManager.CoefficientDbMgr.Repository.Select("WHERE Code = 7").Value);
    }

    [Fact]
    public void ErrorManagerSettings_MappedOutputIsSetWhenTheMessageShows()
    {
        // The printer button opens a form, and that form is taken as the newest open form.
        Press(Shown(Catalogue.ErrorManager.Configuration.ErrorManagerEditor.Show), "uiButtonPrinter");
        var f = Application.OpenForms.Cast<Form>().Last();
        var grid = Ui.Find<Renvaren.Controls.SmartGrid.SmartGrid>(f).First();
        // A left click is sent by reflection near the grid's right edge at height 150 to open the
        // combo box. Item 1 of that combo becomes the mapped output, saved through the click on
        // imageButtonSave.
        typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, grid.ClientSize.Width - 20, 150, 0) });
        var combo = Ui.Find<ComboBox>(f).First(c => c.Visible);
        var output = (string)combo.Items[1];
        combo.SelectedItem = output;
        typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .Invoke(Ui.Find<Control>(f).First(c => c.Name == "imageButtonSave"), new object[] { EventArgs.Empty });
        // The output is cleared first, so the message must set it and ResetOutput must clear it
        // again. Every form still open is closed at the end.
        ManagedFramework.Device.IO.IOManager.SetOutput(output, false);
        Catalogue.ErrorManager.ErrorManager.ShowById("pt_BarcodeDataMissing");
        Assert.True(ManagedFramework.Device.IO.IOManager.GetOutput(output));
        Catalogue.ErrorManager.ErrorManager.ResetOutput("pt_BarcodeDataMissing");
        Assert.False(ManagedFramework.Device.IO.IOManager.GetOutput(output));
        Application.OpenForms.Cast<Form>().ToList().ForEach(o => o.Close());
    }
}

/// <summary>The printer Printer1 of the native framework stand-in, set up as ManagedFramework's start does.</summary>
public class Printer : IDisposable
{
    /// <summary>
    /// The file where printouts for Printer1 are written. The print test reads it and Dispose
    /// deletes it.
    /// </summary>
    public const string Paper = "/FlashDisk/Public/NativeFramework/Printer.Printer1.txt";
    /// <summary>
    /// The field initializer starts the framework process when the fixture is built, using a path
    /// two levels above the test binaries.
    /// </summary>
    readonly System.Diagnostics.Process framework = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono",
        "\"" + System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../FlashDisk/Public/NativeFramework/Framework.exe") + "\"") { UseShellExecute = false });

    public Printer()
    {
        // Tries to connect to port 5001 up to 100 times, 100 ms apart (about 10 seconds), and
        // stops at the first success. If no attempt succeeds, setup goes on anyway.
        for (int i = 0; i < 100; i++, Thread.Sleep(100))
            try { using (new System.Net.Sockets.TcpClient("127.0.0.1", 5001)) break; } catch (System.Net.Sockets.SocketException) { }
        PrinterService.Instance.Start();
        // Calls the non-public LoadLocalUMF by reflection, after the printer service starts and
        // before the printer device and layouts are created.
        typeof(ConfigurationManager).GetMethod("LoadLocalUMF", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(ConfigurationManager.Instance, null);
        PrinterService.Instance.CreatePrinterDevice("Printer1", new ManagedFramework.Device.Printer.NativePrinter.NativePrinterDriver("Printer", "Printer1"));
        LayoutManager.Instance.LoadPrintLayouts();
    }

    public void Dispose()
    {
        // Waits for the killed process to exit before deleting the printout file.
        framework.Kill();
        framework.WaitForExit();
        File.Delete(Paper);
    }
}
