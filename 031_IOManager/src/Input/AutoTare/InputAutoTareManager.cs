/*
 * Handles an input event by toggling tare on each scale whose auto-tare row names that input: a
 * tare that is set is cleared, otherwise an automatic tare is taken. Exceptions are logged.
 */
using System;

using DBLib.DataManager;

using CbScale;

using ManagedFramework.Device.IO;

using IO_Manager.Input.AutoTare.Configuration;



namespace IO_Manager.Input.AutoTare
{
 internal class InputAutoTareManager
 {

  public static void Execute (string inputNumber)
  {
   if(!InputAutoTareCfgDbManager.InputAutoTareCfgDbMgr.Initialized)
   {
    return;
   }
   try
   {
    var configurations = InputAutoTareCfgDbManager.InputAutoTareCfgDbMgr.Repository.ToList();
    if(configurations == null)
    {
      return;
    }
    foreach (InputAutoTareCfg cfg in configurations)
    {
      if(inputNumber==cfg.InputNumber)
      {
	if(ScaleDevice.GetTareStatus(cfg.ScaleAlias).TareOFF)
	{
	  // A matching scale that reports TareOFF ends the whole call, so later matching rows are not
	  // handled.
	  return;
	}
	if(ScaleDevice.GetStatus(cfg.ScaleAlias).TareSet)
	{
	  ScaleDevice.ClearTare(cfg.ScaleAlias);
	}else{
	  ScaleDevice.Autotare(cfg.ScaleAlias);
	}
      }
    }
   }catch(Exception ex)
   {
    Log.LogFile.ShowError(ex);
   }
  }

 }
}
