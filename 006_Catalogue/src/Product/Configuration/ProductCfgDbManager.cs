/*
 * Ties the generic CodeDescImg configuration manager to ProductCfg. A lazily created single
 * instance owns a ProductCfgRepository built in Init and exposes it both as its own type and
 * through the generic IRepository interface. The header text shown for products joins a custom
 * header from the global configuration with the stored default.
 */
using System;
using System.Data;
using DBLib;
using JalroLor;
using Catalogue.CodeDescImg.Configuration;
using Catalogue.Configuration;
using Catalogue.Localization;

namespace Catalogue.Product.Configuration
{
    public class ProductCfgDbManager : CodeDescImgCfgDbManager<ProductCfg>
    {
        /// <summary>
        /// Default header; the TextHeader setter writes here, so the custom prefix is still added
        /// when the header is read.
        /// </summary>
        public string pTextHeader = Resource.txt_Product;
        public override string TextHeader
        {
            get
            {
                string result = String.Empty;

                // Example: custom header "Goods" and default "Items" give "Goods [Items]"; with an
                // empty or null custom header only the default is returned.
                if (!String.IsNullOrEmpty(Manager.Instance.ProductCfg.CustomTextHeader))
                {
                    result = string.Format("{0} [{1}]", Manager.Instance.ProductCfg.CustomTextHeader, this.pTextHeader);
                }
                else
                {
                    result = this.pTextHeader;
                }
                return result;
            }
            set { this.pTextHeader = value; }
        }
        #region Constructors & Destructors
        internal ProductCfgDbManager()
        {
            // Registers the product caption under the "Header" key.
            base.AddCaption("Header", Resource.txt_Product);
        }
        #endregion

        #region ProductCfgDbManager singleton
        private static ProductCfgDbManager pProductCfgDbMgr;
        static public ProductCfgDbManager ProductCfgDbMgr
        {
            get
            {
                // Created on first access; later calls return the same instance.
                if (pProductCfgDbMgr == null)
                {
                    pProductCfgDbMgr = new ProductCfgDbManager();
                }
                return pProductCfgDbMgr;
            }
        }
        #endregion

        #region Init
        public override void Init(DispatcherConnection connectionManager, IDbCommand command)
        {
            base.Init(connectionManager, command);
            // Runs after the base Init; until this call both Repository and IRepository return
            // null.
            this.pRepository = new ProductCfgRepository(connectionManager);
            this.pRepository.InitTable(command);
        }
        #endregion

        #region Properties
        public override String TableName
        {
            get
            {
                // Same table name as ProductCfgRepository.TableName.
                return "Product";
            }
        }

        private ProductCfgRepository pRepository;
        public ProductCfgRepository Repository
        {
            get
            {
                return pRepository;
            }
        }

        /// <summary>
        /// Interface for repository.
        /// </summary>
        public override IRepository<ProductCfg> IRepository
        {
            get
            {
                return this.pRepository;
            }
        }
        #endregion

        #region Create item method
        /// <summary>
        /// Creates new default item.
        /// </summary>
        public override ProductCfg Create()
        {
            return new ProductCfg();
        }
        #endregion
    }
}
