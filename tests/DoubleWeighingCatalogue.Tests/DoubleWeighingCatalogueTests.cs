/*
 * Integration tests for the double weighing catalogue. Each test gets a new class instance, which
 * builds two local SQLite databases (app and appconfig) in a unique temp folder and initialises
 * the configuration and archive managers on them, each database in one committed transaction.
 * Dispose closes the dispatcher's connections and deletes the folder. Tests call the singleton
 * managers directly and drive WinForms screens: they walk control trees with All and click buttons
 * found by name, text or index. A modal dialog is answered by OnNextForm, which must be armed
 * before the blocking call that shows the dialog. Transmissions, at the end, is the
 * printed-data-string manager and delegates record building to the weighing manager.
 */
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
using DoubleWeighingCatalogue.Total;
using DoubleWeighingCatalogue.Weighing;
using DoubleWeighingCatalogue.WeighingOperation.Configuration;
using System.Windows.Forms;
using AdvUIControls.Messagebox;
using Xunit;

/// <summary>
/// xUnit shares one Devices fixture across the tests of this class and passes it to the
/// constructor, which does not use it otherwise. Because of IDisposable, Dispose runs after every
/// test.
/// </summary>
public class DoubleWeighingCatalogueTests : IClassFixture<Devices>, IDisposable
{
    /// <summary>
    /// A GUID in "N" format has no dashes, so every test instance gets its own folder name and
    /// therefore its own database files.
    /// </summary>
    readonly string Dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dwctests" + Guid.NewGuid().ToString("N"));
    readonly DispatcherConnection app;
    /// <summary>
    /// This is read on every access, so it always refers to the instance that WeighingDbMgr holds
    /// at that moment.
    /// </summary>
    static WeighingDbManager Weighings { get { return WeighingDbManager.WeighingDbMgr; } }

