/*
 * Drives the access-level manager's login, configuration and password forms, plus the TableCmd and
 * ReportBar controls, by queueing a handler for each form before the call that opens it. Every
 * test reads and writes the one settings row held by Repo. Settings stores that row, then opens
 * and cancels the configuration form so the manager picks up the change. The static constructor
 * sets the log display and initialises the table once per run. Dispose returns to level 1 and
 * turns access control off, so each test starts from the default row.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AccessLvl;
using AccessLvl.Configuration;
using AdvUIControls;
using AdvUIControls.Messagebox;
using DesignPatterns;
using Renvaren.UIElements;
using Xunit;

public class AccessLvlTests : IDisposable
{
    /// <summary>
    /// Every read goes through the Database singleton, so all tests share one repository and the
    /// same settings row.
    /// </summary>
    static Repository Repo { get { return Singleton<Database>.Instance.Repository; } }

    static AccessLvlTests()
    {
        // The code's messages show as dialogs, as with the default log configuration (display level ERROR),
        // whatever the shared file holds now; the file is put back.
        string config = "/FlashDisk/Public/ManagedFramework/Config/LogCfg.xml";
        // A null here marks a file that did not exist, so it is deleted afterwards rather than
        // rewritten.
        string saved = File.Exists(config) ? File.ReadAllText(config) : null;
        File.WriteAllText(config, "<Config param_DisplayLVL=\"ERROR\" param_FileLVL=\"ERROR\" param_FilePath=\"\\FlashDisk\\Extern\\\"/>");
        // Touching the instance makes the log manager take the configuration written just above,
        // before the file is put back.
        Log.LogCfgManager.Instance.ToString();
        if (saved != null) File.WriteAllText(config, saved); else File.Delete(config);
        // As the host starts: the table is set up, then the manager reads it (making the default row).
        Singleton<Database>.Instance.Init();
        Manager.Instance.ToString();
    }

    /// <summary>Stores the settings row and lets the manager read it again, as closing the configuration form does.</summary>
    static void Settings(bool enabled, bool permitEmpty)
    {
        // Index 0 is the only row; the first test checks that Init keeps exactly one.
        var row = Repo.ToList()[0];
        row.Enabled = enabled;
        row.PermitEmptyPassword = permitEmpty;
        Repo.Update(row);
        // The press is queued before the call, which returns only once the form has closed;
        // cancelling saves nothing from the form, yet the manager reads the stored row again.
        Ui.OnNextForm(f => Press(f, "pBtnCancel"));
        Manager.Instance.ShowConfigurationAccessLevelForm();
    }

    /// <summary>
    /// First throws if no button has that name, so a renamed control fails the test here.
    /// </summary>
    static void Press(Form f, string name) { Ui.Find<UIButton>(f).First(b => b.Name == name).PerformClick(); }

    /// <summary>Picks a level on the login form; moving down needs no password.</summary>
    static void Login(int level)
    {
        // Each level has a button named by its number, e.g. level 3 presses pButton3.
        Ui.OnNextForm(f => Press(f, "pButton" + level));
        Manager.Instance.ShowAccessLevelForm();
    }

    public void Dispose()
    {
        // Leaves any raised level before control is switched off, so the next test's
        // Settings(true, ...) starts at level 1 as its asserts expect.
        if (Manager.Instance.Enabled) Login(1);
        Settings(false, false);
        Ui.Reset();
    }

    [Fact]
    public void Database_KeepsOneDefaultRow_AccessControlOff()
    {
        // A second Init must not add a row: the count stays 1.
        Singleton<Database>.Instance.Init();
        Assert.Equal(1, Repo.Count());
        var row = Repo.ToList()[0];
        Assert.Equal("SingleInstance", row.Instance);
        Assert.Equal(1, row.StartLevel);
        Assert.False(Manager.Instance.Enabled);
        // With control off, the current level sits one above MaxLevel, above every selectable
        // level.
        Assert.Equal(Manager.Instance.MaxLevel + 1, Manager.Instance.CurrentLevel);
    }

    [Fact]
    public void LoginForm_ChangesLevel_EmptyPasswordsPermitted()
    {
        Settings(true, true);
        int changes = 0;
        EventHandler changed = (s, e) => changes++;
        // The handler is removed in finally because Manager.Instance outlives the test and would
        // keep counting for later tests.
        Manager.Instance.AccessLevelChanged += changed;
        try
        {
            Assert.Equal(1, Manager.Instance.CurrentLevel);
            Login(3);
            Assert.Equal(3, Manager.Instance.CurrentLevel);
            Login(2);
            Assert.Equal(2, Manager.Instance.CurrentLevel);
            // Each Login raised exactly one event: 1 to 3, then 3 to 2. Subscribing after Settings
            // keeps that call out of the count.
            Assert.Equal(2, changes);
        }
        finally { Manager.Instance.AccessLevelChanged -= changed; }
    }

    [Fact]
    public void LoginForm_AsksStoredPassword_WrongOneKeepsLevel()
    {
        // The level-3 password is stored before Settings so the login form opens with it; finally
        // sets it back to empty for the other tests.
        var row = Repo.ToList()[0];
        row.Password3 = "357";
        Repo.Update(row);
        try
        {
            Settings(true, false);
            string error = null;
            int afterWrong = 0;
            // Types into the prompt's first input box and presses its OK button.
            Action<Form, string> enter = (box, pwd) =>
            {
                Ui.Find<UIInputBox>(box).First().Value = pwd;
                Ui.Find<ButtonMessage>(box).First(b => b.Result == DialogResult.OK).PerformClick();
            };
            // Handlers nest because each press opens the next form: the login handler queues the
            // prompt handler before pressing pButton3, and that one queues the error-box handler
            // before entering the wrong password.
            Ui.OnNextForm(f =>
            {
                Ui.OnNextForm(box => { Ui.OnNextForm(m => { error = string.Join(" ", Ui.Find<UILabel>(m).Select(l => l.Text)); m.Close(); }); enter(box, "35"); });
                Press(f, "pButton3");
                // Read while the login form is still open: the wrong entry "35" must leave the
                // level at 1.
                afterWrong = Manager.Instance.CurrentLevel;
                // Second try with the stored "357", which raises the level to 3.
                Ui.OnNextForm(box => enter(box, "357"));
                Press(f, "pButton3");
            });
            Manager.Instance.ShowAccessLevelForm();
            Assert.Contains("Incorrect old password", error);
            Assert.Equal(1, afterWrong);
            Assert.Equal(3, Manager.Instance.CurrentLevel);
        }
        finally
        {
            row = Repo.ToList()[0];
            row.Password3 = "";
            Repo.Update(row);
        }
    }

    [Fact]
    public void LoginForm_LevelsWithoutPasswordAreOff_UnlessEmptyPermitted()
    {
        // Control is on, empty passwords are refused, and no level above 1 has a stored password.
        Settings(true, false);
        bool[] enabled = null;
        // The four level buttons are read first; uiButtonBack then leaves without a change.
        Ui.OnNextForm(f => { enabled = Enumerable.Range(1, 4).Select(i => Ui.Find<UIButton>(f).First(b => b.Name == "pButton" + i).Enabled).ToArray(); Press(f, "uiButtonBack"); });
        Manager.Instance.ShowAccessLevelForm();
        // Only level 1 stays pickable; levels 2 to 4 lack passwords, and empty ones are not
        // permitted.
        Assert.Equal(new[] { true, false, false, false }, enabled);
        Assert.Equal(1, Manager.Instance.CurrentLevel);
    }

    [Fact]
    public void LevelButton_RunsOnlyAtItsLevel()
    {
        Settings(true, true);
        // The button requires SETUP: at level 1 the click is refused, and after Login(3) it goes
        // through.
        var button = new AccessLvl.AdvUIButton { AccessLevel = AccessLevelEnum.SETUP };
        int clicks = 0;
        button.Click += (s, e) => clicks++;
        string refused = null;
        // The refusal arrives as a message form; its label text is kept and the form closed.
        Ui.OnNextForm(f => { refused = string.Join(" ", Ui.Find<UILabel>(f).Select(l => l.Text)); f.Close(); });
        button.PerformClick();
        // The test waits until the refusal form has been handled before it counts clicks.
        Ui.WaitFor(() => refused != null);
        Assert.Equal(0, clicks);
        Assert.Contains("Operation not possible", refused);
        Login(3);
        button.PerformClick();
        Assert.Equal(1, clicks);
    }

    [Fact]
    public void ConfigurationForm_SavesDisabling_AndAsksLevel4PasswordWhenEnabled()
    {
        Settings(true, true);
        string message = null;
        Ui.OnNextForm(f =>
        {
            // The first save runs with control on and empty passwords permitted; it is refused
            // with "Password should exist". After the switch is turned off, the second save goes
            // through.
            Ui.OnNextForm(m => { message = string.Join(" ", Ui.Find<UILabel>(m).Select(l => l.Text)); m.Close(); });
            Press(f, "pBtnSave");
            Ui.Find<AdvUISwitchButton>(f).First(s => s.Name == "pSwitchEnabled").Checked = false;
            Press(f, "pBtnSave");
        });
        Manager.Instance.ShowConfigurationAccessLevelForm();
        Assert.Contains("Password should exist", message);
        var row = Repo.ToList()[0];
        Assert.False(row.Enabled);
        // Saving with control off also cleared PermitEmptyPassword, which Settings had set to
        // true.
        Assert.False(row.PermitEmptyPassword);
        Assert.False(Manager.Instance.Enabled);
    }

    [Fact]
    public void PasswordForm_RefusesDifferentConfirmation()
    {
        string error = null;
        // The form edits level 2 of the row directly, without going through the manager.
        using (var form = new AccessLevelPasswordForm(Repo.ToList()[0], 2))
        {
            Ui.OnNextForm(f =>
            {
                var boxes = Ui.Find<AdvUITextBox>(f).ToList();
                boxes.First(b => b.Name == "pTxtNewPwd").Text = "1";
                boxes.First(b => b.Name == "pTxtNewPwd1").Text = "2";
                Ui.OnNextForm(m => { error = string.Join(" ", Ui.Find<UILabel>(m).Select(l => l.Text)); m.Close(); });
                Press(f, "pBtnSave");
                // The mismatch leaves the form open after Save, so Cancel is what closes it with
                // DialogResult.Cancel.
                Press(f, "pBtnCancel");
            });
            Assert.Equal(DialogResult.Cancel, form.ShowDialog());
        }
        Assert.Contains("not the same", error);
        // Level 2 still holds the empty password, so the refused save wrote nothing.
        Assert.Equal("", Repo.ToList()[0].Password2);
    }

    [Fact]
    public void TableCmd_RaisesCommands_BuildsLaterPagesOnDemand()
    {
        var pressed = new System.Collections.Generic.List<TableCmd.Button>();
        using (var form = new Form())
        {
            var panel = new AdvUIElementPanelControl { Dock = DockStyle.Fill };
            var cmd = new TableCmd();
            panel.Children.Add(cmd);
            form.Controls.Add(panel);
            cmd.Click += pressed.Add;
            // Set while Add is not yet shown; the Add button built later must still come out
            // disabled.
            cmd.ButtonAddEnabled = false;
            form.Show();
            // Next raises NEXT, and NextCmd switches to the command page without raising anything,
            // as the expected list shows.
            Ui.Find<UIButton>(cmd).First(b => b.Name == "TableCMDuiButtonNext").PerformClick();
            Ui.Find<UIButton>(cmd).First(b => b.Name == "TableCMDuiButtonNextCmd").PerformClick();
            var add = Ui.Find<AccessLvl.AdvUIButton>(cmd).First(b => b.Name == "TCuiButtonAdd");
            Assert.False(add.Enabled);
            Assert.Equal(AccessLevelEnum.ADVANCED, add.AccessLevel);
            Ui.Find<UIButton>(cmd).First(b => b.Name == "TCuiButtonModify").PerformClick();
            // Modify raises UPDATE, Next2 turns the page without an event, and ExportCSV raises
            // EXPORT.
            Ui.Find<UIButton>(cmd).First(b => b.Name == "TCuiButtonNext2").PerformClick();
            Ui.Find<UIButton>(cmd).First(b => b.Name == "TCuiButton_ExportCSV").PerformClick();
        }
        Assert.Equal(new[] { TableCmd.Button.NEXT, TableCmd.Button.UPDATE, TableCmd.Button.EXPORT }, pressed.ToArray());
    }

    [Fact]
    public void ReportBar_ShowsScalesAndClearsTimedMessage()
    {
        using (var form = new Form())
        {
            var panel = new AdvUIElementPanelControl { Dock = DockStyle.Fill };
            var bar = new ReportBar();
            panel.Children.Add(bar);
            form.Controls.Add(panel);
            form.Show();
            // Called directly as if the scale selection changed; CurrentEventArgs must echo these
            // flags and leave the unset ones false.
            bar.currentScaleChanged(null, new ScaleEventArgs { VisibleA = true, VisibleB = true, SelectB = true });
            var state = bar.CurrentEventArgs();
            Assert.True(state.VisibleA && state.VisibleB && state.SelectB && !state.SelectA && !state.VisibleC);
            // The text clears once the timer given by the second argument runs out, which WaitFor
            // polls for.
            bar.setMessageAndTimer("Export complete", 1);
            Assert.Equal("Export complete", bar.Text);
            Ui.WaitFor(() => bar.Text == "");
        }
    }
}
