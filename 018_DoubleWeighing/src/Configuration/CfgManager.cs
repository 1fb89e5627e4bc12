/*
 * Loads the application configuration. Init opens the appconfig database in the configuration
 * folder, passes one connection and one transaction command to every configuration manager in
 * turn, commits if all succeed, and rolls back and logs the error if any throws, without
 * rethrowing. The connection is then closed, its data restored, and a handler attached so that a
 * layout-configuration request from the native printer manager opens the layouts editor.
 */
using System;
using System.IO;
using DBLib;
using DBLib.DB;
using Catalogue.Product.Configuration;
using Catalogue.Customer.Configuration;
using Catalogue.Plate.Configuration;
using DoubleWeighingCatalogue.ADR.Configuration;
using DoubleWeighingCatalogue.PDR.Configuration;
using DoubleWeighingCatalogue.PW.Configuration;
using DoubleWeighingCatalogue.QUALETRO.Configuration;
using Catalogue.Coefficient.Configuration;
using DoubleWeighingCatalogue.CardEncoding.Configuration;
using Catalogue.Field.Configuration;
using DoubleWeighingCatalogue.WeighingOperation.Configuration;
using SyneRia.NativePrinter.Configuration;
using IO_Manager.Input.ResetWeight.Configuration;
using IO_Manager.Input.WeighingEnabled.Configuration;
using IO_Manager.Input.WeighingOp.Configuration;
using IO_Manager.Output.WeighingEnd.Configuration;
using IO_Manager.Input.RequestTx.Configuration;
using IO_Manager.Output.TransmissionOk.Configuration;
using IO_Manager.Output.ScaleSelected.Configuration;
using IO_Manager.Input.SetScale.Configuration;
using IO_Manager.Output.DeviceReady.Configuration;
using IO_Manager.Output.ScaleWorking.Configuration;
using IO_Manager.Output.CardAccept.Configuration;
using IO_Manager.Output.CardReject.Configuration;
using IO_Manager.Output.EvdelixDone.Configuration;
using IO_Manager.Output.TareInScale.Configuration;
using ScaleManager.Configuration;
using SyneRia.NativePrinter.FooterText.Configuration;
using SyneRia.NativePrinter.HeaderText.Configuration;
using PrintedDataString.Configuration;

using TrafficLight.Configuration;

using Catalogue.ErrorManager;
using TareComponent.Configuration;

using DoubleWeighingCatalogue.Configuration.Layouts;
using SyneRia.NativePrinter;
using DoubleWeighing.SpecialConfiguration;
using DoubleWeighingCatalogue.Weighing;

namespace DoubleWeighing.Configuration
{
    class CfgManager
    {
        #region readonly instance

        /// <summary>
        /// Created by the static constructor; Instance returns it under pSyncObject.
        /// </summary>
        private static readonly CfgManager instance;

        // Explicit static constructor to tell C# compiler
        // not to mark type as beforefieldinit
        static CfgManager()
        {
            instance = new CfgManager();
        }
        private static Object pSyncObject = new Object();

        public static CfgManager Instance
        {
            get
            {
                lock (pSyncObject)
                {
                    return instance;
                }
            }
        }

        #endregion

        #region field

        /// <summary>
        /// Assigned by AddConnection in Init; an exception from AddConnection is outside the try
        /// block and propagates to Init's caller.
        /// </summary>
        private DispatcherConnection CfgDbConnectionManager;

        #endregion
        #region constructor

        private CfgManager()
        {

        }

        #endregion

        #region public method