    public DoubleWeighingCatalogueTests(Devices devices)
    {
        // The folder must exist before Open creates the database files inside it.
        Directory.CreateDirectory(Dir);
        // The app and appconfig databases, set up as 018's DBManager and CfgManager do.
        Open("appconfig", (c, cmd) =>
        {
            Catalogue.Customer.Configuration.CustomerCfgDbManager.CustomerCfgDbMgr.Init(c, cmd);
            Catalogue.Product.Configuration.ProductCfgDbManager.ProductCfgDbMgr.Init(c, cmd);
            Catalogue.Plate.Configuration.PlateCfgDbManager.PlateCfgDbMgr.Init(c, cmd);
            Catalogue.Coefficient.Configuration.CoefficientCfgDbManager.CoefficientCfgDbMgr.Init(c, cmd);
            Catalogue.Field.Configuration.FieldCfgDbManager.FieldCfgDbMgr.Init(c, cmd);
            DBLib.DB.DBCfgDbManager.DBCfgDbMgr.Init(c, cmd);
            WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr.Init(c, cmd);
            ADRCfgDbManager.ADRCfgDbMgr.Init(c, cmd);
            DoubleWeighingCatalogue.PDR.Configuration.PDRCfgDbManager.PDRCfgDbMgr.Init(c, cmd);
            DoubleWeighingCatalogue.PW.Configuration.PresetWeightCfgDbManager.PresetWeightCfgDbMgr.Init(c, cmd);
            DoubleWeighingCatalogue.QUALETRO.Configuration.QUALETROCfgDbManager.QUALETROCfgDbMgr.Init(c, cmd);
            DoubleWeighingCatalogue.Configuration.Layouts.LayoutsCfgDbManager.LayoutsCfgDbMgr.Init(c, cmd);
            CardEncodingCfgDbManager.CardEncodingCfgDbMgr.Init(c, cmd);
        });
        // The app connection is kept so that tests can create commands on it with CreateCommand.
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
            // The first access to Transmissions.Instance runs its constructor, which registers it
            // with SetManager. Init then prepares it on the app database like the other managers.
            Transmissions.Instance.Init(c, cmd);
        });
    }

    /// <summary>
    /// Registers a named local SQLite connection whose file is Dir/name and opens a transaction. It
    /// hands the connection and command to init so each manager can set up its tables, then commits
    /// and returns the connection.
    /// </summary>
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
        // Every connection the dispatcher knows is closed, not only the two opened here. This
        // releases the database files before the recursive delete.
        foreach (var name in DispatcherManager.Instance.GetConnectionNames())
            DispatcherManager.Instance[name].CloseConnection();
        Directory.Delete(Dir, true);
    }

    /// <summary>Stores a completed weighing of the customer with the given net weight.</summary>
    void Completed(string customer, string net, DateTime when)
    {
        // No command is passed here, unlike most other calls. The second-weighing status is what
        // makes the totals and exports treat the row as completed, and DateTimeOUT dates it.
        // Weights are strings with units, such as "10 kg".
        Weighings.Repository.Create(new Weighing { CustomerCode = customer, NetWeight = net, Status = WeighingDbManager.StatusSecondWeighing, DateTimeOUT = when });
    }

    /// <summary>Runs act on the modal form that shows next.</summary>
    static void OnNextForm(Action<Form> act)
    {
        // Forms that are already open are recorded so that the tick handler picks only a form
        // opened later.
        var before = Application.OpenForms.Cast<Form>().ToList();
        // A WinForms Timer ticks through the UI message loop, and ShowDialog keeps that loop
        // running. So the handler still fires while the caller is blocked inside the dialog it is
        // about to show.
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            // This finds the newest visible modal form that was not open before. The result is
            // null until the dialog appears, so the tick returns and tries again 100 ms later.
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !before.Contains(f));
            if (form == null) return;
            // Disposing the timer before running act makes the handler run once only, even if act
            // opens further forms.
            timer.Dispose();
            act(form);
        };
        timer.Start();
    }

    /// <summary>Every element below root, through WinForms controls and UI toolkit children.</summary>
    static System.Collections.Generic.IEnumerable<object> All(object root)
    {
        // Only a WinForms Control contributes a Controls collection. Any other object starts with
        // no children.
        var children = root is Control ? ((Control)root).Controls.Cast<object>() : Enumerable.Empty<object>();
        // UI toolkit elements hold their children in a property named Children rather than in
        // Controls, so it is found by reflection.
        var prop = root.GetType().GetProperties().FirstOrDefault(p => p.Name == "Children");
        // The property is appended only when its value is enumerable. A Children property of any
        // other type is ignored.
        if (prop != null && prop.GetValue(root, null) is System.Collections.IEnumerable) children = children.Concat(((System.Collections.IEnumerable)prop.GetValue(root, null)).Cast<object>());
        // This yields a lazy pre-order walk: the root first, then each child's whole subtree. For
        // example, a form holding a panel with a button yields form, panel, button.
        return new[] { root }.Concat(children.SelectMany(All));
    }

    static void Choose(int index)
    {
        // Arms a handler for the next modal message box and clicks its ButtonMessage whose Index
        // matches. This must be called before the action that raises the box.
        OnNextForm(f => All(f).OfType<ButtonMessage>().First(b => b.Index == index).PerformClick());
    }

    /// <summary>The rows a list form shows, after which it is closed.</summary>
    static int Rows(Form f)
    {
        // The count is read from the first WrapDataView's DataSource before the form is closed.
        int rows = All(f).OfType<AdvUIControls.WrapDataView>().First().DataSource.Count;
        f.Close();
        return rows;
    }

    /// <summary>
    /// Suited to screens whose show call returns at once. The newest form that was not open before
    /// the call is returned, and Last throws if no form opened.
    /// </summary>
    static Form Shown(Action show)
    {
        var before = Application.OpenForms.Cast<Form>().ToList();
        show();
        return Application.OpenForms.Cast<Form>().Last(f => !before.Contains(f));
    }

    static void Press(object root, string name)
    {
        // Clicks the first UIButton in the tree with the given Name, which also covers toolkit
        // buttons found through Children.
        All(root).OfType<Renvaren.UIElements.UIButton>().First(b => b.Name == name).PerformClick();
    }

    [Fact]
    public void SettingsEditors_SaveTheTypedValue_TheCachedSettingsFollow()
    {
        var m = DoubleWeighingCatalogue.Configuration.Manager.Instance;
        // Each pair holds an editor's static Show and a getter that reads the cached setting the
        // editor changes.
        var editors = new Tuple<Action, Func<object>>[] {
            Tuple.Create<Action, Func<object>>(ADRCfgEditor.Show, () => m.ADRCfg.TicketCopiesNumberIN),
            Tuple.Create<Action, Func<object>>(DoubleWeighingCatalogue.PDR.Configuration.PDRCfgEditor.Show, () => m.PDRCfg.TicketCopiesNumber),
            Tuple.Create<Action, Func<object>>(DoubleWeighingCatalogue.PW.Configuration.PresetWeightCfgEditor.Show, () => m.PresetWeightCfg.TicketCopiesNumberIN),
            Tuple.Create<Action, Func<object>>(DoubleWeighingCatalogue.QUALETRO.Configuration.QUALETROCfgEditor.Show, () => m.QUALETROCfg.TicketCopiesNumberIN),
            Tuple.Create<Action, Func<object>>(CardEncodingCfgEditor.Show, () => m.CardEncodingCfg.Timeout),
            Tuple.Create<Action, Func<object>>(WeighingOperationCfgEditor.Show, () => m.WeighingOperationCfg.MinNet) };
        foreach (var editor in editors)
        {
            var f = Shown(editor.Item1);
            // The text box whose text equals the current setting value is taken to be the one
            // bound to it. Concatenating with "" turns the value into a string, so a null value
            // matches an empty box. The new value is 7.
            All(f).OfType<AdvUIControls.AdvUITextBox>().First(t => t.Text == "" + editor.Item2()).Text = "7";
            Press(f, "DMFORMuiButtonSaveClose");
            // Adding the form title to both sides makes a failure name the editor, while equal
            // settings still compare equal.
            Assert.Equal("7" + f.Text, editor.Item2() + f.Text);
        }
    }

    [Fact]
    public void Shortcuts_OpenTheirScreens_GetBackAsksForTheRecall()
    {
        var cmd = app.CreateCommand();
        // An open ADR first weighing, a PDR and a QUALETRO are stored so that the screens have
        // data to show.
        Weighings.Repository.Create(new Weighing { RecallCode = "R1", OperationType = WeighingDbManager.OperationTypeADR, Status = WeighingDbManager.StatusFirstWeighing }, cmd);
        DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.Repository.Create(new DoubleWeighingCatalogue.PDR.PDR { Code = "P1", PresetWeight = "500 kg" }, cmd);
        QUALETRODbManager.QUALETRODbMgr.Repository.Create(new QUALETRO { Code = "Q1", Description = "Gravel" }, cmd);
        int recalls = 0;
        // InitAdrRequested is reached through the type, so the counter is removed after the loop
        // to keep it from firing in other tests.
        EventHandler recall = (o, e) => recalls++;
        ADRList.InitAdrRequested += recall;
        var screens = new Shortcuts.Shortcut[] { new DoubleWeighingCatalogue.ADR.Shortcut.ADRShortcut("ADR", false), new DoubleWeighingCatalogue.PDR.Shortcut.PDRShortcut("PDR", false),
            new DoubleWeighingCatalogue.QUALETRO.Shortcut.QUALETROShortcut("QUALETRO", false), new DoubleWeighingCatalogue.Weighing.Shortcut.WeighingShortcut("Weighing", false) };
        foreach (var shortcut in screens)
        {
            var f = Shown(shortcut.PerformClick);
            // Only the ADR screen gets its GetBack button pressed, found by its localized text.
            // The single press should give exactly one recall request.
            if (shortcut.Name == "ADR") All(f).OfType<Renvaren.UIElements.UIButton>().First(b => b.Text == DoubleWeighingCatalogue.Localization.Resource.txt_GetBack).PerformClick();
            f.Close();
        }
        ADRList.InitAdrRequested -= recall;
        Assert.Equal(1, recalls);
        var totals = new Shortcuts.Shortcut[] { new CustomerTotShortcut("C", false), new GeneralTotShortcut("G", false), new PartialTotShortcut("Pa", false),
            new DoubleWeighingCatalogue.Total.PDR.PDRTotShortcut("PDR", false), new DoubleWeighingCatalogue.Total.Plate.PlateTotShortcut("Pl", false),
            new DoubleWeighingCatalogue.Total.Product.ProductTotShortcut("Pr", false), new DoubleWeighingCatalogue.Total.QUALETRO.QUALETROTotShortcut("Q", false) };
        int searches = 0;
        foreach (var shortcut in totals)
        {
            // Each totals shortcut shows a modal search form. The handler must be armed before
            // each click; it counts the form and closes it, so seven shortcuts should give seven
            // searches.
            OnNextForm(search => { searches++; Press(search, "DMFORMuiButtonClose"); });
            shortcut.PerformClick();
        }
        Assert.Equal(7, searches);
    }

    [Fact]
    public void ADRCodeEntry_ShowsThePlatesOpenWeighing_AndKeepsTheCode()
    {
        var cmd = app.CreateCommand();
        var plates = Catalogue.Configuration.Manager.Instance.PlateCfg;
        var adr = ADRCfgDbManager.ADRCfgDbMgr.Configuration;
        // Enabling the plate catalogue and the ADR plate code, and saving both, makes the editor
        // look the typed code up as a plate.
        plates.Enabled = adr.PlateCode = true;
        Catalogue.Plate.Configuration.PlateCfgDbManager.PlateCfgDbMgr.Update(plates);
        ADRCfgDbManager.ADRCfgDbMgr.Update(adr);
        Catalogue.Plate.PlateDbManager.PlateDbMgr.Repository.Create(new Catalogue.Plate.Plate { Code = "AB123", Description = "Blue truck" }, cmd);
        // The open first weighing uses the plate code as its recall code, so the plate lookup can
        // show it.
        Weighings.Repository.Create(new Weighing { RecallCode = "AB123", FirstWeight = "900 kg", Status = WeighingDbManager.StatusFirstWeighing, DateTimeIN = DateTime.Now }, cmd);
        try
        {
            using (var editor = new Editor(cmd))
            {
                editor.Show();
                All(editor).OfType<AdvUIControls.AdvUITextBox>().First().Text = "AB123";
                // The editor's private Enter handler is invoked by reflection with a null sender,
                // as pressing Enter in the code box would.
                typeof(Editor).GetMethod("uiTextBoxCode_EnterPressed", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(editor, new object[] { null, EventArgs.Empty });
                var shown = All(editor).OfType<AdvUIControls.AdvUILabel>().Select(l => l.Text).ToList();
                Assert.Contains("Blue truck", shown);
                Assert.Contains("900 kg", shown);
                // Saving should keep the typed code on the editor and leave the plate as the plate
                // manager's Current.
                Press(editor, "uiButtonSaveExit");
                Assert.Equal("AB123", editor.Code);
                Assert.Equal("Blue truck", Catalogue.Plate.PlateDbManager.PlateDbMgr.Current.Description);
            }
        }
        finally
        {
            // The settings are switched off again and the current plate is cleared, since this
            // state lives in singletons that outlast this test.
            plates.Enabled = adr.PlateCode = false;
            Catalogue.Plate.Configuration.PlateCfgDbManager.PlateCfgDbMgr.Update(plates);
            ADRCfgDbManager.ADRCfgDbMgr.Update(adr);
            Catalogue.Plate.PlateDbManager.PlateDbMgr.Current = null;
        }
    }

    [Fact]
    public void QUALETRODelete_AsksWhetherToDropTheWeighingDataToo()
    {
        var cmd = app.CreateCommand();
        var list = QUALETROListManager.QUALETROListMgr;
        // Each of two codes gets a QUALETRO row and a linked weighing-data row.
        foreach (string code in new[] { "Q1", "Q2" })
        {
            QUALETRODbManager.QUALETRODbMgr.Repository.Create(new QUALETRO { Code = code, Description = "Gravel" }, cmd);
            QUALETROWeighingDbManager.QUALETROWeighingDbMgr.Repository.Create(new QUALETROWeighing { RecallCode = code, Id = 1 }, cmd);
        }
        // Answer 1 is given for Q1 and answer 0 for Q2. The asserts expect Q1 itself to remain, Q2
        // to be deleted, and no weighing-data rows to be left for either code.
        Choose(1);
        Assert.Equal(1, list.Delete(QUALETRODbManager.QUALETRODbMgr.Repository.SelectByCode("Q1", cmd), cmd));
        Choose(0);
        Assert.Equal(1, list.Delete(QUALETRODbManager.QUALETRODbMgr.Repository.SelectByCode("Q2", cmd), cmd));
        Assert.Equal(new[] { "Q1" }, QUALETRODbManager.QUALETRODbMgr.Select(0, 0, "Code", true, "", cmd).Select(q => q.Code));
        Assert.Equal(0, QUALETROWeighingDbManager.QUALETROWeighingDbMgr.Repository.Count("", cmd));
    }

    [Fact]
    public void TotalsByCode_OneLinePerProductPlateAndRecallCode()
    {
        var cmd = app.CreateCommand();
        // Two completed weighings share product P1 but differ in plate, recall code and operation
        // type (one PDR, one QUALETRO). Each nets 5 kg.
        foreach (var w in new[] { new Weighing { ProductCode = "P1", PlateCode = "AB1", RecallCode = "R1", OperationType = WeighingDbManager.OperationTypePDR },
            new Weighing { ProductCode = "P1", PlateCode = "AB2", RecallCode = "R2", OperationType = WeighingDbManager.OperationTypeQUALETRO } })
        {
            w.NetWeight = "5 kg"; w.Status = WeighingDbManager.StatusSecondWeighing;
            Weighings.Repository.Create(w, cmd);
        }
        // Formats each totals line as "code net count" and joins the lines with commas. For
        // example, the product total adds 5 kg and 5 kg into "P1 10 kg 2", while the PDR and
        // QUALETRO totals each count only the weighing of their own operation type.
        Func<DoubleWeighingCatalogue.Total.ADoubleWeighingTotalDbManager, string> lines = t => string.Join(",", t.Select(0, 0, null, true, "", cmd).Select(i => i.Code + " " + i.Net + " " + i.WeighingNumber));
        Assert.Equal("P1 10 kg 2", lines(DoubleWeighingCatalogue.Total.Product.ProductTotalDbManager.ProductTotalDbMgr));
        Assert.Equal("AB1 5 kg 1,AB2 5 kg 1", lines(DoubleWeighingCatalogue.Total.Plate.PlateTotalDbManager.PlateTotalDbMgr));
        Assert.Equal("R1 5 kg 1", lines(DoubleWeighingCatalogue.Total.PDR.PDRTotalDbManager.PDRTotalDbMgr));
        Assert.Equal("R2 5 kg 1", lines(DoubleWeighingCatalogue.Total.QUALETRO.QUALETROTotalDbManager.QUALETROTotalDbMgr));
    }

    [Fact]
    public void Screens_ShowTheirData()
    {
        // The second weight has leading spaces, and the label is expected to show it trimmed as
        // "1250 kg".
        var details = new WeighingZoomInTemplate5 { DataContext = new Weighing { FirstScale = "0", FirstWeight = "0.50 kg", SecondWeight = "  1250 kg" } };
        // The value labels are private fields, so they are read by reflection.
        Assert.Equal(new[] { "0", "0.50 kg", "1250 kg" }, new[] { "uiLabelFirstScaleValue", "uiLabelFirstWeightValue", "uiLabelSecondWeightValue" }
            .Select(n => ((AdvUIControls.AdvUILabel)typeof(WeighingZoomInTemplate5).GetField(n, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(details)).Text));
        var cmd = app.CreateCommand();
        // A completed weighing and an open ADR weighing give the weighing list two rows, but the
        // ADR list shows only the ADR one.
        Completed("C1", "10 kg", DateTime.Now);
        Weighings.Repository.Create(new Weighing { RecallCode = "R1", OperationType = WeighingDbManager.OperationTypeADR, Status = WeighingDbManager.StatusFirstWeighing }, cmd);
        DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.Repository.Create(new DoubleWeighingCatalogue.PDR.PDR { Code = "P1", PresetWeight = "500 kg" }, cmd);
        CardEncodingDbManager.CardEncodingDbMgr.Repository.Create(new CardEncoding { CardCode = "K1", UserCode = "12" }, cmd);
        Assert.Equal(2, Rows(Shown(WeighingList.Show)));
        Assert.Equal(1, Rows(Shown(() => ADRList.Show(false))));
        Assert.Equal(1, Rows(Shown(() => DoubleWeighingCatalogue.PDR.PDRList.Show(false))));
        int cards = 0;
        // This list is shown modally, so its rows are counted by an armed handler that also closes
        // it.
        OnNextForm(f => cards = Rows(f));
        CardEncodingList.Show(false);
        Assert.Equal(1, cards);
        var layouts = Shown(DoubleWeighingCatalogue.Configuration.Layouts.LayoutsCfgEditor.Show);
        Assert.Contains(All(layouts).OfType<AdvUIControls.AdvUITextBox>(), c => c.Text == "pdroutput.xml");
        layouts.Close();
        // The preset weight editor is modal. The handler types 450 into its first text box and
        // clicks the OK button before the editor is shown.
        OnNextForm(f => { All(f).OfType<AdvUIControls.AdvUITextBox>().First().Text = "450"; All(f).OfType<ButtonMessage>().First(b => b.Result == DialogResult.OK).PerformClick(); });
        DoubleWeighingCatalogue.PW.PresetWeightEditor.Show();
        Assert.Equal("450", DoubleWeighingCatalogue.PW.PresetWeightManager.PresetWeightMgr.Current.InputWeight);
        // The initial check code is set before the barcode form, as the card rules that filter the
        // read value depend on it.
        DoubleWeighingCatalogue.Configuration.Manager.Instance.CardEncodingCfg.InitialCheckCode = 3;
        using (var test = new DW_BarcodeFilterTestForm())
        {
            test.Show();
            // The reader manager's private event handler is invoked with an XML Number element, as
            // a scanner read would arrive. The form should then show that number in a label.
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
        // Deleting the printer's output file first means the later read holds only what this test
        // printed.
        File.Delete(paper);
        // The steps run in this order: start the printer service, load the local configuration
        // through a private method, create the Printer1 device, then load the print layouts.
        PrinterService.Instance.Start();
        typeof(ManagedFramework.ConfigurationSystem.ConfigurationManager).GetMethod("LoadLocalUMF", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(ManagedFramework.ConfigurationSystem.ConfigurationManager.Instance, null);
        PrinterService.Instance.CreatePrinterDevice("Printer1", new ManagedFramework.Device.Printer.NativePrinter.NativePrinterDriver("Printer", "Printer1"));
        LayoutManager.Instance.LoadPrintLayouts();
        Completed("C1", "10 kg", new DateTime(2024, 5, 1));
        var cmd = app.CreateCommand();
        QUALETRODbManager.QUALETRODbMgr.Repository.Create(new QUALETRO { Code = "Q1", Description = "Gravel" }, cmd);
        DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.Repository.Create(new DoubleWeighingCatalogue.PDR.PDR { Code = "P1", PresetWeight = "500 kg" }, cmd);
        CardEncodingDbManager.CardEncodingDbMgr.Repository.Create(new CardEncoding { CardCode = "K1", UserCode = "12" }, cmd);
        // Each archive holds one row here, and each list print is expected to return 1.
        Assert.Equal(1, Weighings.Print("Id", true, "", cmd));
        Assert.Equal(1, QUALETRODbManager.QUALETRODbMgr.Print("Code", true, "", cmd));
        Assert.Equal(1, DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.Print("Code", true, "", cmd));
        Assert.Equal(1, CardEncodingDbManager.CardEncodingDbMgr.Print("CardCode", true, "", cmd));
        Assert.Equal(1, CustomerTotalDbManager.CustomerTotalDbMgr.Print("CustomerCode", true, "", cmd));
        // The raw WHERE clause selects the single completed weighing of customer C1.
        var w = Weighings.Repository.Select("WHERE CustomerCode = 'C1'", cmd);
        int reprints = 0;
        Weighings.TicketReprinting += (o, e) => reprints++;
        // Answer 1 is given on the first reprint question and 0 on the second. Both prints return
        // 1, but only one should raise TicketReprinting.
        foreach (int choice in new[] { 1, 0 })
        {
            Choose(choice);
            Assert.Equal(1, Weighings.Print(w, cmd));
        }
        Assert.Equal(1, reprints);
        string printed = File.ReadAllText(paper);
        // The customer total is printed on separate lines, hence the "\n" joins in the last
        // fragment.
        foreach (string line in new[] { "Net 10 kg", "Code Q1", "Preset weight 500 kg", "Card code K1", "Code C1\nNet 10 kg\nWeighings 1" })
            Assert.Contains(line, printed);
        // Splitting on the marker gives one more piece than there are occurrences. For example, "a
        // Customer C1 b Customer C1" splits into 3 pieces, so 2 occurrences.
        Assert.Equal(2, printed.Split(new[] { "Customer C1" }, StringSplitOptions.None).Length - 1);
    }

    [Fact]
    public void Export_WritesTheClosedWeighings_DeletesThoseNotPendingTransmission_PurgesOldOnes()
    {
        var cmd = app.CreateCommand();
        // C1 is closed 60 days ago and still has a pending transmission, C2 is closed now, and C3
        // has only its first weighing.
        Completed("C1", "10 kg", DateTime.Now.AddDays(-60));
        Transmissions.Instance.Repository.Create(new PrintedDataString.PrDataStr { IdWeighing = Weighings.Repository.GetLastId(cmd) }, cmd);
        Completed("C2", "7 kg", DateTime.Now);
        Weighings.Repository.Create(new Weighing { CustomerCode = "C3", Status = WeighingDbManager.StatusFirstWeighing }, cmd);
        // As CSV's export manager: the weighings closed since the last export, the file, then their deletion.
        var closed = Weighings.Load(null, cmd);
        // The file holds a header plus one line for each closed weighing, C1 and C2, so 3 lines.
        // Open C3 is left out.
        string[] file = File.ReadAllLines(Weighings.AutomaticExportCSV(Dir, closed, cmd));
        Assert.StartsWith("Id;Serial number IN;", file[0]);
        Assert.Equal(3, file.Length);
        // Only C2 is deleted, because C1 is still pending transmission. That leaves C1 and open
        // C3.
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
            // The CSV config is a singleton, so the limit is set back to 0 for the other tests.
            export.DelWeighingOlderThan = 0;
        }
        Assert.Equal(new[] { "C1", "C3" }, Weighings.Repository.ToList(0, 0, "Id", true, "", cmd).Select(w => w.CustomerCode));
    }

    /// <summary>With the first weighing's date among the CSV column exclusions, the export leaves out its header with its values.</summary>
    [Fact]
    public void Export_WithTheFirstDateExcluded_EachValueStaysUnderItsHeader()
    {
        var cmd = app.CreateCommand();
        Completed("C1", "10 kg", DateTime.Now);
        var export = CSV.Config.Instance.ConfigWeighingExport;
        // The current exclusions are saved so they can be restored afterwards on the shared
        // config.
        string exclusions = export.ColumnExclusions;
        export.ColumnExclusions = "FirstDate";
        try
        {
            string[] file = File.ReadAllLines(Weighings.AutomaticExportCSV(Dir, Weighings.Load(null, cmd), cmd));
            // Equal field counts show that the header and its values were dropped together. For
            // example, a 10-field header over a 10-field row.
            Assert.Equal(file[0].Split(';').Length, file[1].Split(';').Length);
        }
        finally
        {
            export.ColumnExclusions = exclusions;
        }
    }

    [Fact]
    public void WeighingArchive_StoresTheFirstWeighingThenCompletesIt()
    {
        var cmd = app.CreateCommand();
        // Each test has a fresh database, so the archive is empty and there is no last id yet.
        Assert.Null(Weighings.Repository.GetLastId(cmd));
        Weighings.Repository.Create(new Weighing { RecallCode = "A1", FirstWeight = "1200 kg", Status = WeighingDbManager.StatusFirstWeighing, DateTimeIN = new DateTime(2024, 5, 1, 8, 0, 0) }, cmd);
        int id = Weighings.Repository.GetLastId(cmd).Value;
        var w = Weighings.Repository.Select("WHERE Id = " + id, cmd);
        Assert.Equal(new object[] { "A1", "1200 kg", new DateTime(2024, 5, 1, 8, 0, 0) }, new object[] { w.RecallCode, w.FirstWeight, w.DateTimeIN });
        w.SecondWeight = "400 kg"; w.NetWeight = "800 kg"; w.Status = WeighingDbManager.StatusSecondWeighing;
        Assert.Equal(1, Weighings.Repository.Update(w, cmd));
        w = Weighings.Repository.Select("WHERE RecallCode = 'A1'", cmd);
        // Status is stored as a string, so StatusSecondWeighing reads back as "SecondWeighing".
        Assert.Equal(new[] { "400 kg", "800 kg", "SecondWeighing" }, new[] { w.SecondWeight, w.NetWeight, w.Status });
        Assert.Equal(1, Weighings.Repository.Delete(w, cmd));
        Assert.Equal(0, Weighings.Repository.Count("", cmd));
    }

    [Fact]
    public void Totals_SumTheCompletedWeighingsByCustomerAndInAll()
    {
        var day = new DateTime(2024, 5, 1);
        // C1 nets 10 + 5 = 15 kg over 2 weighings and C2 nets 7 kg over 1. The open 99 kg weighing
        // is excluded, so the general total is 22 kg over 3 weighings.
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
        // One weighing is dated yesterday. The partial reset then happens, and the next weighing
        // is dated a minute ahead so that it falls after the reset instant. Only that 4 kg
        // weighing should count.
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
        // These are the values of a fresh configuration row.
        Assert.Equal(new object[] { "SingleInstance", "Always", "Always", 3, false }, new object[] { cfg.Instance, cfg.IncreaseProgressiveNumber, cfg.PrintProgressiveNumber, cfg.MaxReprintNumber, cfg.OfflineMode });
        // Printing the progressive number is set to Input and increasing it to Output. After
        // saving, the stored value reads "Input", and both print checks are expected to be false.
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
        // By default the ADR config prints always and is enabled. Enabled is nullable, hence
        // .Value.
        Assert.Equal(ADRCfgDbManager.ADRCfgDbMgr.PrintAlways, cfg.PrintEnabled);
        Assert.True(cfg.Enabled.Value);
        // A layout name of 41 characters is expected to make the repository update throw
        // ArgumentException.
        cfg.MainPrinterTicketLayoutIN = new string('x', 41);
        Assert.Throws<ArgumentException>(() => ADRCfgDbManager.ADRCfgDbMgr.Repository.Update(cfg));
    }

    [Fact]
    public void ADR_RecallCodeFindsTheOpenWeighing_AndDeletingTheWeighingDropsItsDependents()
    {
        var cmd = app.CreateCommand();
        Weighings.Repository.Create(new Weighing { RecallCode = "R7", FirstWeight = "900 kg", Status = WeighingDbManager.StatusFirstWeighing }, cmd);
        int id = Weighings.Repository.GetLastId(cmd).Value;
        // An ADR row and a transmission both refer to the open weighing by its id.
        ADRDbManager.ADRDbMgr.Repository.Create(new ADR { RecallCode = "R7", Id = id }, cmd);
        Transmissions.Instance.Repository.Create(new PrintedDataString.PrDataStr { IdWeighing = id }, cmd);
        Assert.True(ADRDbManager.ADRDbMgr.SetCurrentByCode("R7", cmd));
        Assert.Equal("900 kg", ADRDbManager.ADRDbMgr.SelectWeighing("R7", cmd).FirstWeight);
        // Deleting the weighing should also remove its ADR row and its transmission.
        Assert.Equal(1, Weighings.Delete("WHERE RecallCode = 'R7'", cmd));
        Assert.Null(ADRDbManager.ADRDbMgr.SelectByRecallCode("R7", cmd));
        Assert.Equal(0, Transmissions.Instance.Repository.Count("", cmd));
    }

    [Fact]
    public void PDR_CodeSelectsItsProductAndCustomer()
    {
        var cmd = app.CreateCommand();
        Catalogue.Product.ProductDbManager.ProductDbMgr.Repository.Create(new Catalogue.Product.Product { Code = "P7", Description = "Sand" }, cmd);
        // The PDR row links to product P7 and customer C9. No customer row is stored, yet the
        // customer manager's Current should carry code C9.
        DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.Repository.Create(new DoubleWeighingCatalogue.PDR.PDR { Code = "D1", Product = "P7", Customer = "C9", PresetWeight = "500 kg" }, cmd);
        Assert.False(DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.SetCurrentByCode("D2", cmd));
        Assert.True(DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.SetCurrentByCode("D1", cmd));
        Assert.Equal("Sand", Catalogue.Product.ProductDbManager.ProductDbMgr.Current.Description);
        Assert.Equal("C9", Catalogue.Customer.CustomerDbManager.CustomerDbMgr.Current.Code);
        // The product, customer and PDR selections live in singletons and are cleared for the
        // other tests.
        Catalogue.Product.ProductDbManager.ProductDbMgr.Current = null;
        Catalogue.Customer.CustomerDbManager.CustomerDbMgr.Current = null;
        DoubleWeighingCatalogue.PDR.PDRDbManager.PDRDbMgr.ResetCurrent(false);
    }

    [Fact]
    public void QUALETRO_CodeRecallsItsPendingFirstWeighing()
    {
        var cmd = app.CreateCommand();
        QUALETRODbManager.QUALETRODbMgr.Repository.Create(new QUALETRO { Code = "Q1", Description = "Gravel" }, cmd);
        // The code is found, but with no linked weighing the weighing manager's Current stays
        // null.
        Assert.True(QUALETRODbManager.QUALETRODbMgr.SetCurrentByCode("Q1", cmd));
        Assert.Null(WeighingDbManager.WeighingDbMgr.Current);
        Weighings.Repository.Create(new Weighing { RecallCode = "Q1", FirstWeight = "700 kg", Status = WeighingDbManager.StatusFirstWeighing }, cmd);
        // Linking a first weighing to Q1 makes the next selection of Q1 recall it as the current
        // weighing.
        QUALETROWeighingDbManager.QUALETROWeighingDbMgr.Repository.Create(new QUALETROWeighing { RecallCode = "Q1", Id = Weighings.Repository.GetLastId(cmd) }, cmd);
        Assert.True(QUALETRODbManager.QUALETRODbMgr.SetCurrentByCode("Q1", cmd));
        Assert.Equal("700 kg", WeighingDbManager.WeighingDbMgr.Current.FirstWeight);
        Assert.False(QUALETRODbManager.QUALETRODbMgr.SetCurrentByCode("Q2", cmd));
        // Cleared on a caller's command (as a list does), the recalled weighing goes with it.
        QUALETRODbManager.QUALETRODbMgr.SetCurrent(null, cmd);
        Assert.Null(WeighingDbManager.WeighingDbMgr.Current);
    }

    [Fact]
    public void PrintedDataString_IsAFixedWidthRecordEndingInACarriageReturn()
    {
        var cmd = app.CreateCommand();
        // Operation type 1 and a net of "8.5 kg" give the values traced in the record checks
        // below.
        Weighings.Repository.Create(new Weighing { OperationType = 1, FirstWeight = "12.5 kg", NetWeight = "8.5 kg", Status = WeighingDbManager.StatusSecondWeighing }, cmd);
        int id = Weighings.Repository.GetLastId(cmd).Value;
        string record = Transmissions.Instance.CreatePrDataStr(id, false, "Comma");
        // The record starts with "$", the id right-aligned in 6 characters, a space and the
        // operation type. For example, id 1 gives "$     1 1".
        Assert.StartsWith("$" + id.ToString().PadLeft(6) + " 1", record);
        // The net is right-aligned, uses the comma separator passed in, has no space before the
        // unit, and the record ends in a carriage return.
        Assert.EndsWith("      8,5kg\r", record);
        // An id with no weighing behind it gives no record.
        Assert.Null(Transmissions.Instance.CreatePrDataStr(id + 1, false, "Comma"));
        // Before a batch the transmissions of weighings no longer in the archive are dropped.
        Transmissions.Instance.Repository.Create(new PrintedDataString.PrDataStr { IdWeighing = id }, cmd);
        Transmissions.Instance.Repository.Create(new PrintedDataString.PrDataStr { IdWeighing = id + 1 }, cmd);
        // Only the transmission for id + 1 refers to a missing weighing, so one row is dropped.
        Assert.Equal(1, Transmissions.Instance.DeleteNotReferredWeighings());
    }

    [Fact]
    public void CardEncoding_CbCardRules_AndTheLastUserCode()
    {
        DoubleWeighingCatalogue.Configuration.Manager.Instance.CardEncodingCfg.InitialCheckCode = 3;
        var cards = CardEncodingCfgDbManager.CardEncodingCfgDbMgr;
        // The four inputs differ in length, first digit, and one digit of the second group of six.
        // The error message names the first six digits and the next six.
        Assert.True(cards.IsCbCard("3012343012349"));
        Assert.False(cards.IsCbCard("301234"));
        Assert.False(cards.IsCbCard("4012344012349"));
        Assert.False(cards.IsCbCard("3012343012359"));
        Assert.Equal("Galrania card not symmetrical 301234 301235", cards.LastError);
        var cmd = app.CreateCommand();
        // An empty archive reports 0 as the last user code. After a card with user code "12", it
        // reports 12 as a number, while the stored UserCode stays the string "12".
        Assert.Equal(0, CardEncodingDbManager.CardEncodingDbMgr.Repository.GetLastUserCode(cmd));
        CardEncodingDbManager.CardEncodingDbMgr.Repository.Create(new CardEncoding { CardCode = "C1", UserCode = "12" }, cmd);
        Assert.Equal(12, CardEncodingDbManager.CardEncodingDbMgr.Repository.GetLastUserCode(cmd));
        Assert.Equal("12", CardEncodingDbManager.CardEncodingDbMgr.Repository.SelectByCode("C1", cmd).UserCode);
        // Item1 of the filtered value is expected to be "1234".
        Assert.Equal("1234", cards.FilterValue("3012343012349", false).Item1);
    }
}

/// <summary>The printed-data-string manager as 018's PrDataStrManager joins it to the weighings archive.</summary>
class Transmissions : PrintedDataString.PrDataStrDbManager
{
    /// <summary>
    /// The only instance. The private constructor registers it with SetManager, which happens when
    /// Instance is first touched.
    /// </summary>
    public static readonly Transmissions Instance = new Transmissions();
    Transmissions() { SetManager(this); }
    /// <summary>
    /// Records are built by the weighing manager from the weighings archive, so each transmission
    /// is formatted from its weighing row.
    /// </summary>
    public override string CreatePrDataStr(int idWeighing, bool checksum, string decimalSeparator) { return WeighingDbManager.WeighingDbMgr.CreatePrDataStr(idWeighing, checksum, decimalSeparator); }
    public override string CreatePrDataStrFromCurrentWeighing(bool checksum, string decimalSeparator) { return null; }
    /// <summary>
    /// The CSV writers do nothing, and the loaders below return null, so only the repository,
    /// record building and cleanup of this manager are exercised.
    /// </summary>
    protected override void writeCSVHeader(StreamWriter file, System.Data.IDbCommand command) { }
    protected override void writeCSVItem(StreamWriter file, PrintedDataString.PrDataStr item, System.Data.IDbCommand command) { }
    public override System.Collections.Generic.List<PrintedDataString.PrDataStr> Load(DateTime? datetime) { return null; }
    public override System.Collections.Generic.List<PrintedDataString.PrDataStr> Load(DateTime? datetime, System.Data.IDbCommand command) { return null; }
    public override System.Collections.Generic.List<PrintedDataString.PrDataStr> Load_FromTo(DateTime? f, bool fe, DateTime? t, bool te) { return null; }
}
