/*
 * Plugin entry point that creates the database file if it is missing and drives the shared
 * Manager.
 */
namespace DAC
{
    using DAC.DBStore.DAC_DB;
    using Log;
    using ManagedFramework.Plugin;
    using System;
    using System.IO;

    internal class StartPlugin : IPluginProcessor
    {
        /// <summary>
        /// Restart sets this and SetUp consumes it, so only the first SetUp after a Restart reloads
        /// the configuration.
        /// </summary>
        private bool configChanged;

        public void Restart()
        {
            this.configChanged = true;
        }

        public void SetUp()
        {
            Manager.Instance.Start(this.configChanged);
            this.configChanged = false;
        }

        public void Start()
        {
            try
            {
                if (!File.Exists(EntityBase.SQLFullName))
                {
                    DatabaseFile.CreateDatabase();
                }
            }
            catch (Exception exception)
            {
                // If the database cannot be created, the error is logged and no outputs are
                // started.
                LogFile.StoreError(exception);
                return;
            }
            Manager.Instance.Start(true);
        }

        public void Stop()
        {
            Manager.Instance.Stop();
        }
    }
}
