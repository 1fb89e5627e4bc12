/*
 * Stops the manager, shows the configuration form modally, disposes it once it closes, then
 * restarts the manager.
 */
using DesignPatterns;
using PrintedDataString.Configuration;

namespace PrintedDataString.Configuration
{
  public static class PrintedDataStringCfgEditor
  {
    public static void Show()
    {
      Manager.Instance.Stop();

      ConfigForm frm = new ConfigForm();
      frm.ShowDialog();
      frm.Dispose();

      Manager.Instance.Start();
    }
  }
}
