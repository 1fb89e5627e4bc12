/*
 * Product-specific configuration type; it adds no members to the inherited CodeDescImgCfg
 * settings.
 */
using JalroLor;
using DBLib;
using Catalogue.CodeDescImg.Configuration;

namespace Catalogue.Product.Configuration
{
    public class ProductCfg : CodeDescImgCfg
    {
        #region Constructor
        public ProductCfg()
        {
        }
        #endregion
    }
}
