/*
 * Raises InputTxStatusChanged once for every InputTxOperation row whose InputNumber equals the
 * input ID that InputManager passes to Execute.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IO_Manager.Input.RequestTx
{
	using IO_Manager.Input.RequestTx.Configuration;

	public class InputTxManager
	{
		private static EventHandler InputTxStatusChangedEvets;

		public static event EventHandler InputTxStatusChanged
		{
			add
			{
				InputTxStatusChangedEvets += value;
			}
			remove
			{
				InputTxStatusChangedEvets -= value;
			}
		}

		public static void Execute(string inputNumber)
		{
			if (!InputTxCfgDbManager.InputTxCfgDbMgr.Initialized)
			{
				return;
			}

			try
			{
				// Reads all rows on every call, so configuration edits take effect on the next
				// input event.
				List<InputTxCfg> items = (List<InputTxCfg>)InputTxCfgDbManager.InputTxCfgDbMgr.Repository.ToList();

				if (items == null)
				{
					return;
				}

				foreach (InputTxCfg item in items)
				{
					// A row with a null InputNumber never matches a non-null ID. Two rows with the
					// same number raise the event twice, each time with null sender and arguments.
					if (inputNumber == item.InputNumber)
					{
						if (InputTxStatusChangedEvets != null)
						{
							InputTxStatusChangedEvets(null, null);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// An exception, including one from a subscriber, ends the loop so later matches
				// are skipped, and the error is shown.
				Log.LogFile.ShowError(ex);
			}
		}

	}
}
