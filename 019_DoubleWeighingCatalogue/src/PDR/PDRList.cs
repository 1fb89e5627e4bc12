/*
 * Builds and opens the list and edit screen for PDR records. Show wires an
 * EditableObjectListManager to the PDRDbManager singleton, chooses a page size from the screen
 * height, sets one summary template and two detail templates, then adds one input item per field
 * in a fixed order. Product, customer, plate and coefficient get link text boxes only when each
 * catalog's configuration has Enabled set to true. The code box uses a text or numeric keyboard
 * depending on the PDR configuration, and the finished list opens either as a dialog or as a
 * normal list.
 */
namespace DoubleWeighingCatalogue.PDR
{
    using AdvUIControls;
    using AdvUIDataManager;
    using AdvUIDataManager.List;
    using Catalogue.Coefficient;
    using Catalogue.Coefficient.Configuration;
    using Catalogue.CodeDescImg.Configuration;
    using Catalogue.Customer;
    using Catalogue.Customer.Configuration;
    using Catalogue.Plate;
    using Catalogue.Plate.Configuration;
    using Catalogue.Product;
    using Catalogue.Product.Configuration;
    using DBLib.DataManager;
    using DoubleWeighingCatalogue.Configuration;
    using DoubleWeighingCatalogue.PDR.Configuration;
    using Renvaren.UIElements;
    using System;
    using System.Windows.Forms;

    public class PDRList
    {
        // Methods
        public static void Show(bool closeFormOnSelectedItem)
        {
            // Without the second argument the list opens as a normal list, not a dialog.
            Show(closeFormOnSelectedItem, false);
        }

