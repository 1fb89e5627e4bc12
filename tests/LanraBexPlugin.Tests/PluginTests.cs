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
    bool closed;

    static IPluginProcessor Load()
    {
        Type manager = typeof(IPluginProcessor).Assembly.GetType("ManagedFramework.Plugin.PluginManager");
        return ((IPlugin)manager.GetMethod("Load", new[] { typeof(string), typeof(string), typeof(bool) })
            .Invoke(manager.GetProperty("Instance").GetValue(null), new object[] { System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugin/LanraBex"), "Manifest.xml", false })).Processor;
    }

    public PluginTests()
    {
        plugin.SetUp();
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

    static bool Listening()
    {
        try { new TcpClient("127.0.0.1", 4094).Close(); return true; }
        catch (SocketException) { return false; }
    }

    [Fact]
    public void Start_OpensTheBridgeOn4094()
    {
        using (TcpClient c = Connect())
            Assert.Equal("<ZENDALIA><TagID Value=\"t1\" /><UMFResponse>hello</UMFResponse></ZENDALIA>", Send(c, "ECHO|hello|t1"));
    }

    [Fact]
    public void Stop_EndsTheBridgeThread()
    {
        Connect().Close();
        plugin.Stop();
        Assert.Null(plugin.GetType().GetField("LanraBexThread", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
    }

    /// <summary>The remote RESTARTPLUGIN command: answered, then the plugin disposes the bridge.</summary>
    string Close()
    {
        closed = true;
        // A connection may still reach the socket of a peer that just left: the bridge listens again shortly after.
        for (int i = 0; ; i++, Thread.Sleep(100))
            try
            {
                using (TcpClient c = Connect())
                {
                    string reply = Send(c, "RESTARTPLUGIN||t2");
                    Assert.Equal(0, c.GetStream().Read(new byte[16], 0, 16));
                    Thread.Sleep(2500);   // the bridge waits 2 s before it closes its socket for good
                    return reply;
                }
            }
            catch (System.IO.IOException) { if (i > 50) throw; }
    }

    [Fact]
    public void RestartPlugin_ClosesTheBridge()
    {
        Assert.Contains("Restart Request Processing", Close());
        Assert.False(Listening());
    }

    public void Dispose()
    {
        if (!closed) Close();
        plugin.Stop();
        if (!hadKey) Registry.LocalMachine.DeleteSubKeyTree("LanraBex", false);
    }
}
