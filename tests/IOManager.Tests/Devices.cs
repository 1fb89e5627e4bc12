using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using DBLib;
using Xunit;

/// <summary>
/// The devices: the native framework stand-in (inputs 1-4, outputs 1-6, scale list) on
/// 127.0.0.1:5001 and the NativeCore stand-in (scale A with 20.00 kg), both reading the state file
/// named by DEVICE_STATE; the native configuration read as ManagedFramework's start reads it; the
/// ManagedFramework's event server; the I/O tables in a configuration database of their own, opened as
/// the weighing plugin opens them.
/// </summary>
public class Devices : IDisposable
{
    public readonly string State = System.IO.Path.GetTempFileName();
    readonly string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "io-tests-" + Guid.NewGuid().ToString("N"));
    readonly Process framework;
    public readonly DispatcherConnection Connection;

    public Devices()
    {
        string config = "/FlashDisk/Public/ManagedFramework/Config/LogCfg.xml";
        string saved = File.Exists(config) ? File.ReadAllText(config) : null;
        Directory.CreateDirectory(System.IO.Path.GetDirectoryName(config));
        File.WriteAllText(config, "<Config param_DisplayLVL=\"\" param_FileLVL=\"ERROR\" param_FilePath=\"\\FlashDisk\\Extern\\\"/>");
        Log.LogCfgManager.Instance.ToString();
        if (saved != null) File.WriteAllText(config, saved); else File.Delete(config);
        SetInputs("0", "0");
        Environment.SetEnvironmentVariable("DEVICE_STATE", State);
        framework = Process.Start(new ProcessStartInfo("mono", "\"" + System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../FlashDisk/Public/NativeFramework/Framework.exe") + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
        framework.BeginOutputReadLine();
        for (int i = 0; i < 100 && !Listening(); i++)
            Thread.Sleep(100);
        // The event server the stand-in sends input edges to, started as ManagedFramework's Main starts it.
        ManagedFramework.Sys.EventManager.Instance.StartEventManagerThread();
        int port = Path.EnvironmentInfo.Instance.MFServerPortNumber;
        ManagedFramework.Net.Sockets.TcpListener.Instance = new ManagedFramework.Net.Sockets.TcpListener(port, ManagedFramework.ServerProtocol.ProtocolProviderFactory.Instance.GetProtocolProvider(port));
        typeof(ManagedFramework.ConfigurationSystem.ConfigurationManager).GetMethod("LoadLocalUMF", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(ManagedFramework.ConfigurationSystem.ConfigurationManager.Instance, null);
        Directory.CreateDirectory(folder);
        Connection = DispatcherManager.Instance.AddConnection("appconfig", ConnectionTypeEnum.LOCAL_SQLITE, folder + "/appconfig", true, false);
    }

    /// <summary>Inits a table manager in one transaction, as the weighing plugin's CfgManager does.</summary>
    public void Init(Action<DispatcherConnection, IDbCommand> init)
    {
        IDbCommand command = Connection.BeginTransaction();
        init(Connection, command);
        Connection.Commit(true, command);
    }

    /// <summary>Sets the inputs and waits two of the stand-in's 200 ms polls, so that each change is an edge.</summary>
    public void SetInputs(string input1, string input2, string input3 = "0", string input4 = "0", string loadA = "20.00")
    {
        File.WriteAllText(State, "ScaleA.Load=" + loadA + "\nScaleA.Unit=kg\nScaleA.Decimals=2\nScaleA.MaxLoad=60\nScaleB.Load=0.50\nScaleB.Unit=kg\nScaleB.Decimals=2\nScaleB.MaxLoad=60\n" +
            "Input1=" + input1 + "\nInput2=" + input2 + "\nInput3=" + input3 + "\nInput4=" + input4 + "\n");
        Thread.Sleep(400);
    }

    static bool Listening()
    {
        try { using (new TcpClient("127.0.0.1", 5001)) return true; }
        catch (SocketException) { return false; }
    }

    public void Dispose()
    {
        Connection.CloseConnection();
        framework.Kill();
        framework.WaitForExit();
        File.Delete(State);
        Directory.Delete(folder, true);
    }
}

[CollectionDefinition("Devices")]
public class DevicesCollection : ICollectionFixture<Devices> { }
