/*
 * Opens the product list window through the shared CodeDescImg list, adding a link field that ties
 * each product's CoeffCode to a coefficient's Code, a zoomed-in detail panel and the product
 * configuration. The two shorter Show overloads fill in showAsDialog as false and a null command
 * before reaching the full one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using JalroLor;
using AccessLvl;
using AdvUIDataManager;
using AdvUIControls;
using AdvUIControls.Media;
using Renvaren.UIElements;
using DBLib.DataManager;
using Catalogue.Localization;
using Catalogue.CodeDescImg;
using Catalogue.Configuration;
using Catalogue.Coefficient;
using Catalogue.Coefficient.Configuration;

namespace Catalogue.Product
{
    public class ProductList : CodeDescImgList<Product>
    {
        public static new void Show(Boolean closeFormOnSelectedItem)
        {
            ProductList.Show(closeFormOnSelectedItem, false, null);
        }

        public static new void Show(Boolean closeFormOnSelectedItem, Boolean showAsDialog)
        {
            ProductList.Show(closeFormOnSelectedItem, showAsDialog, null);
        }

        #region Coeff
        public static void Show(Boolean closeFormOnSelectedItem, Boolean showAsDialog, IDbCommand command)
        {
            // The link field can open the coefficient list and limits input to the coefficient
            // code length; it is disabled when the coefficient configuration's Enabled is false or
            // null.
            LinkTextBoxItem<Catalogue.Coefficient.Coefficient> registrationPriceItem = new LinkTextBoxItem<Catalogue.Coefficient.Coefficient>()
            {
                CustomHeaderText = CoefficientDbManager.CoefficientDbMgr.TextHeader,
                BindingDataMember = "CoeffCode",
                LinkAction = CoefficientList.Show,
                LinkDataManager = CoefficientDbManager.CoefficientDbMgr,
                LinkBindingDataMember = "Code",
                LinkImage = Resource.Base,
                MaxLength = CoefficientDbManager.CoefficientDbMgr.Code_Max_Length,
                Enabled = CoefficientCfgDbManager.CoefficientCfgDbMgr.Configuration.Enabled ?? false
            };


            Int32? listUIGridColumnCount = null;

            // Example: a primary screen 768 pixels high gives 8 grid columns; one 480 pixels high
            // passes a null column count to the shared list.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height >= 600)
            {
                listUIGridColumnCount = 8;
            }


            CodeDescImgList<Product>.Show(
                ProductDbManager.ProductDbMgr,
                closeFormOnSelectedItem,
                command,
                showAsDialog,
                listUIGridColumnCount,
                null,
                new ProductListTemplate(),
                new List<UIPanel>() { new ProductListZoomInTemplate() },
                new List<Item>() { registrationPriceItem },
                Catalogue.Configuration.Manager.Instance.ProductCfg
            );
        }
        #endregion
    }
}
