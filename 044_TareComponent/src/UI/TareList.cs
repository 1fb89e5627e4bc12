/*
 * Opens a list dialog of tares. A generic editable list manager is wired to the shared tare data
 * manager for its caption and data. It gets one row template for normal and selected rows, a
 * zoom-in template for details, and three edit fields bound by property name, and is then shown.
 */
using System;
using AdvUIDataManager;
using AdvUIDataManager.List;
using DBLib.DataManager;
using AdvUIControls;
using AdvUIControls.Media;

namespace TareComponent.UI
{
    /// <summary>
    /// This is the class that will show list of tares
    /// </summary>
    public class TareList
    {
        /// <summary>
        /// closeFormOnSelectedItem is passed straight to the list manager and controls whether
        /// picking an item closes the form.
        /// </summary>
        public static void Show(bool closeFormOnSelectedItem)
        {
            EditableObjectListManager<Tare> listManager = new EditableObjectListManager<Tare>();
            listManager.Caption = TareDbManager.Manager.TextHeader;
            listManager.DataManager = TareDbManager.Manager;
            listManager.DataTemplate = new TareListTemplate();
            listManager.SelectedDataTemplate = new TareListTemplate();
            listManager.DetailsDataTemplate = new TareListZoomInTemplate();
            listManager.CloseFormOnSelectedItem = closeFormOnSelectedItem;
            // Each BindingDataMember string must match a Tare property name; the keyboard type
            // picks numeric, text or decimal on-screen input.
            TextBoxItem code = new TextBoxItem();
            code.BindingDataMember = "Code";
            code.VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Number;
            listManager.AddItem(code);

            TextBoxItem description = new TextBoxItem();
            description.BindingDataMember = "Description";
            description.VirtualKeyboardType = AdvUITextBox.DataTypeEnum.String;
            listManager.AddItem(description);

            TextBoxItem value = new TextBoxItem();
            value.BindingDataMember = "Value";
            value.VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Decimal;
            listManager.AddItem(value);

            // Called last so the dialog opens with all three edit fields already added.
            listManager.ShowListDialog();
        }

    }
}
