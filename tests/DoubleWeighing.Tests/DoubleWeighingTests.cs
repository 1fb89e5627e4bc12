/*
 * Runs the DoubleWeighing plugin in-process and checks its weighings, badge reads, remote and
 * dispatcher commands, screens and exports end to end. The Plugin fixture starts the framework
 * services and the plugin once, then waits for the OneScale main screen; xUnit shares that single
 * instance across every test in DoubleWeighingTests and disposes it after the last one. Tests set
 * the scale reading with Load, raise inputs and badge reads by appending lines to the State file,
 * change settings through the configuration managers, and reach the screen's thread with Invoke or
 * BeginInvoke. Because the database and the plugin state outlive each test, tests note LastId
 * before acting and restore their settings in finally blocks.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using DoubleWeighingCatalogue.ADR;
using DoubleWeighingCatalogue.ADR.Configuration;
using DoubleWeighingCatalogue.PDR;
using DoubleWeighingCatalogue.Weighing;
using ManagedFramework.Device.Printer;
using SyneRia.NativePrinter.Configuration;
using System.IO;
using ManagedFramework.Plugin;
using TransmissionManager;
using IO_Manager.Input.WeighingOp.Configuration;
using Catalogue.Customer;
using DoubleWeighingCatalogue.CardEncoding.Configuration;
using EditableObjectForm = AdvUIDataManager.List.EditableObjectForm<DoubleWeighingCatalogue.Weighing.Weighing>;
using Xunit;

/// <summary>The plugin started as ManagedFramework starts it from its Manifest.xml, on the device stand-ins.</summary>
public class Plugin : Devices, IDisposable
{
    /// <summary>
    /// The tests read this file back to see what the main printer, aliased Printer1, printed.
    /// </summary>
    public readonly string Paper = "/FlashDisk/Public/NativeFramework/Printer.Printer1.txt";

    public Plugin()
    {
        // ManagedFramework's start around the plugins: its system folders, event server (input edges), card reader
        // and device services, the plugins, then the native hardware configuration (printers, inputs).
        typeof(List).Assembly.GetType("ManagedFramework.Program").GetMethod("createSystemDirectory", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        ManagedFramework.Sys.EventManager.Instance.StartEventManagerThread();
        int port = Path.EnvironmentInfo.Instance.MFServerPortNumber;
        // The listener is given the protocol provider for the same port number it listens on.
        ManagedFramework.Net.Sockets.TcpListener.Instance = new ManagedFramework.Net.Sockets.TcpListener(port, ManagedFramework.ServerProtocol.ProtocolProviderFactory.Instance.GetProtocolProvider(port));
        ManagedFramework.Device.Reader.Manager.Instance.SubscribeToUMFEvent();
        ManagedFramework.Device.InputOutput.IOService.Instance.Start();
        PrinterService.Instance.Start();
        // The plugin list as the host makes it from the Manifest.xml files (their DLLs are this process's).
        List.Instance.Add(new ManagedFramework.Plugin.Plugin { Name = "ManagedFramework", Assembly = typeof(List).Assembly });
        Assembly dw = typeof(DoubleWeighing.Logic.Manager).Assembly;
        // Passing true to Activator.CreateInstance lets it call a non-public constructor; the
        // processor is started before the local configuration is loaded below.
        List.Instance.Add(new ManagedFramework.Plugin.Plugin { Name = "DoubleWeighing", Assembly = dw, Processor = (IPluginProcessor)Activator.CreateInstance(dw.GetType("DoubleWeighing.Start"), true) });
        List.Instance["DoubleWeighing"].Processor.Start();
        typeof(ManagedFramework.ConfigurationSystem.ConfigurationManager).GetMethod("LoadLocalUMF", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(ManagedFramework.ConfigurationSystem.ConfigurationManager.Instance, null);
        // Init runs after LoadLocalUMF, once the native configuration is in place.
        PrinterService.Instance.Init();
        // Polls up to 300 times at 100 ms, 30 s in all, for a visible OneScale; it does not throw
        // on timeout, so a slow start shows up as failures in the tests themselves.
        for (int i = 0; i < 300 && !Application.OpenForms.OfType<DoubleWeighing.UI.OneScale>().Any(f => f.Visible); i++)
            Thread.Sleep(100);
    }

    /// <summary>
    /// Because the class lists IDisposable again, the interface calls this new Dispose rather than
    /// the base one; it disposes the base first and then closes the main screen.
    /// </summary>
    public new void Dispose()
    {
        base.Dispose();
        var form = DesignPatterns.Singleton<DoubleWeighing.UI.OneScale>.Instance;
        // The screen belongs to its own UI thread, so Close is marshalled there with Invoke.
        form.Invoke(new Action(form.Close));
    }
}

/// <summary>
/// IClassFixture gives every test here the same Plugin, created before the first test and disposed
/// after the last.
/// </summary>
public class DoubleWeighingTests : IClassFixture<Plugin>
{
    readonly Plugin plugin;

    public DoubleWeighingTests(Plugin plugin)
    {
        this.plugin = plugin;
    }

    static string Remote(string command)
    {
        // The command goes through the same processor a remote client's command would, with null
        // for the other three arguments; the reply is the string the client would receive, such as
        // "OK" or "??".
        return RemoteCommands.Instance.ProcessCommand(command, null, null, null);
    }

    static void WaitWeighing()
    {
        // The 500 ms pause gives a weighing just requested time to raise ImWeighing; the loop then
        // waits up to 30 s for the flag to drop and returns without failing if it never does.
        Thread.Sleep(500);
        for (int i = 0; i < 300 && DoubleWeighing.Logic.Manager.ImWeighing; i++)
            Thread.Sleep(100);
    }

    /// <summary>With ADR on, PR weighs the truck in under a new recall code and prints its entry ticket on the
    /// main printer; after the scale was unloaded and the recall code selected, PR weighs it out on the same
    /// archive record. PA gives the last weight, CP clears it.</summary>
    [Fact]
    public void RemoteWeighing_InThenOutByRecallCode_StoresTheArchiveAndTheLastWeight()
    {
        var adr = ADRCfgDbManager.ADRCfgDbMgr.Configuration;
        adr.Enabled = true;
        adr.MainPrinterTicketLayoutIN = "dwticket.xml";
        ADRCfgDbManager.ADRCfgDbMgr.Update(adr);
        var printer = PrinterCfgDbManager.PrinterCfgDbMgr.Configuration;
        printer.MainPrinterAlias = "Printer1";
        PrinterCfgDbManager.PrinterCfgDbMgr.Update(printer);
        // Backslashes are turned into slashes before the file name is appended.
        string layout = Path.EnvironmentInfo.Instance.CustomPrintLayoutFolder.Replace('\\', '/') + "/dwticket.xml";
        // The layout prints a single line: the text "Code", a space, then the weighing's
        // RecallCode, which is what the test later looks for in the paper file.
        File.WriteAllText(layout, "<Layout Name=\"DW\"><PrintModel Name=\"\" Type=\"Text\" Paper=\"Ticket\" Orientation=\"Portrait\" /><CommandsList>"
            + "<Command><DoubleField Separator=\" \"><LeftField><LeftText Name=\"Code\" /></LeftField><RightField><RightValue Name=\"RecallCode\" /></RightField></DoubleField></Command></CommandsList></Layout>");
        // Reloads the layouts so that dwticket.xml, named as the entry ticket, is known before PR
        // prints.
        PrinterManager.LoadLayouts();
        try
        {
            plugin.Load("20.00");
            Assert.Equal("OK", Remote("PR"));
            WaitWeighing();
            // The newest record still in FirstWeighing is the one this PR created.
            Weighing first = WeighingDbManager.WeighingDbMgr.Repository.Select("WHERE Status = 'FirstWeighing' ORDER BY Id DESC");
            Assert.False(string.IsNullOrEmpty(first.RecallCode));
            Assert.Contains("Code " + first.RecallCode, File.ReadAllText(plugin.Paper));
            // PA replies with the last weight padded with leading spaces, followed by its unit and
            // "PA".
            Assert.Equal("    20.00 kg PA", Remote("PA"));
            Assert.Equal("OK", Remote("CP"));
            Assert.Null(DoubleWeighing.Logic.Manager.Instance.LastWeight);

            plugin.Load("0.00");
            // The 2 s at 0.00 let the plugin see an empty scale before the truck comes back at
            // 35.00 for its second weighing.
            Thread.Sleep(2000);
            plugin.Load("35.00");
            // SetCurrentByCode returns false when no record has that recall code.
            Assert.True(ADRDbManager.ADRDbMgr.SetCurrentByCode(first.RecallCode));
            Assert.Equal("OK", Remote("PR"));
            WaitWeighing();
            Weighing second = WeighingDbManager.WeighingDbMgr.Repository.Select("WHERE Id = " + first.Id);
            Assert.Equal("SecondWeighing", second.Status);
            // The exit weighing is stored on the same record, and the record keeps its entry
            // weight.
            Assert.Equal(first.FirstWeight, second.FirstWeight);
            Assert.Equal(second.SecondWeight, DoubleWeighing.Logic.Manager.Instance.LastWeight);
        }
        finally
        {
            // Whether or not the test passed, ADR is switched off, the ticket layout and printer
            // alias are cleared, and the layout file is deleted.
            adr.Enabled = false;
            adr.MainPrinterTicketLayoutIN = null;
            printer.MainPrinterAlias = null;
            PrinterCfgDbManager.PrinterCfgDbMgr.Update(printer);
            ADRCfgDbManager.ADRCfgDbMgr.Update(adr);
            File.Delete(layout);
        }
    }

    static bool Wait(Func<bool> condition)
    {
        // Polls up to 100 times at 100 ms, 10 s in all, then checks once more and returns that
        // result, so the caller's Assert.True turns a timeout into a failure.
        for (int i = 0; i < 100 && !condition(); i++)
            Thread.Sleep(100);
        return condition();
    }

    static int? LastId()
    {
        // Null when the archive holds no record, since ?. stops at a null Select; comparing the
        // values before and after shows a new record whatever the archive already held.
        return WeighingDbManager.WeighingDbMgr.Repository.Select("ORDER BY Id DESC")?.Id;
    }

    /// <summary>A change of the weighing input (here digital input 1, set in the configuration and taken up by
    /// the host's Stop/SetUp) weighs the load in as PR does.</summary>
    [Fact]
    public void WeighingInput_StartsAWeighing()
    {
        var input = InputWeighingCfgDbManager.InputWeighingCfgDbMgr.Configuration;
        input.InputNumber = "1";
        InputWeighingCfgDbManager.InputWeighingCfgDbMgr.Update(input);
        IPluginProcessor processor = List.Instance["DoubleWeighing"].Processor;
        // Stop and then SetUp make the processor take up the new input number.
        processor.Stop();
        processor.SetUp();
        int? last = LastId();
        try
        {
            plugin.Load("0.00");
            Thread.Sleep(2000);
            // Appending this line to the State file is how the test raises input 1.
            File.AppendAllText(plugin.State, "Input1=1\n");
            // A new highest Id means the input started a weighing.
            Assert.True(Wait(() => LastId() != last));
            WaitWeighing();
        }
        finally
        {
            // Puts the scale back at 20.00, the reading the other finally blocks leave as well.
            plugin.Load("20.00");
            input.InputNumber = null;
            InputWeighingCfgDbManager.InputWeighingCfgDbMgr.Update(input);
            // Stop and SetUp run again so the processor drops the cleared input.
            processor.Stop();
            processor.SetUp();
        }
    }

    /// <summary>A badge read while the main screen shows selects the customer it is linked to and, with automatic
    /// weighing on, weighs the truck in for that customer.</summary>
    [Fact]
    public void Badge_SelectsItsCustomerAndWeighs()
    {
        var card = CardEncodingCfgDbManager.CardEncodingCfgDbMgr.Configuration;
        string codeType = card.CodeType, linkType = card.LinkType;
        // AutoWeighing is set before the helper runs, because the helper's Update is what stores
        // it.
        card.AutoWeighing = true;
        LinkBadgesToCustomer4711(card);
        int? last = LastId();
        try
        {
            plugin.Load("0.00");
            Thread.Sleep(2000);
            File.AppendAllText(plugin.State, "Badge=4711\n");
            Assert.True(Wait(() => LastId() != last));
            WaitWeighing();
            // The newest record carries the customer the badge is linked to.
            Assert.Equal("4711", WeighingDbManager.WeighingDbMgr.Repository.Select("ORDER BY Id DESC").CustomerCode);
        }
        finally
        {
            plugin.Load("20.00");
            card.CodeType = codeType;
            card.LinkType = linkType;
            card.AutoWeighing = false;
            CardEncodingCfgDbManager.CardEncodingCfgDbMgr.Update(card);
            // Clears the selected customer so later tests start with none.
            CustomerDbManager.CustomerDbMgr.Current = null;
        }
    }

    /// <summary>With no card Timeout set, a badge read after another one is read too: it selects its customer again.</summary>
    [Fact]
    public void Badge_WithoutATimeout_TheNextBadgeIsReadToo()
    {
        var card = CardEncodingCfgDbManager.CardEncodingCfgDbMgr.Configuration;
        string codeType = card.CodeType, linkType = card.LinkType;
        int? timeout = card.Timeout;
        object cards = typeof(DoubleWeighing.Logic.Manager).Assembly.GetType("DoubleWeighing.CardManager").GetProperty("Instance").GetValue(null);
        // Waits up to 10 s for the card manager's private pAcceptCard flag, so a card read by an
        // earlier test no longer blocks this one.
        Assert.True(Wait(() => (bool)cards.GetType().GetField("pAcceptCard", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cards)));
        card.Timeout = null;
        LinkBadgesToCustomer4711(card);
        try
        {
            foreach (int read in new[] { 1, 2 })
            {
                // The customer is cleared before each read so the wait below sees this read's
                // selection, not the one left over from the first read.
                CustomerDbManager.CustomerDbMgr.Current = null;
                File.AppendAllText(plugin.State, "Badge=4711,Reader" + read + "\n");  // the stand-in reports a changed badge line only
                Assert.True(Wait(() => CustomerDbManager.CustomerDbMgr.Current != null), "badge read " + read);
            }
        }
        finally
        {
            card.CodeType = codeType;
            card.LinkType = linkType;
            card.Timeout = timeout;
            CardEncodingCfgDbManager.CardEncodingCfgDbMgr.Update(card);
            CustomerDbManager.CustomerDbMgr.Current = null;
        }
    }

    /// <summary>A badge of a preset weight data recall (PDR) record, read on the card reader's thread, selects it; the
    /// Data view's worker cell shows the PDR tile.</summary>
    [Fact]
    public void Badge_OfAPdrRecord_ShowsThePdrTileInTheDataView()
    {
        var screen = DesignPatterns.Singleton<DoubleWeighing.UI.OneScale>.Instance;
        // Walks the screen's elements on the UI thread and returns the worker tiles as one list,
        // cast back from the object that Invoke returns.
        var tiles = (List<DoubleWeighingCatalogue.WorkerZoomOutTemplate>)screen.Invoke(new Func<object>(() => All(screen).OfType<DoubleWeighingCatalogue.WorkerZoomOutTemplate>().ToList()));
        // Remembers which tiles were visible, so the finally can restore that state on the UI
        // thread.
        var shown = tiles.Where(t => t.Visible).ToList();
        try
        {
            // Single throws unless exactly one PDR tile is in the list.
            WithPdrBadgeRead("4712", "500 kg", () => Assert.True(Wait(() => tiles.OfType<PDRZoomOutTemplate>().Single().Visible)));
        }
        finally
        {
            screen.Invoke(new Action(() => tiles.ForEach(t => t.Visible = shown.Contains(t))));
        }
    }

    /// <summary>A Data view started while a PDR record is picked, with the ADR tile on, shows only the PDR tile in the
    /// worker cell.</summary>
    [Fact]
    public void DataView_StartedWithAPdrPicked_ShowsOnlyThePdrTile()
    {
        var adr = ADRCfgDbManager.ADRCfgDbMgr.Configuration;
        // Kept as bool? so that an unset value is restored as unset.
        bool? enabled = adr.Enabled;
        adr.Enabled = true;
        ADRCfgDbManager.ADRCfgDbMgr.Update(adr);
        // The record is only added if it is missing, so repeated runs reuse it.
        if (PDRDbManager.PDRDbMgr.Repository.SelectByCode("4714") == null)
            PDRDbManager.PDRDbMgr.Insert(new PDR { Code = "4714", PresetWeight = "500 kg" });
        PDRDbManager.PDRDbMgr.Current = PDRDbManager.PDRDbMgr.Repository.SelectByCode("4714");
        var screen = DesignPatterns.Singleton<DoubleWeighing.UI.OneScale>.Instance;
        try
        {
            var shown = (List<string>)screen.Invoke(new Func<object>(() =>
            {
                // The view is built, initialised and read on the screen's thread, and disposed
                // before the list of visible tile type names is returned.
                using (var view = new DoubleWeighing.UI.DataView())
                {
                    view.Init();
                    return All(view).OfType<DoubleWeighingCatalogue.WorkerZoomOutTemplate>().Where(t => t.Visible).Select(t => t.GetType().Name).ToList();
                }
            }));
            // Even with ADR on, the PDR tile is the only one visible.
            Assert.Equal(new[] { "PDRZoomOutTemplate" }, shown);
        }
        finally
        {
            PDRDbManager.PDRDbMgr.Current = null;
            adr.Enabled = enabled;
            ADRCfgDbManager.ADRCfgDbMgr.Update(adr);
        }
    }

    /// <summary>With badges read as neutral codes and PDR record code (its preset weight) in the base: the Data view is
    /// tapped open, the badge read, then after is run; the card settings are put back and the PDR picked forgotten.</summary>
    void WithPdrBadgeRead(string code, string presetWeight, Action after)
    {
        var card = CardEncodingCfgDbManager.CardEncodingCfgDbMgr.Configuration;
        string codeType = card.CodeType;
        // Stored before the badge is read, so that the badge is read as a neutral code.
        card.CodeType = "Neutral";
        CardEncodingCfgDbManager.CardEncodingCfgDbMgr.Update(card);
        if (PDRDbManager.PDRDbMgr.Repository.SelectByCode(code) == null)
            PDRDbManager.PDRDbMgr.Insert(new PDR { Code = code, PresetWeight = presetWeight });
        var screen = DesignPatterns.Singleton<DoubleWeighing.UI.OneScale>.Instance;
        try
        {
            // The tap runs on the UI thread; the badge line is appended afterwards from the test
            // thread.
            screen.Invoke(new Action(() => Tap(All(screen).OfType<Renvaren.UIElements.UIButton>().First(b => b.Name == "uiButtonDataView"))));
            File.AppendAllText(plugin.State, "Badge=" + code + "\n");
            after();
        }
        finally
        {
            card.CodeType = codeType;
            CardEncodingCfgDbManager.CardEncodingCfgDbMgr.Update(card);
            PDRDbManager.PDRDbMgr.Current = null;
            // GetValueOrDefault gives 0 when Timeout is null, so there is no wait then; a Timeout
            // of 3 sleeps for 3000 ms.
            Thread.Sleep(1000 * card.Timeout.GetValueOrDefault());  // the reader takes the next card once this card's Timeout has run out
        }
    }

    /// <summary>Stores card settings that read a badge as a neutral code linked to a customer, and makes customer 4711.</summary>
    static void LinkBadgesToCustomer4711(CardEncodingCfg card)
    {
        card.CodeType = "Neutral";
        card.LinkType = CardEncodingCfgDbManager.LinkCustomer;
        CardEncodingCfgDbManager.CardEncodingCfgDbMgr.Update(card);
        // The customer is only inserted when missing, so running the tests again finds the same
        // customer instead of adding a second one.
        if (CustomerDbManager.CustomerDbMgr.Repository.SelectByCode("4711") == null)
            CustomerDbManager.CustomerDbMgr.Insert(new Customer { Code = "4711", Description = "Badge" });
    }

    static void Screen(string method)
    {
        var screen = DesignPatterns.Singleton<DoubleWeighing.UI.OneScale>.Instance;
        // Finds the private OneScale method by name and runs it on the screen's thread; the tests
        // call onLostVisibility and then onGotVisibility so the screen takes up changed settings.
        screen.Invoke(new Action(() => typeof(DoubleWeighing.UI.OneScale).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, null)));
    }

    /// <summary>With the Nedap weighing on (taken up as the main screen comes back from Tools), a vehicle above
    /// the threshold waits for a badge; the badge of a customer makes the threshold thread weigh it in, waiting
    /// up to the configured StableWeightTimeout seconds for a stable weight.</summary>
    [Fact]
    public void Nedap_AboveThresholdABadgeWeighsIn()
    {
        var nedapMgr = DoubleWeighing.SpecialConfiguration.SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr;
        var nedap = nedapMgr.Configuration;
        var saved = nedapMgr.Configuration;
        var savedCard = CardEncodingCfgDbManager.CardEncodingCfgDbMgr.Configuration;
        LinkBadgesToCustomer4711(CardEncodingCfgDbManager.CardEncodingCfgDbMgr.Configuration);
        nedap.NedapEnabled = true;
        // The threshold of 10 lies below the 30.00 loaded later, and StableWeightTimeout 5 is the
        // value TempoDaAttendere must show after the weighing.
        nedap.WeighingThreshold = "10";
        nedap.WaitingVehicleClimb = 0;
        nedap.StableWeightTimeout = 5;
        nedapMgr.Update(nedap);
        int? last = LastId();
        try
        {
            plugin.Load("0.00");
            // Leaving and re-entering the screen makes it take up the new mode, as a return from
            // Tools would.
            Screen("onLostVisibility");
            Screen("onGotVisibility");
            Thread.Sleep(2000);
            plugin.Load("30.00");
            // At 30.00, above the threshold of 10, the manager's status becomes InAttesaBadge.
            Assert.True(Wait(() => DoubleWeighing.Logic.Manager.Instance.Status == DoubleWeighing.Logic.Manager.InAttesaBadge));
            // The reader takes a card only once the last card's CardEncodingCfg.Timeout has run out.
            object cards = typeof(DoubleWeighing.Logic.Manager).Assembly.GetType("DoubleWeighing.CardManager").GetProperty("Instance").GetValue(null);
            Assert.True(Wait(() => (bool)cards.GetType().GetField("pAcceptCard", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cards)));
            File.AppendAllText(plugin.State, "Badge=4711\n");
            Assert.True(Wait(() => LastId() != last));
            WaitWeighing();
            Weighing weighing = WeighingDbManager.WeighingDbMgr.Repository.Select("ORDER BY Id DESC");
            Assert.Equal("4711", weighing.CustomerCode);
            // FirstWeight is padded, so it is trimmed before the comparison.
            Assert.Equal("30.00 kg", weighing.FirstWeight.Trim());
            Assert.Equal(DoubleWeighing.Logic.Manager.BilanciaDaScaricare, DoubleWeighing.Logic.Manager.Instance.Status);
            Assert.Equal(5, DoubleWeighing.Logic.Manager.Instance.TempoDaAttendere);
        }
        finally
        {
            plugin.Load("20.00");
            // The screen leaves visibility before the saved settings are restored and comes back
            // after, so it takes up the old settings again.
            Screen("onLostVisibility");
            nedapMgr.Update(saved);
            CardEncodingCfgDbManager.CardEncodingCfgDbMgr.Update(savedCard);
            Screen("onGotVisibility");
            CustomerDbManager.CustomerDbMgr.Current = null;
        }
    }

    /// <summary>The Data page's weighings button opens the weighings archive with its records.</summary>
    [Fact]
    public void DataPanel_OpensTheWeighingsArchive()
    {
        var screen = DesignPatterns.Singleton<DoubleWeighing.UI.OneScale>.Instance;
        var before = Application.OpenForms.Cast<Form>().ToList();
        // Calls the private click handler on a new DataPanel, with a null sender and null
        // arguments, on the screen's thread.
        screen.Invoke(new Action(() => typeof(DoubleWeighing.UI.DataPanel).GetMethod("uiButtonWeighing_Click", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(new DoubleWeighing.UI.DataPanel(), new object[] { null, null })));
        // The archive form is the last one opened that was not open before the click.
        Form list = (Form)screen.Invoke(new Func<Form>(() => Application.OpenForms.Cast<Form>().Last(f => !before.Contains(f))));
        // Reads the form's private item count, which is compared with the archive's record count
        // once the form is closed.
        int items = (int)typeof(EditableObjectForm).GetField("pItemNumber", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
        screen.Invoke(new Action(list.Close));
        Assert.Equal(WeighingDbManager.WeighingDbMgr.Repository.ToList().Count, items);
    }

    static IEnumerable<object> All(object root)
    {
        // The children are the control's WinForms Controls followed by any public Children
        // property holding an enumerable; either part is empty when it is missing.
        var children = ((root as Control)?.Controls.Cast<object>() ?? new object[0]).Concat((root.GetType().GetProperties().FirstOrDefault(p => p.Name == "Children")?.GetValue(root) as IEnumerable)?.Cast<object>() ?? new object[0]);
        // Yields the root first, then each child's subtree, depth first.
        return new[] { root }.Concat(children.SelectMany(All));
    }

    static void Press(Form f, string name)
    {
        // First throws if the form has no button with that name.
        All(f).OfType<Renvaren.UIElements.UIButton>().First(b => b.Name == name).PerformClick();
    }

    /// <summary>A finger tap at the centre of a Renvaren element: mouse down and up on its host control.</summary>
    static void Tap(object element)
    {
        var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        var host = (Control)element.GetType().GetProperty("ElementContainer").GetValue(element, null);
        // ElementToContainer gives the element's bounds on its host, and the tap point is their
        // centre.
        var r = (System.Drawing.Rectangle)element.GetType().GetMethod("ElementToContainer", flags, null, Type.EmptyTypes, null).Invoke(element, null);
        var e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
        foreach (var name in new[] { "OnMouseDown", "OnMouseUp" })
            typeof(Control).GetMethod(name, flags).Invoke(host, new object[] { e });
    }

    /// <summary>On the Data view the ADR tile lists the trucks weighed in; the one picked is recalled, and the
    /// weighing button weighs it out on its own archive record.</summary>
    [Fact]
    public void DataView_AdrTile_PickedRecallCodeIsWeighedOut()
    {
        var adr = ADRCfgDbManager.ADRCfgDbMgr.Configuration;
        adr.Enabled = true;
        ADRCfgDbManager.ADRCfgDbMgr.Update(adr);
        Screen("onLostVisibility");
        Screen("onGotVisibility");
        // Weighs the truck in at 20.00 with PR to create the record the tile must list.
        plugin.Load("20.00");
        Assert.Equal("OK", Remote("PR"));
        WaitWeighing();
        Weighing first = WeighingDbManager.WeighingDbMgr.Repository.Select("WHERE Status = 'FirstWeighing' ORDER BY Id DESC");
        plugin.Load("0.00");
        Thread.Sleep(2000);
        plugin.Load("35.00");
        var screen = DesignPatterns.Singleton<DoubleWeighing.UI.OneScale>.Instance;
        var before = Application.OpenForms.Cast<Form>().ToList();
        // Looks in the forms opened after the list above for the entry whose Weighing has the
        // first record's Id; the result is null until that list is shown.
        Func<object> picked = () => Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)).SelectMany(All)
            .OfType<ADRListZoomOutTemplate>().FirstOrDefault(t => ((Weighing)t.DataContext).Id == first.Id);
        screen.Invoke(new Action(() => Tap(All(screen).OfType<Renvaren.UIElements.UIButton>().First(b => b.Name == "uiButtonDataView"))));
        screen.Invoke(new Action(() => Tap(All(screen).OfType<ADRZoomOutTemplate>().First())));
        // The search runs on the screen's thread and is retried for up to 10 s.
        Assert.True(Wait(() => screen.Invoke(picked) != null));
        screen.Invoke(new Action(() => Tap(picked())));
        screen.Invoke(new Action(() => Tap(All(screen).OfType<Renvaren.UIElements.UIButton>().First(b => b.Name == "uiButtonWeighingOperation"))));
        WaitWeighing();
        Weighing second = WeighingDbManager.WeighingDbMgr.Repository.Select("WHERE Id = " + first.Id);
        Assert.Equal("SecondWeighing", second.Status);
        // The exit weight, 35.00 kg, is stored on the same record.
        Assert.Equal("35.00 kg", second.SecondWeight.Trim());
    }

    /// <summary>A badge of a PDR record picks it; the weighing button weighs the load out against the record's preset
    /// weight, rounded by the scale to a weight in its unit.</summary>
    [Fact]
    public void Badge_OfAPdrRecord_WeighingButtonWeighsItOut()
    {
        var screen = DesignPatterns.Singleton<DoubleWeighing.UI.OneScale>.Instance;
        int? last = LastId();
        // The scale reads 35.00 before the badge of record 4713, with its preset of 15.00 kg, is
        // read.
        plugin.Load("35.00");
        WithPdrBadgeRead("4713", "15.00 kg", () =>
        {
            Assert.True(Wait(() => PDRDbManager.PDRDbMgr.Current != null));
            screen.Invoke(new Action(() => Tap(All(screen).OfType<Renvaren.UIElements.UIButton>().First(b => b.Name == "uiButtonWeighingOperation"))));
            WaitWeighing();
            Weighing weighing = WeighingDbManager.WeighingDbMgr.Repository.Select("ORDER BY Id DESC");
            Assert.NotEqual(last, weighing.Id);
            Assert.Equal("4713", weighing.RecallCode);
            // The net is the reading minus the preset: 35.00 − 15.00 gives 20.00 kg.
            Assert.Equal("20.00 kg", weighing.NetWeight.Trim());
        });
    }

    /// <summary>With a minimum net set, a truck weighed out below it (the minimum rounded by the scale) asks whether to
    /// go on; Yes stores the exit weighing.</summary>
    [Fact]
    public void MinNet_WeighedOutBelowIt_AsksAndYesStoresTheWeighing()
    {
        var opMgr = DoubleWeighingCatalogue.WeighingOperation.Configuration.WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr;
        var op = opMgr.Configuration;
        // MinNet "20" appears in the question as 20.00 kg; the truck goes in at 20.00 and out at
        // 35.00, a net of 15.00, which is below it.
        op.MinNet = "20";
        opMgr.Update(op);
        var adr = ADRCfgDbManager.ADRCfgDbMgr.Configuration;
        adr.Enabled = true;
        ADRCfgDbManager.ADRCfgDbMgr.Update(adr);
        var screen = DesignPatterns.Singleton<DoubleWeighing.UI.OneScale>.Instance;
        string asked = "";
        // Created on the screen's thread through Invoke so that its Tick runs on that thread's
        // message loop, which keeps running while a modal question is shown.
        var yes = (System.Windows.Forms.Timer)screen.Invoke(new Func<object>(() => new System.Windows.Forms.Timer { Interval = 200, Enabled = true }));
        // Every 200 ms, each visible modal form has its texts joined with "|" and its Yes pressed;
        // the texts are only kept when a Yes button was there.
        yes.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList().ForEach(f => f.BeginInvoke(new Action(() =>
        {
            string text = string.Join("|", All(f).Select(o => o.GetType().GetProperty("Text")?.GetValue(o, null) as string));
            if (PressYes(f)) asked += text;
        })));
        try
        {
            plugin.Load("20.00");
            Assert.Equal("OK", Remote("PR"));
            WaitWeighing();
            Weighing first = WeighingDbManager.WeighingDbMgr.Repository.Select("WHERE Status = 'FirstWeighing' ORDER BY Id DESC");
            plugin.Load("0.00");
            Thread.Sleep(2000);
            plugin.Load("35.00");
            Assert.True(ADRDbManager.ADRDbMgr.SetCurrentByCode(first.RecallCode));
            screen.Invoke(new Action(() => Tap(All(screen).OfType<Renvaren.UIElements.UIButton>().First(b => b.Name == "uiButtonWeighingOperation"))));
            WaitWeighing();
            // Texts from dialogs without Yes are never kept, so this shows the question appeared
            // with a Yes to press.
            Assert.Contains("Net weight below the minimum: the net weight is lower than 20.00 kg.\nContinue?", asked);
            // Answering Yes let the exit weighing be stored on the entry record.
            Assert.Equal("SecondWeighing", WeighingDbManager.WeighingDbMgr.Repository.Select("WHERE Id = " + first.Id).Status);
        }
        finally
        {
            op.MinNet = null;
            opMgr.Update(op);
            // The timer is disposed on the thread that created it.
            screen.Invoke(new Action(yes.Dispose));
        }
    }

    /// <summary>With the network link On request and "send also the first weighing" on, the weighing button's tap
    /// sends the client the weighing's string once.</summary>
    [Fact]
    public void PrintedDataString_OnRequest_SendsEachWeighingOnce()
    {
        var net = PrintedDataString.Configuration.Network.NetworkCfgDbManager.NetworkCfgDbMgr;
        var dw = PrintedDataString.Configuration.DoubleWeighing.DWeighingCfgDbManager.DWeighingCfgDbMgr;
        var cfg = net.Configuration;
        var tx = dw.Configuration;
        // Port 0 lets the system choose a free port; the listener is stopped at once so the plugin
        // can listen on that port instead.
        var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        free.Start();
        cfg.param_Port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        // A single assignment turns on both the network link and the sending of the first
        // weighing.
        cfg.param_Enabled = tx.TxFirstWeighing = true;
        cfg.param_Protocol = PrintedDataString.Configuration.ConfigManager.OnRequest;
        net.Update(cfg);
        dw.Update(tx);
        // Start takes up the new settings; the finally calls it again for the restored ones.
        PrintedDataString.Manager.Instance.Start();
        var screen = DesignPatterns.Singleton<DoubleWeighing.UI.OneScale>.Instance;
        System.Net.Sockets.TcpClient client = null;
        try
        {
            for (int i = 0; client == null; i++)
            {
                // A ReceiveTimeout of 20 s makes a missing reply fail the read instead of hanging
                // the test.
                try { client = new System.Net.Sockets.TcpClient("127.0.0.1", cfg.param_Port.Value) { ReceiveTimeout = 20000 }; }
                catch (System.Net.Sockets.SocketException) when (i < 50) { Thread.Sleep(100); }
            }
            plugin.Load("0.00");
            Thread.Sleep(2000);
            plugin.Load("22.00");
            screen.Invoke(new Action(() => Tap(All(screen).OfType<Renvaren.UIElements.UIButton>().First(b => b.Name == "uiButtonWeighingOperation"))));
            var s = client.GetStream();
            string text = "";
            while (!text.EndsWith("\r")) text += checked((char)s.ReadByte());
            // The test answers the received string with byte 6.
            s.WriteByte(6);
            WaitWeighing();
            Thread.Sleep(1000);
            // Once the weighing has ended and another second has passed, no more bytes are
            // waiting, so the string was sent only once.
            Assert.Equal(0, client.Available);
        }
        finally
        {
            // Turns both settings off again and restarts the manager so it takes up the change.
            cfg.param_Enabled = tx.TxFirstWeighing = false;
            net.Update(cfg);
            dw.Update(tx);
            PrintedDataString.Manager.Instance.Start();
            client?.Close();
            plugin.Load("20.00");
        }
    }

    /// <summary>Presses the form's "Yes" button; false when it has none.</summary>
    static bool PressYes(Form f)
    {
        var yes = All(f).OfType<Renvaren.UIElements.UIButton>().FirstOrDefault(b => b.Text == "Yes");
        yes?.PerformClick();
        return yes != null;
    }

    /// <summary>The Tools CSV page's export writes every archive of the application to the flash disk.</summary>
    [Fact]
    public void CSVPanel_ExportsEveryArchiveToTheFlashDisk()
    {
        string file = Path.EnvironmentInfo.Instance.ExternFolder.Replace('\\', '/') + "/Weighing.csv";
        // Deleted first so that the line count below comes from this export alone.
        File.Delete(file);
        var screen = DesignPatterns.Singleton<DoubleWeighing.UI.OneScale>.Instance;
        screen.Invoke(new Action(() =>
        {
            // Forms already open are ignored, and each dialog that appears is added to this list
            // so it is handled only once.
            var open = Application.OpenForms.Cast<Form>().ToList();
            var timer = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal && !open.Contains(x));
                if (f == null)
                    return;
                open.Add(f);
                if (f.GetType().Name == "Export")
                {
                    // NandFlash chooses the destination; ExportAll is queued with BeginInvoke so
                    // it runs after this tick's handling ends.
                    Press(f, "uiButtonNandFlash");
                    f.BeginInvoke(new Action(() => Press(f, "uiButtonExportAll")));
                }
                else if (!PressYes(f))
                {
                    timer.Dispose();
                    f.Close();
                    Form export = open.First(x => x.GetType().Name == "Export");
                    export.BeginInvoke(new Action(export.Close));
                }
            };
            // Invoke returns when the handler does, and the assertion below counts on the file
            // having been written by then.
            typeof(DoubleWeighing.UI.CSVPanel).GetMethod("uiButtonExportCSV_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new DoubleWeighing.UI.CSVPanel(), new object[] { null, null });
        }));
        // The file must hold one line more than the archive has records; with an empty archive,
        // where ToList gives null, one line is expected.
        Assert.Equal((WeighingDbManager.WeighingDbMgr.Repository.ToList()?.Count ?? 0) + 1, File.ReadAllLines(file).Length);
    }

    static DBLib.Response Dispatcher(string request)
    {
        return (DBLib.Response)typeof(DBLib.Request).Assembly.GetType("DBLib.DispatcherProcessing")
            .GetMethod("ProcessRequest", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { request, "127.0.0.1", 0 });
    }

    [Fact]
    public void DispatcherCommands_InformationAndReprintOfAnUnknownWeighing()
    {
        DBLib.Response info = Dispatcher("{\"Command\":\"DWInformation\"}");
        Assert.True(info.Status);
        // DWInformation answers with an AppInfo holding three entries.
        Assert.Equal(3, ((DoubleWeighing.AppInfo)info.Object).InfoList.Count);
        // The Object field is itself a JSON string, escaped inside the request; ID 999999 is
        // expected not to exist.
        DBLib.Response reprint = Dispatcher("{\"Command\":\"TicketReprinting\",\"Object\":\"{\\\"ID\\\":999999,\\\"Reprint\\\":true}\"}");
        Assert.False(reprint.Status);
        Assert.Equal("Weighing ID not found!", reprint.Text);
    }

    /// <summary>With offline mode on, saving a remote base that cannot be reached (SQL Server on a closed loopback
    /// port) reconnects the plugin; the operator agrees to go offline and PR weighs into the local appOFFLINE database.</summary>
    [Fact]
    public void OfflineMode_UnreachableRemoteBase_WeighsIntoTheOfflineDatabase()
    {
        var opMgr = DoubleWeighingCatalogue.WeighingOperation.Configuration.WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr;
        var dbMgr = DBLib.DB.DBCfgDbManager.DBCfgDbMgr;
        var op = opMgr.Configuration;
        var db = dbMgr.Configuration;
        // Saves the three settings that the finally restores.
        bool? offline = op.OfflineMode;
        int? remote = db.param_Remote;
        string source = db.param_DataSource;
        var screen = DesignPatterns.Singleton<DoubleWeighing.UI.OneScale>.Instance;
        var yes = (System.Windows.Forms.Timer)screen.Invoke(new Func<object>(() => new System.Windows.Forms.Timer { Interval = 200, Enabled = true }));
        // Presses Yes on any visible modal form every 200 ms, which also answers the question
        // about going offline.
        yes.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList().ForEach(f => f.BeginInvoke(new Action(() => PressYes(f))));
        try
        {
            op.OfflineMode = true;
            opMgr.Update(op);
            db.param_Remote = (int)DBLib.ConnectionTypeEnum.Remote;
            db.param_DataSource = "127.0.0.1,1";
            // The switch happens while this Update runs: as soon as it returns, the plugin is
            // already offline.
            dbMgr.Update(db);
            Assert.True(DoubleWeighing.DBManager.Instance.IsOfflineMode);
            // The plugin's connection manager is the dispatcher's appOFFLINE entry itself.
            Assert.Same(DBLib.DispatcherManager.Instance["appOFFLINE"], DoubleWeighing.DBManager.Instance.AppDbConnectionManager);
            int stored = WeighingDbManager.WeighingDbMgr.Repository.ToList()?.Count ?? 0;
            plugin.Load("0.00");
            Thread.Sleep(2000);
            plugin.Load("25.00");
            Assert.Equal("OK", Remote("PR"));
            WaitWeighing();
            // One new record appears in the offline archive, weighed in at 25.00 kg.
            Assert.Equal(stored + 1, WeighingDbManager.WeighingDbMgr.Repository.ToList().Count);
            Assert.Equal("25.00 kg", WeighingDbManager.WeighingDbMgr.Repository.Select("ORDER BY Id DESC").FirstWeight.Trim());
        }
        finally
        {
            op.OfflineMode = offline;
            opMgr.Update(op);
            db.param_Remote = remote;
            db.param_DataSource = source;
            dbMgr.Update(db);
            screen.Invoke(new Action(yes.Dispose));
            plugin.Load("20.00");
        }
    }

    /// <summary>A finger tap at the centre of the form's element of that name, through its host control's hit test.</summary>
    static void Tap(Form f, string name)
    {
        // Any UIElement, not only a button, can be found by its Name; First throws if none
        // matches.
        var e = All(f).OfType<Renvaren.UIElements.UIElement>().First(b => b.Name == name);
        var r = (System.Drawing.Rectangle)e.GetType().GetMethod("ElementToContainer", BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(e, null);
        var args = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
        // Unlike Tap(object), the host is read from the element's ElementContainer directly, and
        // only non-public methods are searched.
        foreach (var m in new[] { "OnMouseDown", "OnMouseUp" })
            typeof(Control).GetMethod(m, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(e.ElementContainer, new object[] { args });
    }

    /// <summary>Menu, then the Tools tab, then Setup, tapped as a user does, open the configuration menu.</summary>
    [Fact]
    public void MenuToolsSetup_Tapped_OpensTheConfigurationMenu()
    {
        var screen = DesignPatterns.Singleton<DoubleWeighing.UI.OneScale>.Instance;
        // Waits 1 s for the tapped button's form to open, then reads the last open form on the
        // screen's thread.
        Func<Form> last = () => { Thread.Sleep(1000); return (Form)screen.Invoke(new Func<Form>(() => Application.OpenForms.Cast<Form>().Last())); };
        screen.Invoke(new Action(() => Tap(screen, "uiButtonToolsFolder")));
        Form tools = last();
        screen.Invoke(new Action(() => Tap(tools, "uiButtonTools")));
        // BeginInvoke rather than Invoke: if the Setup handler shows a modal form, Invoke would
        // not return until that form closed, and the test could never read it.
        screen.BeginInvoke(new Action(() => Tap(tools, "uiButtonSetup")));
        Form opened = last();
        // Closes the form through its own close button when it is the ConfigForm and plainly
        // otherwise, then backs out of Tools; the type is asserted only after this cleanup.
        screen.Invoke(new Action(() => { if (opened is DoubleWeighing.Configuration.ConfigForm) Tap(opened, "uiButtonClose"); else opened.Close(); Tap(tools, "uiButtonBack"); }));
        Assert.IsType<DoubleWeighing.Configuration.ConfigForm>(opened);
    }

    [Fact]
    public void RemoteCommands_WithArguments_AreRefused()
    {
        // A command followed by extra characters, such as "PAA" or "CP1", is answered with "??"
        // instead of being run as PA or CP.
        Assert.Equal("??", Remote("PAA"));
        Assert.Equal("??", Remote("CP1"));
    }
}
