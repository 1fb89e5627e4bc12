/*
 * Checks that configuration changes reach the native framework's files through the shared
 * Framework fixture. A parameter set on ConfigurationManager and saved lands in the instance XML
 * under NativeFolder. WriteConf commands sent over the server connection write instance files only
 * under ManagedFramework's Config folder, and COM tables go to its SystemTables subfolder.
 */
using System.IO;
using ManagedFramework.ConfigurationSystem;
using Xunit;

[Collection("Framework")]
public class ConfigurationTests
{
    /// <summary>
    /// The fixture parameter only makes xUnit start Framework before these tests run; nothing is
    /// kept.
    /// </summary>
    public ConfigurationTests(Framework framework) { }

    [Fact]
    public void Save_WritesTheNativeConfigurationAndRestartsTheNativeFramework()
    {
        ConfigurationManager.Instance.SetParameter("CBPrinter.PrinterCB", "Printer1", "Com", "COM3");
        ConfigurationManager.Instance.SaveLocalConfiguration();
        Assert.Contains("Name=\"Com\" Value=\"COM3\"", File.ReadAllText(Framework.NativeFolder + "Config/CBPrinter.PrinterCB.Printer1.xml"));
        // A successful save clears the modified flag.
        Assert.False(ConfigurationManager.Instance.IsLocalConfigurationModified);
        // The restarted native framework answers again.
        Assert.True(ManagedFramework.Device.IO.IOManager.GetInput("1"));
    }

    [Fact]
    public void WriteConf_WritesInstanceFilesOnlyInsideTheConfigFolder()
    {
        string config = "/FlashDisk/Public/ManagedFramework/Config/";
        // The {0} placeholder becomes the Instance parameter value, which names the written file
        // Component.Instance.xml, as in Test.Comp.One.xml.
        string write = "<Command><Name>ManagedFramework.WriteConf</Name><Data><Configuration><Instance Component=\"Test.Comp\"><Param Name=\"Instance\" Value=\"{0}\"/></Instance></Configuration></Data></Command>";
        Assert.Equal("<ResultOperation><Ok></Ok></ResultOperation>", Framework.Send(string.Format(write, "One")));
        Assert.Contains("Value=\"One\"", File.ReadAllText(config + "Test.Comp.One.xml"));
        File.Delete(config + "Test.Comp.One.xml");

        // The one-instance tables (COM) go to the device's Config\SystemTables.
        Assert.Equal("<ResultOperation><Ok></Ok></ResultOperation>", Framework.Send(string.Format(write, "COM9").Replace("Test.Comp", "COM")));
        Assert.Contains("Value=\"COM9\"", File.ReadAllText(config + "SystemTables/COM.COM9.xml"));
        File.Delete(config + "SystemTables/COM.COM9.xml");

        // An Instance value climbing out with backslash parent segments must get an Error result
        // and write no file above the Config folder.
        Assert.StartsWith("<ResultOperation><Error>", Framework.Send(string.Format(write, "..\\..\\..\\Escaped")));
        Assert.False(File.Exists("/FlashDisk/Public/ManagedFramework/Escaped.xml"));
        // The managed ReadConf reply and the native READCONF text are joined, so the printer
        // instance may appear in either one.
        Assert.Contains("<Instance Component=\"CBPrinter.PrinterCB\">", Framework.Send("<Command><Name>ManagedFramework.ReadConf</Name></Command>") + ReadNative());
    }

    static string ReadNative()
    {
        // Sends READCONF to the UMF target on localhost and returns its reply text.
        return ManagedFramework.Sys.Application.Instance.Command("localhost", "UMF", "Core.READCONF");
    }
}
