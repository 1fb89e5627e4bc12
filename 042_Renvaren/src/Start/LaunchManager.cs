/*
 * Keeps the launch mode and the timeout as single-line text files under EnvInfo.PRIVATE. It starts
 * the matching framework executable for the stored mode. The read methods create a missing file
 * with a default value. Every file method logs an exception instead of throwing it.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Diagnostics.CodeAnalysis;

namespace Start
{
  internal static class LaunchManager
  {
    public const string ONLINE_MF_SILENT = "ONLINE_MF_SILENT";
    public const string ONLINE_UMF = "ONLINE_UMF";
    public const string STANDALONE_UMF = "STANDALONE_UMF";
    public const string STANDALONE_DEFAULT = "STANDALONE_DEFAULT";
    public const string STANDALONE_SILENT = "STANDALONE_SILENT";
    public const string STANDALONE_CONSOLE = "STANDALONE_CONSOLE";
    public const string STANDALONE_CONFIG = "STANDALONE_CONFIG";
    /// <summary>
    /// The file holds one of the mode constants above; Launch compares it against them exactly.
    /// </summary>
    static readonly string LAUNCH_FILE_PATH = EnvInfo.PRIVATE + "launch.txt";
    static readonly string TIMEOUT_FILE_PATH = EnvInfo.PRIVATE + "timeout.txt";
    static readonly string PRIVATE_FOLDER = EnvInfo.PRIVATE;
    /// <summary>
    /// A missing file is written with STANDALONE_DEFAULT, and that value is returned. Any exception
    /// is logged and also yields STANDALONE_DEFAULT. Only the first line is read, and an empty file
    /// gives null.
    /// </summary>
    public static string ReadLaunchFile()
    {
      try
      {
        FileSystemManager.CreateDirectory(PRIVATE_FOLDER);
        if (!File.Exists(LAUNCH_FILE_PATH))
        {
          using (StreamWriter sw = new StreamWriter(LAUNCH_FILE_PATH))
          {
            sw.Write(STANDALONE_DEFAULT);
            return STANDALONE_DEFAULT;
          }
        }
        else
        {
          using (StreamReader sr = new StreamReader(LAUNCH_FILE_PATH))
          {
            return sr.ReadLine();
          }
        }
      }
      catch (Exception e)
      {
        ApplicationLogger.WriteLog("ReadLaunchFile error " + e.Message + " " + e.StackTrace);
      }
      return STANDALONE_DEFAULT;
    }
    /// <summary>
    /// StreamWriter(path) overwrites the file, so only the latest mode remains.
    /// </summary>
    public static void WriteLaunchFile(string mode)
    {
      try
      {
        FileSystemManager.CreateDirectory(PRIVATE_FOLDER);
        using (StreamWriter sw = new StreamWriter(LAUNCH_FILE_PATH))
        {
          sw.Write(mode);
          ApplicationLogger.WriteLog("Application operating mode set " + mode);
        }
      }
      catch (Exception e)
      {
        ApplicationLogger.WriteLog("WriteLaunchFile error " + e.Message + " " + e.StackTrace);
      }
    }
    /// <summary>
    /// The same pattern as ReadLaunchFile, with "0" as the default. The text is returned unparsed.
    /// </summary>
    public static string ReadTimeoutFile()
    {
      try
      {
        FileSystemManager.CreateDirectory(PRIVATE_FOLDER);
        if (!File.Exists(TIMEOUT_FILE_PATH))
        {
          using (StreamWriter sw = new StreamWriter(TIMEOUT_FILE_PATH))
          {
            sw.Write("0");
            return "0";
          }
        }
        else
        {
          using (StreamReader sr = new StreamReader(TIMEOUT_FILE_PATH))
          {
            return sr.ReadLine();
          }
        }
      }
      catch (Exception e)
      {
        ApplicationLogger.WriteLog("ReadTimeoutFile error " + e.Message + " " + e.StackTrace);
      }
      return "0";
    }
    /// <summary>
    /// The value overwrites the previous timeout text in full.
    /// </summary>
    public static void WriteTimeoutFile(string mode)
    {
      try
      {
        FileSystemManager.CreateDirectory(PRIVATE_FOLDER);
        using (StreamWriter sw = new StreamWriter(TIMEOUT_FILE_PATH))
        {
          sw.Write(mode);
          ApplicationLogger.WriteLog("Timeout operating mode set " + mode);
        }
      }
      catch (Exception e)
      {
        ApplicationLogger.WriteLog("WriteTimeoutFile error " + e.Message + " " + e.StackTrace);
      }
    }
    /// <summary>
    /// Failures are logged with the file, the arguments and the message, and are not rethrown.
    /// </summary>
    public static void Launch(string fileName, string arguments)
    {
      try
      {
        Process process = new Process();
        process.StartInfo.FileName = fileName;
        process.StartInfo.Arguments = arguments;
        process.Start();
      }
      catch (Exception e)
      {
        ApplicationLogger.WriteLog(fileName + " " + arguments + " failed: " + e.Message);
      }
    }
    public static void Launch()
    {
      // This runs before the mode is read, so each call decrements the count, even when no mode
      // matches.
      SoftwareProtection.DecreaseFreeCountRemaining();

      string mode = LaunchManager.ReadLaunchFile();
      ApplicationLogger.WriteLog("Application launch " + mode);
      // A null or unknown mode matches no case, so only the log line is written.
      switch (mode)
      {
        case ONLINE_MF_SILENT:
          stdLaunch("-silent");
          break;
        // Both UMF modes start Framework.exe without arguments.
        case ONLINE_UMF:
          Launch("\\FlashDisk\\Public\\NativeFramework\\Framework.exe", string.Empty);
          break;
        case STANDALONE_UMF:
          Launch("\\FlashDisk\\Public\\NativeFramework\\Framework.exe", string.Empty);
          break;
        case STANDALONE_DEFAULT:
          stdLaunch();
          break;
        case STANDALONE_SILENT:
          stdLaunch("-silent");
          break;
        case STANDALONE_CONSOLE:
          stdLaunch("-console");
          break;
        case STANDALONE_CONFIG:
          stdLaunch("-config");
          break;
      }
    }

    static void stdLaunch()
    {
      stdLaunch(string.Empty);
    }
    /// <summary>
    /// The options are appended to "-utility -umf ". For example, STANDALONE_CONSOLE gives
    /// "-utility -umf -console". Process.Start is not wrapped in a try block, so its exceptions
    /// reach the caller.
    /// </summary>
    static void stdLaunch(string options)
    {
      ApplicationLogger.WriteLog("Starting ManagedFramework!");
      Process process = new Process();
      process.StartInfo.FileName = "\\FlashDisk\\Public\\managedframework\\managedframework.exe";
      process.StartInfo.Arguments = "-utility -umf " + options;
      process.Start();
    }
  }
}
