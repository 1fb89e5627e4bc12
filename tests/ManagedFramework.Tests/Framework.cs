using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// ManagedFramework started as its Main does it, in this process: the start launches the native
/// framework stand-in (\FlashDisk\Public\nativeframework\Framework.exe) itself, which reads the device
/// state file named by DEVICE_STATE (inputs, badge). The stand-in's configuration files are put back
/// afterwards.
/// </summary>
public class Framework : IDisposable
{
    public static readonly string NativeFolder = "/FlashDisk/Public/NativeFramework/";
    public readonly string State = System.IO.Path.GetTempFileName();
    readonly string savedConfig = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "mf-tests-config");
    public readonly Thread Start;

    public Framework()
    {
        // Errors the code shows (LogFile.ShowError) go to the log file only: the log configuration is
        // read once with no display level, then the shared file is put back.
        string config = "/FlashDisk/Public/ManagedFramework/Config/LogCfg.xml";
        string saved = File.Exists(config) ? File.ReadAllText(config) : null;
        Directory.CreateDirectory(System.IO.Path.GetDirectoryName(config));
        File.WriteAllText(config, "<Config param_DisplayLVL=\"\" param_FileLVL=\"ERROR\" param_FilePath=\"\\FlashDisk\\Extern\\\"/>");
        Log.LogCfgManager.Instance.ToString();
        if (saved != null)
            File.WriteAllText(config, saved);
        else
            File.Delete(config);
        Copy(NativeFolder + "Config", savedConfig);
        File.WriteAllText(State, "Input1=1\nInput2=0\n");
        // The plugins of the other parts laid out beside ManagedFramework's stay out of this start: their
        // folders are hidden (a leading dot on this file system), and hidden folders are no plugins.
        string[] others = Directory.GetDirectories(Plugins).Where(f => !f.EndsWith("/ManagedFramework") && !System.IO.Path.GetFileName(f).StartsWith(".")).ToArray();
        // A build run meanwhile lays a folder out anew: its fresh copy wins over the hidden one.
        Environment.SetEnvironmentVariable("DEVICE_STATE", State);
        Start = new Thread(() => typeof(ManagedFramework.Program).GetMethod("Main", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { new string[0] })) { IsBackground = true };
        try
        {
            foreach (string folder in others)
            {
                if (Directory.Exists(Hidden(folder)))
                    Directory.Delete(Hidden(folder), true);
                Directory.Move(folder, Hidden(folder));
            }
            Start.Start();
            Start.Join(120000);
        }
        finally
        {
            foreach (string folder in others.Where(f => Directory.Exists(Hidden(f))))
                if (Directory.Exists(folder))
                    Directory.Delete(Hidden(folder), true);
                else
                    Directory.Move(Hidden(folder), folder);
        }
    }

    const string Plugins = "/FlashDisk/Public/ManagedFramework/Plugin";

    static string Hidden(string folder)
    {
        return Plugins + "/." + System.IO.Path.GetFileName(folder);
    }

    static void Copy(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string file in Directory.GetFiles(from))
            File.Copy(file, System.IO.Path.Combine(to, System.IO.Path.GetFileName(file)), true);
        foreach (string dir in Directory.GetDirectories(from))
            Copy(dir, System.IO.Path.Combine(to, System.IO.Path.GetFileName(dir)));
    }

    static TcpClient peer;

    /// <summary>
    /// A request to ManagedFramework's server, answered up to its 0 byte, on one kept connection: the
    /// server serves one connection for each remote address, 127.0.0.1 being the native framework's.
    /// </summary>
    public static string Send(string request)
    {
        if (peer == null)
        {
            peer = new TcpClient(new System.Net.IPEndPoint(System.Net.IPAddress.Parse("127.0.0.2"), 0));
            peer.Connect("127.0.0.1", 5005);
        }
        byte[] data = Encoding.UTF8.GetBytes(request + "\0");
        peer.GetStream().Write(data, 0, data.Length);
        var reply = new StringBuilder();
        int b;
        while ((b = peer.GetStream().ReadByte()) > 0)
            reply.Append((char)b);
        return reply.ToString();
    }

    public void Dispose()
    {
        ManagedFramework.Utility.UMFManagement.Instance.UMFStop();
        Directory.Delete(NativeFolder + "Config", true);
        Copy(savedConfig, NativeFolder + "Config");
        Directory.Delete(savedConfig, true);
        foreach (string paper in Directory.GetFiles(NativeFolder, "Printer.*.txt"))
            File.Delete(paper);
        File.Delete(State);
    }
}

[CollectionDefinition("Framework")]
public class FrameworkCollection : ICollectionFixture<Framework> { }
