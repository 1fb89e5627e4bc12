/*
 * Zeroes the scales linked to an input when that input number is reported. Every configured reset
 * row is read, and each row whose InputNumber matches has its ScaleAlias zeroed.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using DBLib;

using IO_Manager.Input.ResetWeight.Configuration;
using ManagedFramework.Device.IO;
using CbScale;

namespace IO_Manager.Input.ResetWeight
{
    class InputResetWeightManager
    {
        public static void Execute(string inputNumber)
        {
            // Before Init has run, Repository is still null, so the call does nothing.
            if (!InputResetWeightCfgDbManager.InputResetWeightCfgDbMgr.Initialized)
                return;
            try
            {
                System.Collections.Generic.List<InputResetWeightCfg> inputResetWeightCfgInstanceList = InputResetWeightCfgDbManager.InputResetWeightCfgDbMgr.Repository.ToList();
                if (inputResetWeightCfgInstanceList == null)
                    return;
                foreach (InputResetWeightCfg obj in inputResetWeightCfgInstanceList)
                {
                    // An exact string comparison. Several rows can name the same input, and each
                    // of their scales is zeroed in list order.
                    if (inputNumber == obj.InputNumber)
                    {
                        ScaleDevice.Zero(obj.ScaleAlias);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, not rethrown. A failure stops any rows not yet handled.
                Log.LogFile.ShowError(ex);
            }
        }
    }
}
