/*
 * Exercises the library's message dialogs, virtual keyboard, numeric up-down, segmented bar and
 * smart-image caching on real WinForms forms, driven through the Ui helpers. A dialog test queues
 * a watcher with Ui.OnNextForm before calling ShowDialog, because ShowDialog blocks; the watcher's
 * timer then ticks inside the dialog's modal loop and clicks a ButtonMessage. Keyboard tests open
 * the keyboard by tapping the box, pump messages with Ui.WaitFor until it shows, then click its
 * keys wherever they appear on a visible form. xUnit builds a fresh class instance per test, so
 * each test gets its own form, box and keyboard, released in Dispose.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DorteTor.AdvUIControls;
using DorteTor.AdvUIControls.Messagebox;
using Renvaren.UIElements;
using Renvaren.UIElements.Controls;
using Xunit;

public class MessageBoxTests : IDisposable
{
    public void Dispose()
    {
        // Clears the watchers after each test, so one whose dialog never appeared cannot click a
        // button in a later test's dialog.
        Ui.Reset();
    }

    static void Press(DialogResult result)
    {
        // Matches the button by its Result rather than its caption; First throws if the dialog has
        // no button with that result.
        Ui.OnNextForm(f => Ui.Find<ButtonMessage>(f).First(b => b.Result == result).PerformClick());
    }

    [Fact]
    public void YesNoAndYesNoCancel_ReturnTheButtonPressed()
    {
        // The watcher is queued first because the ShowDialog that follows does not return until a
        // button closes the dialog.
        Press(DialogResult.No);
        Assert.Equal(DialogResult.No, YesNoMessage.ShowDialog("Delete the record?"));
        Press(DialogResult.Cancel);
        Assert.Equal(DialogResult.Cancel, YesNoCancelMessage.ShowDialog("Save the changes?"));
    }

    [Fact]
    public void OkMessage_ClosesOnOk()
    {
        Press(DialogResult.OK);
        OkMessage.ShowDialog("Saved", "Archive");
        // Once ShowDialog has returned, the OK press must have closed the dialog, so no open form
        // is still visible.
        Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Visible);
    }

    [Fact]
    public void ListMessage_ReturnsTheIndexOfTheItem()
    {
        // The item is picked by its caption, and the result is its zero-based place among the
        // items: "Second" of "First", "Second" gives 1.
        Ui.OnNextForm(f => Ui.Find<ButtonMessage>(f).First(b => b.Text == "Second").PerformClick());
        Assert.Equal(1, ListMessage.ShowDialog("Pick one", "Colour", "First", "Second"));
    }

    [Fact]
    public void Timeout_AcceptsTheDefaultButton()
    {
        // No watcher is queued: with 0 as the timeout argument, the dialog closes on its own with
        // its default button, and Button2 of YesNo is No.
        Assert.Equal(DialogResult.No, MessageBoxEx.ShowTimeout("Continue?", null, 0, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2));
    }

    [Fact]
    public void Loading_RunsWhileTheWorkRuns()
    {
        using (new LoadingObject("Working"))
            Assert.True(LoadingObject.Running);
        // Running is not expected to be false the moment the using block ends, so messages are
        // pumped for up to 10 s until it is.
        Ui.WaitFor(() => !LoadingObject.Running);
    }
}

public class KeyboardTests : IDisposable
{
    readonly Form form = new Form { Size = new System.Drawing.Size(800, 480) };
    readonly AdvUITextBox box = new AdvUITextBox { Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Top, 10, 10, 10, 0, 300, 50) };
    readonly AdvKeyboard keyboard;
    /// <summary>
    /// Counts EnterPressed events for the current test only.
    /// </summary>
    int enters;

    public KeyboardTests()
    {
        var panel = new UIElementPanelControl { Dock = DockStyle.Fill };
        panel.Children.Add(box);
        form.Controls.Add(panel);
        keyboard = new AdvKeyboard(form);
        // The keyboard is attached before the form is shown, so the first tap on the box can open
        // it.
        box.SetVirtualKeyboard(keyboard);
        box.EnterPressed += (s, e) => enters++;
        form.Show();
    }

    public void Dispose()
    {
        // Hides the keyboard while its form still exists, and only then disposes the form.
        keyboard.Show(false);
        form.Dispose();
    }

    void Open(AdvUITextBox.DataTypeEnum type)
    {
        // Set before the tap, because the keyboard that the tap opens follows the box's DataType,
        // offering numeric or text keys.
        box.DataType = type;
        Ui.Tap(box);
        Ui.WaitFor(() => keyboard.Visible);
    }

    void Tap(string text)
    {
        // Searches the buttons of every visible form, so a key is found whichever form hosts the
        // keyboard; First throws when no visible key has that caption.
        Application.OpenForms.Cast<Form>().Where(f => f.Visible).SelectMany(f => Ui.Find<UIButton>(f)).First(b => b.Text == text).PerformClick();
    }

    void TapKey(int key)
    {
        // The property value comes back boxed, and Equals on a boxed value only matches the same
        // type, so the key is cast to byte; a boxed int 13 would never equal a boxed byte 13.
        Application.OpenForms.Cast<Form>().Where(f => f.Visible).SelectMany(f => Ui.Find<UIButton>(f)).First(b => Ui.Prop(b, "KeyboardChar").Equals((byte)key)).PerformClick();
    }

    [Fact]
    public void NumericKeyboard_TypesAndEnterCloses()
    {
        Open(AdvUITextBox.DataTypeEnum.NUMERIC);
        Tap("4");
        Tap("2");
        // 13 ends the entry: it raises EnterPressed once and hides the keyboard.
        TapKey(13);
        Assert.Equal("42", box.Text);
        Assert.False(keyboard.Visible);
        Assert.Equal(1, enters);
    }

    /// <summary>A box holding a value, tapped: the first tap on it moves the keyboard to it, so Esc brings that value back.</summary>
    [Fact]
    public void NumericKeyboard_EscRestoresTheValueTheBoxHad()
    {
        box.Text = "5";
        Open(AdvUITextBox.DataTypeEnum.NUMERIC);
        Tap("7");
        // 27 drops the typed "7", leaving "5" rather than "57" or "7".
        TapKey(27);
        Assert.Equal("5", box.Text);
    }

    [Fact]
    public void NumericEntry_AboveMaxValueIsRejected()
    {
        box.MaxValue = 100;
        Open(AdvUITextBox.DataTypeEnum.NUMERIC);
        Tap("1");
        Tap("5");
        Tap("0");
        // 150 is above MaxValue 100, so Enter leaves the box empty instead of clamping it to 100.
        TapKey(13);
        Assert.Equal("", box.Text);
    }

    [Fact]
    public void TextKeyboard_CapsLockAndSymbolPage()
    {
        Open(AdvUITextBox.DataTypeEnum.STRING);
        Tap("a");
        // Key 20 switches the letter keys to capitals, so the next key is found by the caption
        // "B"; the second press switches them back before "12?" opens the symbol page holding "@".
        TapKey(20);
        Tap("B");
        TapKey(20);
        Tap("12?");
        Tap("@");
        Assert.Equal("aB@", box.Text);
    }

    [Fact]
    public void TextKeyboard_WithoutEnglishLayoutFails()
    {
        string layouts = Path.Combine("/FlashDisk/Public/ManagedFramework/Layouts", "en.xml");
        // The English layout is moved aside so the keyboard cannot load it; the finally moves it
        // back even if an assertion fails, because later text-keyboard tests need it.
        File.Move(layouts, layouts + ".off");
        try
        {
            box.DataType = AdvUITextBox.DataTypeEnum.STRING;
            keyboard.Style = Map.DEFAULT;
            // Assert.Throws matches the exact type, so the keyboard must throw Exception itself,
            // not a subclass of it.
            var e = Assert.Throws<Exception>(() => keyboard.Show(true));
            Assert.Equal("Default keyboard layout not found!", e.Message);
        }
        finally { File.Move(layouts + ".off", layouts); }
    }
}

public class UpDownAndSegmentTests : IDisposable
{
    readonly Form form = new Form { Size = new System.Drawing.Size(800, 480) };
    readonly UIElementPanelControl panel = new UIElementPanelControl { Dock = DockStyle.Fill };

    public UpDownAndSegmentTests()
    {
        // The form is not shown here; each test adds its control to the panel first and shows the
        // form afterwards.
        form.Controls.Add(panel);
    }

    public void Dispose()
    {
        form.Dispose();
    }

    [Fact]
    public void NumericUpDown_KeyboardEntryIsKeptInRangeAndStepped()
    {
        var box = new AdvUINumericUpDown { Maximum = 50, Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 10, 10, 0, 0, 300, 50) };
        panel.Children.Add(box);
        var keyboard = new AdvKeyboard(form);
        box.SetVirtualKeyboard(keyboard);
        int enters = 0;
        box.EnterPressed += (s, e) => enters++;
        form.Show();
        Ui.Tap(box);
        Ui.WaitFor(() => keyboard.Visible);
        // SendBaseKey is static and goes to the shown keyboard, so no key button has to be looked
        // up; the "77" typed is over Maximum 50 and ends up as 50 on Enter.
        AdvKeyboard.SendBaseKey('7');
        AdvKeyboard.SendBaseKey('7');
        AdvKeyboard.SendBaseKey(13);
        Assert.Equal(50, box.Value);
        Assert.Equal(1, enters);
        Assert.False(keyboard.Visible);
        // The minus button steps down from the clamped value, from 50 to 49.
        box.MinusButton.PerformClick();
        Assert.Equal("49", box.Text);
    }

    [Fact]
    public void SegmentedButton_OneSegmentIsChecked()
    {
        var bar = new AdvUISegmentedButton { Layout = new ElementLayout(HAlignment.Left, VAlignment.Top, 10, 10, 0, 0, 300, 50) };
        foreach (var text in new[] { "Day", "Week", "Month" })
            bar.Items.Add(new UIBarItem { Text = text });
        panel.Children.Add(bar);
        var told = new System.Collections.Generic.List<string>();
        bar.ItemCheckChanged += (s, e) => told.Add(e.Item.Text + e.Item.Check);
        form.Show();
        // Checking Day in code raises the first event, "DayTrue", before any tap happens.
        bar.Items[0].Check = true;
        // The tap at the centre of the bar lands on Week, and the events show Day being unchecked
        // before Week is checked.
        Ui.Tap(bar);
        Assert.Equal(new[] { "DayTrue", "DayFalse", "WeekTrue" }, told);
        Assert.Equal(new[] { false, true, false }, bar.Items.Cast<UIBarItem>().Select(i => i.Check));
    }
}

public class SmartImageTests
{
    static System.Drawing.Bitmap Filled(System.Drawing.Color colour)
    {
        // A 4×4 bitmap filled with a single colour, so any pixel identifies the image.
        var image = new System.Drawing.Bitmap(4, 4);
        using (var g = System.Drawing.Graphics.FromImage(image))
            g.Clear(colour);
        return image;
    }

    static int Shown(System.Drawing.Image image)
    {
        // ARGB integers are compared because a pixel read back is an unnamed Color and would not
        // equal the named Color.Red under Color equality.
        return ((System.Drawing.Bitmap)image).GetPixel(1, 1).ToArgb();
    }

    /// <summary>With caching on, labels (and buttons) of one name on two forms show the image each was given.</summary>
    [Fact]
    public void CachedNamedControls_ShowTheImageEachIsGiven()
    {
        var first = new AdvUILabel { Name = "pStateIcon", DisableSmartImageCaching = false, SmartImage = Filled(System.Drawing.Color.Red) };
        var second = new AdvUILabel { Name = "pStateIcon", DisableSmartImageCaching = false, SmartImage = Filled(System.Drawing.Color.Blue) };
        Assert.Equal(System.Drawing.Color.Red.ToArgb(), Shown(first.Image));
        Assert.Equal(System.Drawing.Color.Blue.ToArgb(), Shown(second.Image));
        var button = new AdvUIButton { Name = "pStateButton", DisableSmartImageCaching = false, SmartImage = Filled(System.Drawing.Color.Red) };
        // Giving the same button a second image must replace the image it shows, not keep the
        // first one.
        button.SmartImage = Filled(System.Drawing.Color.Blue);
        Assert.Equal(System.Drawing.Color.Blue.ToArgb(), Shown(button.Image));
    }
}
