/*
 * Host is an IShortcut factory that maps seven names to shortcut buttons; names it does not know
 * give null. Before each test, ShortcutsTests deletes the shortcuts file and has
 * Manager.LoadDefault write a fresh default bar from Host. The tests then drive the UIShortcuts
 * bar and the Tools editor through the Ui helper: Find locates controls, OnNextForm handles the
 * next window that opens, and Tap presses at a position. They check which forms open and what is
 * saved in Manager.ShortcutsFile. Dispose clears the Ui hooks and deletes the file again.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AdvUIControls.Messagebox;
using Path;
using Renvaren.UIElements;
using Shortcuts;
using Shortcut = Shortcuts.Shortcut;
using Xunit;

/// <summary>The host's shortcut factory (018 has one): the names of the buttons this part holds.</summary>
class Host : IShortcut
{
    /// <summary>
    /// The order here is the order the default bar shows, as the first test asserts.
    /// </summary>
    public string[] ShortcutsList { get { return new[] { "AccessLevel", "DateTime", "ColorSet", "Hardware", "ShowEvdelix", "Standby", "CutPaper" }; } }

    public Shortcut Create(string name, bool designTime)
    {
        switch (name)
        {
            case "AccessLevel": return new Shortcuts.AccessLevel(name, designTime);
            case "DateTime": return new Shortcuts.DateTime(name, designTime);
            case "ColorSet": return new Shortcuts.ColorSet(name, designTime);
            case "Hardware": return new Hardware(name, designTime);
            case "ShowEvdelix": return new ShowEvdelix(name, designTime);
            case "Standby": return new StandBy(name, designTime);
            case "CutPaper": return new CutPaper(name, designTime);
        }
        return null;
    }
}

public class ShortcutsTests : IDisposable
{
    // The metrology file (Metro.crx) is not on this machine: its first reading shows the code's own
    // "Metro.crx not found!" once per process (Standby reads it for its NTEP rule).
    static ShortcutsTests()
    {
        // The static constructor runs once, before the first test. OnNextForm closes the message
        // window that the first read of IsLawNTEP opens, ToString only forces that read, and Reset
        // clears the hook again.
        Ui.OnNextForm(f => f.Close());
        CbScale.Info.IsLawNTEP.ToString();
        Ui.Reset();
    }

    public ShortcutsTests()
    {
        // As the host starts: its folder for the custom bar, then the factory and the default bar.
        Directory.CreateDirectory(EnvironmentInfo.Instance.CustomShortcutFolder);
        // Deleting the file makes LoadDefault write a fresh default bar, so edits from a previous
        // test do not carry over.
        File.Delete(Shortcuts.Manager.ShortcutsFile);
        Shortcuts.Manager.Instance.LoadDefault(new Host());
    }

    public void Dispose()
    {
        Ui.Reset();
        File.Delete(Shortcuts.Manager.ShortcutsFile);
    }

    /// <summary>
    /// First throws if root holds no button of that name, so a renamed control fails the test at
    /// the press.
    /// </summary>
    static void Press(object root, string name) { Ui.Find<UIButton>(root).First(b => b.Name == name).PerformClick(); }

    [Fact]
    public void Bar_ShowsTheDefaultFileFromItsFifthItem()
    {
        Assert.True(File.Exists(Shortcuts.Manager.ShortcutsFile));
        var bar = new UIShortcuts();
        bar.Init();
        Assert.Equal(new[] { "AccessLevel", "DateTime", "ColorSet", "Hardware", "ShowEvdelix", "Standby", "CutPaper" }, bar.ShortcutsList.Select(s => s.Name).ToArray());
        Assert.Equal("ACCESS LEVEL", bar.ShortcutsList[0].Text);
    }

    [Fact]
    public void Tools_DeletesAddsRenames_SavesTheBar()
    {
        // saved counts ItemListChanged events. The handler is removed in finally because
        // Manager.Instance outlives the test.
        int saved = 0;
        EventHandler changed = (s, e) => saved++;
        Shortcuts.Manager.Instance.ItemListChanged += changed;
        try
        {
            using (var tools = new Tools())
            {
                tools.Show();
                var shortcuts = Ui.Find<Shortcut>(tools).ToList();
                shortcuts.First(s => s.Name == "DateTime").PerformClick();
                // The hook is set before the press because the confirmation window opens during
                // it; the hook clicks its Yes button.
                Ui.OnNextForm(m => Ui.Find<ButtonMessage>(m).First(b => b.Result == DialogResult.Yes).PerformClick());
                Press(tools, "uiButtonDelete");
                // In the list window that Add opens, the Standby shortcut is clicked twice.
                Ui.OnNextForm(l => { var standby = Ui.Find<Shortcut>(l).First(s => s.Name == "Standby"); standby.PerformClick(); standby.PerformClick(); });
                Press(tools, "uiButtonAdd");
                Press(tools, "uiButtonRename");
                Ui.Find<AdvUIControls.AdvUITextBox>(tools).First(b => b.Name == "uiTextBoxItemName").Text = "Sleep";
                Press(tools, "uiButtonPanelRenameExit");
                Press(tools, "uiButtonSaveAndExit");
            }
        }
        finally { Shortcuts.Manager.Instance.ItemListChanged -= changed; }
        // All the edits in one Tools session raise a single change, on Save and Exit.
        Assert.Equal(1, saved);
        var items = System.Xml.Linq.XDocument.Load(Shortcuts.Manager.ShortcutsFile).Root.Elements("Item").ToList();
        Assert.DoesNotContain(items, i => (string)i.Attribute("Name") == "DateTime");
        // The added Standby item is last and carries the new text "Sleep".
        Assert.Equal("Sleep", (string)items.Last().Attribute("Text"));
        Assert.Equal("Standby", (string)items.Last().Attribute("Name"));
    }

    [Fact]
    public void Tools_AsksBeforeDeletingNothingSelected()
    {
        string message = null;
        using (var tools = new Tools())
        {
            tools.Show();
            // The texts of all the labels in the message window are joined, so the check does not
            // depend on which label holds the words.
            Ui.OnNextForm(m => { message = string.Join(" ", Ui.Find<UILabel>(m).Select(l => l.Text)); m.Close(); });
            Press(tools, "uiButtonDelete");
        }
        Assert.Contains("<Nothing selected>", message);
    }

    [Fact]
    public void BarShortcuts_OpenTheirForms()
    {
        var bar = new UIShortcuts();
        bar.Init();
        // Each pair gives a shortcut's name and the type name of the form it should open.
        foreach (var pair in new[] { new[] { "AccessLevel", "UIFormLevel" }, new[] { "ColorSet", "ColorSetForm" }, new[] { "DateTime", "DateTimeForm" } })
        {
            string opened = null;
            Ui.OnNextForm(f => { opened = f.GetType().Name; f.Close(); });
            bar.ShortcutsList.First(s => s.Name == pair[0]).PerformClick();
            Assert.Equal(pair[1], opened);
        }
    }

    /// <summary>As on DoubleWeighing's main screen: a bar of 2 rows by 4; a tap at the centre of the first cell opens the access-level form.</summary>
    [Fact]
    public void Bar_TapAtTheCentreOfAnItemsCell_RunsIt()
    {
        // A 620 by 224 bar of 2 rows by 4 columns has cells of 155 by 112. The first cell's centre
        // is at (77.5, 56), that is 0.125 of the width and 0.25 of the height.
        var bar = new UIShortcuts { Rows = 2, Columns = 4, Layout = new ElementLayout(HAlignment.Stretch, VAlignment.Stretch, 0, 0, 0, 0, 620, 224) };
        bar.Init();
        using (var form = new Form { ClientSize = new System.Drawing.Size(620, 224) })
        {
            var host = new Renvaren.UIElements.Controls.UIElementPanelControl { Dock = DockStyle.Fill };
            host.Children.Add(bar);
            form.Controls.Add(host);
            form.Show();
            string opened = null;
            Ui.OnNextForm(f => { opened = f.GetType().Name; f.Close(); });
            Ui.Tap(bar, 0.25, 0.125);
            Assert.Equal("UIFormLevel", opened);
        }
    }

    [Fact]
    public void Tools_MovesAndResetsAnItem_CloseAsksToSaveChanges()
    {
        using (var tools = new Tools())
        {
            tools.Show();
            Ui.Find<Shortcut>(tools).First(s => s.Name == "AccessLevel").PerformClick();
            Press(tools, "uiButtonRename");
            Ui.Find<AdvUIControls.AdvUITextBox>(tools).First(b => b.Name == "uiTextBoxItemName").Text = "Login";
            Press(tools, "uiButtonPanelRenameExit");
            // After the rename to "Login", Default Text removes the custom text, and Next moves
            // the item one place later.
            Press(tools, "uiButtonDefaultText");
            Press(tools, "uiButtonNext");
            // Close asks whether to save the changes; Yes writes the file.
            Ui.OnNextForm(m => Ui.Find<ButtonMessage>(m).First(b => b.Result == DialogResult.Yes).PerformClick());
            Press(tools, "uiButtonClose");
        }
        var names = System.Xml.Linq.XDocument.Load(Shortcuts.Manager.ShortcutsFile).Root.Elements("Item").ToList();
        int at = names.FindIndex(i => (string)i.Attribute("Name") == "AccessLevel");
        // DateTime now comes just before AccessLevel, and AccessLevel's item has no Text attribute
        // after Default Text.
        Assert.Equal("DateTime", (string)names[at - 1].Attribute("Name"));
        Assert.Null(names[at].Attribute("Text"));
    }
}
