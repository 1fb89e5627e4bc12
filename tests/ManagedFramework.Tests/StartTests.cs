/*
 * Tests the framework after the shared start has run, through the Framework fixture given to the
 * "Framework" collection. The start thread has ended, its form is closed, and the plugins and
 * native configuration are loaded. The TCP server answers commands from its local table, drops a
 * second connection from an address it already serves, delivers subscribed events to the peer's
 * port, and reports when a service ends. Framework.Send plays the peer that talks to the running
 * server.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using ManagedFramework.ConfigurationSystem;
using ManagedFramework.Plugin;
using ManagedFramework.Sys;
using Xunit;

[Collection("Framework")]
public class StartTests
{
    readonly Framework framework;
    public StartTests(Framework framework) { this.framework = framework; }

    [Fact]
    public void Start_RunsToItsEnd_WithThePluginsAndTheNativeConfiguration()
    {
        // The start runs on its own thread; by the time these tests run it has finished and its
        // StartForm is no longer open.
        Assert.False(framework.Start.IsAlive);
        Assert.DoesNotContain(System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>(), f => f is ManagedFramework.Load.StartForm);
        // ManagedFramework itself comes first in the plugin list, ahead of the plugins loaded from
        // the plugin folders.
        Assert.Equal("ManagedFramework", List.Instance.Plugins.First().Name);
        // The native configuration value is looked up by section, alias and key; Printer1 is the
        // same alias that GetServiceAlias reports below.
        Assert.Equal("TM295", ConfigurationManager.Instance.GetParameter("CBPrinter.PrinterCB", "Printer1", "Modello"));
    }

    [Fact]
    public void TcpServer_RunsTheCommandsOfTheLocalTable()
    {
        Assert.Equal("<ResultOperation><Ok><AliasList><Alias Name=\"Printer1\"/></AliasList></Ok></ResultOperation>",
            Framework.Send("<Command><Name>ManagedFramework.GetServiceAlias</Name><Data><Service Name=\"Printer\"/></Data></Command>"));
        // An unknown command name and text that is not XML both come back as an Error result.
        Assert.StartsWith("<ResultOperation><Error>", Framework.Send("<Command><Name>Nothing</Name></Command>"));
        Assert.StartsWith("<ResultOperation><Error>", Framework.Send("no xml"));
        // "Error": a peer's error is logged.
        Assert.Equal("<ResultOperation><Ok></Ok></ResultOperation>", Framework.Send("<Command><Name>Error</Name><Data><IndexError>UMF 01.02.00003</IndexError><MsgTitle>Printer</MsgTitle><MsgBox>Paper out</MsgBox></Data></Command>"));
        // The logged peer error is written to the error log on the flash disk, so its message text
        // can be found there.
        Assert.Contains("Paper out", System.IO.File.ReadAllText("/FlashDisk/Extern/MF_ErrorLOG.txt"));
    }

    [Fact]
    public void TcpServer_ClosesASecondConnectionFromAnAddressItServes()
    {
        Framework.Send("<Command><Name>Nothing</Name></Command>");
        using (var second = new TcpClient(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 0)))
        {
            second.Connect("127.0.0.1", 5005);
            second.ReceiveTimeout = 10000;
            // ReadByte returning -1 means the server closed the stream; the ten-second timeout
            // makes the test fail instead of hang if it never does.
            Assert.Equal(-1, second.GetStream().ReadByte());
        }
    }

    [Fact]
    public void TcpServer_SendsASubscribedEventToThePortOfThePeer()
    {
        var node = new TcpListener(IPAddress.Parse("127.0.0.2"), 0);
        node.Start();
        // {0} becomes Subscribe or UnSubscribe, so the same body both opens and removes the
        // subscription.
        string subscription = "<{0}><Name>Test.Tick</Name><Data><Port>" + ((IPEndPoint)node.LocalEndpoint).Port + "</Port></Data></{0}>";
        try
        {
            Assert.Equal("<ResultOperation><Ok></Ok></ResultOperation>", Framework.Send(string.Format(subscription, "Subscribe")));
            // The event is signalled with its localhost.MF prefix; the Event that is delivered
            // carries the shorter name MF.Test.Tick and wraps the data in Data.
            EventExecutive.Instance.Signal("localhost.MF.Test.Tick", "<Count>1</Count>");
            var accept = node.AcceptTcpClientAsync();
            Assert.True(accept.Wait(10000));
            using (NetworkStream stream = accept.Result.GetStream())
            {
                var text = new StringBuilder();
                // Reads until the zero byte that ends the message, or until the stream ends.
                for (int b; (b = stream.ReadByte()) > 0; )
                    text.Append((char)b);
                // The peer answers with an Ok result ending in a zero byte, as a subscriber would.
                byte[] ok = Encoding.UTF8.GetBytes("<ResultOperation><Ok></Ok></ResultOperation>\0");
                stream.Write(ok, 0, ok.Length);
                Assert.Equal("<Event><Name>MF.Test.Tick</Name><Data><Count>1</Count></Data></Event>", text.ToString());
            }
        }
        finally
        {
            // Unsubscribing in finally keeps the subscription from outliving the test and from
            // sending later events to a stopped listener.
            Framework.Send(string.Format(subscription, "UnSubscribe"));
            node.Stop();
        }
    }

    [Fact]
    public void TcpServer_EndsItsServiceWhenItsSocketIsClosed()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        using (var peer = new TcpClient())
        {
            peer.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
            var closed = new System.Threading.ManualResetEvent(false);
            // A TcpServer is built directly on the accepted socket with the key "Test";
            // ServiceClosed has to fire once Close ends its service.
            var server = new ManagedFramework.Net.Sockets.TcpServer(listener.AcceptTcpClient(), null, "Test");
            server.ServiceClosed += (sender, key) => closed.Set();
            // The pause lets the server's service start before it is closed.
            System.Threading.Thread.Sleep(300);
            server.Close();
            Assert.True(closed.WaitOne(3000));
        }
        listener.Stop();
    }
}
