/*
 * Opens the form that edits the serial settings row. The form is bound to a fresh read of
 * SerialCfgDbManager.Configuration and to the manager, which supplies the captions and choices.
 * The port is picked from a list of the COM configuration names, and the numeric fields use the
 * integer virtual keyboard.
 */
using System.Linq;
using AdvUIDataManager;
using AdvUIDataManager.Editor;

namespace PrintedDataString.Configuration.Serial
{
  internal class SerialCfgEditor
  {
    /// <summary>
    /// Opens the editor on the serial settings row.
    /// </summary>
    public static void Show()
    {
      EditorManager<SerialCfg> edt = new EditorManager<SerialCfg>();
      // Null when the database read fails or Init has not run.
      edt.DataSource = SerialCfgDbManager.SerialCfgDbMgr.Configuration;
      edt.DataManager = SerialCfgDbManager.SerialCfgDbMgr;
      edt.EditorCaption = SerialCfgDbManager.SerialCfgDbMgr.TextHeader;
      edt.RowsNumber = 4;
      edt.AddItem(new SwitchButtonItem { BindingDataMember = "param_Enabled" });
      // The list holds only the names that GetCOMConfigurations returns when the editor opens, so
      // a stored port missing from it, such as the "COM1" default, may not appear there.
      edt.AddItem(new ListItem { BindingDataMember = "param_Port", StringData = CbHardwareConfiguration.Command.GetCOMConfigurations().Select(c => c.Name).ToArray() });
      edt.AddItem(new RadioButtonBoxItem { BindingDataMember = "param_Protocol" });
      edt.AddItem(new CheckBoxItem { BindingDataMember = "param_Checksum" });
      edt.AddItem(new RadioButtonBoxItem { BindingDataMember = "param_DecimalSeparator" });
      edt.AddItem(new CheckBoxItem { BindingDataMember = "param_ExcludeACKNACK" });
      edt.AddItem(new TextBoxItem { BindingDataMember = "param_TimeoutACKNACK", VirtualKeyboardType = AdvUIControls.AdvUITextBox.DataTypeEnum.Integer });
      edt.AddItem(new TextBoxItem { BindingDataMember = "param_Interval", VirtualKeyboardType = AdvUIControls.AdvUITextBox.DataTypeEnum.Integer });
      edt.AddItem(new TextBoxItem { BindingDataMember = "param_Sleep", VirtualKeyboardType = AdvUIControls.AdvUITextBox.DataTypeEnum.Integer });
      edt.ShowWindow();
    }
  }
}
