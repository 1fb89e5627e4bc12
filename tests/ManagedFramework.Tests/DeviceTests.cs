/*
 * Drives the device managers against the running native framework by rewriting the device state
 * file the fixture names. Input, badge and scale lines written there come back as events or
 * values. Printer output is read from Printer.*.txt files under NativeFolder. Each test that
 * changes the state file writes the baseline "Input1=1, Input2=0" back afterwards, because later
 * tests in the collection expect it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using ManagedFramework.Device.IO;
using ManagedFramework.Device.Printer;
using ManagedFramework.Device.Range;
using ManagedFramework.Device.Setpoint;
using Xunit;

/// <summary>The devices, through the native framework stand-in started by the start.</summary>
[Collection("Framework")]
public class DeviceTests
{
    /// <summary>
    /// Kept for its State path, the file whose lines set the simulated inputs, badges and scales.
    /// </summary>
    readonly Framework framework;
    public DeviceTests(Framework framework) { this.framework = framework; }

    /// <summary>Waits up to 10 s for the value an event handler sets.</summary>
    static T Wait<T>(Func<T> value) where T : class
    {
        // Polls up to 100 times at 100 ms, so about 10 s. Null means "not yet set", which is why T
        // must be a class; the result is still null if the handler never ran.
        for (int i = 0; i < 100 && value() == null; i++)
            Thread.Sleep(100);
        return value();
    }

    [Fact]
    public void Io_ReadsInputsSetsOutputsAndRaisesInputEdges()
    {
        // These values follow from the baseline state: Input1=1 makes input "1" true, and every
        // input not listed reads false.
        Assert.Equal(new Dictionary<string, bool> { { "1", true }, { "2", false }, { "3", false }, { "4", false } }, IOManager.GetInputs());
        IOManager.SetOutput("3", true);
        Assert.True(IOManager.GetOutput("3"));
        IOManager.SetOutput("3", false);
        // An output id the device does not have throws rather than returning false.
        Assert.Throws<SystemException>(() => IOManager.GetOutput("9"));

        string edge = null;
        IOManager.StatusChangedHandler handler = (id, status) => edge = id + "=" + status;
        IOManager.StatusChanged += handler;
        // Only Input2 changes from 0 to 1, so the one edge expected is "2=True".
        File.WriteAllText(framework.State, "Input1=1\nInput2=1\n");
        Assert.Equal("2=True", Wait(() => edge));
        // The handler is detached before the reset, so the falling edge that follows cannot
        // overwrite edge.
        IOManager.StatusChanged -= handler;
        File.WriteAllText(framework.State, "Input1=1\nInput2=0\n");
    }

    [Fact]
    public void CardReader_RaisesTheBadgeOfTheReader()
    {
        string card = null;
        ManagedFramework.Device.Reader.Manager.NewCardExtHandler handler = (number, reader) => card = number + "/" + reader;
        ManagedFramework.Device.Reader.Manager.Instance.NewCardExt += handler;
        // A badge line holds the card number, then the reader name after the comma.
        File.AppendAllText(framework.State, "Badge=4711,Reader2\n");
        Assert.Equal("4711/Reader2", Wait(() => card));
        ManagedFramework.Device.Reader.Manager.Instance.NewCardExt -= handler;
        // Rewriting the whole file drops the Badge line and restores the baseline inputs.
        File.WriteAllText(framework.State, "Input1=1\nInput2=0\n");
    }

    [Fact]
    public void SetpointsAndRanges_AreSavedByTheNativeFramework()
    {
        // Single() requires exactly one configured setpoint.
        var setpoint = SetpointManager.Instance.Load(0, 6).Cast<Setpoint>().Single();
        setpoint.Threshold = "12.5";
        Assert.True(SetpointManager.Instance.Update(setpoint));
        Assert.Contains("Name=\"Threshold\" Value=\"12.5\"", File.ReadAllText(Framework.NativeFolder + "Config/CbSetpoint.Setpoint.Setpoint1.xml"));

        var range = RangeManager.Instance.Load(0, 6).Cast<Range>().Single();
        range.WeightMin = "7";
        range.WeightMax = "30";
        Assert.True(RangeManager.Instance.Update(range));
        Assert.Contains("Name=\"WeightMax\" Value=\"30\"", File.ReadAllText(Framework.NativeFolder + "Config/CbSetpoint.Range.Range1.xml"));
        // Besides the native XML, the managed configuration table must show the new WeightMax.
        Assert.Equal("30", Convert.ToString(ManagedFramework.ConfigurationSystem.ConfigurationManager.Instance.GetComponent("CbSetpoint.Range").Rows[0]["WeightMax"]));
        using (var form = new RangeListForm())
            Assert.Equal("RANGES [1 / 1]", ((AdvUIControls.AdvUICaption)ScreenTests.Field(form, "uiLabelCaption")).Text);
    }

    [Fact]
    public void Printer_PrintsBothLayoutFormats()
    {
        // Printed output goes to Printer.Printer1.txt in NativeFolder, which is where the asserts
        // below read it.
        Assert.Equal(PrinterCheckType.OK, PrinterManager.Print("Printer1", SetpointManager.LayoutName, SetpointManager.Instance.Rows, true));
        Assert.Contains("Setpoint1", File.ReadAllText(Framework.NativeFolder + "Printer.Printer1.txt"));

        string bpl = "/FlashDisk/Extern/Customized/PrintLayouts/TestTicket.bpl";
        File.WriteAllText(bpl, "<Layout Version=\"1\"><PageSetup TopMargin=\"0\"/><CommandsList><Command><Text><Txt Value=\"TICKET\"/></Text></Command></CommandsList></Layout>");
        try
        {
            // Layouts are reloaded after the file is written so that Print can find TestTicket.bpl
            // by name.
            PrinterManager.LoadLayouts();
            Assert.Equal(PrinterCheckType.OK, PrinterManager.Print("Printer1", "TestTicket.bpl", new Dictionary<string, string>(), true));
            Assert.Contains("TICKET", File.ReadAllText(Framework.NativeFolder + "Printer.Printer1.txt"));
        }
        finally
        {
            // Deleted in finally so that a failed assert does not leave the layout behind for
            // later tests.
            File.Delete(bpl);
        }
        // An unknown layout name yields SYNTAX_ERROR rather than an exception.
        Assert.Equal(PrinterCheckType.SYNTAX_ERROR, PrinterManager.Print("Printer1", "missing.xml", SetpointManager.Instance.Rows, true));

        // The configuration log of the weight viewer (038) prints through its event, with ConfigLogLayout.xml.
        var header = new System.Data.DataTable();
        // Header and detail are linked by ID 1 and Header_ID 1, so the single detail row belongs
        // to the single header row.
        header.Columns.Add("ID", typeof(int));
        header.Columns.Add("User");
        header.Rows.Add(1, "service");
        var detail = new System.Data.DataTable();
        detail.Columns.Add("Parameter");
        detail.Columns.Add("Current");
        detail.Columns.Add("Header_ID", typeof(int));
        detail.Rows.Add("Division", "0.5", 1);
        CbWeightViewer.Events.OnPrintConfigLog(new CbWeightViewer.Events.PrintConfigLogEventArgs(header, detail));
        // Expects the detail's Parameter and Current values printed on one line, separated by a
        // space.
        Assert.Contains("Division 0.5", File.ReadAllText(Framework.NativeFolder + "Printer.Printer1.txt"));
    }

    [Fact]
    public void Printer_PrintsTheFirstCommandOfALayoutWithoutPageSetup()
    {
        string bpl = "/FlashDisk/Extern/Customized/PrintLayouts/NoPageSetup.bpl";
        // Without PageSetup, printing must still start from the first command; only FIRST LINE is
        // checked.
        File.WriteAllText(bpl, "<Layout Version=\"1\"><CommandsList><Command><Text><Txt Value=\"FIRST LINE\"/></Text></Command><Command><Text><Txt Value=\"SECOND LINE\"/></Text></Command></CommandsList></Layout>");
        try
        {
            PrinterManager.LoadLayouts();
            Assert.Equal(PrinterCheckType.OK, PrinterManager.Print("Printer1", "NoPageSetup.bpl", new Dictionary<string, string>(), true));
            Assert.Contains("FIRST LINE", File.ReadAllText(Framework.NativeFolder + "Printer.Printer1.txt"));
        }
        finally
        {
            File.Delete(bpl);
        }
    }

    [Fact]
    public void InternalScaleMenu_Print_PrintsTheCellsOfItsDigitalScale()
    {
        // Scale A with four digital cells, in 038's scale list as a start with it reads the list.
        File.AppendAllText(framework.State, "ScaleA.Load=0.00\nScaleA.Cells=4\n");
        // The viewer types are reached by reflection, by assembly-qualified name.
        Type manager = Type.GetType("CbWeightViewer.ScaleManager, CbWeightViewer");
        // The non-public static LoadScaleList rereads the scale list, which picks up the ScaleA
        // lines just appended to the state file.
        Action load = () => manager.GetMethod("LoadScaleList", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        try
        {
            load();
            object scale = manager.GetMethod("GetScale").Invoke(manager.GetProperty("Instance").GetValue(null, null), new object[] { "A" });
            // The menu form has a non-public constructor that takes the scale object.
            var menu = (System.Windows.Forms.Form)Activator.CreateInstance(Type.GetType("CbScaleConfiguration.Form.Scale.InternalScale.InternalScaleMenuForm, CbScaleConfiguration"), BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { scale }, null);
            menu.Show();
            System.Windows.Forms.Application.DoEvents();
            // The print button sits inside the internalScaleMenu1 control, so it is found two
            // fields deep.
            ScreenTests.Tap((Renvaren.UIElements.UIElement)ScreenTests.Field(ScreenTests.Field(menu, "internalScaleMenu1"), "pBtnPrint"));
            menu.Close();
            // With Cells=4, the last printed cell is expected as "Cell 4 Address 4".
            Assert.Contains("Cell 4 Address 4", File.ReadAllText(Framework.NativeFolder + "Printer.Printer1.txt"));
        }
        finally
        {
            // Restoring the state and reloading the list removes Scale A again, so later tests see
            // the usual scale list.
            File.WriteAllText(framework.State, "Input1=1\nInput2=0\n");
            load();
        }
    }
}
