/*
 * Opens a modal editor over the stored configuration row. The data source, caption and data
 * manager all come from the shared SpecialConfigurationCfgDbManager instance. One editor item is
 * added per setting, and the dialog is then shown. Every item except the NedapEnabled checkbox
 * binds its enabled state to NedapWeighingEnabled, so the other fields follow that checkbox.
 * Several input limits here are tighter than the column widths, for example 9 characters for a
 * threshold column that holds 12.
 */
using System.Drawing;
using System.Windows.Forms;
using DBLib;
using DesignPatterns;
using AdvUIDataManager;
using AdvUIControls;
using AdvUIDataManager.Editor;
using ManagedFramework.Device.IO;

namespace DoubleWeighing.SpecialConfiguration
{
public class SpecialConfigurationCfgEditor
{
    public static void Show()
    {
        // Screens at least 600 px tall show 8 list rows per page; smaller screens show 6. The
        // value is used by both output lists.
        var rowsDisplayed = Screen.PrimaryScreen.Bounds.Height >= 600? 8 : 6;
        
        EditorManager<SpecialConfigurationCfg> editor = new EditorManager<SpecialConfigurationCfg>();
        // Configuration can be null when Init has not run or seeding failed; it is passed to the
        // editor unchanged.
        editor.DataSource = SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.Configuration;
        editor.EditorCaption = SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr.TextHeader;
        editor.DataManager = SpecialConfigurationCfgDbManager.SpecialConfigurationCfgDbMgr;
        editor.HelpVisible = false;
        editor.RowsNumber = 4;

        editor.AddItem(new CheckBoxItem{BindingDataMember = "NedapEnabled"});
        
        // The threshold text is capped at 9 characters and entered with the decimal keyboard,
        // although the model accepts up to 12.
        editor.AddItem(new TextBoxItem{BindingDataMember = "WeighingThreshold", BindingEnableControl = "NedapWeighingEnabled", MaxLength = 9, VirtualKeyboardType = AdvUITextBox.DataTypeEnum.DataType_Decimal});
        // The stable-weight timeout must be between 1 and 60. The seeded default of 10 lies in
        // that range, while the other waits allow 0.
        editor.AddItem(new TextBoxItem{BindingDataMember = "StableWeightTimeout", BindingEnableControl = "NedapWeighingEnabled", MinValue = 1, MaxValue = 60, MaxLength = 2, VirtualKeyboardType = AdvUITextBox.DataTypeEnum.DataType_Integer});
        editor.AddItem(new TextBoxItem{BindingDataMember = "BadgeWaitingTimeout", BindingEnableControl = "NedapWeighingEnabled", MinValue = 0, MaxValue = 60, MaxLength = 2, VirtualKeyboardType = AdvUITextBox.DataTypeEnum.DataType_Integer});
        editor.AddItem(new CheckBoxItem{BindingDataMember = "BypassTicketForAutomaticWeighing", BindingEnableControl = "NedapWeighingEnabled"});
        editor.AddItem(new ComboBoxItem{BindingDataMember = "ManualWeighing", BindingEnableControl = "NedapWeighingEnabled"});
        // The output list is read once and shared by both list items, so the error light and the
        // deactivation output are picked from the same names.
        string[] outputs = IOManager.OutputList().ToArray();
        editor.AddItem(new ListItem{BindingDataMember = "ErrorLightOutput", BindingEnableControl = "NedapWeighingEnabled", PageItemsNumber = rowsDisplayed, UIItemSize = new Size(500, 50), StringData = outputs});
        // Allows 0 to 600 and three digits, wider than the other timing fields, which stop at 60.
        editor.AddItem(new TextBoxItem{BindingDataMember = "ErrorLightOutputDuration", BindingEnableControl = "NedapWeighingEnabled", MinValue = 0, MaxValue = 600, MaxLength = 3, VirtualKeyboardType = AdvUITextBox.DataTypeEnum.DataType_Integer});
        editor.AddItem(new TextBoxItem{BindingDataMember = "WaitingVehicleClimb", BindingEnableControl = "NedapWeighingEnabled", MinValue = 0, MaxValue = 60, MaxLength = 2, VirtualKeyboardType = AdvUITextBox.DataTypeEnum.DataType_Integer});
        editor.AddItem(new TextBoxItem{BindingDataMember = "AdditionalWaitingForVehicle", BindingEnableControl = "NedapWeighingEnabled", MinValue = 0, MaxValue = 60, MaxLength = 2, VirtualKeyboardType = AdvUITextBox.DataTypeEnum.DataType_Integer});
        editor.AddItem(new ListItem{BindingDataMember = "NedapDeactivationOutput", BindingEnableControl = "NedapWeighingEnabled", PageItemsNumber = rowsDisplayed, UIItemSize = new Size(500, 50), StringData = outputs});
        editor.AddItem(new CheckBoxItem{BindingDataMember = "SpecialAutoZero", BindingEnableControl = "NedapWeighingEnabled"});

        editor.ShowDialogWindow();
    }
}
}
