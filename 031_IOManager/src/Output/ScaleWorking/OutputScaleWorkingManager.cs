/*
 * Drives a set of digital outputs that report whether the scale named by CurrentScale is usable.
 * Start loads the configured output rows once and, if there are any, launches a
 * below-normal-priority thread. That thread polls the scale every 500 ms and writes the same
 * on/off value to every loaded output. Stop raises the exit flag, then blocks on the shared
 * AutoResetEvent until the thread has switched the outputs off and set the event.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using DBLib;
using ManagedFramework.Device.IO;
using CbScale;
using Log;
using IO_Manager.Output.ScaleWorking.Configuration;
using ScaleDefinition;

namespace IO_Manager.Output.ScaleWorking
{
    /// <summary>
    /// 秤工作状态
    /// </summary>
    public class OutputScaleWorkingManager
    {
        #region 私有变量、属性
        /// <summary>
        /// Starts signaled so that Stop returns at once when Start never launched a thread. The
        /// thread resets it on entry and sets it again after its final off signal.
        /// </summary>
        private static readonly AutoResetEvent pStopThreadEvent = new AutoResetEvent(true);
        private static bool pExit = false;
        private static Thread pThread = null;
        #endregion
        private static List<OutputScaleWorkingCfg> outList = null;
        /// <summary>
        /// Read by the polling thread on every pass. When it is null or empty, anyError stays true
        /// and the outputs are driven off.
        /// </summary>
        public static string CurrentScale = null;
        public static void Start()
        {
            try
            {
                outList = OutputScaleWorkingCfgDbManager.OutputScaleWorkingCfgDbMgr.Repository.ToList();
                if (outList == null)
                    return;
                if (outList.Count <= 0)
                    return;

                pExit = false;
                pThread = new Thread(startMonitoring);
                pThread.Name = "ScaleWorkingThread";
                pThread.Priority = ThreadPriority.BelowNormal;
                pThread.Start();
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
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

        private static void startMonitoring()
        {
            pStopThreadEvent.Reset();
            while (!pExit)
            {
                bool anyError = true;
                if (!string.IsNullOrEmpty(CurrentScale))
                {
                    IScaleStatus status = ScaleDevice.GetStatus(CurrentScale);
                    // Example: with no status flag set and a net weight of 2.5, anyError is false
                    // and the outputs switch on. A net of -0.1, or any one flag, switches them
                    // off.
                    anyError = (status.OverWeight || status.InvalidWeight || status.ConverterFailure || (ScaleDevice.GetNet(CurrentScale).fValue < 0));
                }
                Signal(!anyError);
                Thread.Sleep(500);
            }
            // Leaves the outputs off after the loop ends, before Stop is released.
            Signal(false);
            pStopThreadEvent.Set();
        }

        private static void Signal(bool status)
        {
            try
            {
                if (outList == null)
                    return;
                // An exception on one output is logged and ends the pass, so the outputs after it
                // in the list are not written until the next poll.
                foreach (var item in outList)
                {
                    IOManager.SetOutput(item.OutputNumber, status);
                }
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }
    }
}
