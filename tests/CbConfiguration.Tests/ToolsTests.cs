using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using ManagedFramework.Plugin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The plugin as ManagedFramework starts it: its processor made from the ManagedClassName of its
/// Manifest.xml, started with the host's arguments.
/// </summary>
public class ToolsTests
{
    static IPluginProcessor Processor()
    {
        XElement manifest = XElement.Load(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugin/CbConfiguration/Manifest.xml"));
        string name = (string)manifest.Element("ManagedClassName").Attribute("Value");
        return (IPluginProcessor)Activator.CreateInstance(typeof(CbConfiguration.GraphicCommand).Assembly.GetType(name), true);
    }

    static Form OpenTools()
    {
        for (int i = 0; i < 100; i++, Thread.Sleep(100))
        {
            Form tools = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is CbConfiguration.Tools);
            if (tools != null) return tools;
        }
        return null;
    }

    [Fact]
    public void Start_WithTheConfigOption_OpensTheToolsMenu()
    {
        ManagedFramework.EnvironmentInfo.Args = new[] { "-CONFIG" };
        Processor().Start();
        Form tools = OpenTools();
        Assert.NotNull(tools);
        tools.Invoke((Action)tools.Close);
    }

    [Fact]
    public void Start_WithoutTheConfigOption_OpensNothing()
    {
        ManagedFramework.EnvironmentInfo.Args = new[] { "-standby" };
        Processor().Start();
        Thread.Sleep(1000);
        Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is CbConfiguration.Tools);
    }
}
