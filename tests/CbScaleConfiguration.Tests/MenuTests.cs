/*
 * Covers the setup menu entries, the start screen's slot buttons, sum scales, emulation,
 * synchronisation, the cell procedures and the sum menus' Save, all against the Devices state
 * file. WithState appends lines to that file around one action and then writes the old text back.
 * WithCells wraps a calibration menu with scale A's 4-cell parameter and state. Answer and
 * Ui.Watch close or answer the forms that handlers open; each Watch replaces the previous one, so
 * the order in which a test starts them decides which forms each sees. Scales and port files a
 * test adds are removed in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CbCommunication;
using CbScaleConfiguration;
using CbScaleConfiguration.Form;
using CbScaleConfiguration.Form.Scale;
using CbScaleConfiguration.Form.Scale.InternalScale;
using DorteTor.AdvUIControls;
using Xunit;
using R = CbScaleConfiguration.Resource.Resource;

/// <summary>The setup menu's other entries, the start screen's slot buttons, sums and emulation,
/// synchronisation, the cell procedures and the sum menus' Save.</summary>
public partial class ConfigurationTests
{
    /// <summary>Runs act with the given lines added to the device state file, then restores it.</summary>
    void WithState(string lines, Action act)
    {
        // The old text is restored in finally, so a failing act leaves no added lines behind for
        // later tests.
        string state = File.ReadAllText(devices.State);
        File.WriteAllText(devices.State, state + lines);
        try { act(); }
        finally { File.WriteAllText(devices.State, state); }
    }

    static object Prop(object target, string name)
    {
        return target.GetType().GetProperty(name).GetValue(target, null);
    }

    /// <summary>Answers every message box (of DorteTor's) as given and keeps their texts.</summary>
    static List<string> Answer(DialogResult answer)
    {
        var texts = new List<string>();
        Ui.Watch(f =>
        {
            // Forms outside DorteTor's namespace are left open but are still marked as seen by the
            // watch, so they are not offered again.
            if (!f.GetType().Namespace.StartsWith("DorteTor")) return false;
            texts.Add(Ui.Text(f));
            f.DialogResult = answer;
            f.Close();
            // Returning false keeps answering every later message box until the next Watch starts.
            return false;
        });
        return texts;
    }

    [Fact]
    public void SetupMenu_MetroInfoAndSeal_OpenTheirForms_AndASealedInstrumentCannotChangeItsLaw()
    {
        var locked = new List<bool>();
        // For each LawForm, records whether its option view is disabled; every form is closed.
        var seen = Ui.Watch(f => { if (f.GetType().Name == "LawForm") locked.Add(!Ui.Field<Renvaren.UIElements.UIElement>(f, "pOptionView").Enabled); f.Close(); return false; });
        using (var menu = new MetroMenuForm())
        {
            Ui.Call(menu, "pMetroInfo_Click", null, null);
            Ui.Call(menu, "pBtnSeal_Click", null, null);
            // Legal=1 makes the instrument sealed, while the default state has Legal=0, so only
            // the second law form is locked.
            WithState("Legal=1\n", () => Ui.Call(menu, "pBtnSeal_Click", null, null));
        }
        Assert.Equal(new[] { "MetroInfoForm", "LawForm", "LawForm" }, seen);
        Assert.Equal(new[] { false, true }, locked);
    }

    [Fact]
    public void SetupMenu_EventLoggerAndDiagnosticLog_OpenTheirLists()
    {
        // Returning true ends the watch after the first form, ConfigLogForm, so the second list
        // stays open to be inspected below.
        var seen = Ui.Watch(f => { f.Close(); return true; });
        using (var menu = new MetroMenuForm())
        {
            Ui.Call(menu, "pBtnEventLogger_Click", null, null);
            Ui.Call(menu, "pDiagnosticLog_Click", null, null);
        }
        Assert.Equal(new[] { "ConfigLogForm" }, seen);
        Form list = Application.OpenForms.Cast<Form>().Last(f => f.GetType().Name == "ScaleEventsList");
        // Only scale A exists, so only its button is visible.
        Assert.True(Ui.Field<Renvaren.UIElements.UIElement>(list, "uiButtonScaleA").Visible);
        Assert.False(Ui.Field<Renvaren.UIElements.UIElement>(list, "uiButtonScaleB").Visible);
        list.Close();
    }

    [Fact]
    public void SetupMenu_DiagnosticConfig_OpensOnlyWithTheStatisticsPlugin()
    {
        string plugin = DorteTor.Path.EnvironmentInfo.Instance.UMFFolder + "PluginScaleStat.dll";
        // Without the plugin file, the button is disabled.
        using (var menu = new MetroMenuForm())
            Assert.False(Ui.Field<Renvaren.UIElements.UIElement>(menu, "pBtnDiagnosticCfg").Enabled);
        // An empty file is enough to enable the button.
        File.WriteAllText(plugin, "");
        try
        {
            var seen = Ui.Watch(f => { f.Close(); return true; });
            using (var menu = new MetroMenuForm())
            {
                Assert.True(Ui.Field<Renvaren.UIElements.UIElement>(menu, "pBtnDiagnosticCfg").Enabled);
                Ui.Call(menu, "pBtnDiagnosticCfg_Click", null, null);
            }
            Assert.Equal(new[] { "ScaleDiagnosticForm" }, seen);
        }
        finally
        {
            // Removed even when the test fails, so later menus start with the button disabled
            // again.
            File.Delete(plugin);
        }
    }

    [Fact]
    public void Seal_ALawChangeAnsweredNo_IsAskedAgainOnTheNextConfirm()
    {
        var texts = Answer(DialogResult.No);
        using (var law = (Form)Activator.CreateInstance(WeightViewer.GetType("CbWeightViewer.Graphic.LawForm"), true))
        {
            law.Show();
            Ui.Field<Renvaren.UIElements.OptionRadioBox>(law, "pRadioEurope").Checked = true;
            // After a No, the next confirm asks the question again, so two questions are counted.
            Ui.Call(law, "pBtnConfirm_Click", null, null);
            Ui.Call(law, "pBtnConfirm_Click", null, null);
            Assert.Equal(2, texts.Count(t => t.StartsWith("Question")));
        }
    }

    [Fact]
    public void SetupMenu_Close_AsksForTheLegalStateWhichTheUnauthenticatedLinkIsRefused()
    {
        var menu = new MetroMenuForm();
        menu.Show();
        Ui.Call(menu, "pBtnClose_Click", null, null);
        Assert.True(menu.IsDisposed);
        // After the menu closes, the legal-state query over the local link answers false.
        Assert.Equal("false", LocalCommandManager.SendCommand("<Command><Name>Core.GetLegalInstrument</Name></Command>"));
    }

    [Fact]
    public void StartScreen_ChangeUnitSwitchesToTheSecondaryUnitAndBack_WhichAScaleWithoutOneRefuses_AndDiagnosticOpens()
    {
        using (var start = new FormStart4())
        {
            Ui.Call(start, "FormStart4_Load", null, EventArgs.Empty);
            var seen = Ui.Watch(f => { f.Close(); return false; });
            // Presses slot 1's change-unit button and returns the last word of scale A's gross
            // text, which is its unit.
            Func<string> unit = () => { Ui.Call(start, "pBtnChangeUM_Click", Ui.Field<object>(start, "pBtnChangeUM1"), null); return CbWeightViewer.Scale.GetGross("A").sValue.Split(' ').Last(); };
            // With no secondary unit, the press leaves kg.
            Assert.Equal("kg", unit());
            // With lb as the secondary unit, two presses give lb and then kg.
            WithState("ScaleA.SecUnit=lb\n", () => Assert.Equal(new[] { "lb", "kg" }, new[] { unit(), unit() }));
            Ui.Call(start, "pBtnDiagnostic_Click", Ui.Field<object>(start, "pBtnDiagnostic1"), null);
            Assert.Equal("DiagnosticForm", seen.Last());
        }
    }

    [Theory, InlineData("pBtnSum"), InlineData("pBtnSumCfg")]
    public void NewScale_SumOfTheTickedScales_IsAdded(string choice)
    {
        Type type = WeightViewer.GetType("CbWeightViewer.ScaleManager");
        object manager = type.GetProperty("Instance").GetValue(null, null);
        // Adds scale B, so that A and B can both be ticked into a sum.
        type.GetMethod("AddInternalScale").Invoke(manager, null);
        string setting = null;
        try
        {
            Ui.Watch(f =>
            {
                foreach (var check in Ui.Field<List<CbScaleConfiguration.Panel.ScaleCheck>>(f, "pList"))
                    check.Checked = true;
                Ui.Call(f, "pBtnConfirm_Click", null, null);
                // Read before the form closes; ticking both scales gives A+B.
                setting = ((SumSettingForm)f).Setting;
                return true;
            });
            using (var form = new NewScaleForm())
            {
                Ui.Field<AdvUIRadioButton>(form, choice).Checked = true;
                Ui.Call(form, "pBtnConfirm_Click", null, null);
            }
            Assert.Equal("A+B", setting);
            // The new sum scale is C.
            Assert.Equal(new[] { "A", "B", "C" }, BoardScales());
            Assert.Equal(choice == "pBtnSum" ? ScaleDefinition.ScaleType.Sum : ScaleDefinition.ScaleType.SumEx, CbWeightViewer.Scale.GetScaleType("C"));
        }
        finally
        {
            // Deletes every scale except A, newest first.
            foreach (string name in BoardScales().Where(s => s != "A").Reverse())
                type.GetMethod("DeleteScale").Invoke(manager, new object[] { name });
        }
    }

    [Theory, InlineData(0, "EMULA SCALE (B)"), InlineData(1, "SERIAL SCALE (B)")]
    public void Emulation_AddsAScaleOnACOMPort(int protocol, string reserved)
    {
        // COM2's file is kept so finally can restore the port's reservation.
        string com2 = DorteTor.Path.EnvironmentInfo.Instance.UMFConfigFolder + "\\_COM2.txt", before = File.ReadAllText(com2);
        Type manager = WeightViewer.GetType("CbWeightViewer.ScaleManager");
        try
        {
            using (var form = new CbScaleConfiguration.Form.Scale.Emula.EmulaForm())
            {
                // Index 0 or 1 picks the protocol whose reservation reads EMULA SCALE (B) or
                // SERIAL SCALE (B).
                Ui.Field<AdvUIComboBox>(form, "pComboProtocol").SelectedIndex = protocol;
                Ui.Field<CbHardwareConfiguration.AdvUICOMComboBox>(form, "pComboPort").SelectedCOM = "COM2";
                Ui.Call(form, "pBtnConfirm_Click", null, null);
            }
            Assert.Equal(new[] { "A", "B" }, BoardScales());
            // The new scale B reserved COM2 under a description naming its protocol and scale.
            Assert.Equal(reserved, CbHardwareConfiguration.Command.GetCOMConfiguration("COM2").DescriptionString);
        }
        finally
        {
            manager.GetMethod("DeleteScale").Invoke(manager.GetProperty("Instance").GetValue(null, null), new object[] { "B" });
            File.WriteAllText(com2, before);
        }
    }

    [Fact]
    public void Emulation_PortIsPickedFromItsOwnRows()
    {
        using (var form = new CbScaleConfiguration.Form.Scale.Emula.EmulaForm())
        {
            form.Show();
            var combo = Ui.Field<CbHardwareConfiguration.AdvUICOMComboBox>(form, "pComboPort");
            // The first tap opens the combo's list; tapping the row at index 1 selects COM2.
            Ui.Tap(combo);
            Application.DoEvents();
            var rows = Ui.Field<DorteTor.AdvUIControls.AdvUIListView>(combo, "_listView");
            Ui.Tap(rows, rows.GetCellBounds(1));
            Assert.Equal("COM2", combo.SelectedCOM);
        }
    }

    [Fact]
    public void Synchronisation_EachActionAsks_ThenReportsItsSuccess()
    {
        WithState("ScaleA.Cells=2\n", () =>
        {
            using (var menu = new SyncroMenu())
            {
                // Init is invoked by reflection with scale A.
                Ui.Call(menu, "Init", ScaleA());
                // With two cells, the store-to-cells action is offered.
                Assert.True(Ui.Field<Renvaren.UIElements.UIElement>(menu, "pBtnToCells").Visible);
                // Yes answers every question, and the texts of the questions and success messages
                // are kept in order.
                var texts = Answer(DialogResult.Yes);
                foreach (string action in new[] { "pBtnFromCell_Click", "pBtnToCells_Click", "pBtnRestore_Click", "pBtnUpdateSerial_Click" })
                    Ui.Call(menu, action, null, null);
                // Each of the four actions gives a question and then its success message, eight
                // texts in all.
                string[] expected = { R.msg_ask_RetrieveFromCell, R.msg_ok_RetrieveFromCell, R.msg_ask_StoreToCell, R.msg_ok_StoreToCell,
                    R.msg_ask_Restore, R.msg_ok_restore, R.msg_ask_UpdateSerialScale, R.msg_ok_UpdateSerialScale };
                // Texts that contain their expected message are swapped for it, so any mismatch
                // shows the whole text in the failure.
                Assert.Equal(expected, texts.Select((t, i) => i < expected.Length && t.Contains(expected[i]) ? expected[i] : t));
            }
        });
    }

    /// <summary>Runs act on the calibration menu of scale A as a digital scale of 4 cells.</summary>
    void WithCells(string lines, Action<CalibrationMenu> act)
    {
        object scale = ScaleA();
        // Both the NCELLE parameter and the added state line give 4 cells; LoadParameters then
        // reloads the scale.
        scale.GetType().GetMethod("SetSingleParameter").Invoke(scale, new object[] { "NCELLE", "4" });
        WithState("ScaleA.Cells=4\n" + lines, () =>
        {
            try
            {
                Ui.Call(scale, "LoadParameters");
                using (var menu = new CalibrationMenu())
                {
                    Ui.Call(menu, "Init", scale);
                    act(menu);
                }
            }
            finally
            {
                // The scale is set back to 0 cells and reloaded even if act fails.
                scale.GetType().GetMethod("SetSingleParameter").Invoke(scale, new object[] { "NCELLE", "0" });
                Ui.Call(scale, "LoadParameters");
            }
        });
    }

    [Fact]
    public void CellProcedures_CoefficientsShowTheCells_AndReplacementNeedsACellWithAnIdError()
    {
        WithCells("", menu =>
        {
            // With four cells, the replacement entry is shown.
            Assert.True(Ui.Field<Renvaren.UIElements.UIElement>(menu, "uiButtonCellReplacement").Visible);
            var texts = Answer(DialogResult.OK);
            Ui.Call(menu, "uiButtonCellCoefficientData_Click", null, null);
            var coefficients = Application.OpenForms.OfType<FormCellCoefficientData>().Last();
            Assert.Equal("1.00000", Ui.Field<Renvaren.UIElements.UIControl>(coefficients, "uiTextBoxCell4").Text);
            // Only four cell boxes are visible.
            Assert.False(Ui.Field<Renvaren.UIElements.UIElement>(coefficients, "uiTextBoxCell5").Visible);
            Ui.Call(coefficients, "uiButtonCellsToScale_Click", null, null);
            coefficients.Close();
            // Cells to scale raised no message box.
            Assert.Empty(texts);

            Ui.Call(menu, "uiButtonCellReplacement_Click", null, null);
            // No cell has an id error, so replacement is refused with a message.
            Assert.Contains(R.msg_NoReplaceCell, texts.Last());
        });
    }

    [Theory, InlineData("SumScale.SumScaleMenuForm", "3"), InlineData("SumScale.CfgSumScaleMenuForm", "4")]
    public void SumMenus_Save_WritesTheSpecificSettings(string name, string sums)
    {
        object scale = ScaleA();
        // The sum menu's non-public constructor takes the scale.
        var menu = (Form)Activator.CreateInstance(typeof(MetroMenuForm).Assembly.GetType("CbScaleConfiguration.Form.Scale." + name), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { scale }, null);
        Ui.Watch(f =>
        {
            // Enters the sum count in the specific settings form and closes it; returning true
            // ends this watch before Answer starts.
            Ui.Field<AdvUITextBox>(Ui.Field<object>(f, "specificPanel1"), "pTxtTLet").Text = sums;
            f.Close();
            return true;
        });
        Ui.Call(Ui.Field<object>(menu, "pCfgSumScaleMenu"), "pBtnSpecific_Click", null, null);
        // Started only after the specific form has been handled, since a new Watch stops the
        // previous one.
        var texts = Answer(DialogResult.OK);
        Ui.Call(menu, "pSave_Click", null, null);
        menu.Dispose();
        Assert.Contains(R.save_ok, texts.Single());
        // Save stored the count as the NSOMME parameter.
        Assert.Equal(sums, scale.GetType().GetMethod("GetSingleParameter").Invoke(scale, new object[] { "NSOMME" }));
    }
}
