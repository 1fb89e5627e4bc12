/*
 * Tests the tare component's repository, its packs configuration, TareForm, the tare editor's
 * keypad and the manager's AutoTare and SetTare. xUnit builds a new instance of the class for each
 * test, so each test gets its own temporary folder with new "app" and "appconfig" SQLite
 * databases, while the Devices fixture is shared by all of them. The constructor puts a load on
 * the scale, clears scale A's tare and makes "A" the current scale, which is why the net readings
 * start at "10.00 kg". Dispose closes every dispatcher connection and then deletes the folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Renvaren.UIElements;
using System.Reflection;
using CbScale;
using DBLib;
using TareComponent;
using TareComponent.Configuration;
using TareComponent.UI;
using Xunit;

public class TareComponentTests : IClassFixture<Devices>, IDisposable
{
    readonly Devices devices;
    /// <summary>
    /// Each test instance gets its own folder under a new GUID, so no database is carried over from
    /// another test.
    /// </summary>
    readonly string Dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "taretests" + Guid.NewGuid().ToString("N"));

    public TareComponentTests(Devices devices)
    {
        this.devices = devices;
        devices.Load("10.00");
        // The scale's tare is cleared for each test, so the net readings do not depend on which
        // test ran before.
        ScaleDevice.ClearTare("A");
        Directory.CreateDirectory(Dir);
        // The app and appconfig databases, set up as 018's DBManager and CfgManager do.
        Init("app", c => TareDbManager.Manager.Init(c.Item1, c.Item2));
        Init("appconfig", c => TareCfgDbManager.TareCfgDbMgr.Init(c.Item1, c.Item2));
        // The main screen's current scale.
        typeof(ScaleManager.ScaleManager).GetField("pCurrent", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, "A");
    }

    void Init(string name, Action<Tuple<DispatcherConnection, System.Data.IDbCommand>> init)
    {
        // Each database is a file named after its connection inside the test folder.
        var conn = DispatcherManager.Instance.AddConnection(name, ConnectionTypeEnum.LOCAL_SQLITE, Dir + "/" + name, true, false);
        var cmd = conn.BeginTransaction();
        init(Tuple.Create(conn, cmd));
        // The tables and default rows created by the manager's Init are kept only once this commit
        // runs.
        conn.Commit(true, cmd);
    }

    public void Dispose()
    {
        // Connections are closed first, so no database file is still open when the folder is
        // deleted.
        foreach (var name in DispatcherManager.Instance.GetConnectionNames())
            DispatcherManager.Instance[name].CloseConnection();
        Directory.Delete(Dir, true);
    }

    [Fact]
    public void TareList_StoresEditsAndReadsTaresBack()
    {
        var repo = TareDbManager.Manager.IRepository;
        // Create, Update and Delete each return the count of rows they touched, here 1 every time.
        Assert.Equal(1, repo.Create(new Tare { Code = 7, Description = "Pallet", Value = "1.25" }));
        var pallet = repo.Select("WHERE Code = 7");
        Assert.Equal("Pallet", pallet.Description);
        pallet.Value = "1.50";
        Assert.Equal(1, repo.Update(pallet));
        Assert.Equal("1.50", repo.Select("WHERE Code = 7").Value);
        Assert.Equal(1, repo.Delete(pallet));
        // Select gives null once no row matches the where clause.
        Assert.Null(repo.Select("WHERE Code = 7"));
    }

    [Fact]
    public void PacksConfiguration_FirstReadStoresTheDefaultRow()
    {
        var cfg = TareCfgDbManager.TareCfgDbMgr.Configuration;
        Assert.Equal("SingleInstance", cfg.Instance);
        // The first read stores the default row, "SingleInstance" with packs switched off; the
        // flags are nullable, hence .Value.
        Assert.False(cfg.EnablePacks.Value);
        cfg.EnablePacks = true;
        TareCfgDbManager.TareCfgDbMgr.Repository.Update(cfg);
        Assert.True(TareCfgDbManager.TareCfgDbMgr.Configuration.EnablePacks.Value);
        // Only EnablePacks was switched on; EnablePacks1 still has its default.
        Assert.False(TareCfgDbManager.TareCfgDbMgr.Configuration.EnablePacks1.Value);
    }

    [Fact]
    public void TareForm_SaveSetsThePresetTareTimesThePacks()
    {
        var form = new TareForm();
        Set(form, "txtTara", "1.25");
        Set(form, "txtNColli", "3");
        // The private save handler is invoked directly, with a null sender and null event
        // arguments.
        typeof(TareForm).GetMethod("btnSalva_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
        // A pack tare of 1.25 times 3 packs is a tare of 3.75, and 10.00 minus 3.75 leaves a net
        // of 6.25 kg.
        Assert.Equal("6.25 kg", ScaleDevice.GetNet("A").sValue);
        Assert.Equal(3, TareComponent.Manager.Instance.PacksNumber["A"]);
        Assert.Equal("1.25", TareComponent.Manager.Instance.PackTare["A"]);
    }

    static void Set(TareForm form, string field, string text)
    {
        ((AdvUIControls.AdvUITextBox)typeof(TareForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = text;
    }

    /// <summary>A tare in its editor, as the tare list's Modify opens it: the keypad's clear key on the code box (an int) ends no window and leaves the code.</summary>
    [Fact]
    public void TareEditor_ClearKeyOnTheCode_KeepsTheCode()
    {
        TareDbManager.Manager.IRepository.Create(new Tare { Code = 7, Description = "Pallet", Value = "1.25" });
        var tare = TareDbManager.Manager.IRepository.Select("WHERE Code = 7");
        // The editor edits the stored tare object itself, so the code can be checked on tare
        // afterwards.
        var editor = new AdvUIDataManager.Editor.EditorManager<Tare> { DataManager = TareDbManager.Manager, DataSource = tare, SaveNewItemVisible = false };
        editor.AddItem(new AdvUIDataManager.TextBoxItem { BindingDataMember = "Code", VirtualKeyboardType = AdvUIControls.AdvUITextBox.DataTypeEnum.Number });
        Exception error = null;
        // The handler is set up before ShowDialogWindow, which blocks; its timer ticks still run
        // inside the dialog's message loop.
        OnNextForm(f =>
        {
            try
            {
                // Tapping the text box that shows the code 7 opens the keypad.
                Tap(All(f).OfType<AdvUIControls.AdvUITextBox>().First(b => b.Text == "7"));
                // The clear key is the keypad button whose KeyboardChar is the byte 'q'.
                Keys().First(b => b.GetType().GetProperty("KeyboardChar").GetValue(b).Equals((byte)'q')).PerformClick();
            }
            catch (Exception e) { error = e; }
            f.Close();
        });
        editor.ShowDialogWindow();
        Assert.Null(error);
        Assert.Equal(7, tare.Code);
    }

    /// <summary>
    /// Collects the keypad buttons of every open form, matched by the type name AdvKeyboardButton.
    /// </summary>
    static IEnumerable<UIButton> Keys() { return Application.OpenForms.Cast<Form>().SelectMany(All).OfType<UIButton>().Where(b => b.GetType().Name == "AdvKeyboardButton"); }

    /// <summary>Runs act on the next modal form once it shows.</summary>
    static void OnNextForm(Action<Form> act)
    {
        // Forms that are already open are remembered, so only a form that appears later counts.
        var before = Application.OpenForms.Cast<Form>().ToList();
        var timer = new Timer { Interval = 100 };
        // Every 100 ms the last visible modal form that was not open before is looked for; the
        // timer is disposed before act runs, so act runs once.
        timer.Tick += (s, e) => { var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal && !before.Contains(x)); if (f != null) { timer.Dispose(); act(f); } };
        timer.Start();
    }

    static IEnumerable<object> All(object root)
    {
        // Like Find in the SyneRia tests, but untyped: a control's Controls and then any
        // IEnumerable in a public Children property.
        var children = ((root as Control)?.Controls.Cast<object>() ?? new object[0]).Concat((root.GetType().GetProperties().FirstOrDefault(p => p.Name == "Children")?.GetValue(root) as IEnumerable)?.Cast<object>() ?? new object[0]);
        return new[] { root }.Concat(children.SelectMany(All));
    }

    /// <summary>A finger tap at the centre of a Renvaren element: mouse down and up on its host control.</summary>
    static void Tap(UIElement element)
    {
        // The private ElementToContainer gives the element's rectangle in its host control's
        // coordinates, whose centre is tapped.
        var r = (System.Drawing.Rectangle)typeof(UIElement).GetMethod("ElementToContainer", BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(element, null);
        var e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
        foreach (var m in new[] { "OnMouseDown", "OnMouseUp" })
            typeof(Control).GetMethod(m, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(element.ElementContainer, new object[] { e });
    }

    [Fact]
    public void AutoTare_TaresTheLoadThenClearsIt()
    {
        // The first call tares the whole load, leaving a net of 0.00 kg; the second call clears
        // the tare and brings back 10.00 kg.
        Assert.True(TareComponent.Manager.Instance.AutoTare());
        Assert.Equal("0.00 kg", ScaleDevice.GetNet("A").sValue);
        Assert.True(TareComponent.Manager.Instance.AutoTare());
        Assert.Equal("10.00 kg", ScaleDevice.GetNet("A").sValue);
    }

    [Fact]
    public void SetTare_RefusesAnEmptyTareOrAnUnknownScale()
    {
        Assert.False(TareComponent.Manager.Instance.SetTare("A", ""));
        Assert.False(TareComponent.Manager.Instance.SetTare("Q", "1.00"));
        Assert.False(TareComponent.Manager.Instance.SetTare("A", (Tare)null));
        // None of the refused calls changed the tare, so the net still equals the load.
        Assert.Equal("10.00 kg", ScaleDevice.GetNet("A").sValue);
    }
}
