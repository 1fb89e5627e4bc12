/*
 * Starts the CbConfiguration plugin the way the host does and checks its Tools menu. Processor
 * reads ManagedClassName from the plugin's Manifest.xml and creates that type; the tests show that
 * Start opens the menu with -CONFIG among the arguments and opens nothing with -standby. The
 * static constructor runs once before any test. It swaps in a log configuration just long enough
 * for the log manager to read it, initialises the access-level Database and starts the
 * TransmissionManager plugin. Press reports which form a button opened, catching modal forms
 * through Ui's next-form callback and modeless ones by comparing open forms. Dispose resets Ui.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using AccessLvl.Configuration;
using DesignPatterns;
using ManagedFramework.Plugin;
using Renvaren.UIElements;
using Xunit;

/// <summary>
/// The plugin as ManagedFramework starts it (its processor made from the ManagedClassName of its
/// Manifest.xml, started with the host's arguments), and the Tools menu's buttons.
/// </summary>
public class ToolsTests : IDisposable
{
    static ToolsTests()
    {
        // Errors the code logs go to the log file only, not to dialogs; the shared file is put back.
        string config = "/FlashDisk/Public/ManagedFramework/Config/LogCfg.xml";
        string saved = File.Exists(config) ? File.ReadAllText(config) : null;
        File.WriteAllText(config, "<Config param_DisplayLVL=\"\" param_FileLVL=\"ERROR\" param_FilePath=\"\\FlashDisk\\Extern\\\"/>");
        // Creating the log manager here makes it read the swapped file before the original is
        // written back.
        Log.LogCfgManager.Instance.ToString();
        if (saved != null) File.WriteAllText(config, saved); else File.Delete(config);
        Singleton<Database>.Instance.Init();
        // ManagedFramework has started the TransmissionManager plugin before a tool screen opens.
        new TransmissionManager.StartPlugin().Start();
    }

    public void Dispose() { Ui.Reset(); }

    static IPluginProcessor Processor()
    {
        XElement manifest = XElement.Load(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugin/CbConfiguration/Manifest.xml"));
        string name = (string)manifest.Element("ManagedClassName").Attribute("Value");
        // nonPublic is set so the class can be created even without a public constructor.
        return (IPluginProcessor)Activator.CreateInstance(typeof(CbConfiguration.GraphicCommand).Assembly.GetType(name), true);
    }

    static Form OpenTools()
    {
        // Polls up to 100 × 100 ms, about 10 s, and returns null if the menu never appears.
        for (int i = 0; i < 100; i++, Thread.Sleep(100))
        {
            Form tools = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is CbConfiguration.Tools);
            if (tools != null) return tools;
        }
        return null;
    }

    /// <summary>Presses (or taps at its centre) a Tools button; returns the type of the form it opened (modal or not), closed again.</summary>
    static string Press(Form tools, string button, bool tap = false)
    {
        var before = Application.OpenForms.Cast<Form>().ToList();
        string opened = null;
        Ui.OnNextForm(f => { opened = f.GetType().Name; f.Close(); });
        UIButton pressed = Ui.Find<UIButton>(tools).First(b => b.Name == button);
        if (tap) Ui.Tap(pressed); else pressed.PerformClick();
        // A modeless form opens without blocking, so it shows up only as a new entry in the open
        // forms.
        Form shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f));
        if (shown != null) { opened = shown.GetType().Name; shown.Close(); }
        // Clears a callback that went unused so it cannot catch a form opened by a later test.
        Ui.Reset();
        return opened;
    }

    [Fact]
    public void Start_WithTheConfigOption_OpensTheToolsMenu()
    {
        ManagedFramework.EnvironmentInfo.Args = new[] { "-CONFIG" };
        Processor().Start();
        Form tools = OpenTools();
        Assert.NotNull(tools);
        // Closed through Invoke, on the thread that owns the form.
        tools.Invoke((Action)tools.Close);
    }

    [Fact]
    public void Start_WithoutTheConfigOption_OpensNothing()
    {
        ManagedFramework.EnvironmentInfo.Args = new[] { "-standby" };
        Processor().Start();
        // Waits a second so that a menu opened late would still be seen.
        Thread.Sleep(1000);
        Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is CbConfiguration.Tools);
    }

    [Theory]
    [InlineData("uiButtonSystemConfig", "SystemForm")]
    [InlineData("uiButtonServiceActivation", "UIServiceForm")]
    [InlineData("uiButtonTransmission", "TransmissionForm")]
    [InlineData("uiButtonPrinter", "SyneRiaerForm")]
    [InlineData("uiButtonTest", "TestMenu")]
    [InlineData("uiButtonAccessLevel", "UIFormLevel")]
    [InlineData("uiButtonColor", "ColorSetForm")]
    public void ToolButton_OpensItsScreen(string button, string screen)
    {
        using (var tools = new CbConfiguration.Tools())
        {
            tools.Show();
            Assert.Equal(screen, Press(tools, button));
        }
    }

    [Fact]
    public void PrinterButton_TappedAtItsCentre_OpensThePrintersScreen()
    {
        // the caption (Center/Stretch, 640x40) lies over the menu: a tap reaches the button only with the caption at the top
        using (var tools = new CbConfiguration.Tools())
        {
            tools.Show();
            Assert.Equal("SyneRiaerForm", Press(tools, "uiButtonPrinter", true));
        }
    }

    [Fact]
    public void ShowTool_OpensTheMenu_CloseClosesIt()
    {
        CbConfiguration.GraphicCommand.ShowTool();
        Form tools = Application.OpenForms.Cast<Form>().Single(f => f is CbConfiguration.Tools);
        Press(tools, "uiButtonClose");
        // Pressing Close disposes the menu, not just hides it.
        Assert.True(tools.IsDisposed);
    }

    [Fact]
    public void SetupButtons_BelowTheSetupLevel_AreRefused()
    {
        var repo = Singleton<Database>.Instance.Repository;
        // Enabling the first access-level row and showing the level form, which is closed at once,
        // puts the setup buttons under the access level; finally undoes both.
        var row = repo.ToList()[0];
        row.Enabled = true;
        repo.Update(row);
        Ui.OnNextForm(f => f.Close());
        AccessLvl.Manager.Instance.ShowConfigurationAccessLevelForm();
        try
        {
            using (var tools = new CbConfiguration.Tools())
            {
                tools.Show();
                string message = null;
                Ui.OnNextForm(m => { message = string.Join(" ", Ui.Find<UILabel>(m).Select(l => l.Text)); m.Close(); });
                Ui.Find<UIButton>(tools).First(b => b.Name == "uiButtonPrinter").PerformClick();
                // The refusal message is read, and the printers screen must not be open.
                Assert.Contains("Operation not possible", message);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is SyneRia.Configuration.SyneRiaerForm);
            }
        }
        finally
        {
            row.Enabled = false;
            repo.Update(row);
            Ui.OnNextForm(f => f.Close());
            AccessLvl.Manager.Instance.ShowConfigurationAccessLevelForm();
        }
    }
}
