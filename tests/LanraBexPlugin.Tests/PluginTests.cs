using System;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using ManagedFramework.Plugin;
using Microsoft.Win32;
using Xunit;

/// <summary>
/// The LanraBex plugin as ManagedFramework loads it from its Manifest.xml and starts it: the bridge
/// listens on port 4094 for the cloud side.
/// </summary>
public class PluginTests : IDisposable
{
    readonly bool hadKey = Registry.LocalMachine.GetSubKeyNames().Contains("LanraBex", StringComparer.OrdinalIgnoreCase);
    static readonly IPluginProcessor plugin = Load();

    static IPluginProcessor Load()
    {
        Type manager = typeof(IPluginProcessor).Assembly.GetType("ManagedFramework.Plugin.PluginManager");
        return ((IPlugin)manager.GetMethod("Load", new[] { typeof(string), typeof(string), typeof(bool) })
            .Invoke(manager.GetProperty("Instance").GetValue(null), new object[] { System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugin/LanraBex"), "Manifest.xml", false })).Processor;
    }

    public PluginTests()
    {
        plugin.Start();
    }

    /// <summary>Connects to the bridge, sends the command and returns its reply.</summary>
    static string Send(TcpClient c, string command)
    {
        byte[] data = Encoding.ASCII.GetBytes(command), buffer = new byte[4096];
        c.GetStream().Write(data, 0, data.Length);
        return Encoding.ASCII.GetString(buffer, 0, c.GetStream().Read(buffer, 0, buffer.Length));
    }

    static TcpClient Connect()
    {
        for (int i = 0; ; i++, Thread.Sleep(100))
            try { return new TcpClient("127.0.0.1", 4094) { ReceiveTimeout = 8000 }; }
            catch (SocketException) { if (i > 100) throw; }
    }

    /// <summary>True while the port is taken (tried without connecting to the bridge).</summary>
    static bool Listening()
    {
        try { var l = new TcpListener(System.Net.IPAddress.Any, 4094); l.Start(); l.Stop(); return false; }
        catch (SocketException) { return true; }
    }

    [Fact]
    public void Start_OpensTheBridgeOn4094()
    {
        using (TcpClient c = Connect())
            Assert.Equal("<ZENDALIA><TagID Value=\"t1\" /><UMFResponse>hello</UMFResponse></ZENDALIA>", Send(c, "ECHO|hello|t1"));
    }

    [Fact]
    public void Stop_ClosesTheBridge_AndSetUpOpensItAgain()
    {
        for (int i = 0; i < 100 && !Listening(); i++) Thread.Sleep(100);
        Assert.True(Listening());
        plugin.Stop();
        Assert.False(Listening());
        plugin.SetUp();
        for (int i = 0; i < 100 && !Listening(); i++) Thread.Sleep(100);
        Assert.True(Listening());
    }

    /// <summary>The remote RESTARTPLUGIN command: answered, the bridge closes, and the plugin opens a new one.</summary>
    [Fact]
    public void RestartPlugin_ClosesTheBridge_AndOpensItAgain()
    {
        using (TcpClient c = Connect())
        {
            Assert.Contains("Restart Request Processing", Send(c, "RESTARTPLUGIN||t2"));
            Assert.Equal(0, c.GetStream().Read(new byte[16], 0, 16));
        }
        Thread.Sleep(2500);   // the bridge waits 2 s before it closes its socket for good
        using (TcpClient c = Connect())
            Assert.Equal("<ZENDALIA><TagID Value=\"t3\" /><UMFResponse>again</UMFResponse></ZENDALIA>", Send(c, "ECHO|again|t3"));
    }

    public void Dispose()
    {
        plugin.Stop();
        if (!hadKey) Registry.LocalMachine.DeleteSubKeyTree("LanraBex", false);
    }
}
