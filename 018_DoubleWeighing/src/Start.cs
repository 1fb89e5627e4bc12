/*
 * Acts as the plugin entry point that brings the double-weighing application up and down. Start
 * initializes configuration, then the database and scales, then the I/O, axle, memory and logic
 * managers in sequence. It also wires event handlers, registers three transmission command codes
 * and launches the main form on its own thread. Stop halts the running managers and unhooks the
 * weighing-input handler. SetUp re-initializes and restarts that same subset of managers without
 * touching configuration or the database.
 */
using AccessLvl;
using Catalogue;
using DBLib.DataManager;
using DBLib.DB;
using DesignPatterns;
using TransmissionManager;
using DoubleWeighing.Configuration;
using DoubleWeighingCatalogue.Weighing;
using ManagedFramework;
using ManagedFramework.Plugin;
using System;
using System.Threading;
using System.Windows.Forms;

namespace DoubleWeighing
{
    class Start : IPluginProcessor
    {

        void IPluginProcessor.Start()
        {
            AppInfo temp = new AppInfo();
            EnvironmentInfo.Instance.DoubleWeighingMode = true;
            try
            {
                // pripojenie do databazy
                CfgManager.Instance.Init();
                DBManager.Instance.Init();
                // Every executed DB configuration update reinitializes DBManager, so later
                // commands use the new settings.
                DBLib.DB.DBCfgDbManager.DBCfgDbMgr.UpdateExecuted += new ADataManager<DBCfg>.UpdateExecutedHandler(DBCfgDbMgr_UpdateExecuted);
                ScaleManager.ScaleManager.Init();
                //uvodne nastavenie hodnot
                CbWeightViewer.StatisticManager.Enabled = true;
                CbWeightViewer.ScaleDiagnosticManager.Enabled = true;
                //    a start managerov
                TrafficLight.TrafficLightManager.Instance.Start();
                IO_Manager.Input.InputManager.Init();
                // Every weighing-input status change starts a weighing through the logic manager.
                IO_Manager.Input.Weighing.InputWeighingManager.InputWeighingStatusChanged += inputWeighingManager_InputWeighingStatusChanged;
                AxleWeighing.AxleManager.Instance.Init();

				MemoryDevices.Manager.Instance.Init();
                // A hardware scale-select signal is routed to a handler that switches scales only
                // under the conditions checked there.
                IO_Manager.Input.SetScale.InputSetScaleManager.SelectScaleActivate += InputSetScaleManager_SelectScaleActivate;
                IO_Manager.Output.DeviceReady.OutputDeviceReadyManager.Signal();
                IO_Manager.Output.ScaleWorking.OutputScaleWorkingManager.Start();
                IO_Manager.Output.TareInScale.OutputTareInScaleManager.Start();
                IO_Manager.Input.WeighingEnabled.InputWeighingEnableManager.StartRemoteConnections();

				Logic.Manager.Instance.Init();
				Shortcuts.Manager.Instance.LoadDefault(new ShortcutManager());

				PrintedDataString.Manager.Instance.Start();
                // The export manager needs its data source assigned before Start is called.
                CSV.WeighingExportManager<Weighing>.Instance.DataManager = WeighingDbManager.WeighingDbMgr;
                CSV.WeighingExportManager<Weighing>.Instance.Start();
                // Maps the transmission codes "PR", "PA" and "CP" to their command objects so
                // incoming requests dispatch to them.
                TransmissionManager.TransmissionManager.Instance.AddCommand("PR", new Command.WeighingCmd());
                TransmissionManager.TransmissionManager.Instance.AddCommand("PA", new Command.LastWeightCmd());
                TransmissionManager.TransmissionManager.Instance.AddCommand("CP", new Command.ClearLastWeightCmd());
                // Application.Run blocks, so the form runs on a dedicated thread and Start returns
                // immediately.
                new Thread(startApplication) { Name = "StartApplication" }.Start();

			}
            catch (Exception e)
            {
                // Any initialization failure is shown and the steps after it are skipped; the UI
                // thread is then not started.
                Log.LogFile.ShowError(e);
            }
        }

        private void InputSetScaleManager_SelectScaleActivate(string scale_name)
        {
            // Scale switching is ignored while a weighing is in progress, and a null
            // SelectionScale setting counts as disabled.
            if (Logic.Manager.ImWeighing == false)
            {
                if ((ScaleManager.Configuration.ScaleCfgDbManager.ScaleCfgDbMgr.Configuration.SelectionScale ?? false) == true)
                {
                    ScaleManager.ScaleManager.Current = scale_name;
                }
            }
        }

        private void DBCfgDbMgr_UpdateExecuted(System.Data.IDbCommand command)
        {
            DBManager.Instance.Init();
        }

        /// <summary>
        /// A fatal UI exception is logged if possible; an error while logging is swallowed, and the
        /// finally still shows the fatal message.
        /// </summary>
        private void startApplication()
        {
            try
            {
                Application.Run(Singleton<UI.OneScale>.Instance);

            }
            catch (Exception e)
            {
                try
                {
                    Log.LogFile.StoreError(e, Log.DebugLVL.Fatal, "FATAL EXCEPTION");
                }
                catch { }
                finally
                {
                    GraphicCommand.ShowFatalException(e);
                }
            }
        }

        private void inputWeighingManager_InputWeighingStatusChanged(object sender, EventArgs e)
        {
            Logic.Manager.Instance.ExecuteWeighing(true, 10);
        }

        /// <summary>
        /// Removing the handler here matters because SetUp adds it again, and C# events keep
        /// duplicate subscriptions, so skipping Stop would start each weighing twice.
        /// </summary>
        public void Stop()
        {
            CSV.WeighingExportManager<Weighing>.Instance.Stop();
            IO_Manager.Input.Weighing.InputWeighingManager.InputWeighingStatusChanged -= inputWeighingManager_InputWeighingStatusChanged;
            TrafficLight.TrafficLightManager.Instance.Stop();
            AxleWeighing.AxleManager.Instance.StopAxle();
            IO_Manager.Output.ScaleWorking.OutputScaleWorkingManager.Stop();
            IO_Manager.Output.TareInScale.OutputTareInScaleManager.Stop();
            IO_Manager.Input.WeighingEnabled.InputWeighingEnableManager.StopRemoteConnections();

        }

        public void Restart()
        { }

        /// <summary>
        /// Unlike Start, this calls StartAxle instead of Init and leaves configuration and the
        /// database as they are.
        /// </summary>
        public void SetUp()
        {
            ScaleManager.ScaleManager.Init();
            TrafficLight.TrafficLightManager.Instance.Start();
            AxleWeighing.AxleManager.Instance.StartAxle();
            IO_Manager.Input.Weighing.InputWeighingManager.InputWeighingStatusChanged += inputWeighingManager_InputWeighingStatusChanged;
            IO_Manager.Input.InputManager.Init();
            IO_Manager.Output.ScaleWorking.OutputScaleWorkingManager.Start();
            IO_Manager.Output.TareInScale.OutputTareInScaleManager.Start();
            IO_Manager.Input.WeighingEnabled.InputWeighingEnableManager.StartRemoteConnections();
            CSV.WeighingExportManager<Weighing>.Instance.Setup();
        }
    }
}
