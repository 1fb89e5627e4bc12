/*
 * Specializes the generic configuration repository for ProductCfg on the Product table; instances
 * can be made only inside this assembly, as ProductCfgDbManager.Init does with its connection.
 */
using DBLib;
using JalroLor;
using Catalogue.CodeDescImg.Configuration;

namespace Catalogue.Product.Configuration
{
    public class ProductCfgRepository : CodeDescImgCfgRepository<ProductCfg>
    {
        #region Constructors & Destructors
        internal ProductCfgRepository(DBLib.DispatcherConnection manager)
            : base(manager)
        {
        }
        #endregion

        #region Properties
        public override string TableName
        {
            get
            {
                return "Product";
            }
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Supplies blank ProductCfg objects to the base class.
        /// </summary>
        protected override ProductCfg CreateItem()
        {
            return new ProductCfg();
        }
        #endregion
    }
}
