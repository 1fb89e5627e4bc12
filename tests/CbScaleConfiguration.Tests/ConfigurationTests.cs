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
public class ConfigurationTests : IClassFixture<Devices>
{
    readonly Devices devices;

    public ConfigurationTests(Devices devices)
    {
        this.devices = devices;
    }

    static readonly Assembly WeightViewer = typeof(CbWeightViewer.VersionManager).Assembly;

    static void Main(params string[] args)
    {
        typeof(MetroMenuForm).Assembly.GetType("CbScaleConfiguration.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
    }

    static string[] BoardScales()
    {
        return LocalCommandManager.SendCommand("<Command><Name>Bilancia.GetScaleList</Name><Data/></Command>").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>Scale A as 038's ScaleManager hands it to the forms.</summary>
    static object ScaleA()
    {
        Type manager = WeightViewer.GetType("CbWeightViewer.ScaleManager");
        return manager.GetMethod("GetScale").Invoke(manager.GetProperty("Instance").GetValue(null, null), new object[] { "A" });
    }

    [Fact]
    public void Program_Setup_OpensTheSetupMenu()
    {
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
    public void SetupMenu_Scale_ListsTheBoardsScales_AndOpensTheInternalScaleMenu()
    {
        var names = new List<string>();
        var seen = Ui.Watch(f =>
        {
            if (f is ScaleListForm)
            {
                var panel = Ui.Field<CbScaleConfiguration.Panel.ScaleListPanel>(f, "pPnlScaleList");
                var list = Ui.Field<DorteTor.AdvUIControls.AdvUIListView>(panel, "pLstComponent");
                names.AddRange(((IList)list.DataSource).Cast<object>().Select(s => s.GetType().GetProperty("InstanceName").GetValue(s, null).ToString()));
                list.SelectedIndex = 0;
                f.BeginInvoke((Action)(() => { Ui.Call(panel, "manageSelection"); f.Close(); }));
                return false;
            }
            f.Close();
            return f is InternalScaleMenuForm;
        });
        using (var menu = new MetroMenuForm())
            Ui.Call(menu, "pBtnScale_Click", null, null);
        Assert.Equal(new[] { "A" }, names);
        Assert.Equal(new[] { "ScaleListForm", "InternalScaleMenuForm" }, seen);
    }

    [Fact]
    public void PasswordConfig_AsksTheYearPassword_AndWithoutItOpensNothing()
    {
        var seen = Ui.Watch(f => { f.Close(); return false; });
        using (var list = new ScaleListForm())
            Ui.Call(list, "pBtnCfg_Click", null, null);
        Assert.Equal(new[] { "YearPwdForm" }, seen);
    }

    [Fact]
    public void PasswordForm_TurnsTheConfigurationPasswordOn()
    {
        // The hidden system folder is relative here (its name is not decoded): "System" beside the tests.
        Directory.CreateDirectory("System");
        try
        {
            using (var form = new PasswordForm())
            {
                Ui.Field<DorteTor.AdvUIControls.AdvUISwitchButton>(form, "pBtnEnabled").Checked = true;
                Ui.Call(form, "uiButtonConfirm_Click", null, null);
            }
            Assert.True(File.Exists("System/cfgpwd.txt"));
        }
        finally
        {
            Directory.Delete("System", true);
        }
    }

    [Fact]
    public void NewScale_AddsAnInternalScale_AndDeleteRemovesTheLastScale()
    {
        Assert.False(new NewScaleFormProbe().SumEnabled);
        var seen = Ui.Watch(f =>
        {
            if (f is NewScaleForm)
            {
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
            Ui.Watch(f => { asked = Ui.Text(f); f.DialogResult = DialogResult.Yes; f.Close(); return true; });
            Ui.Call(list, "pBtnDel_Click", null, null);
            Assert.Contains("B?", asked);
            Assert.Equal(new[] { "A" }, BoardScales());
        }
    }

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
    public void NetScale_RefusesAnAddressThatIsNoIPv4()
    {
        string message = null;
        Ui.Watch(f => { message = Ui.Text(f); f.Close(); return true; });
        using (var form = new NetScaleForm())
        {
            Ui.Field<DorteTor.AdvUIControls.AdvUIComboBox>(form, "pComboProtocol").SelectedIndex = 0;
            Ui.Field<DorteTor.AdvUIControls.AdvUITextBox>(form, "pTxtIP").Text = "192.168.300.1";
            Ui.Call(form, "pSave_Click", null, null);
        }
        Assert.Contains("IP:", message);
        Assert.Equal(new[] { "A" }, BoardScales());
    }

    [Fact]
    public void InternalScaleMenu_Features_EditsTheCapacity_AndSaveWritesIt()
    {
        object scale = ScaleA();
        var menu = (System.Windows.Forms.Form)Activator.CreateInstance(typeof(InternalScaleMenuForm), BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { scale }, null);
        Ui.Watch(f =>
        {
            var panel = Ui.Field<CbScaleConfiguration.Panel.FeaturesPanel>(f, "featuresPanel1");
            Ui.Field<DorteTor.AdvUIControls.AdvUITextBox>(panel, "pTxtCapacity").Text = "30";
            f.Close();
            return true;
        });
        Ui.Call(Ui.Field<object>(menu, "internalScaleMenu1"), "pBtnFeautures_Click", null, null);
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
            Ui.Call(form, "genericScalePanelZero_ButtonCalibrate_Click", null, EventArgs.Empty);
            Ui.Watch(f => { message = Ui.Text(f); f.Close(); return true; });
            Ui.Call(form, "dataCurrentGenericScalePanel1_ButtonConfirm_Click", null, EventArgs.Empty);
        }
        Assert.Contains("Calibration success", message);
    }

    [Fact]
    public void ScaleList_OfASealedInstrument_CannotAddOrDeleteScales()
    {
        string state = File.ReadAllText(devices.State);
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

    [Fact]
    public void SystemInfo_ShowsTheDeviceType()
    {
        using (var info = new UISystemInfo())
            Assert.Equal(CbWeightViewer.VersionManager.DDType.ToString(), Ui.Field<Renvaren.UIElements.UIControl>(info, "uiLabelTypeValue").Text);
    }
}
