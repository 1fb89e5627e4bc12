/*
 * Opens an editor for the single request-transmit configuration row, wired to InputTxCfgDbMgr for
 * its caption and data manager. InputNumber is offered as a choice from the inputs IOManager
 * lists.
 */
using System.Collections.Generic;
using System.Linq;

using AdvUIDataManager;
using AdvUIDataManager.Editor;
using ManagedFramework.Device.IO;

namespace IO_Manager.Input.RequestTx.Configuration
{
	public class InputTxCfgEdit
	{
		public static void Show()
		{
			EditorManager<InputTxCfg> editor = new EditorManager<InputTxCfg>();
			editor.DataSource = InputTxCfgDbManager.InputTxCfgDbMgr.Configuration;
			editor.EditorCaption = InputTxCfgDbManager.InputTxCfgDbMgr.TextHeader;
			editor.DataManager = InputTxCfgDbManager.InputTxCfgDbMgr;
			editor.RowsNumber = 5;

			List<string> inputs = IOManager.InputList();
			string[] values = null;
			// When IOManager.InputList returns null, the InputNumber item gets null StringData
			// instead of a choice list.
			if (inputs != null)
			{
				values = inputs.ToArray();
			}

			editor.AddItem(new ListItem { BindingDataMember = "InputNumber", StringData = values });

			editor.ShowWindow();
		}
	}
}
