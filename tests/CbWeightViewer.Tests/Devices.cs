using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The devices of the weight viewer: the native framework stand-in (scale list, seal) on
/// 127.0.0.1:5001 and the NativeCore stand-in (the scales' queues), both reading the state file
/// named by DEVICE_STATE: scale A with 20.00 kg on it and 4 digital cells.
/// </summary>
public class Devices : IDisposable
{
    public readonly string State = System.IO.Path.GetTempFileName();
    readonly Process framework;

    public Devices()
    {
        // Errors the code shows (Log.LogFile.ShowError) go to the log file only in this process: the
        // log configuration is read once with no display level, then the shared file is put back.
        string config = "/FlashDisk/Public/ManagedFramework/Config/LogCfg.xml";
        string saved = File.Exists(config) ? File.ReadAllText(config) : null;
        Directory.CreateDirectory(System.IO.Path.GetDirectoryName(config));
        File.WriteAllText(config, "<Config param_DisplayLVL=\"\" param_FileLVL=\"ERROR\" param_FilePath=\"\\FlashDisk\\Extern\\\"/>");
        Log.LogCfgManager.Instance.ToString();
        if (saved != null)
            File.WriteAllText(config, saved);
        else
            File.Delete(config);
        Load("20.00");
        Environment.SetEnvironmentVariable("DEVICE_STATE", State);
        framework = Process.Start(new ProcessStartInfo("mono", "\"" + System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../FlashDisk/Public/NativeFramework/Framework.exe") + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
        framework.BeginOutputReadLine();
        for (int i = 0; i < 100 && !Listening(); i++)
            Thread.Sleep(100);
    }

    public void Load(string load)
    {
        File.WriteAllText(State, "ScaleA.Load=" + load + "\nScaleA.Unit=kg\nScaleA.Decimals=2\nScaleA.MaxLoad=60\nScaleA.Cells=4\nSerialNumber=123456\n");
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
        framework.Kill();
        framework.WaitForExit();
        File.Delete(State);
    }
}
