/*
 * Builds and opens the list screen for QUALETRO records. It sets up one EditableObjectListManager
 * with a caption, a page size chosen from the primary screen height, the list data source, a
 * collapsed row template and two detail templates. It then adds the editable fields: code,
 * description, maximum weight and weighing date, plus product, customer, plate and coefficient
 * link fields, each added only when that catalogue's configuration is enabled. The last step opens
 * the list either as an ordinary window or as a dialog, depending on the caller's flag.
 */
using System.Drawing;
using System.Windows.Forms;

using AdvUIDataManager;
using AdvUIDataManager.List;

using Renvaren.UIElements;
using DBLib.DataManager;
using Catalogue.CodeDescImg.Configuration;
using Catalogue.Product;
using Catalogue.Product.Configuration;
using Catalogue.Customer;
using Catalogue.Customer.Configuration;
using Catalogue.Plate;
using Catalogue.Plate.Configuration;
using Catalogue.Coefficient;
using Catalogue.Coefficient.Configuration;
using DoubleWeighingCatalogue.Localization;

using DoubleWeighingCatalogue.QUALETRO;
using DoubleWeighingCatalogue.QUALETRO.Configuration;

namespace DoubleWeighingCatalogue.QUALETRO
{
    /// <summary>
    /// Provides a form that displays QUALETROCalled.
    /// </summary>
    public class QUALETROList
    {
        #region Static mechanism
        /// <summary>
        /// Displays a form that displays QUALETROCalled.
        /// </summary>
        public static void Show(bool closeFormOnSelectedItem)
        {
            // Callers that pass only the selection flag get the non-dialog path, which ends in
            // ShowList.
            Show(closeFormOnSelectedItem, false);
        }

