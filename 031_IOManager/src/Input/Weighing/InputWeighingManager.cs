/*
 * Raises InputWeighingStatusChanged for each InputWeighingOperation row whose InputNumber equals
 * the input ID passed to Execute, reading rows through the WeighingOp configuration manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IO_Manager.Input.Weighing
{
	using IO_Manager.Input.WeighingOp.Configuration;

	public class InputWeighingManager
	{
		/// <summary>
		/// Backing delegate for the event. The explicit add and remove accessors combine handlers
		/// into it and remove them from it.
		/// </summary>
		private static EventHandler InputWeighingStatusChangedEvets;

		public static event EventHandler InputWeighingStatusChanged
		{
			add
			{
				InputWeighingStatusChangedEvets += value;
			}
			remove
			{
				InputWeighingStatusChangedEvets -= value;
			}
		}

		public static void Execute(string inputNumber)
		{
			if (!InputWeighingCfgDbManager.InputWeighingCfgDbMgr.Initialized)
			{
				return;
			}

			try
			{
				List<InputWeighingCfg> items = (List<InputWeighingCfg>)InputWeighingCfgDbManager.InputWeighingCfgDbMgr.Repository.ToList();

				if (items == null)
				{
					return;
				}

				foreach (InputWeighingCfg item in items)
				{
					if (inputNumber == item.InputNumber)
					{
						if (InputWeighingStatusChangedEvets != null)
						{
							// The matching InputWeighingCfg is the sender, so subscribers can tell
							// which row fired. EventArgs is null, and an exception from any
							// subscriber ends the loop and is shown.
							InputWeighingStatusChangedEvets(item, null);
						}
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
