/*
 * Clears the tare on every scale that the reset-tare configuration links to a given input number.
 * Execute returns at once if the data manager has not been initialized. Otherwise it reads all
 * configurations and calls ClearTare for each row whose input number matches. Any exception is
 * written to the log instead of being passed to the caller.
 */
using IO_Manager.Input.ResetTare.Configuration;
using CbScale;
using ManagedFramework;
using System.Collections.Generic;

namespace IO_Manager.Input.ResetTare
{
    class InputResetTareManager
    {
        public static void Execute(string inputNumber)
        {
            // Before Init, Repository is null, so this check keeps the call from reaching it.
            if (InputResetTareCfgDbManager.InputResetTareCfgDbMgr.Initialized == false)
            {
                return;
            }
            try
            {
                List<InputResetTareCfg> list = InputResetTareCfgDbManager.InputResetTareCfgDbMgr.Repository.ToList();

                if (list == null)
                {
                    return;
                }
                foreach (InputResetTareCfg item in list)
                {
                    // This is a case-sensitive ordinal comparison. Several rows may name the same
                    // input, so one input can clear more than one scale.
                    if(inputNumber == item.InputNumber)
                    {
                        ScaleDevice.ClearTare(item.ScaleAlias);
                    }
                }
            }
            catch (System.Exception e)
            {
                Log.LogFile.ShowError(e);
            }
        }
    }
}
