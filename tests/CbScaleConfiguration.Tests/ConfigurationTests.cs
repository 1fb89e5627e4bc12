using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CbCommunication;
using CbScaleConfiguration;
using CbScaleConfiguration.Form;
using CbScaleConfiguration.Form.Scale;
using CbScaleConfiguration.Form.Scale.InternalScale;
using CbScaleConfiguration.Form.Scale.NetScale;
using Xunit;

/// <summary>
/// The configuration program against the stand-ins: scale A on the board, no Metro.crx, no
/// configuration password file unless a test turns it on (and off again).
/// </summary>
public partial class ConfigurationTests : IClassFixture<Devices>
{
    readonly Devices devices;

    public ConfigurationTests(Devices devices)
    {
        this.devices = devices;
    }

    /// <summary>
    /// The weight viewer assembly, used to reach ScaleManager by name.
    /// </summary>
    static readonly Assembly WeightViewer = typeof(CbWeightViewer.VersionManager).Assembly;

    static void Main(params string[] args)
    {
        // The program's Main is non-public and static; args is wrapped in an object array so it is
        // passed as the single string[] parameter.
        typeof(MetroMenuForm).Assembly.GetType("CbScaleConfiguration.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
    }

    static string[] BoardScales()
    {
        // The reply is split on semicolons with empty entries dropped, so a reply of A;B; gives A
        // and B. A null reply, which SendCommand returns without the native framework, makes Split
        // throw.
        return LocalCommandManager.SendCommand("<Command><Name>Bilancia.GetScaleList</Name><Data/></Command>").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>Scale A as 038's ScaleManager hands it to the forms.</summary>
    static object ScaleA()
    {
        Type manager = WeightViewer.GetType("CbWeightViewer.ScaleManager");
        // Reads the static Instance property, then calls GetScale with "A" on that instance.
        return manager.GetMethod("GetScale").Invoke(manager.GetProperty("Instance").GetValue(null, null), new object[] { "A" });
    }

    [Fact]
    public void Program_Setup_OpensTheSetupMenu()
    {
        // The lambda closes every form it is given; the assertion expects the last entry to name
        // the setup menu.
        var seen = Ui.Watch(f => { f.Close(); return f is MetroMenuForm; });
        Main("-SETUP");
        Assert.Equal("MetroMenuForm", seen.Last());
    }

    [Fact]
    public void Program_WithoutArguments_OpensTheStartScreen()
    {
        var seen = Ui.Watch(f => { f.Close(); return f is FormStart4; });
        Main();
        Assert.Equal("FormStart4", seen.Last());
    }

    [Fact]
    public void StartScreen_ZerosTheScaleOfItsSlot_AndOpensTheCOMList()
    {
        using (var start = new FormStart4())
        {
            Ui.Watch(f => { f.Close(); return false; });
            Ui.Call(start, "FormStart4_Load", null, EventArgs.Empty);
            // pBtnZero1 is passed as sender, so the handler zeroes the scale of the first slot,
            // scale A, whose gross then reads 0.00 kg.
            Ui.Call(start, "pBtnZero_Click", Ui.Field<object>(start, "pBtnZero1"), null);
            Assert.Equal("0.00 kg", CbWeightViewer.Scale.GetGross("A").sValue);
            var seen = Ui.Watch(f => { f.Close(); return true; });
            Ui.Call(start, "pBtnCOM_Click", null, null);
            Assert.Equal(new[] { "COMConfigurationListForm" }, seen);
        }
    }

    [Fact]
    public void SetupMenu_Scale_ListsTheBoardsScales_AndOpensTheInternalScaleMenu()
    {
        var names = new List<string>();
        var seen = Ui.Watch(f =>
        {
            // In the scale list, the names are read from the list's data source through each
            // item's InstanceName property, then the first row is selected.
            if (f is ScaleListForm)
            {
                var panel = Ui.Field<CbScaleConfiguration.Panel.ScaleListPanel>(f, "pPnlScaleList");
                var list = Ui.Field<DorteTor.AdvUIControls.AdvUIListView>(panel, "pLstComponent");
                names.AddRange(((IList)list.DataSource).Cast<object>().Select(s => s.GetType().GetProperty("InstanceName").GetValue(s, null).ToString()));
                list.SelectedIndex = 0;
                // BeginInvoke queues the selection and the close on the form's message loop, so
                // they run once the form is running rather than inside this callback.
                f.BeginInvoke((Action)(() => { Ui.Call(panel, "manageSelection"); f.Close(); }));
                return false;
            }
            f.Close();
            return f is InternalScaleMenuForm;
        });
        // The scale button opens the scale list; selecting scale A, an internal scale, must then
        // open the internal scale menu.
        using (var menu = new MetroMenuForm())
            Ui.Call(menu, "pBtnScale_Click", null, null);
        Assert.Equal(new[] { "A" }, names);
        Assert.Equal(new[] { "ScaleListForm", "InternalScaleMenuForm" }, seen);
    }

    [Fact]
    public void PasswordConfig_AsksTheYearPassword_AndWithoutItOpensNothing()
    {
        // The configuration button opens the year password form; closing it unanswered must open
        // no further form.
        var seen = Ui.Watch(f => { f.Close(); return false; });
        using (var list = new ScaleListForm())
            Ui.Call(list, "pBtnCfg_Click", null, null);
        Assert.Equal(new[] { "YearPwdForm" }, seen);
    }

    [Fact]
    public void PasswordForm_TurnsTheConfigurationPasswordOn()
    {
        // The hidden system folder is relative here (its name is not decoded): "System" in a working folder of the test's own.
        string cwd = Environment.CurrentDirectory, own = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
        // The password form writes a relative System folder, so the working directory is switched
        // to a fresh temporary folder that contains one.
        Directory.CreateDirectory(System.IO.Path.Combine(own, "System"));
        Environment.CurrentDirectory = own;
        try
        {
            using (var form = new PasswordForm())
            {
                Ui.Field<DorteTor.AdvUIControls.AdvUISwitchButton>(form, "pBtnEnabled").Checked = true;
                Ui.Call(form, "uiButtonConfirm_Click", null, null);
            }
            // Resolved against the temporary working directory set above.
            Assert.True(File.Exists("System/cfgpwd.txt"));
        }
        finally
        {
            // Restored before the folder is deleted recursively, including when the form or the
            // assertion throws.
            Environment.CurrentDirectory = cwd;
            Directory.Delete(own, true);
        }
    }

    [Fact]
    public void NewScale_AddsAnInternalScale_AndDeleteRemovesTheLastScale()
    {
        // With only scale A on the board the sum option is disabled; after a second scale is added
        // it must be enabled.
        Assert.False(new NewScaleFormProbe().SumEnabled);
        var seen = Ui.Watch(f =>
        {
            if (f is NewScaleForm)
            {
                // Chooses an internal scale and confirms; forms other than NewScaleForm are
                // closed.
                Ui.Field<DorteTor.AdvUIControls.AdvUIRadioButton>(f, "pBtnInternal").Checked = true;
                Ui.Call(f, "pBtnConfirm_Click", null, null);
            }
            else
                f.Close();
            return f is NewScaleForm;
        });
        using (var list = new ScaleListForm())
        {
            list.Init();
            Ui.Call(list, "pBtnAdd_Click", null, null);
            Assert.Equal(new[] { "A", "B" }, BoardScales());
            Assert.True(new NewScaleFormProbe().SumEnabled);
            // The confirmation names the last scale; Yes deletes it.
            string asked = null;
            // Records the confirmation text and answers Yes, so the delete goes ahead.
            Ui.Watch(f => { asked = Ui.Text(f); f.DialogResult = DialogResult.Yes; f.Close(); return true; });
            Ui.Call(list, "pBtnDel_Click", null, null);
            // The question names the last scale, B, and only A remains afterwards.
            Assert.Contains("B?", asked);
            Assert.Equal(new[] { "A" }, BoardScales());
        }
    }

    /// <summary>
    /// Builds and disposes a NewScaleForm only to read whether its sum radio button is enabled.
    /// </summary>
    class NewScaleFormProbe
    {
        public bool SumEnabled;
        public NewScaleFormProbe()
        {
            using (var f = new NewScaleForm())
                SumEnabled = Ui.Field<DorteTor.AdvUIControls.AdvUIRadioButton>(f, "pBtnSum").Enabled;
        }
    }

    [Fact]
    public void SerialScale_AddsAScaleOnACOMPort_AndReservesThePort()
    {
        // The COM2 reservation file is saved here and written back in finally, because adding a
        // serial scale changes it.
        string com2 = DorteTor.Path.EnvironmentInfo.Instance.UMFConfigFolder + "\\_COM2.txt", before = File.ReadAllText(com2);
        Type manager = WeightViewer.GetType("CbWeightViewer.ScaleManager");
        try
        {
            using (var form = new CbScaleConfiguration.Form.Scale.SerialScale.SerialScaleForm())
            {
                // Protocol index 1 and port COM2; confirming adds scale B on that port.
                Ui.Field<DorteTor.AdvUIControls.AdvUIComboBox>(form, "pComboProtocol").SelectedIndex = 1;
                Ui.Field<CbHardwareConfiguration.AdvUICOMComboBox>(form, "pComboPort").SelectedCOM = "COM2";
                Ui.Call(form, "pBtnConfirm_Click", null, null);
            }
            Assert.Equal(new[] { "A", "B" }, BoardScales());
            // COM2's description now shows it is reserved by scale B.
            Assert.Equal("SERIAL SCALE (B)", CbHardwareConfiguration.Command.GetCOMConfiguration("COM2").DescriptionString);
        }
        finally
        {
            // Scale B is deleted by reflection even if an assertion failed, so later tests see
            // only A.
            manager.GetMethod("DeleteScale").Invoke(manager.GetProperty("Instance").GetValue(null, null), new object[] { "B" });
            File.WriteAllText(com2, before);
        }
    }

    [Fact]
    public void GraphicCommand_ShowMetroMenu_OpensTheSetupMenu()
    {
        var seen = Ui.Watch(f => { f.Close(); return true; });
        GraphicCommand.ShowMetroMenu();
        Assert.Equal(new[] { "MetroMenuForm" }, seen);
    }

    [Fact]
    public void NetScale_RefusesAnAddressThatIsNoIPv4()
    {
        string message = null;
        Ui.Watch(f => { message = Ui.Text(f); f.Close(); return true; });
        using (var form = new NetScaleForm())
        {
            Ui.Field<DorteTor.AdvUIControls.AdvUIComboBox>(form, "pComboProtocol").SelectedIndex = 0;
            // 300 is above 255, so the address is not a valid IPv4 address; the message names the
            // IP field and no scale is added.
            Ui.Field<DorteTor.AdvUIControls.AdvUITextBox>(form, "pTxtIP").Text = "192.168.300.1";
            Ui.Call(form, "pSave_Click", null, null);
        }
        Assert.Contains("IP:", message);
        Assert.Equal(new[] { "A" }, BoardScales());
    }

    [Fact]
    public void NetScale_Save_AddsTheScaleOnTheProtocolItsLockedComboShows()
    {
        // texts must stay empty: a valid address saves with no message shown.
        var texts = Answer(DialogResult.OK);
        try
        {
            using (var form = new NetScaleForm())
            {
                // Shown before the tap, with only the address filled in; the protocol is the one
                // the combo already shows.
                form.Show();
                Ui.Field<DorteTor.AdvUIControls.AdvUITextBox>(form, "pTxtIP").Text = "192.168.1.50";
                Ui.Tap(Ui.Field<object>(form, "pSave"));
            }
            Assert.Empty(texts);
            Assert.Equal(new[] { "A", "B" }, BoardScales());
        }
        finally
        {
            // Removes the scale added by the save even when an assertion failed.
            DeleteScales();
        }
    }

    [Fact]
    public void SerialScale_OpensTheFormOfItsProtocol_AndDeleteFreesItsPort()
    {
        string com2 = DorteTor.Path.EnvironmentInfo.Instance.UMFConfigFolder + "\\_COM2.txt", before = File.ReadAllText(com2);
        try
        {
            using (var form = new CbScaleConfiguration.Form.Scale.SerialScale.SerialScaleForm())
            {
                form.Show();
                Ui.Field<DorteTor.AdvUIControls.AdvUIComboBox>(form, "pComboProtocol").SelectedItem = "CMA";
                Ui.Field<CbHardwareConfiguration.AdvUICOMComboBox>(form, "pComboPort").SelectedCOM = "COM2";
                Ui.Tap(Ui.Field<object>(form, "pBtnConfirm"));
            }
            // the messages first (Metro.crx not found), then the form the scale opens
            var seen = Ui.Watch(f => { f.Close(); return f.GetType().Namespace.StartsWith("CbScaleConfiguration"); });
            using (var list = new ScaleListForm())
            {
                list.Init();
                list.Show();
                var rows = Ui.Field<DorteTor.AdvUIControls.AdvUIListView>(Ui.Field<object>(list, "pPnlScaleList"), "pLstComponent");
                // Row 1 is scale B, added after A.
                Ui.Tap(rows, rows.GetCellBounds(1));
            }
            Assert.Equal("CmaForm", seen.Last());
            DeleteScales();
            // Deleting the serial scale must set COM2 back to enabled.
            Assert.True(CbHardwareConfiguration.Command.GetCOMConfiguration("COM2").Enabled);
        }
        finally
        {
            // Running again after the delete above does nothing, because only A is left and A is
            // skipped.
            DeleteScales();
            File.WriteAllText(com2, before);
        }
    }

    [Fact]
    public void CmaForm_CloseWithASetpointThatIsNoNumber_ShowsTheErrorAndStaysOpen()
    {
        Answer(DialogResult.OK);
        // CmaForm is looked up by name and built through its non-public constructor.
        var form = (System.Windows.Forms.Form)Activator.CreateInstance(typeof(MetroMenuForm).Assembly.GetType("CbScaleConfiguration.Form.Scale.SerialScale.CmaForm"), true);
        object scale = ScaleA();
        Ui.Call(scale, "LoadParameters");
        Ui.Call(form, "Init", scale);
        form.Show();
        // 5.x is not a number, so closing is refused with an error and the form stays visible; it
        // is disposed here.
        Ui.Field<DorteTor.AdvUIControls.AdvUITextBox>(Ui.Field<object>(form, "cmaPanel1"), "pTxtDest").Text = "5.x";
        Ui.Call(form, "pBtnClose_Click", null, null);
        Assert.True(form.Visible);
        form.Dispose();
    }

    /// <summary>Deletes every scale but A, last first, as the scale list's Del does.</summary>
    static void DeleteScales()
    {
        Type manager = WeightViewer.GetType("CbWeightViewer.ScaleManager");
        // Reverse deletes the last scale first: with A, B and C on the board, C then B are deleted
        // and A is kept.
        foreach (string name in BoardScales().Where(s => s != "A").Reverse())
            manager.GetMethod("DeleteScale").Invoke(manager.GetProperty("Instance").GetValue(null, null), new object[] { name });
    }

    [Fact]
    public void InternalScaleMenu_Features_EditsTheCapacity_AndSaveWritesIt()
    {
        object scale = ScaleA();
        // The menu's constructor is non-public and takes the scale.
        var menu = (System.Windows.Forms.Form)Activator.CreateInstance(typeof(InternalScaleMenuForm), BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { scale }, null);
        Ui.Watch(f =>
        {
            // In the features form the capacity is set to 30, then the form is closed.
            var panel = Ui.Field<CbScaleConfiguration.Panel.FeaturesPanel>(f, "featuresPanel1");
            Ui.Field<DorteTor.AdvUIControls.AdvUITextBox>(panel, "pTxtCapacity").Text = "30";
            f.Close();
            return true;
        });
        Ui.Call(Ui.Field<object>(menu, "internalScaleMenu1"), "pBtnFeautures_Click", null, null);
        // Any form opened by saving is closed; the capacity must then read back as parameter MAX.
        Ui.Watch(f => { f.Close(); return true; });
        Ui.Call(menu, "pSave_Click", null, null);
        menu.Dispose();
        Assert.Equal("30", scale.GetType().GetMethod("GetSingleParameter").Invoke(scale, new object[] { "MAX" }));
    }

    [Fact]
    public void Calibration_OnlyZero_RecordsTheZero_AndConfirms()
    {
        string message = null;
        using (var form = new FormOnlyZero())
        {
            Ui.Call(form, "Init", ScaleA());
            // Takes the zero point; confirming must show a message containing Calibration success.
            Ui.Call(form, "genericScalePanelZero_ButtonCalibrate_Click", null, EventArgs.Empty);
            Ui.Watch(f => { message = Ui.Text(f); f.Close(); return true; });
            Ui.Call(form, "dataCurrentGenericScalePanel1_ButtonConfirm_Click", null, EventArgs.Empty);
        }
        Assert.Contains("Calibration success", message);
    }

    [Fact]
    public void Calibration_ZeroFullScale_RecordsThePoints_ThatCalibrationDataShows()
    {
        var texts = Answer(DialogResult.OK);
        object scale = ScaleA();
        // The state text is saved so the finally block can put back the original load.
        string state = File.ReadAllText(devices.State);
        try
        {
            using (var form = new FormZeroFullScale())
            {
                Ui.Call(form, "Init", scale);
                form.Show();
                Application.DoEvents();
                Ui.Tap(Ui.Field<object>(Ui.Field<object>(form, "genericScalePanelZero"), "uiButtonCalibrate"));
                // The zero point is taken at load 1.00 and the full-scale point at 21.00. If that
                // exact text is missing, Replace changes nothing and the load stays unchanged.
                File.WriteAllText(devices.State, state.Replace("ScaleA.Load=1.00", "ScaleA.Load=21.00"));
                var full = Ui.Field<object>(form, "genericScalePanelFullScale");
                Ui.Field<DorteTor.AdvUIControls.AdvUITextBox>(full, "uiTextBoxWeight").Text = "20";
                Ui.Tap(Ui.Field<object>(full, "uiButtonCalibrate"));
                Ui.Tap(Ui.Field<object>(Ui.Field<object>(form, "dataCurrentGenericScalePanel1"), "uiButtonConfirm"));
            }
        }
        finally
        {
            File.WriteAllText(devices.State, state);
        }
        Assert.Contains("Calibration success", texts.Last());
        using (var data = new DataCalibrationForm())
        {
            Ui.Call(data, "Init", scale);
            data.Show();
            var panel = Ui.Field<object>(data, "calibrationDataPanel1");
            // Expected values: the zero count, the full-scale weight 20 typed above and the
            // full-scale count.
            Assert.Equal(new[] { "1000", "20", "21000" }, new[] { "pTxtC_ZERO", "pTxtP_FS", "pTxtC_FS" }.Select(n => Ui.Field<Renvaren.UIElements.UIControl>(panel, n).Text));
        }
    }

    [Fact]
    public void ScaleList_OfASealedInstrument_CannotAddOrDeleteScales()
    {
        string state = File.ReadAllText(devices.State);
        // Legal=1 makes the instrument sealed, so the scale list must disable adding and deleting
        // scales.
        File.WriteAllText(devices.State, state.Replace("Legal=0", "Legal=1"));
        try
        {
            using (var list = new ScaleListForm())
            {
                list.Init();
                Assert.False(Ui.Field<DorteTor.AdvUIControls.AdvUIButton>(list, "pBtnAdd").Enabled);
                Assert.False(Ui.Field<DorteTor.AdvUIControls.AdvUIButton>(list, "pBtnDel").Enabled);
            }
        }
        finally
        {
            File.WriteAllText(devices.State, state);
        }
    }

    /// <summary>Every form that edits or calibrates a scale opens on scale A (its resources, bindings
    /// and reads of the scale) and closes.</summary>
    [Theory]
    [InlineData("Form.Scale.FeaturesForm"), InlineData("Form.Scale.TareForm"), InlineData("Form.Scale.ZeroForm"), InlineData("Form.Scale.StabilityForm")]
    [InlineData("Form.Scale.SecondaryForm"), InlineData("Form.Scale.FieldsForm"), InlineData("Form.Scale.InternalScale.SpecificForm")]
    [InlineData("Form.Scale.InternalScale.DataCalibrationForm"), InlineData("Form.Scale.InternalScale.CalibrationMenu"), InlineData("Form.Scale.InternalScale.SyncroMenu")]
    [InlineData("Form.Scale.InternalScale.FormZeroFullScale"), InlineData("Form.Scale.InternalScale.FormLinearized1PT"), InlineData("Form.Scale.InternalScale.FormLinearized2PT")]
    [InlineData("Form.Scale.InternalScale.FormHysteresis1PT"), InlineData("Form.Scale.InternalScale.FormHysteresis2PT"), InlineData("Form.Scale.InternalScale.FormReverseExecution")]
    [InlineData("Form.Scale.InternalScale.FormCorrection"), InlineData("Form.Scale.InternalScale.FormEstimatedCalibration"), InlineData("Form.Scale.Emula.EMULACmaForm")]
    [InlineData("Form.Scale.SerialScale.CbForm"), InlineData("Form.Scale.SerialScale.CmaForm"), InlineData("Form.Scale.SerialScale.PgeEhpForm"), InlineData("Form.Scale.SerialScale.SerialScaleParamForm")]
    [InlineData("Form.Scale.SumScale.SpecificSumForm"), InlineData("Form.Scale.SumScale.SpecificCfgSumForm"), InlineData("Form.Scale.SumScale.SumStabilityForm"), InlineData("Form.Scale.NetScale.NetScaleForm")]
    public void ScaleForm_OpensOnScaleA(string name)
    {
        // Each name is prefixed with the program's namespace, and the form is built through a
        // non-public constructor.
        var form = (System.Windows.Forms.Form)Activator.CreateInstance(typeof(MetroMenuForm).Assembly.GetType("CbScaleConfiguration." + name), true);
        object scale = ScaleA();
        Ui.Call(scale, "LoadParameters");   // as opening it from the scale list does (EnterParamMode)
        Ui.Call(form, "Init", scale);
        form.Show();
        // Processes the pending window messages so the form's load handling runs before visibility
        // is checked.
        Application.DoEvents();
        Assert.True(form.Visible);
        form.Close();
    }

    [Fact]
    public void SystemInfo_ShowsTheDeviceType()
    {
        using (var info = new UISystemInfo())
            Assert.Equal(CbWeightViewer.VersionManager.DDType.ToString(), Ui.Field<Renvaren.UIElements.UIControl>(info, "uiLabelTypeValue").Text);
    }
}
