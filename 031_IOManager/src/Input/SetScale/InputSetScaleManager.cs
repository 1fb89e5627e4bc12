/*
 * Maps an input number to scale selections. Execute reads every stored set-scale configuration and
 * raises the static SelectScaleActivate event with the ScaleAlias of each entry whose InputNumber
 * matches. Subscribers attach through the event accessors and receive only the alias string.
 */
using System;
using System.Collections.Generic;
using System.Timers;

using DBLib;
using DBLib.DataManager;

using IO_Manager.Input.SetScale.Configuration;

namespace IO_Manager.Input.SetScale
{
	public class InputSetScaleManager
	{
		public delegate void SelectScaleventHandler(string scale_name); 
		private static event SelectScaleventHandler pSelectScaleEvent;
		public static event SelectScaleventHandler SelectScaleActivate {
			add {
				pSelectScaleEvent += value;					
			}
			remove {				
				pSelectScaleEvent -= value;
			}
		}
		
		private static void OnSelectScale(string scale_name)
		{
			if (pSelectScaleEvent != null)
				pSelectScaleEvent(scale_name);
		}

		/// <summary>
		/// Does nothing until the configuration manager is initialized. Errors while reading are
		/// logged, not thrown.
		/// </summary>
		public static void Execute(string inputNumber)
		{
			if (!InputSetScaleCfgDbManager.InputSetScaleCfgDbMgr.Initialized)
				return;
			
			try
			{
				List<InputSetScaleCfg> lst = InputSetScaleCfgDbManager.InputSetScaleCfgDbMgr.Repository.ToList();
				if (lst == null)
					return;
				
				foreach (InputSetScaleCfg iISs in lst)
				{
					// Exact string equality, so "1" does not match "01". If two entries share an
					// input number, the event fires once for each, in list order.
					if (inputNumber == iISs.InputNumber)
					{
						OnSelectScale(iISs.ScaleAlias);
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
