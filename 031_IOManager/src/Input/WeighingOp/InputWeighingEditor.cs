using System.Collections.Generic;
using System.Linq;

using AdvUIDataManager;
using AdvUIDataManager.Editor;
using ManagedFramework.Device.IO;
using IO_Manager.Input.WeighingOp.Configuration;

namespace IO_Manager.Input.WeighingOp
{

	/// <summary>
	/// Opens an editor for the single weighing configuration row, wired to InputWeighingCfgDbMgr
	/// for its caption and data manager. InputNumber is offered as a choice from the inputs
	/// IOManager lists.
	/// </summary>
	public class InputWeighingEditor
	{
		public static void Show()
		{
			EditorManager<InputWeighingCfg> editor = new EditorManager<InputWeighingCfg>();
			editor.DataSource = InputWeighingCfgDbManager.InputWeighingCfgDbMgr.Configuration;
			editor.EditorCaption = InputWeighingCfgDbManager.InputWeighingCfgDbMgr.TextHeader;
			editor.DataManager = InputWeighingCfgDbManager.InputWeighingCfgDbMgr;
			editor.RowsNumber = 4;

			List<string> inputs = IOManager.InputList();
			string[] values = null;
			// When IOManager.InputList returns null, the InputNumber item gets null StringData
			// rather than a choice list.
			if (inputs != null)
			{
				values = inputs.ToArray();
			}

			editor.AddItem(new ListItem { BindingDataMember = "InputNumber", StringData = values });

			editor.ShowWindow();
		}
	}
}
