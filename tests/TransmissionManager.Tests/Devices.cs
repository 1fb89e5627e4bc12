using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using TransmissionManager.DBStore.PluginTransmissionManager;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The devices: the native framework stand-in (scale list, inputs and outputs) on 127.0.0.1:5001 and
/// the NativeCore stand-in (scale A with 20.00 kg), both reading the state file named by DEVICE_STATE;
/// then the plugin started as ManagedFramework starts it, on a settings database of its own (the
/// shared one is put back afterwards).
/// </summary>
public class Devices : IDisposable
{
    public readonly string State = System.IO.Path.GetTempFileName();
    readonly string database = TransmissionManager.DBStore.PluginTransmissionManager.EntityBase.SqlFullName.Replace('\\', '/');
    readonly string savedDatabase = System.IO.Path.GetTempFileName();
    readonly Process framework;
    public readonly TransmissionManager.StartPlugin Plugin = new TransmissionManager.StartPlugin();

    public Devices()
    {
        // Errors the code shows go to the log file only: the log configuration is read once with no
        // display level, then the shared file is put back.
        string config = "/FlashDisk/Public/ManagedFramework/Config/LogCfg.xml";
        string saved = File.Exists(config) ? File.ReadAllText(config) : null;
        Directory.CreateDirectory(System.IO.Path.GetDirectoryName(config));
        File.WriteAllText(config, "<Config param_DisplayLVL=\"\" param_FileLVL=\"ERROR\" param_FilePath=\"\\FlashDisk\\Extern\\\"/>");
        Log.LogCfgManager.Instance.ToString();
        if (saved != null) File.WriteAllText(config, saved); else File.Delete(config);
        File.WriteAllText(State, "ScaleA.Load=20.00\nScaleA.Unit=kg\nScaleA.Decimals=2\nScaleA.MaxLoad=60\nSerialNumber=123456\nInput1=1\nInput2=0\n");
        Environment.SetEnvironmentVariable("DEVICE_STATE", State);
        framework = Process.Start(new ProcessStartInfo("mono", "\"" + System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../FlashDisk/Public/NativeFramework/Framework.exe") + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
        framework.BeginOutputReadLine();
        for (int i = 0; i < 100 && !Listening(5001); i++)
            Thread.Sleep(100);
        // The native configuration (I/O lists), read at start as ManagedFramework's Main reads it.
        typeof(ManagedFramework.ConfigurationSystem.ConfigurationManager).GetMethod("LoadLocalUMF", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(ManagedFramework.ConfigurationSystem.ConfigurationManager.Instance, null);
        if (File.Exists(database))
            File.Copy(database, savedDatabase, true);
        File.Delete(database);
        Plugin.Start();
    }

    static bool Listening(int port)
    {
        try { using (new TcpClient("127.0.0.1", port)) return true; }
        catch (SocketException) { return false; }
    }

    public static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>
    /// Saves the transmissions as the configuration screens do, between StopPlugin and the
    /// RestartPlugin + SetUpPlugin of their closing.
    /// </summary>
    public static void Configure(Action<DataRepository> change)
    {
        TransmissionManager.StartPlugin.StopPlugin();
        DataRepository repository = TransmissionManager.ConfigFunctions.Instance.ConfigRepository;
        foreach (var row in repository.Network.ToList() ?? new System.Collections.Generic.List<NetworkObject>()) repository.Network.Delete(row);
        foreach (var row in repository.Serial.ToList() ?? new System.Collections.Generic.List<SerialObject>()) repository.Serial.Delete(row);
        change(repository);
        TransmissionManager.StartPlugin.RestartPlugin();
        TransmissionManager.StartPlugin.SetUpPlugin();
    }

    public static NetworkObject Network(int port, string stringName, string protocol)
    {
        NetworkObject row = NetworkObject.CreateDefaultInstance("net" + port);
        row.param_Port = port;
        row.param_Scale = "A";
        row.param_StringName = stringName;
        row.param_Protocol = protocol;
        return row;
    }

    public static TcpClient Connect(int port)
    {
        for (int i = 0; ; i++)
            try { return new TcpClient("127.0.0.1", port) { ReceiveTimeout = 5000 }; }
            catch (SocketException) { if (i == 50) throw; Thread.Sleep(100); }
    }

    /// <summary>Sends a command (CR ended) and reads the reply up to its LF.</summary>
    public static string Ask(TcpClient client, string command)
    {
        byte[] data = Encoding.ASCII.GetBytes(command + "\r");
        client.GetStream().Write(data, 0, data.Length);
        return ReadLine(client.GetStream());
    }

    public static string ReadLine(Stream stream)
    {
        var line = new StringBuilder();
        int b;
        while ((b = stream.ReadByte()) >= 0 && b != '\n')
            line.Append((char)b);
        return line.ToString();
    }

    public void Dispose()
    {
        Plugin.Stop();
        framework.Kill();
        framework.WaitForExit();
        File.Delete(database);
        File.Delete(database + "-journal");
        if (new FileInfo(savedDatabase).Length > 0)
            File.Copy(savedDatabase, database);
        File.Delete(savedDatabase);
        File.Delete(State);
    }
}

[CollectionDefinition("Devices")]
public class DevicesCollection : ICollectionFixture<Devices> { }
