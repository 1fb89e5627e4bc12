/*
 * Drives each configured tare output from the tare state of its scale on a background thread.
 * Start loads the configuration once and starts the thread only when at least one row exists. The
 * thread polls every 500 ms and turns an output on when its scale alias is valid and the scale
 * reports TareSet. Stop raises the exit flag and waits on the event that the thread sets after
 * switching all outputs off.
 */
using System;
using System.Threading;
using Log;
using IO_Manager.Output.TareInScale.Configuration;
using ManagedFramework.Device.IO;
using CbScale;

namespace IO_Manager.Output.TareInScale
{
    public class OutputTareInScaleManager
    {
     
        /// <summary>
        /// Starts signaled, so Stop returns at once when Start found no rows and no thread ran.
        /// </summary>
        private static readonly AutoResetEvent pStopThreadEvent = new AutoResetEvent(true);
        private static bool pExit = false;
        /// <summary>
        /// Loaded once in Start, so configuration changes take effect only at the next Start.
        /// </summary>
        private static System.Collections.Generic.List<OutputTareInScaleCfg> outList = null;
        private static Thread pThread = null;

        #region Initialisation

        public static void Start()
        {
            try
            {
                outList = OutputTareInScaleCfgDbManager.OutputTareInScaleCfgDbMgr.Repository.ToList();
                if (outList == null)  return; 
                if (outList.Count <= 0) return;

                pExit = false;
                pThread = new Thread(startTareMonitoring)
                              {
                                  Name = "TareInScaleThread",
                                  Priority = ThreadPriority.BelowNormal
                              };
                pThread.Start();
            }
            catch (Exception exc)
            {
                LogFile.ShowError(exc);
            }
        }

        public static void Stop()
        {
            if (!pExit)
            {
                pExit = true;
                pStopThreadEvent.WaitOne();
            }
            pThread = null;
        }


        #endregion Initialisation

        private static void startTareMonitoring()
        {
            // Reset here so that Stop blocks until this thread has cleared the outputs and set the
            // event.
            pStopThreadEvent.Reset();
          
            try
            {
                while (!pExit)
                {
                    foreach (var item in outList)
                    {
                        // An invalid alias gives false without calling GetStatus.
                        bool val = ScaleDevice.ValidName(item.ScaleAlias) && ScaleDevice.GetStatus(item.ScaleAlias).TareSet;
                        IOManager.SetOutput(item.OutputNumber, val);
                    }
                    Thread.Sleep(500);
                }
                foreach (var item in outList)
                {
                    IOManager.SetOutput(item.OutputNumber, false);
                }
            }
            catch (Exception exc)
            {
                // Each output is cleared inside its own try, so one failing output does not leave
                // the rest switched on.
                foreach (var item in outList)
                {
                    try
                    {
                        IOManager.SetOutput(item.OutputNumber, false);
                    }
                    catch (Exception clearExc)
                    {
                        LogFile.ShowError(clearExc);
                    }
                }
                LogFile.ShowError(exc);
            }
            pStopThreadEvent.Set();
        }
    }
}
