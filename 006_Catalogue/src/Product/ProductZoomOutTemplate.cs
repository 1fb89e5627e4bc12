/*
 * Compact list template for products, reusing the generic zoomed-out CodeDescImg template bound to
 * the product manager's single instance.
 */
using JalroLor;
using AdvUIDataManager;
using AdvUIControls;
using AdvUIControls.Media;
using Renvaren.UIElements;
using Renvaren.Drawing;
using DBLib;

using Catalogue.CodeDescImg;

namespace Catalogue.Product
{
   public class ProductZoomOutTemplate : CodeDescImgZoomOutTemplate<Product>
   {
       public ProductZoomOutTemplate()
           : base(ProductDbManager.ProductDbMgr)
      {
      }
   }
}
