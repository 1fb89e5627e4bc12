/*
 * Opens the form that edits the network settings row. The form is bound to a fresh read of
 * NetworkCfgDbManager.Configuration and to the manager, which supplies the captions and choices.
 * Each item names the NetworkCfg property it edits, and the numeric fields use the integer virtual
 * keyboard.
 */
using System.Linq;
using AdvUIDataManager;
using AdvUIDataManager.Editor;

namespace PrintedDataString.Configuration.Network
{
  internal class NetworkCfgEditor
  {
    /// <summary>
    /// Opens the editor on the network settings row.
    /// </summary>
    public static void Show()
    {
      EditorManager<NetworkCfg> edt = new EditorManager<NetworkCfg>();
      // Configuration returns null on a database error or when Init has not run, so the editor can
      // be given no row.
      edt.DataSource = NetworkCfgDbManager.NetworkCfgDbMgr.Configuration;
      edt.DataManager = NetworkCfgDbManager.NetworkCfgDbMgr;
      edt.EditorCaption = NetworkCfgDbManager.NetworkCfgDbMgr.TextHeader;
      edt.RowsNumber = 4;
      // Each BindingDataMember must match a NetworkCfg property and a caption key in
      // NetworkCfgDbManager. The two radio boxes are the fields that have registered choices.
      edt.AddItem(new SwitchButtonItem { BindingDataMember = "param_Enabled" });
      edt.AddItem(new TextBoxItem { BindingDataMember = "param_Port", VirtualKeyboardType = AdvUIControls.AdvUITextBox.DataTypeEnum.Integer });
      edt.AddItem(new RadioButtonBoxItem { BindingDataMember = "param_Protocol" });
      edt.AddItem(new CheckBoxItem { BindingDataMember = "param_Checksum" });
      edt.AddItem(new RadioButtonBoxItem { BindingDataMember = "param_DecimalSeparator" });
      edt.AddItem(new CheckBoxItem { BindingDataMember = "param_ExcludeACKNACK" });
      edt.AddItem(new TextBoxItem { BindingDataMember = "param_TimeoutACKNACK", VirtualKeyboardType = AdvUIControls.AdvUITextBox.DataTypeEnum.Integer });
      edt.AddItem(new TextBoxItem { BindingDataMember = "param_Interval", VirtualKeyboardType = AdvUIControls.AdvUITextBox.DataTypeEnum.Integer });
      edt.AddItem(new TextBoxItem { BindingDataMember = "param_Sleep", VirtualKeyboardType = AdvUIControls.AdvUITextBox.DataTypeEnum.Integer });
      edt.AddItem(new TextBoxItem { BindingDataMember = "param_MaxConnections", VirtualKeyboardType = AdvUIControls.AdvUITextBox.DataTypeEnum.Integer });
      edt.ShowWindow();
    }
  }
}
