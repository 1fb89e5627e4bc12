/*
 * Opens an editor window for a manager's configuration record, with one input per CodeDescImgCfg
 * property and the captions and choices the manager registered. The BindingDataMember strings must
 * match those property names. The record comes from Configuration, so it is created with defaults
 * if none exists yet.
 */
using AdvUIDataManager;
using AdvUIDataManager.Editor;

namespace Catalogue.CodeDescImg.Configuration
{
  public class CodeDescImgCfgEditor
  {
    public static void Show<T>(CodeDescImgCfgDbManager<T> dbManager) 
      where T : CodeDescImgCfg
    {
      EditorManager<T> manager = new EditorManager<T>();
      manager.DataSource = dbManager.Configuration;
      manager.DataManager = dbManager;
      manager.EditorCaption = dbManager.TextHeader;
      manager.HelpVisible = true;
      // Ten items are added below, in order from Enabled to CustomTextHeader.
      manager.RowsNumber = 4;

      manager.AddItem(new SwitchButtonItem { BindingDataMember = "Enabled" });
      manager.AddItem(new RadioButtonBoxItem { BindingDataMember = "WindowType" });

      manager.AddItem(new CheckBoxItem { BindingDataMember = "RequestedField" });
      manager.AddItem(new RadioButtonBoxItem { BindingDataMember = "Selection" });
      manager.AddItem(new CheckBoxItem { BindingDataMember = "ImmediateSearch" });
      manager.AddItem(new RadioButtonBoxItem { BindingDataMember = "DefaultSearchKeyboard", });
      manager.AddItem(new RadioButtonBoxItem { BindingDataMember = "DefaultView" });
      manager.AddItem(new RadioButtonBoxItem { BindingDataMember = "DefaultSorting" });
      manager.AddItem(new RadioButtonBoxItem { BindingDataMember = "DefaultTypeSorting" });
      manager.AddItem(new TextBoxItem { BindingDataMember = "CustomTextHeader", VirtualKeyboardType = default(AdvUIControls.AdvUITextBox.DataTypeEnum) });

      manager.ShowWindow();
    }
  }
}
