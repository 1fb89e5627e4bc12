using System.Linq;
using ManagedFramework.ConfigurationSystem;
using ManagedFramework.Plugin;
using Xunit;

[Collection("Framework")]
public class StartTests
{
    readonly Framework framework;
    public StartTests(Framework framework) { this.framework = framework; }

    [Fact]
    public void Start_RunsToItsEnd_WithThePluginsAndTheNativeConfiguration()
    {
        Assert.False(framework.Start.IsAlive);
        Assert.Equal("ManagedFramework", List.Instance.Plugins.First().Name);
        Assert.Equal("TM295", ConfigurationManager.Instance.GetParameter("CBPrinter.PrinterCB", "Printer1", "Modello"));
    }

    [Fact]
    public void TcpServer_RunsTheCommandsOfTheLocalTable()
    {
        Assert.Equal("<ResultOperation><Ok><AliasList><Alias Name=\"Printer1\"/></AliasList></Ok></ResultOperation>",
            Framework.Send("<Command><Name>ManagedFramework.GetServiceAlias</Name><Data><Service Name=\"Printer\"/></Data></Command>"));
        Assert.StartsWith("<ResultOperation><Error>", Framework.Send("<Command><Name>Nothing</Name></Command>"));
        Assert.StartsWith("<ResultOperation><Error>", Framework.Send("no xml"));
    }
}
