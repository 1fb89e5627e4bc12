/*
 * Drives the digital outputs from the name of the selected scale: Signal records the name for the
 * working-scale logic, then turns each configured output on when its alias equals the name and off
 * otherwise.
 */
using System;
using System.Collections.Generic;
using IO_Manager.Output.ScaleSelected.Configuration;
using ManagedFramework.Device.IO;
using IO_Manager.Output.ScaleWorking;

namespace IO_Manager.Output.ScaleSelected
{
    public class OutputScaleSelectedManager
    {
        public static void Signal(string scale_name)
        {
            // This is set before the try block, so the current scale is updated even when reading
            // the configuration fails.
            OutputScaleWorkingManager.CurrentScale = scale_name;
            try
            {
                List<OutputScaleSelectedCfg> scales = OutputScaleSelectedCfgDbManager.OutputScaleSelectedCfgDbMgr.Repository.ToList();
                if (scales == null)
                    return;
                // Example: rows {output 1, alias S1} and {output 2, alias S2} with scale_name S1
                // give output 1 on and output 2 off. The comparison is case-sensitive, and a null
                // name matches only rows with a null alias.
                foreach (OutputScaleSelectedCfg scale in scales)
                    IOManager.SetOutput(scale.OutputNumber, scale_name == scale.ScaleAlias);
            }
            catch (Exception x)
            {
                Log.LogFile.ShowError(x);
            }
        }
        
    }
}
