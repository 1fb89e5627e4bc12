/*
 * Opens the shared code/description/image configuration editor for ProductCfg, passing the product
 * configuration manager's single instance; the type holds no state of its own.
 */
using System.Windows.Forms;
using JalroLor;
using AdvUIDataManager;
using AdvUIControls;
using Renvaren.UIElements;
using DBLib.DataManager;
using Catalogue.CodeDescImg;
using Catalogue.CodeDescImg.Configuration;

namespace Catalogue.Product.Configuration
{
   public class ProductCfgEditor
   {
      public static void Show()
      {
          CodeDescImgCfgEditor.Show<ProductCfg>(ProductCfgDbManager.ProductCfgDbMgr);
      }

      // Constructor
      public ProductCfgEditor(){}
   }
}