        public static void Show(bool closeFormOnSelectedItem, bool showAsDialog)
        {
            EditableObjectListManager<PDR> dataSource = new EditableObjectListManager<PDR>();
            dataSource.Caption = PDRDbManager.PDRDbMgr.TextHeader;
            // Screens at least 600 pixels high show 16 items per page (0x10); smaller screens show
            // 9.
            if (Screen.PrimaryScreen.Bounds.Height >= 600)
            {
                dataSource.PageItemsNumber = 0x10;
            }
            else
            {
                dataSource.PageItemsNumber = 9;
            }
            dataSource.DataManager = PDRDbManager.PDRDbMgr;
            dataSource.DataTemplate = new PDRListZoomOutTemplate();
            dataSource.AddDetailsDataTemplate(new PDRListZoomInTemplate());
            dataSource.AddDetailsDataTemplate(new PDRListZoomInTemplate2());
            dataSource.CloseFormOnSelectedItem = closeFormOnSelectedItem;
            TextBoxItem textBoxItem = new TextBoxItem();
            textBoxItem.Key = true;
            // Starts from the manager's code limit (20 by default); the numeric branch below
            // lowers it to 9.
            textBoxItem.MaxLength = PDRDbManager.PDRDbMgr.Code_Max_Length;
            textBoxItem.BindingDataMember = "Code";
            // Each GetValueOrDefault && HasValue pair is true only for an explicit true. A text
            // keyboard is used when codes are alphanumeric or when plate numbers serve as codes;
            // otherwise digits only, at most 9 of them.
            if ((DoubleWeighingCatalogue.PDR.Configuration.PDRCfgDbManager.PDRCfgDbMgr.Configuration.AlphanumericCode.GetValueOrDefault() && DoubleWeighingCatalogue.PDR.Configuration.PDRCfgDbManager.PDRCfgDbMgr.Configuration.AlphanumericCode.HasValue) || (DoubleWeighingCatalogue.PDR.Configuration.PDRCfgDbManager.PDRCfgDbMgr.Configuration.PlateCode.GetValueOrDefault() && DoubleWeighingCatalogue.PDR.Configuration.PDRCfgDbManager.PDRCfgDbMgr.Configuration.PlateCode.HasValue))
            {
                textBoxItem.VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Char;
            }
            else
            {
                textBoxItem.VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Integer;
                textBoxItem.MaxLength = 9;
            }
            dataSource.AddItem(textBoxItem);
            TextBoxItem item2 = new TextBoxItem();
            item2.BindingDataMember = "PresetWeight";
            // Preset weight must be filled in and uses a decimal keyboard; no MaxLength is set
            // here, so PresetWeight_Max_Length is not applied by this screen.
            item2.Obligatory = true;
            item2.VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Double;
            dataSource.AddItem(item2);
            // The same variable is reused for each catalog's Enabled flag; a null flag counts as
            // disabled, so that link field is left out entirely.
            bool? enabled = ProductCfgDbManager.ProductCfgDbMgr.Configuration.Enabled;
            if (enabled.GetValueOrDefault() && enabled.HasValue)
            {
                LinkTextBoxItem<Product> item3 = new LinkTextBoxItem<Product>();
                item3.BindingDataMember = "Product";
                // The link opens the product list for picking and binds the record's Product field
                // to the Code member of product records, limited to the product catalog's code
                // length.
                item3.LinkAction = new Action<bool, bool>(ProductList.Show);
                item3.LinkDataManager = ProductDbManager.ProductDbMgr;
                item3.LinkBindingDataMember = "Code";
                item3.LinkImage = Localization.Resource.Product;
                item3.MaxLength = ProductDbManager.ProductDbMgr.Code_Max_Length;
                dataSource.AddItem(item3);
            }
            // Customer works the same way: the link opens the customer list and fills Customer
            // from a customer's Code.
            enabled = CustomerCfgDbManager.CustomerCfgDbMgr.Configuration.Enabled;
            if (enabled.GetValueOrDefault() && enabled.HasValue)
            {
                LinkTextBoxItem<Customer> item4 = new LinkTextBoxItem<Customer>();
                item4.BindingDataMember = "Customer";
                item4.LinkAction = new Action<bool, bool>(CustomerList.Show);
                item4.LinkDataManager = CustomerDbManager.CustomerDbMgr;
                item4.LinkBindingDataMember = "Code";
                item4.LinkImage = Localization.Resource.Users;
                item4.MaxLength = CustomerDbManager.CustomerDbMgr.Code_Max_Length;
                dataSource.AddItem(item4);
            }
            // Plate works the same way: the link opens the plate list and fills Plate from a
            // plate's Code.
            enabled = PlateCfgDbManager.PlateCfgDbMgr.Configuration.Enabled;
            if (enabled.GetValueOrDefault() && enabled.HasValue)
            {
                LinkTextBoxItem<Plate> item5 = new LinkTextBoxItem<Plate>();
                item5.BindingDataMember = "Plate";
                item5.LinkAction = new Action<bool, bool>(PlateList.Show);
                item5.LinkDataManager = PlateDbManager.PlateDbMgr;
                item5.LinkBindingDataMember = "Code";
                item5.LinkImage = Localization.Resource.Plate;
                item5.MaxLength = PlateDbManager.PlateDbMgr.Code_Max_Length;
                dataSource.AddItem(item5);
            }
            // Max weight uses a decimal keyboard but is optional, unlike the preset weight above.
            TextBoxItem item6 = new TextBoxItem();
            item6.BindingDataMember = "MaxWeight";
            item6.VirtualKeyboardType = AdvUITextBox.DataTypeEnum.Double;
            dataSource.AddItem(item6);
            DateItem item7 = new DateItem();
            // The date control binds to the text view, not to WeighingDate, so PDR's parsing rules
            // apply: blank or unparsable text clears the date.
            item7.BindingDataMember = "WeighingDateStringFormat";
            dataSource.AddItem(item7);
            // The coefficient link fills CoeffCode from a coefficient's Code and is added last, so
            // it appears after the date.
            enabled = CoefficientCfgDbManager.CoefficientCfgDbMgr.Configuration.Enabled;
            if (enabled.GetValueOrDefault() && enabled.HasValue)
            {
                LinkTextBoxItem<Coefficient> item8 = new LinkTextBoxItem<Coefficient>();
                item8.BindingDataMember = "CoeffCode";
                item8.LinkAction = new Action<bool, bool>(CoefficientList.Show);
                item8.LinkDataManager = CoefficientDbManager.CoefficientDbMgr;
                item8.LinkBindingDataMember = "Code";
                item8.LinkImage = Localization.Resource._base;
                item8.MaxLength = CoefficientDbManager.CoefficientDbMgr.Code_Max_Length;
                dataSource.AddItem(item8);
            }
            // The dialog form opens as a modal window, while ShowList opens the list as an
            // ordinary window.
            if (showAsDialog)
            {
                dataSource.ShowListDialog();
            }
            else
            {
                dataSource.ShowList();
            }
        }
    }

}
