using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using CbCommunication;
using Xunit;

// LocalCommandManager talks to the native framework on 127.0.0.1:5001: here its stand-in
// out/FlashDisk/Public/NativeFramework/Framework.exe (stubs/NativeFramework), started by the test.
public class LocalCommandManagerTests : IDisposable
{
    const string GetComList = "<Command><Name>Core.GetCOMList</Name><Data/></Command>";
    Process framework;

    /// <summary>Starts the native-framework stand-in and waits until it listens.</summary>
    void StartFramework()
    {
        framework = Process.Start(new ProcessStartInfo("mono", "\"" + System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../FlashDisk/Public/NativeFramework/Framework.exe") + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
        framework.BeginOutputReadLine();
        for (int i = 0; i < 100 && !Listening(); i++)
            Thread.Sleep(100);
    }

    [Fact]
    public void SendCommand_ReturnsTheDataOfTheNativeFrameworksReply()
    {
        StartFramework();

        Assert.StartsWith("<Item Instance=\"COM1\" />", LocalCommandManager.SendCommand(GetComList));
        // The authentication sent first is refused (the NativeCore stand-in has no key); the
        // command is answered all the same.
        Assert.False(LocalCommandManager.Authenticated);
    }

    [Fact]
    public void SettingAuthenticated_SendsTheHandshake_WhichIsRefused()
    {
        StartFramework();
        LocalCommandManager.Authenticated = true;
        Assert.False(LocalCommandManager.Authenticated);
    }

    /// <summary>
    /// Two threads sending at once, as ManagedFramework's start does (the Modbus register task asks
    /// the sealing while the screens ask the framework): each gets the reply to its own command,
    /// also with the authentication sent before each command while none is granted.
    /// </summary>
    [Fact]
    public void SendCommand_FromTwoThreads_EachGetsItsOwnReply()
    {
        StartFramework();
        int wrong = 0;
        ThreadStart sealing = () => { for (int i = 0; i < 100; i++) { string r = LocalCommandManager.SendCommand("<Command><Name>Core.Sealing</Name></Command>"); if (r == null || !r.Contains("Law Value=")) Interlocked.Increment(ref wrong); } };
        var other = new Thread(sealing);
        other.Start();
        for (int i = 0; i < 100; i++)
            if (!(LocalCommandManager.SendCommand(GetComList) ?? "").StartsWith("<Item Instance=\"COM1\" />"))
                Interlocked.Increment(ref wrong);
        other.Join();
        Assert.Equal(0, wrong);
    }

    /// <summary>
    /// ManagedFramework's authentication (AuthenticationManager, at the start and after a restart
    /// of the native framework) while another thread sends: each command still gets its own reply.
    /// </summary>
    [Fact]
    public void Authenticate_WhileAnotherThreadSends_EachCommandGetsItsOwnReply()
    {
        StartFramework();
        int wrong = 0;
        var other = new Thread(() => { for (int i = 0; i < 100; i++) LocalCommandManager.Authenticate(); });
        other.Start();
        for (int i = 0; i < 100; i++)
            if (!(LocalCommandManager.SendCommand(GetComList) ?? "").StartsWith("<Item Instance=\"COM1\" />"))
                wrong++;
        other.Join();
        Assert.Equal(0, wrong);
    }

    [Fact]
    public void SendCommand_WithoutTheNativeFramework_ReturnsNull()
    {
        LocalCommandManager.Close();
        Assert.Null(LocalCommandManager.SendCommand(GetComList));
    }

    static bool Listening()
    {
        try
        {
            using (new TcpClient("127.0.0.1", 5001))
                return true;
        }
        catch (SocketException)
        {
            return false;
        }
    }

    public void Dispose()
    {
        LocalCommandManager.Authenticated = false;
        LocalCommandManager.Close();
        if (framework != null)
        {
            framework.Kill();
            framework.WaitForExit();
        }
    }
}
