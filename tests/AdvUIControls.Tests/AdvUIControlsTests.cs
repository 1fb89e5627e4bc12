/*
 * Drives the dialog, clock, numeric up-down, folder-list and image-label controls through real
 * forms and checks what they report back. Ui.OnNextForm registers an action for the next form that
 * opens, so each test queues its taps before the blocking ShowDialog or Show call that opens that
 * form. Nested dialogs get their own hook, queued just before the button that opens them. Tests
 * that change machine state (registry keys, the colour-set file, the system clock, the NTP
 * settings) put it back in finally blocks or Dispose. xUnit builds and disposes a fresh instance
 * for each test, so Dispose runs Ui.Reset after every test.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using AdvUIControls;
using AdvUIControls.DateTimeComponent;
using AdvUIControls.DateTimeComponent.TimeZones;
using AdvUIControls.Drawing;
using AdvUIControls.Messagebox;
using Microsoft.Win32;
using Renvaren.UIElements;
using Renvaren.UIElements.Controls;
using Xunit;

public class DialogTests : IDisposable
{
    /// <summary>
    /// Runs after every test in the class. Passing false means a missing clock key does not throw,
    /// so tests that never created it still clean up without error.
    /// </summary>
    public void Dispose()
    {
        Ui.Reset();
        Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Clock", false);
    }

    /// <summary>
    /// First throws InvalidOperationException when no button has that Name, which fails the test at
    /// the step that is missing its button.
    /// </summary>
    static void Press(Form f, string name)
    {
        Ui.Find<UIButton>(f).First(b => b.Name == name).PerformClick();
    }

    [Fact]
    public void InputBox_ReturnsTheValueOrNullOnCancel()
    {
        // The hook is queued before ShowInputBox blocks. OK must return the prefilled "Scale 2"
        // unchanged, and Cancel must return null rather than the text.
        Ui.OnNextForm(f => Ui.Find<ButtonMessage>(f).First(b => b.Result == DialogResult.OK).PerformClick());
        Assert.Equal("Scale 2", UIInputBox.ShowInputBox("Instance name", "Scale 2"));
        Ui.OnNextForm(f => Ui.Find<ButtonMessage>(f).First(b => b.Result == DialogResult.Cancel).PerformClick());
        Assert.Null(UIInputBox.ShowInputBox("Instance name", "Scale 2"));
    }

    [Fact]
    public void DateTimeForm_EditsDateAndTime()
    {
        // The clock key is created with AutoDST 0 before the form is constructed, and Dispose
        // deletes it again.
        Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Clock").SetValue("AutoDST", 0);
        using (var form = new DateTimeForm(false))
        {
            DateTime start = form.DateTimeValue;
            // The date and time dialogs each get their own hook, queued just before the button
            // that opens them, because a hook only acts on the one form that opens next.
            Ui.OnNextForm(f =>
            {
                Ui.OnNextForm(d => { Press(d, "btnNextMonth"); Ui.Find<UIButton>(d).First(b => b.Text == "15").PerformClick(); Press(d, "btnOK"); });
                Press(f, "btnEditDate");
                Ui.OnNextForm(t => { Press(t, "btnHourPlus"); Press(t, "btnOK"); });
                Press(f, "btnEditTime");
                Press(f, "btnOK");
            });
            Assert.Equal(DialogResult.OK, form.ShowDialog());
            DateTime month = start.AddMonths(1);
            // The seconds are expected to be 0 and the hour wraps through % 24. A start hour of 23
            // expects hour 0 on the same day 15, not a day later.
            Assert.Equal(new DateTime(month.Year, month.Month, 15, (start.Hour + 1) % 24, start.Minute, 0), form.DateTimeValue);
        }
    }

    [Fact]
    public void ColorSetForm_ChangesTheCurrentSet()
    {
        // The original text is saved so that finally can write it back and reload it with
        // ColorSet.Load, whatever the form wrote.
        string config = "/FlashDisk/Public/ManagedFramework/ColorSet/Configuration/ColorSet.xml";
        string saved = File.ReadAllText(config);
        int changes = 0;
        EventHandler changed = (s, e) => changes++;
        ColorSet.CurrentColorSetChanged += changed;
        try
        {
            ColorSet.Load();
            using (var form = new ColorSetForm())
            {
                Ui.OnNextForm(f =>
                {
                    var view = Ui.Find<AdvUIOptionView>(f).First();
                    var dark = view.Sections.Cast<OptionSection>().SelectMany(x => x.Items.Cast<OptionItem>()).First(i => i.Text == "Dark");
                    // Calls the non-public UIOptionView.OnItemChanged by reflection with the Dark
                    // item, as a selection would. If the method were renamed, GetMethod would
                    // return null and Invoke would throw NullReferenceException.
                    typeof(UIOptionView).GetMethod("OnItemChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(view, new object[] { new UIOptionActionEventArgs((OptionLabel)dark) });
                    Press(f, "uiButtonBack");
                });
                form.ShowDialog();
            }
            Assert.Equal(ColorSet.ThemeShade.Dark, ColorSet.Theme);
            Assert.Contains("Current=\"Dark\"", File.ReadAllText(config));
            // At least two change notifications are required, not an exact count.
            Assert.True(changes >= 2);
        }
        finally
        {
            ColorSet.CurrentColorSetChanged -= changed;
            File.WriteAllText(config, saved);
            ColorSet.Load();
        }
    }

    [Fact]
    public void WeightEntry_ShowsTheDefaultUnit()
    {
        using (var form = new Form())
        {
            var box = new AdvUITextBox { DataType = AdvUITextBox.DataTypeEnum.WEIGHT, DefaultUoM = ScaleDefinition.WeightUoM.g, Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Top, 10, 10, 10, 0, 300, 50) };
            var panel = new UIElementPanelControl { Dock = DockStyle.Fill };
            panel.Children.Add(box);
            form.Controls.Add(panel);
            var keyboard = new AdvKeyboard(form);
            box.SetVirtualKeyboard(keyboard);
            form.Show();
            Ui.Tap(box);
            Ui.WaitFor(() => keyboard.Visible);
            AdvKeyboard.SendBaseKey('1');
            AdvKeyboard.SendBaseKey('2');
            keyboard.Show(false);
            // The expected text has two spaces before the default unit g. It is read after the
            // keyboard is hidden.
            Assert.Equal("12  g", box.Text);
        }
    }

    [Fact]
    public void WeightEntry_NegativeWeightKeepsOneMinus()
    {
        using (var form = new Form())
        {
            var box = new AdvUITextBox { DataType = AdvUITextBox.DataTypeEnum.WEIGHT, Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Top, 10, 10, 10, 0, 300, 50) };
            var panel = new UIElementPanelControl { Dock = DockStyle.Fill };
            panel.Children.Add(box);
            form.Controls.Add(panel);
            var keyboard = new AdvKeyboard(form);
            box.SetVirtualKeyboard(keyboard);
            form.Show();
            box.Text = "-12 kg";
            Ui.Tap(box);
            Ui.WaitFor(() => keyboard.Visible);
            AdvKeyboard.SendBaseKey('3');
            keyboard.Show(false);
            // Starting from "-12 kg" and typing 3, the sign must not be doubled and the kg suffix
            // must stay. The digits themselves are not checked.
            Assert.Equal(1, box.Text.Count(c => c == '-'));
            Assert.EndsWith(" kg", box.Text);
        }
    }

    [Fact]
    public void ImageViewer_ListsTheFolder()
    {
        // The GUID in "N" format (32 hex digits) makes a new folder name for each run. finally
        // removes the folder with all its files.
        string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "viewer" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        try
        {
            // The files are empty because only their names are compared. The names are sorted
            // because the viewer's own order is not asserted.
            File.WriteAllBytes(System.IO.Path.Combine(dir, "a.png"), new byte[0]);
            File.WriteAllBytes(System.IO.Path.Combine(dir, "b.png"), new byte[0]);
            var viewer = new UIImageViewer();
            viewer.Init(dir, null);
            Assert.Equal(new[] { "a.png", "b.png" }, Ui.Find<UIImage>(viewer).Select(i => System.IO.Path.GetFileName(i.Text)).OrderBy(n => n));
        }
        finally { Directory.Delete(dir, true); }
    }
}

public class ClockTests : IDisposable
{
    public void Dispose()
    {
        Ui.Reset();
    }

    [Fact]
    public void SetLocalDateTime_MovesTheClockAndTells()
    {
        int told = 0;
        EventHandler h = (s, e) => told++;
        DateTimeManager.LocalTimeChanged += h;
        try
        {
            // The window of 0 to 5 seconds allows for time passing between setting the clock and
            // reading it back. The event must fire exactly once.
            var target = new DateTime(2031, 5, 6, 7, 8, 9);
            DateTimeManager.SetLocalDateTime(target);
            Assert.InRange((DateTimeManager.GetLocalDateTime() - target).TotalSeconds, 0, 5);
            Assert.Equal(1, told);
        }
        finally
        {
            DateTimeManager.LocalTimeChanged -= h;
            DateTimeManager.SetLocalDateTime(DateTime.Now);
        }
    }

    /// <summary>A one-answer SNTP server on at:123 (127.0.0.1 unless told) that reports utc in a reply of length bytes.</summary>
    static Thread NtpServer(DateTime utc, string at = "127.0.0.1", int length = 48)
    {
        // The socket is bound before the thread starts, so the port already accepts the client's
        // request before the caller goes on to Sync.
        var server = new UdpClient(new IPEndPoint(IPAddress.Parse(at), 123));
        var thread = new Thread(() =>
        {
            using (server)
            {
                // With a 10 second timeout and an early return on SocketException, Join cannot
                // hang when no request arrives.
                server.Client.ReceiveTimeout = 10000;
                var from = new IPEndPoint(IPAddress.Any, 0);
                try { server.Receive(ref from); } catch (SocketException) { return; }
                var reply = new byte[length];
                // Only the first header byte and the transmit seconds are filled in; every other
                // byte stays zero.
                reply[0] = 0x1C;
                // Whole seconds since the NTP era start at the beginning of 1900. An instant ten
                // seconds after that start gives 10; the fraction bytes 44 to 47 stay zero.
                ulong seconds = (ulong)(utc - new DateTime(1900, 1, 1)).TotalSeconds;
                // Writes bytes 40 to 43 most significant first (i = 0 takes bits 24 to 31). With
                // length 20, 40 + i is never below 20, so a short reply carries no timestamp at
                // all.
                for (int i = 0; i < 4 && 40 + i < length; i++) reply[40 + i] = (byte)(seconds >> (24 - 8 * i));
                server.Send(reply, reply.Length, from);
            }
        });
        thread.Start();
        return thread;
    }

    [Fact]
    public void NtpConfigurationAndSync()
    {
        // The adapter's TCP/IP key is created with DHCP on before the NTP form opens. finally
        // deletes the whole Comm tree, not only this key.
        var tcpip = Registry.LocalMachine.CreateSubKey(@"Comm\AX88772B1\Parms\Tcpip");
        tcpip.SetValue("EnableDHCP", 1);
        try
        {
            using (var form = new EditNTPForm())
            {
                Ui.OnNextForm(f =>
                {
                    // Edits the NTPCfg bound as the DataContext of a grid panel directly, then
                    // confirms with OK.
                    var cfg = (NTPCfg)Ui.Find<UIGridPanel>(f).First(p => p.DataContext is NTPCfg).DataContext;
                    cfg.EnableCustomNTP = true;
                    cfg.NTP1 = "127.0.0.1";
                    Ui.Find<UIButton>(f).First(b => b.Name == "btnOK").PerformClick();
                });
                Assert.Equal(DialogResult.OK, form.ShowDialog());
            }
            Assert.Equal("127.0.0.1", NTPCfgManager.Instance.CurrentCfg.NTP1);

            var utc = new DateTime(2030, 1, 2, 3, 4, 5, DateTimeKind.Utc);
            var server = NtpServer(utc);
            DateTime synced = DateTimeManager.Sync();
            server.Join();
            Assert.Equal(utc.ToLocalTime().ToString("s"), synced.ToString("s"));

            // A short reply from the first server: the next one is asked; from the only one: no time.
            var servers = new[] { NtpServer(utc, length: 20), NtpServer(utc, "127.0.0.2") };
            synced = DateTimeManager.Sync(new[] { IPAddress.Loopback, IPAddress.Parse("127.0.0.2") });
            Array.ForEach(servers, t => t.Join());
            Assert.Equal(utc.ToLocalTime().ToString("s"), synced.ToString("s"));
            server = NtpServer(utc, length: 20);
            // When the only server sends a short reply, Sync returns DateTime.MinValue rather than
            // a time.
            Assert.Equal(DateTime.MinValue, DateTimeManager.Sync(new[] { IPAddress.Loopback }));
            server.Join();
        }
        finally
        {
            Registry.LocalMachine.DeleteSubKeyTree("Comm");
            // Removes the date-time configuration file so that later runs start without these NTP
            // settings.
            File.Delete("/FlashDisk/Public/ManagedFramework/Config/DateTimeCfg.xml");
        }
    }
}

/// <summary>
/// Each test gets its own 800x600 form with a panel filling it, and Dispose disposes the form.
/// </summary>
public class UpDownAndFolderTests : IDisposable
{
    readonly Form form = new Form { Size = new System.Drawing.Size(800, 600) };
    readonly UIElementPanelControl panel = new UIElementPanelControl { Dock = DockStyle.Fill };

    public UpDownAndFolderTests()
    {
        form.Controls.Add(panel);
    }

    public void Dispose()
    {
        form.Dispose();
    }

    [Fact]
    public void NumericUpDown_SignKeyStaysInRangeAndClearKeyZeroes()
    {
        // The value must stay within -20 to 10. The -2 asserted next means the two plus clicks
        // reach 2, which key 114 turns into -2. From -15 the same key would give 15, above Maximum
        // 10, so the value stays -15. Key 113 must leave the text "0".
        var box = new AdvUINumericUpDown { Minimum = -20, Maximum = 10, Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 10, 10, 0, 0, 300, 50) };
        panel.Children.Add(box);
        var keyboard = new AdvKeyboard(form);
        box.SetVirtualKeyboard(keyboard);
        form.Show();
        Ui.Tap(box);
        Ui.WaitFor(() => keyboard.Visible);
        box.PlusButton.PerformClick();
        box.PlusButton.PerformClick();
        AdvKeyboard.SendBaseKey(114);
        Assert.Equal(-2, box.Value);
        box.Value = -15;
        AdvKeyboard.SendBaseKey(114);
        Assert.Equal(-15, box.Value);
        AdvKeyboard.SendBaseKey(113);
        Assert.Equal("0", box.Text);
        keyboard.Show(false);
    }

    [Fact]
    public void FolderList_PicksOnlyAnExistingDrive()
    {
        var list = new UIFolderList { Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 0, 0, 0, 0, 116, 516) };
        panel.Children.Add(list);
        int picked = 0;
        list.SelectedItem += (s, e) => picked++;
        list.ShowFlash = true;
        form.Show();
        var drives = Ui.Find<AdvUISegmentedButton>(list).First();
        // A plain tap must select nothing: CurrentRoot stays empty and SelectedItem is not raised.
        // Only the tap at 0.1 selects the external flash root, so the counter ends at exactly one.
        Ui.Tap(drives);
        Assert.Equal("", list.CurrentRoot);
        Ui.Tap(drives, 0.1);
        Assert.Equal(@"\\FlashDisk\Extern\", list.CurrentRoot);
        Assert.Equal(1, picked);
    }
}

public class SmartImageTests
{
    /// <summary>
    /// A 4x4 bitmap filled with one colour, so any pixel (Shown reads pixel 1,1) identifies which
    /// image a label holds.
    /// </summary>
    static System.Drawing.Bitmap Filled(System.Drawing.Color colour)
    {
        var image = new System.Drawing.Bitmap(4, 4);
        using (var g = System.Drawing.Graphics.FromImage(image))
            g.Clear(colour);
        return image;
    }

    static int Shown(AdvUILabel label)
    {
        // The cast throws InvalidCastException if the label's Image is not a Bitmap.
        return ((System.Drawing.Bitmap)label.Image).GetPixel(1, 1).ToArgb();
    }

    /// <summary>A named label given another image, and another label of the same name, show the image each was given.</summary>
    [Fact]
    public void NamedLabel_ShowsTheImageItIsGiven()
    {
        var label = new AdvUILabel { Name = "pStateIcon" };
        label.SmartImage = Filled(System.Drawing.Color.Red);
        label.SmartImage = Filled(System.Drawing.Color.Blue);
        Assert.Equal(System.Drawing.Color.Blue.ToArgb(), Shown(label));
        // The object initializer sets Name before SmartImage, so this second label already has the
        // same name when it gets its image.
        var other = new AdvUILabel { Name = "pStateIcon", SmartImage = Filled(System.Drawing.Color.Lime) };
        Assert.Equal(System.Drawing.Color.Lime.ToArgb(), Shown(other));
    }
}
