/*
 * Runs a bridge that listens on a configured local port, driven by the host's SetUp, Start and
 * Stop calls. Start spawns a named thread that builds the bridge, hooks its close event and begins
 * listening, and Stop aborts that thread and disposes the bridge. The bridge, thread and running
 * flag are static, so all instances share them. When the bridge asks to close, the handler
 * disposes it and calls Start to build a fresh one.
 */
using System;
using System.Diagnostics;
using System.Threading;

using ManagedFramework.Plugin;
using LanraBex.Client;
using LanraBex.Shared.Data;

namespace LanraBex.Plugin
{
    class StartPlugin : IPluginProcessor
    {        
        #region"Members"

        /// <summary>
        /// Each StartLanraBex run replaces this, and Stop and the close handler dispose whichever
        /// instance is current.
        /// </summary>
        private static ZENDALIABridge zendaLiaBridge;
        /// <summary>
        /// This is set only after Thread.Start returns, so a failed Start leaves it false and
        /// StopLanraBex then does nothing.
        /// </summary>
        private static bool isLanraBexThreadRunning = false;
        private static Thread LanraBexThread = null;

        #endregion

        #region"IPluginProcessor members"
        
        public void SetUp()
        {
            Trace.WriteLine("LanraBex SetUp");            
            // The configuration form's close: the bridge that Stop closed when it opened opens again.
            Start();
        }

        public void Start()
        {
            try
            {
                Trace.WriteLine("LanraBex Start");

                LanraBexThread = new Thread(new ThreadStart(StartLanraBex));
                LanraBexThread.Name = "LanraBexThread";
                LanraBexThread.Start();

                isLanraBexThreadRunning = true;
            }
            catch (Exception e)
            {
                Trace.WriteLine("LanraBex Start Exception: " + e.ToString());
            }
        }

        public void Stop()
        {
            Trace.WriteLine("LanraBex Stop");

            StopLanraBex();
        }

        /// <summary>
        /// This only traces and neither stops nor starts the bridge.
        /// </summary>
        public void Restart()
        {
            Trace.WriteLine("LanraBex Restart");
        }

        #endregion

        #region"Start & Stop LanraBex"

        private void StartLanraBex()
        {
            try
            {
                zendaLiaBridge = new ZENDALIABridge();
                zendaLiaBridge.CloseRequested += new EventHandler<EventArgs>(zendaLiaBridge_CloseRequested);

                // An exception from construction or Listen is only traced, so the field may hold a
                // bridge that is not listening.
                zendaLiaBridge.Listen(LanraBexConfiguration.LOCAL_PTP_PORT);

                Trace.WriteLine("LanraBex ZENDALIA Bridge Opened");
            }
            catch (Exception e)
            {
                Trace.WriteLine("LanraBex ZENDALIA Bridge Exception: " + e.Message);
            }
        }
        
        private void StopLanraBex()
        {
            if (isLanraBexThreadRunning)
            {
                try
                {
                    LanraBexThread.Abort();
                    LanraBexThread = null;
                    // Listen returns once the port is open, so the thread has ended by then: the
                    // bridge itself is closed.
                    if (zendaLiaBridge != null)
                        zendaLiaBridge.Dispose();
                    isLanraBexThreadRunning = false;
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Stop LanraBex Exception: " + e.Message);
                }
            }
        }

        /// <summary>
        /// Start runs here without StopLanraBex, so both static fields are overwritten while the
        /// running flag stays true.
        /// </summary>
        private void zendaLiaBridge_CloseRequested(object sender, EventArgs e)
        {

            Trace.WriteLine("LanraBex ZENDALIA Bridge Closed");
            zendaLiaBridge.Dispose();
            Start();

        }

        #endregion
    }
}
