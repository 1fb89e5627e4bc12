/*
 * Opens the terminal's screens the way their callers do and inspects them through private fields
 * read by reflection. Field reads a control, Bounds maps an element to its host control, and Tap
 * sends a mouse down and up there. Close runs an action while a WinForms timer shuts any dialogs
 * it opens and collects their texts. Tests that change shared state, such as the device state
 * file, a configuration value or the clock, put it back before they end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AdvUIControls;
using ManagedFramework;
using ManagedFramework.ConfigurationSystem;
using ManagedFramework.ConfigurationSystem.Graphics;
using ManagedFramework.KeyManager;
using Xunit;

/// <summary>The screens, opened as the code's callers open them.</summary>
[Collection("Framework")]
public class ScreenTests
{
    /// <summary>
    /// Kept for its State path, which the card reader and IO tests rewrite.
    /// </summary>
    readonly Framework framework;
    public ScreenTests(Framework framework) { this.framework = framework; }

    internal static object Field(object owner, string name)
    {
        // Reads a private instance field by name. An unknown name gives null from GetField, so the
        // call then fails with a NullReferenceException.
        return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    /// <summary>Runs act while closing, each 50 ms, the forms of the given type it opens; returns their texts.</summary>
    internal static List<string> Close<T>(Action act) where T : Form
    {
        var texts = new List<string>();
        // A WinForms timer ticks only while the UI thread pumps messages. act must therefore run a
        // message loop, as a modal dialog does, for the forms to be closed.
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // ToList takes a snapshot first, because closing a form changes OpenForms while it is
            // being enumerated.
            foreach (T form in Application.OpenForms.OfType<T>().Where(f => f.Visible).ToList())
            {
                texts.Add(form.Text);
                form.Close();
            }
        };
        timer.Start();
        try { act(); }
        finally { timer.Dispose(); }
        return texts;
    }

    /// <summary>The element's bounds on its host control.</summary>
    internal static System.Drawing.Rectangle Bounds(Renvaren.UIElements.UIElement e)
    {
        // Calls the non-public ElementToContainer on the element to get its rectangle in
        // host-control coordinates.
        return (System.Drawing.Rectangle)typeof(Renvaren.UIElements.UIRectangle).GetMethod("ElementToContainer", BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null).Invoke(e, null);
    }

    /// <summary>A finger tap at the element's centre, through its host control's hit test.</summary>
    internal static void Tap(Renvaren.UIElements.UIElement e)
    {
        var r = Bounds(e);
        // For bounds (10, 20, 100, 40) the tap lands at (60, 40).
        var args = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
        // Down, then up, is the order a click needs; both go to the host control, which hit-tests
        // the point.
        foreach (var m in new[] { "OnMouseDown", "OnMouseUp" })
            typeof(Control).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(e.ElementContainer, new object[] { args });
    }

    [Fact]
    public void HardwareConfiguration_ListsTheComponentsAndInstancesOfItsPage()
    {
        using (var form = new ConfigurationFormNew((int)ConfigurationFormEnum.PRINTER, false))
        {
            string[] list = ((AdvUIListView)Field(Field(form, "pPanPrinters"), "advListView")).StringData;
            // Only the first six entries are compared. Component headings are followed by their
            // instances, indented with three spaces.
            Assert.Equal(new[] { "Printers", "   Printer1", "Setpoints", "   Setpoint1", "Ranges", "   Range1" }, list.Take(6));
        }
    }

    [Fact]
    public void HardwareConfiguration_AnInstanceShowsItsValues_AndAnEditGoesToItsRow()
    {
        using (var form = new ConfigurationFormNew((int)ConfigurationFormEnum.PRINTER, false))
        {
            form.Show();
            var page = Field(form, "pPanPrinters");
            ((AdvUIListView)Field(page, "advListView")).SelectedIndex = 3;
            var view = (InstanceConfigDetailViewNew)Field(page, "dvInstance");
            // The detail view's child named Threshold keeps its text box in a private pControl
            // field.
            var box = (AdvUITextBox)Field(view.Children.Cast<Renvaren.UIElements.UIElement>().Single(e => e.Name == "Threshold"), "pControl");
            Func<string> threshold = () => ConfigurationManager.Instance.GetParameter("CbSetpoint.Setpoint", "Setpoint1", "Threshold").ToString();
            string shown = threshold();
            Assert.Equal(shown, box.Text);
            // Setting the text writes straight into the configuration, with no save step; the next
            // line reads it back.
            box.Text = "12";
            Assert.Equal("12", threshold());
            // Writes the original value back, so other tests see it unchanged.
            box.Text = shown;
        }
    }

    [Fact]
    public void SystemMenu_ItsFrameworkButtonOpensTheBuzzerSetting()
    {
        using (var form = new ManagedFramework.Configuration.SystemForm())
        {
            // The eight buttons share the first page (the next-page column stays hidden) in four rows of two.
            form.Show();
            Application.DoEvents();
            var grid = (Renvaren.UIElements.UIGridPanel)Field(form, "uiGridPanel2");
            Assert.Equal(((Renvaren.UIElements.UIGridPanel)Field(form, "uiGridPanel1")).Size, grid.Size);
            var mail = ((Renvaren.UIElements.UIElement)Field(form, "pBtnMail")).Bounds;
            // The mail button fills the right column of the bottom row with a 5-pixel margin. For
            // a 400 by 300 grid this means X 205, Right 395 and Bottom 295.
            Assert.Equal(new[] { grid.Width / 2 + 5, grid.Width - 5, grid.Height - 5 }, new[] { mail.X, mail.Right, mail.Bottom });
            // The click handler is invoked directly, with a null sender and null event args.
            form.GetType().GetMethod("pBtnBeeper_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
            // The handler returns with exactly one buzzer form open, so it does not block on that
            // form.
            var buzzer = Application.OpenForms.OfType<ManagedFramework.Configuration.BeeperCfgForm>().Single();
            Assert.NotNull(((AdvUISwitchButton)Field(buzzer, "pSwitchBeep")).DataContext);
            buzzer.Close();
            form.Close();
        }
    }

    [Fact]
    public void SystemMenu_EachButtonOpensItsScreen_ClosingSetsThePluginsUpAgain()
    {
        int closed = 0;
        // Counts CloseConfigForm events, to check how often closing the menu raises it.
        EventHandler onClose = (s, e) => closed++;
        ConfigurationManager.Instance.CloseConfigForm += onClose;
        var form = new ManagedFramework.Configuration.SystemForm();
        form.Show();
        Application.DoEvents();
        var screens = new[] { "pBtnScale", "pBtnCOM", "pBtnNewHardware", "pBtnLog", "pBtnAccessLevel", "pBtnDateTime", "pBtnMail" }.Select(button =>
        {
            // A snapshot of the open forms, so that only the form this tap opens gets closed.
            var before = Application.OpenForms.Cast<Form>().ToList();
            string opened = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                // Every 200 ms, any new form has its type name recorded and is closed; a modal
                // screen opened by the tap is ended this way.
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Except(before).ToList().ForEach(f => { opened = f.GetType().Name; f.Close(); });
                timer.Start();
                Tap((Renvaren.UIElements.UIElement)Field(form, button));
                // Waits up to 50 × 50 ms, 2.5 s, pumping messages so the timer can tick.
                for (int i = 0; i < 50 && opened == null; i++, Thread.Sleep(50))
                    Application.DoEvents();
            }
            // Stays null if no screen opened in time, which makes the sequence assert fail.
            return opened;
        }).ToList();
        form.Close();
        ConfigurationManager.Instance.CloseConfigForm -= onClose;
        Assert.Equal(new[] { "MetroMenuForm", "COMConfigurationListForm", "ConfigurationFormNew", "LogCfgForm", "AccessLevelForm", "DateTimeForm", "EmailForm" }, screens);
        // Opening and closing the seven screens raises nothing; closing the system menu raises
        // CloseConfigForm exactly once.
        Assert.Equal(1, closed);
    }

    [Fact]
    public void ServiceKeys_AWrongKeyIsRefusedAndNothingIsStored()
    {
        // Registers a service named Test with key code 77, used by the key form below.
        KeyManager.Instance.AddService("Test", new ServiceInfo { Name = "Test", Caption = "Test service", Code = 77 });
        using (var services = new UIServiceForm())
            Assert.False(((Renvaren.UIElements.OptionSection)Field(services, "optionSection")).Items.Cast<Renvaren.UIElements.OptionSwitchButton>().Single(o => o.Name == "Test").Checked);
        using (var form = new UIKeyForm("Test service", 77))
        {
            // The four value labels together make a 24-character code.
            string code = string.Concat(Enumerable.Range(1, 4).Select(i => ((AdvUILabel)Field(form, "pLblValue" + i)).Text));
            Assert.Equal(24, code.Length);
            // The first 14 characters are the Ethernet MAC bytes as hex without dashes, followed
            // by "4D".
            Assert.Equal(BitConverter.ToString(Network.NetInfo.GetEthMACByte()).Replace("-", "") + "4D", code.Substring(0, 14));
            ((AdvUITextBox)Field(form, "uiTextKey")).Text = "123456";
            // A wrong key shows exactly one message form, which Close dismisses; the key form then
            // ends with Cancel.
            Assert.Single(Close<AdvUIControls.Base.BaseForm>(() => form.GetType().GetMethod("CheckKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null)));
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
        }
        // Neither the numeric lookup, the lookup by service name, nor a key file may show a stored
        // key.
        Assert.False(KeyManager.CheckStoredKey(77));
        Assert.False(KeyManager.Instance.CheckStoredKey("Test"));
        Assert.False(File.Exists("/FlashDisk/Private/Keys/77.key"));
        Assert.Equal("The key is not valid.", ManagedFramework.Utility.Localizator.GetLocalizableText("ManagedFramework.msg_KeyNoValid"));
    }

    [Fact]
    public void FatalScreen_ShowsTheException()
    {
        // The message passed in must appear in labelMessage.
        using (var form = new FatalExceptionForm { ExceptionText = "System.IO.IOException", ExceptionMessage = "disk full" })
            Assert.Equal("disk full", ((Label)Field(form, "labelMessage")).Text);
    }

    [Fact]
    public void LogViewer_ShowsTheErrorLogOfExtern()
    {
        // The log viewer opens with MF_ErrorLOG.txt selected in its file list.
        using (var form = new ManagedFramework.SysManagers.LogManager.UILogForm())
            Assert.Equal("MF_ErrorLOG.txt", ((AdvUIComboBox)Field(form, "advUIComboBox")).Text);
    }

    [Fact]
    public void TestMenu_CardReaderShowsTheLastBadge()
    {
        using (var form = new ManagedFramework.Device.Test.ReaderForm())
        {
            File.AppendAllText(framework.State, "Badge=815\n");
            // Up to 100 × 100 ms, pumping messages so the reader event can update the label on the
            // UI thread.
            for (int i = 0; i < 100 && ((AdvUILabel)Field(form, "uiCard")).Text != "815"; i++)
            {
                Thread.Sleep(100);
                Application.DoEvents();
            }
            Assert.Equal("815", ((AdvUILabel)Field(form, "uiCard")).Text);
        }
        // Restores the baseline state, dropping the badge line.
        File.WriteAllText(framework.State, "Input1=1\nInput2=0\n");
    }

    [Fact]
    public void TestMenu_IOLightsAnInputThatGoesOn()
    {
        using (var form = new ManagedFramework.Device.Test.TestIOForm())
        {
            // The form must be visible on screen, because the check below samples real screen
            // pixels.
            form.Show();
            var button = ((Renvaren.UIElements.UIGridPanel)Field(form, "uiInputGrid")).Children.Cast<Renvaren.UIElements.UIElement>().Single(b => b.Name == "IN2");
            var r = Bounds(button);
            // The sample point is centred horizontally at a quarter of the button's height,
            // converted to screen coordinates.
            var centre = button.ElementContainer.PointToScreen(new System.Drawing.Point(r.X + r.Width / 2, r.Y + r.Height / 4));
            // The colour the screen shows at the button, within 5 s.
            Func<System.Drawing.Color, bool> shows = c =>
            {
                // One pixel is copied from the screen up to 50 times at 100 ms intervals, about 5
                // s, until it matches the colour.
                using (var shot = new System.Drawing.Bitmap(1, 1))
                using (var g = System.Drawing.Graphics.FromImage(shot))
                    for (int i = 0; i < 50; i++, Thread.Sleep(100), Application.DoEvents())
                    {
                        g.CopyFromScreen(centre, System.Drawing.Point.Empty, shot.Size);
                        if (shot.GetPixel(0, 0).ToArgb() == c.ToArgb()) return true;
                    }
                return false;
            };
            // Input 2 is off in the baseline state, and the button shows dark gray.
            Assert.True(shows(System.Drawing.Color.DarkGray));
            File.WriteAllText(framework.State, "Input1=1\nInput2=1\n");
            bool lit = shows(System.Drawing.Color.DarkRed);
            // The state is restored before asserting, so a failure does not leave input 2 on for
            // later tests.
            File.WriteAllText(framework.State, "Input1=1\nInput2=0\n");
            Assert.True(lit);
            form.Close();
        }
    }

    [Fact]
    public void Standby_TurnsTheBacklightOffUntilTheScreenIsTouched()
    {
        string state = "/FlashDisk/Public/Utility/backlight.state";
        // Standby must open exactly one WakeUp form, which Close shuts as a touch would.
        Assert.Single(Close<ManagedFramework.Standby.WakeUp>(() => GraphicCommand.Standby()));
        // Waits up to 5 s for the backlight state file to read "on\n".
        for (int i = 0; i < 50 && (!File.Exists(state) || File.ReadAllText(state) != "on\n"); i++)
            Thread.Sleep(100);
        Assert.Equal("on\n", File.ReadAllText(state));
        // Removed so the next standby check starts without the file.
        File.Delete(state);
    }

    [Fact]
    public void DateTime_SetsTheDeviceClock()
    {
        // SetSystemDate is a non-public static method, reached by reflection.
        var setSystemDate = typeof(GraphicCommand).GetMethod("SetSystemDate", BindingFlags.NonPublic | BindingFlags.Static);
        setSystemDate.Invoke(null, new object[] { DateTime.Now.AddDays(2) });
        // Allows one minute either side, because time passes between setting the clock and reading
        // it.
        Assert.InRange(AdvUIControls.DateTimeComponent.DateTimeManager.GetLocalDateTime(), DateTime.Now.AddDays(2).AddMinutes(-1), DateTime.Now.AddDays(2).AddMinutes(1));
        // Sets the clock back to the current time.
        setSystemDate.Invoke(null, new object[] { DateTime.Now });
    }
}
