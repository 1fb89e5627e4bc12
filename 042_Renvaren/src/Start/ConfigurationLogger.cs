/*
 * Appends an operation line to the configuration log, then writes the same event to the
 * application log. The system folder is created only when neither the log nor the folder exists.
 */
using System;
using System.IO;
using System.Globalization;

namespace Start
{
  internal static class ConfigurationLogger
  {
    public static void WriteLog(string eventString, bool metro)
    {
      if (!File.Exists(EnvInfo.ConfigurationLogPath) && !Directory.Exists(EnvInfo.SystemFolder))
      {
        Directory.CreateDirectory(EnvInfo.SystemFolder);
      }
      using (var sw = File.AppendText(EnvInfo.ConfigurationLogPath))
      {
        sw.AutoFlush = true;
        var strMetro = metro ? "<METRO>" : string.Empty;
        var date = ApplicationLogger.GetTime();
        var strDate = date.ToString("yyyy/MM/dd HH:mm", CultureInfo.InvariantCulture);
        // Colons become dots, so the time reads as HH.mm.
        strDate = strDate.Replace(':', '.');
        // The METRO marker, or an empty string, comes first, and the user is always "Start".
        sw.WriteLine("{3} [{0}] OPERATION: {1} USER: {2}",
                        strDate, eventString, "Start", strMetro);
      }
      ApplicationLogger.WriteLog(eventString);
    }
  }
}