        /// <summary>
        /// Displays a form that displays QUALETROCalled.
        /// </summary>
        public static void Show(bool closeFormOnSelectedItem, bool showAsDialog)
        {
            EditableObjectListManager<QUALETRO> listMgr;
            TextBoxItem codeItem;
            TextBoxItem nameItem;
            LinkTextBoxItem<Catalogue.Product.Product> productItem;
            LinkTextBoxItem<Catalogue.Customer.Customer> customerItem;
            LinkTextBoxItem<Catalogue.Plate.Plate> plateItem;
            TextBoxItem weightItem;
            DateItem weighingDateItem;
            LinkTextBoxItem<Coefficient> coeffItem;

            //===
            listMgr = new EditableObjectListManager<QUALETRO>();
            // The window title comes from the QUALETRO database manager's TextHeader, not from a
            // fixed string.
            listMgr.Caption = QUALETRODbManager.QUALETRODbMgr.TextHeader;

            // Fewer items per page on small screens
            Rectangle wa = Screen.PrimaryScreen.Bounds;

            // The check uses the full bounds of the primary screen, not the working area. A 600-
            // or 768-pixel-high display gets 16 rows per page, and a 480-pixel-high display gets
            // 9.
            if (wa.Height >= 600)
            {
                listMgr.PageItemsNumber = 16;
            }
            else
            {
                listMgr.PageItemsNumber = 9;
            }

            listMgr.ShowDeleteBox = false;

            listMgr.DataManager = QUALETROListManager.QUALETROListMgr;
            // The zoom-out template draws each collapsed row. The two detail templates are added
            // in order, and the second one is the card that looks up the first weighing.
            listMgr.DataTemplate = new QUALETROListZoomOutTemplate();
            listMgr.AddDetailsDataTemplate(new QUALETROListZoomInTemplate());
            listMgr.AddDetailsDataTemplate(new QUALETROListZoomInTemplate2());

            listMgr.CloseFormOnSelectedItem = closeFormOnSelectedItem;

            codeItem = new TextBoxItem();
            // Marking the code as the key field identifies it as the record's identifying column.
            codeItem.Key = true;
            codeItem.MaxLength = QUALETRODbManager.QUALETRODbMgr.Code_Max_Length;
            codeItem.BindingDataMember = "Code";
            // The configuration flag selects the virtual keyboard. Alphanumeric codes keep the
            // database length limit set just above.
            if (QUALETROCfgDbManager.QUALETROCfgDbMgr.Configuration.AlphanumericCode == true)
            {
                codeItem.VirtualKeyboardType = AdvUIControls.AdvUITextBox.DataTypeEnum.Text;
            }
            else
            {
                codeItem.VirtualKeyboardType = AdvUIControls.AdvUITextBox.DataTypeEnum.DecNumber;
                // This assignment must come after the database-derived limit, because it replaces
                // it. Numeric codes are capped at nine digits whatever the column allows.
                codeItem.MaxLength = 9;
            }
            listMgr.AddItem(codeItem);

            nameItem = new TextBoxItem();
            nameItem.MaxLength = QUALETRODbManager.QUALETRODbMgr.Description_Max_Length;
            nameItem.BindingDataMember = "Description";
            listMgr.AddItem(nameItem);

            // QUALETROProduct
            if (Catalogue.Product.Configuration.ProductCfgDbManager.ProductCfgDbMgr.Configuration.Enabled == true)
            {
                // Each link field follows the same pattern. It binds to the record's property,
                // opens the linked catalogue's list through LinkAction, resolves the typed value
                // by Code through that catalogue's database manager, and takes its length limit
                // from that catalogue's code column.
                productItem = new LinkTextBoxItem<Product>();
                productItem.BindingDataMember = "Product";
                productItem.LinkAction = ProductList.Show;
                productItem.LinkDataManager = ProductDbManager.ProductDbMgr;
                productItem.LinkBindingDataMember = "Code";
                productItem.LinkImage = Resource.Product;
                productItem.MaxLength = ProductDbManager.ProductDbMgr.Code_Max_Length;
                listMgr.AddItem(productItem);
            }

            // QUALETROCustomer
            if (Catalogue.Customer.Configuration.CustomerCfgDbManager.CustomerCfgDbMgr.Configuration.Enabled == true)
            {
                // This field follows the product pattern, bound to Customer and checked against
                // the customer code length.
                customerItem = new LinkTextBoxItem<Customer>();
                customerItem.BindingDataMember = "Customer";
                customerItem.LinkAction = CustomerList.Show;
                customerItem.LinkDataManager = CustomerDbManager.CustomerDbMgr;
                customerItem.LinkBindingDataMember = "Code";
                customerItem.LinkImage = Resource.Users;
                customerItem.MaxLength = CustomerDbManager.CustomerDbMgr.Code_Max_Length;
                listMgr.AddItem(customerItem);
            }

            // QUALETROPlate
            if (Catalogue.Plate.Configuration.PlateCfgDbManager.PlateCfgDbMgr.Configuration.Enabled == true)
            {
                // This field follows the same pattern, bound to Plate and checked against the
                // plate code length.
                plateItem = new LinkTextBoxItem<Plate>();
                plateItem.BindingDataMember = "Plate";
                plateItem.LinkAction = PlateList.Show;
                plateItem.LinkDataManager = PlateDbManager.PlateDbMgr;
                plateItem.LinkBindingDataMember = "Code";
                plateItem.LinkImage = Resource.Plate;
                plateItem.MaxLength = PlateDbManager.PlateDbMgr.Code_Max_Length;
                listMgr.AddItem(plateItem);
            }

            weightItem = new TextBoxItem();
            weightItem.BindingDataMember = "MaxWeight";
            // The weight keyboard type is used for the maximum weight entry. No length limit is
            // set on this field.
            weightItem.VirtualKeyboardType = AdvUIControls.AdvUITextBox.DataTypeEnum.Weight;
            listMgr.AddItem(weightItem);

            weighingDateItem = new DateItem();
            // The header is fetched explicitly because the bound member name,
            // WeighingDateStringFormat, differs from the caption key WeighingDate.
            weighingDateItem.CustomHeaderText = QUALETRODbManager.QUALETRODbMgr.GetCaption("WeighingDate");
            weighingDateItem.BindingDataMember = "WeighingDateStringFormat";
            listMgr.AddItem(weighingDateItem);

            // QUALETROCoefficient
            if (CoefficientCfgDbManager.CoefficientCfgDbMgr.Configuration.Enabled == true)
            {
                coeffItem = new LinkTextBoxItem<Coefficient>();
                // Unlike the other link fields, this one binds to CoeffCode rather than to a
                // property named after the linked type.
                coeffItem.BindingDataMember = "CoeffCode";
                coeffItem.LinkAction = CoefficientList.Show;
                coeffItem.LinkDataManager = CoefficientDbManager.CoefficientDbMgr;
                coeffItem.LinkBindingDataMember = "Code";
                coeffItem.LinkImage = Resource._base;
                coeffItem.MaxLength = CoefficientDbManager.CoefficientDbMgr.Code_Max_Length;
                listMgr.AddItem(coeffItem);
            }

            //===
            if (showAsDialog == false)
            {
                // Both branches display the fully configured manager. Every item must therefore be
                // added before this point.
                listMgr.ShowList();
            }
            else
            {
                listMgr.ShowListDialog();
            }
        }
        #endregion
    }
}
