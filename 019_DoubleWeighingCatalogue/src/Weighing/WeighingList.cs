/*
 * Opens the browse list for weighing records: Show sets up an EditableObjectListManager<Weighing>
 * over the shared WeighingDbManager.WeighingDbMgr with editing off, one summary template and
 * several detail templates, adds its items, then shows it either as a list or as a dialog. Items
 * for product, customer and plate codes are added only when that catalogue has a repository, and
 * whether they are enabled follows the configuration. Each call builds a new list manager, but the
 * Filter it clears belongs to the shared database manager.
 */
using AdvUIControls;
using AdvUIDataManager;
using AdvUIDataManager.List;
using Catalogue.Configuration;
using DBLib.DataManager;
using Renvaren.UIElements;

namespace DoubleWeighingCatalogue.Weighing
{
    public class WeighingList
    {
        #region methods

        /// <summary>
        /// Same as Show(false).
        /// </summary>
        public static void Show()
        {
            Show(false);
        }

        public static void Show(bool showAsDialog)
        {
            // WeighingDbMgr is a shared static instance, so its Filter is reset before the list is
            // bound, so that a value left there by earlier use does not carry into this list.
            WeighingDbManager.WeighingDbMgr.Filter = null;
            
            EditableObjectListManager<Weighing> listManager = new EditableObjectListManager<Weighing>();

            listManager.Caption = WeighingDbManager.WeighingDbMgr.TextHeader;
            // Records are browse-only in this list: editing is off here and the print box is
            // hidden below.
            listManager.EditEnabled = false;
            listManager.DataManager = WeighingDbManager.WeighingDbMgr;
            listManager.DataTemplate = new WeighingZoomOutTemplate();
            listManager.AddDetailsDataTemplate(new WeighingZoomInTemplate());
            listManager.AddDetailsDataTemplate(new WeighingZoomInTemplate2());
            listManager.AddDetailsDataTemplate(new WeighingZoomInTemplate3());
            listManager.ShowPrintBox = false;
            listManager.AddDetailsDataTemplate(new WeighingZoomInTemplate5());
            listManager.AddDetailsDataTemplate(new WeighingZoomInTemplate6());
            
			// The Id item uses the integer virtual keyboard and takes its header from the
			// manager's caption catalogue; none of the other items sets CustomHeaderText.
			TextBoxItem row0 = new TextBoxItem();
            row0.CustomHeaderText = WeighingDbManager.WeighingDbMgr.GetCaption("Id");
            row0.VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Integer;
            row0.ColumnName = "Id";
            listManager.AddItem(row0);

			// Product, customer and plate code items are added only when their catalogue's
			// Repository is non-null, so without one the item is left out entirely rather than
			// disabled. When added, Enabled is true only if the configuration's Enabled compares
			// equal to true.
			if (Catalogue.Product.ProductDbManager.ProductDbMgr.Repository != null)
            {
				TextBoxItem row7 = new TextBoxItem();
				row7.ColumnName = "ProductCode";
				row7.Enabled = Manager.Instance.ProductCfg.Enabled == true ? true : false;
				listManager.AddItem(row7);
			}

			if (Catalogue.Customer.CustomerDbManager.CustomerDbMgr.Repository != null)
            {
				TextBoxItem row8 = new TextBoxItem();
				row8.ColumnName = "CustomerCode";
				row8.Enabled = Manager.Instance.CustomerCfg.Enabled == true ? true : false;
				listManager.AddItem(row8);
			}

			if (Catalogue.Plate.PlateDbManager.PlateDbMgr.Repository != null)
            {
				TextBoxItem row9 = new TextBoxItem();
				row9.ColumnName = "PlateCode";
				row9.Enabled = Manager.Instance.PlateCfg.Enabled == true ? true : false;
				listManager.AddItem(row9);
			}

			// From and To items are paired on the same column, one pair for DateTimeIN and one for
			// DateTimeOUT, each with sorting off.
			DateFromItem row5 = new DateFromItem();
            row5.ColumnName = "DateTimeIN";
            row5.Sort = false;
            listManager.AddItem(row5);

            DateToItem row6 = new DateToItem();
            row6.ColumnName = "DateTimeIN";
            row6.Sort = false;
            listManager.AddItem(row6);

            DateFromItem clos = new DateFromItem();
            clos.ColumnName = "DateTimeOUT";
            clos.Sort = false;
            listManager.AddItem(clos);

            DateToItem clos2 = new DateToItem();
            clos2.ColumnName = "DateTimeOUT";
            clos2.Sort = false;
            listManager.AddItem(clos2);

            // These two refer to the timestamps through BindingDataMember, not ColumnName, and
            // have Search turned off.
            DateItem dateInItem = new DateItem();
            dateInItem.BindingDataMember = "DateTimeIN";
            dateInItem.Search = false;
            listManager.AddItem(dateInItem);

            DateItem dateOutItem = new DateItem();
            dateOutItem.BindingDataMember = "DateTimeOUT";
            dateOutItem.Search = false;
            listManager.AddItem(dateOutItem);

			TextBoxItem row11 = new TextBoxItem();
            row11.ColumnName = "RecallCode";
			row11.Sort = false;
            listManager.AddItem(row11);

			// The Evdelix items use the integer keyboard, matching the int? properties they name.
			TextBoxItem row15 = new TextBoxItem();
            row15.ColumnName = "FirstEvdelix";
			row15.VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Integer;
			row15.Sort = false;
            listManager.AddItem(row15);

            TextBoxItem row16 = new TextBoxItem();
            row16.ColumnName = "SecondEvdelix";
            row16.VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Integer;
			row16.Sort = false;
            listManager.AddItem(row16);

            TextBoxItem row17 = new TextBoxItem();
            row17.ColumnName = "SerialNumberIN";
			row17.Sort = false;
            listManager.AddItem(row17);

            TextBoxItem row18 = new TextBoxItem();
            row18.ColumnName = "SerialNumberOUT";
			row18.Sort = false;
            listManager.AddItem(row18);
            
            
            // The manager is fully configured before this point, and nothing is changed once
            // ShowList or ShowListDialog has been called.
            if (!showAsDialog) listManager.ShowList();
            else listManager.ShowListDialog();
        }

        #endregion

    }
}
