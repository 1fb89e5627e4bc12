using System;
using System.Collections.Generic;
using ManagedFramework.Plugin;
using TransmissionManager.DBStore.PluginTransmissionManager;
using TransmissionManager.Transmissions;

namespace TransmissionManager
{
    /// <summary>
    /// Plugin entry: opens the settings database and starts one transmission per row of the
    /// Serial and Network tables. The configuration screen stops them while it is open
    /// (StopPlugin), and on close reloads the settings (RestartPlugin) and starts them again
    /// (SetUpPlugin).
    /// </summary>
    public class StartPlugin : IPluginProcessor
    {
        private static readonly List<Transmission> pTransmissions = new List<Transmission>();

        public void SetUp()
        {
            SetUpPlugin();
        }

        public void Start()
        {
            ConfigFunctions.Instance.Init();
            ConfigFunctions.Instance.CaricaConfigurazione();
            TransmissionManager.Instance.LoadAvailableStrings();
            SetUpPlugin();
        }

        public void Restart()
        {
            RestartPlugin();
        }

        public void Stop()
        {
            StopTransmissions();
        }

        /// <summary>
        /// Stops every transmission, for the configuration screens.
        /// </summary>
        public static void StopPlugin()
        {
            TransmissionManager.Instance.ConfigWindowOpen = true;
            StopTransmissions();
        }

        /// <summary>
        /// Reloads the terminal-number and EVDELIX settings after the configuration screens.
        /// </summary>
        public static void RestartPlugin()
        {
            ConfigFunctions.Instance.CaricaConfigurazione();
            TransmissionManager.Instance.ConfigWindowOpen = false;
        }

        /// <summary>
        /// Starts the configured transmissions when none runs. A transmission that fails to start
        /// (a busy port, a missing COM port) is logged and the others still start.
        /// </summary>
        public static void SetUpPlugin()
        {
            lock (pTransmissions)
            {
                if (pTransmissions.Count > 0)
                    return;
                foreach (SerialObject serial in ConfigFunctions.Instance.ConfigRepository.Serial.ToList() ?? new List<SerialObject>())
                    StartTransmission(() => new SerialTransmission(serial));
                foreach (NetworkObject network in ConfigFunctions.Instance.ConfigRepository.Network.ToList() ?? new List<NetworkObject>())
                    StartTransmission(() => new NetworkTransmission(network));
            }
        }

        private static void StartTransmission(Func<Transmission> create)
        {
            try
            {
                Transmission transmission = create();
                transmission.Start();
                pTransmissions.Add(transmission);
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
            }
        }

        private static void StopTransmissions()
        {
            lock (pTransmissions)
            {
                foreach (Transmission transmission in pTransmissions)
                    transmission.Stop();
                pTransmissions.Clear();
            }
        }
    }
}