        public void Init()
        {
            DispatcherManager dispatcherManager = DispatcherManager.Instance;
            // The connection is registered under the name appconfig, of type Mobile, at the
            // appconfig path under EnvironmentInfo's configuration folder.
            CfgDbConnectionManager = dispatcherManager.AddConnection("appconfig", ConnectionTypeEnum.Mobile, Path.EnvironmentInfo.Instance.ConfigFolder + "\\appconfig", true, false);
           
            // Declared before the try so the catch and finally blocks can pass it on; if
            // BeginTransaction throws, Rollback and Close receive null.
            System.Data.IDbCommand command = null;
            
            try
            {
                // One command carries the transaction for every Init call below, so each manager's
                // reads and writes commit or roll back together.
                command = CfgDbConnectionManager.BeginTransaction();

                // The managers run in the order written; a later one runs only if every earlier
                // one returned without throwing.
                DBCfgDbManager.DBCfgDbMgr.Init(CfgDbConnectionManager, command);
                CustomerCfgDbManager.CustomerCfgDbMgr.Init(CfgDbConnectionManager, command);
                ProductCfgDbManager.ProductCfgDbMgr.Init(CfgDbConnectionManager, command);
                PlateCfgDbManager.PlateCfgDbMgr.Init(CfgDbConnectionManager, command);
                CardEncodingCfgDbManager.CardEncodingCfgDbMgr.Init(CfgDbConnectionManager, command);
                CoefficientCfgDbManager.CoefficientCfgDbMgr.Init(CfgDbConnectionManager, command);
                FieldCfgDbManager.FieldCfgDbMgr.Init(CfgDbConnectionManager, command);
                FooterTextCfgDbManager.FooterTextCfgDbMgr.Init(CfgDbConnectionManager, command);
                HeaderTextCfgDbManager.HeaderTextCfgDbMgr.Init(CfgDbConnectionManager, command);
                ADRCfgDbManager.ADRCfgDbMgr.Init(CfgDbConnectionManager, command);
                PDRCfgDbManager.PDRCfgDbMgr.Init(CfgDbConnectionManager, command);
                PresetWeightCfgDbManager.PresetWeightCfgDbMgr.Init(CfgDbConnectionManager, command);
                QUALETROCfgDbManager.QUALETROCfgDbMgr.Init(CfgDbConnectionManager, command);
                ScaleCfgDbManager.ScaleCfgDbMgr.Init(CfgDbConnectionManager, command);

                // PrintedDataString's configuration is reached through ConfigManager.Instance but
                // joins the same transaction as the others.
                PrintedDataString.Configuration.ConfigManager.Instance.Init(CfgDbConnectionManager, command);


                ErrorManager.Init(CfgDbConnectionManager, command);

                PrinterCfgDbManager.PrinterCfgDbMgr.Init(CfgDbConnectionManager, command);
                WeighingOperationCfgDbManager.WeighingOperationCfgDbMgr.Init(CfgDbConnectionManager, command);
                //Input
                InputTxCfgDbManager.InputTxCfgDbMgr.Init(CfgDbConnectionManager, command);
                IO_Manager.Input.ResetWeight.Configuration.InputResetWeightCfgDbManager.InputResetWeightCfgDbMgr.Init(CfgDbConnectionManager, command);
                IO_Manager.Input.WeighingOp.Configuration.InputWeighingCfgDbManager.InputWeighingCfgDbMgr.Init(CfgDbConnectionManager, command);
                InputEnableWeighingCfgDbManager.InputEnableWeighingCfgDbMgr.Init(CfgDbConnectionManager, command);
                //Output
                WeighingEndCfgDbManager.WeighingEndCfgDbMgr.Init(CfgDbConnectionManager, command);
                TransmissionOkCfgDbManager.TransmissionOkCfgDbMgr.Init(CfgDbConnectionManager, command);
                OutputScaleSelectedCfgDbManager.OutputScaleSelectedCfgDbMgr.Init(CfgDbConnectionManager, command);
                InputSetScaleCfgDbManager.InputSetScaleCfgDbMgr.Init(CfgDbConnectionManager, command);
                OutputDeviceReadyCfgDbManager.OutputDeviceReadyCfgDbMgr.Init(CfgDbConnectionManager, command);
                OutputScaleWorkingCfgDbManager.OutputScaleWorkingCfgDbMgr.Init(CfgDbConnectionManager, command);
                CardAcceptCfgDbManager.CardAcceptCfgDbMgr.Init(CfgDbConnectionManager, command);
                CardRejectCfgDbManager.CardRejectCfgDbMgr.Init(CfgDbConnectionManager, command);
                EvdelixDoneCfgDbManager.EvdelixDoneCfgDbMgr.Init(CfgDbConnectionManager, command);
                OutputTareInScaleCfgDbManager.OutputTareInScaleCfgDbMgr.Init(CfgDbConnectionManager, command);

                TrafficLightCfgDbManager.TrafficLightCfgDbMgr.Init(CfgDbConnectionManager, command);
                TareCfgDbManager.TareCfgDbMgr.Init(CfgDbConnectionManager, command);

                DoubleWeighingCatalogue.Configuration.Layouts.LayoutsCfgDbManager.LayoutsCfgDbMgr.Init(CfgDbConnectionManager, command);

                SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Init(CfgDbConnectionManager, command);
                // Reached only when every Init above has finished without an exception.
                CfgDbConnectionManager.Commit(true, command);
            }
            catch (Exception exc)
            {
                // The error is logged and swallowed, so Init returns normally and the steps after
                // finally still run even when configuration failed.
                Log.LogFile.ReportError(exc);
                // Undoes whatever the managers wrote inside the transaction before the failure.
                CfgDbConnectionManager.Rollback(true, command);
            }
            finally
            {
                // Runs on both paths so the command is closed whether the transaction committed or
                // rolled back.
                CfgDbConnectionManager.Close(command);
            }
            // Called after the command is closed and regardless of whether the transaction
            // committed.
            CfgDbConnectionManager.RestoreDBData();
            // Each call to Init adds another handler, so after two calls one layout request opens
            // the editor twice.
            SyneRia.NativePrinter.Manager.Instance.LayoutCfgRequested += (object e, EventArgs o) => 
            { 
                LayoutsCfgEditor.Show();};
        }
        
        #endregion
    }
}
