/*
 * Writes timestamped event lines to the application log, using the native GetLocalTime as its
 * clock. GetTime fills a SYSTEMTIME and copies its fields into a DateTime, which
 * ConfigurationLogger also uses. WriteLog calls StorageDevice.EnableExternDir before every append.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Start
{
  public static class ApplicationLogger
  {
    /// <summary>
    /// The field order must match the native SYSTEMTIME layout, because GetLocalTime fills it by
    /// position.
    /// </summary>
    private struct SYSTEMTIME
    {
      public ushort Year;
      public ushort Month;
      public ushort DayOfWeek;
      public ushort Day;
      public ushort Hour;
      public ushort Minute;
      public ushort Second;
      public ushort Milliseconds;
    }
    [DllImport("coredll.dll")]
    private static extern uint GetLocalTime(ref SYSTEMTIME lpSystemTime);

    public static DateTime GetTime()
    {
      SYSTEMTIME systime = new SYSTEMTIME();
      GetLocalTime(ref systime);
      return new DateTime((int)systime.Year, (int)systime.Month, (int)systime.Day, (int)systime.Hour, (int)systime.Minute, (int)systime.Second, (int)systime.Milliseconds);
    }

    public static void WriteLog(string eventString)
    {
      const string LogRowHeader = "[{0}] EVENT: {1} ";
      StorageDevice.EnableExternDir();
      using (StreamWriter streamWriter = File.AppendText(EnvInfo.ApplicationLogPath))
      {
        streamWriter.AutoFlush = true;
        // The timestamp stops at the minute, so events within one minute share a header.
        streamWriter.WriteLine(LogRowHeader, GetTime().ToString("yyyy-MM-dd HH:mm"), eventString);
      }
    }
  }
}
