/*
 * Plugin entry point. Start points LocalSettings at AxleWeigher.config in the scale manager's
 * external folder, then runs frmMain on a new named thread. Application.Run blocks there, so Start
 * returns at once. Stop, Restart and SetUp do nothing.
 */
using System.IO;
using System.Windows.Forms;
using System.Threading;

using SeltaTro.Utility;
using SeltaTro.Garvevo;

using ManagedFramework;
using ManagedFramework.Plugin;

namespace AxleWeigher
{
  class StartPlugin : IPluginProcessor
  {
    #region IPluginProcessor Members

    public void Start()
    {
      string path = ScaleManager.ExternFolder;

      LocalSettings.FileName = Path.Combine(path, "AxleWeigher.config");

      Thread StartThread = new Thread(new ThreadStart(this.startApplication));
      StartThread.Name = "StartApplication";
      StartThread.Start();
    }

    private void startApplication()
    {
      Application.Run(new frmMain());
    }

    public void Stop()
    {
    }

    public void Restart()
    {
    }

    #endregion

    #region IPluginProcessor Members

    public void SetUp()
    {
    }

    #endregion
  }
}
