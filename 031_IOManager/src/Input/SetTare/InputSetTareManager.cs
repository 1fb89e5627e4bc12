/*
 * For an input ID, calls CbScale.ScaleDevice.Autotare with the ScaleAlias of each InputSetTareCfg
 * row whose InputNumber equals that ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IO_Manager.Input.SetTare
{
    using IO_Manager.Input.SetTare.Configuration;

    internal class InputSetTareManager
    {
        public static void Execute(string inputNumber)
        {
            // Returns without action until the configuration manager's Init has run.
            if (!InputSetTareCfgDbManager.InputSetTareCfgDbMgr.Initialized)
            {
                return;
            }

            try
            {
                List<InputSetTareCfg> items = (List<InputSetTareCfg>)InputSetTareCfgDbManager.InputSetTareCfgDbMgr.Repository.ToList();

                if (items == null)
                {
                    return;
                }

                foreach (InputSetTareCfg item in items)
                {
                    // Every matching row makes its own call, so two rows with the same input call
                    // Autotare twice. An exception stops the remaining rows and is shown through
                    // the log.
                    if (inputNumber == item.InputNumber)
                    {
						CbScale.ScaleDevice.Autotare(item.ScaleAlias);				
					}
                }
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }
    }
}
