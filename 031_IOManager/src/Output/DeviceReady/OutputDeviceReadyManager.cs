/*
 * Drives the device-ready outputs from the stored configuration. Reset switches every configured
 * output off and Signal switches every one on. Both read the whole table through the shared data
 * manager's repository. They return without action if the repository or the list is null. They log
 * any exception instead of letting it reach the caller.
 */
using System.Collections.Generic;
using Log;
using System;
using IO_Manager.Output.DeviceReady.Configuration;
using ManagedFramework.Device.IO;

namespace IO_Manager.Output.DeviceReady
{
    //***********************************************************************
    // OutputDeviceReadyManager
    //      
    // 
    //***********************************************************************
    public static class OutputDeviceReadyManager
    {
        //------------------------------------------------------------------------
        // Reset
        //
        // 
        //------------------------------------------------------------------------
        public static void Reset()
        {
            // An exception from any step is logged and ends the loop at that entry, so the entries
            // after it keep their previous state.
            try
            {
                if (OutputDeviceReadyCfgDbManager.OutputDeviceReadyCfgDbMgr.Repository == null)
                    return;

                List<OutputDeviceReadyCfg> list = OutputDeviceReadyCfgDbManager.OutputDeviceReadyCfgDbMgr.Repository.ToList();
                if (list == null)
                    return;

                foreach (OutputDeviceReadyCfg cfgCheck in list)
                {
                    // Entries are handled in list order. Their OutputNumber is passed as stored,
                    // null included.
                    IOManager.SetOutput(cfgCheck.OutputNumber, false);
                }
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }
        }

        //------------------------------------------------------------------------
        // Signal
        //
        // 
        //------------------------------------------------------------------------
        public static void Signal()
        {
            // Same guards and logging as Reset. Only the state written to each output differs.
            try
            {
                if (OutputDeviceReadyCfgDbManager.OutputDeviceReadyCfgDbMgr.Repository == null)
                    return;

                List<OutputDeviceReadyCfg> list = OutputDeviceReadyCfgDbManager.OutputDeviceReadyCfgDbMgr.Repository.ToList();
                if (list == null)
                    return;

                foreach (OutputDeviceReadyCfg cfgCheck in list)
                {
                    // Sets each configured output on with no time limit, unlike the timed pulse in
                    // ScaleErrorManager.
                    IOManager.SetOutput(cfgCheck.OutputNumber, true);
                }
            }
            catch (Exception ex)
            {
                LogFile.ShowError(ex);
            }

        }
    }

}
