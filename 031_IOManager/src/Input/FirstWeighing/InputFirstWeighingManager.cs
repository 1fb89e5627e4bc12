/*
 * Raises InputFirstWeighingStatusChanged once for each first-weighing row whose InputNumber equals
 * the incoming input, passing that row as sender and null arguments. It does nothing before Init
 * or when no handler is attached, and it logs exceptions instead of rethrowing.
 */
using System;

using DBLib.DataManager;

using ManagedFramework.Device.IO;

using IO_Manager.Input.FirstWeighingOp.Configuration;





namespace IO_Manager.Input.FirstWeighing
{
 public class InputFirstWeighingManager
 {
  public static event EventHandler InputFirstWeighingStatusChanged;

  public static void Execute (string inputNumber)
  {
	
   if(!InputFirstWeighingCfgDbManager.InputFirstWeighingCfgDbMgr.Initialized)
   {
    return;
   }
   try
   {
    var configurations = InputFirstWeighingCfgDbManager.InputFirstWeighingCfgDbMgr.Repository.ToList();
    if(configurations == null)
    {
      return;
    }
    foreach (InputFirstWeighingCfg cfg in configurations)
    {
      if(inputNumber==cfg.InputNumber && InputFirstWeighingStatusChanged!=null)
      {
	InputFirstWeighingStatusChanged(cfg,null);
      }
    }
   }catch(Exception ex)
   {
    Log.LogFile.ShowError(ex);
   }
   
  }
 }
}
