/*
 * Opens the axle archive as a read-only list bound to the shared manager, with a compact row
 * template, a detail template for the selected row and a numeric Id column.
 */
using shared = AdvUIControls;
using Renvaren.UIElements;
using ScaleDefinition;
using DBLib;
using DBLib.DataManager;
using AdvUIDataManager;
using AdvUIDataManager.List;
using Log;
using AxleWeighing.Resources;


namespace AxleWeighing.AxlesArchive
{
    public class AxlesList
    {
        public static void Show()
        {
            // Clearing the manager's filter first means the list starts with no filter applied.
            AxlesDbManager.Manager.Filter = null;
            //create and configure list
            EditableObjectListManager<Axles> listManagerAxles = new EditableObjectListManager<Axles>();
            listManagerAxles.Caption = AxlesDbManager.Manager.TextHeader;
            // Editing is off, so records can only be viewed.
            listManagerAxles.EditEnabled = false;
            listManagerAxles.DataManager = AxlesDbManager.Manager;
            
            //optionally - how individual rows and the selected row will look 		
            listManagerAxles.DataTemplate = new ZoomOutTemplate();
            listManagerAxles.DetailsDataTemplate = new ZoomInTemplate();
              
            //add a custom column to the list
            TextBoxItem columnId = new TextBoxItem();
            columnId.CustomHeaderText = AxlesDbManager.Manager.GetCaption("Id");
            // The Id column uses the numeric virtual keyboard.
            columnId.VirtualKeyboardType = shared.AdvUITextBox.DataTypeEnum.NUMERIC;
            columnId.ColumnName ="Id";
            listManagerAxles.AddItem(columnId);

            listManagerAxles.ShowList();
        }
    }
}
