using System.Data;

using Catalogue.Coefficient.Configuration;
using Catalogue.Customer.Configuration;
using Catalogue.Field.Configuration;
using Catalogue.Generic.Configuration;
#if LOT_OPERATOR // the Lot and Operator catalogues have no code in the repository
using Catalogue.Lot.Configuration;
using Catalogue.Operator.Configuration;
#endif
using Catalogue.Plate.Configuration;
using Catalogue.Product.Configuration;

namespace Catalogue.Configuration
{
    /// <summary>
    /// Process-wide cache of every catalogue's settings, filled lazily on first read and refreshed
    /// whenever that catalogue's settings manager reports an executed update.
    /// </summary>
    public class Manager
    {
        private static readonly Manager instance;
        private static object pSyncObject;

        private CoefficientCfg pCoefficientCfg;
        private CustomerCfg pCustomerCfg;
        private FieldCfg pFieldCfg;
        private GenericCfg pGenericCfg;
#if LOT_OPERATOR
        private LotCfg pLotCfg;
        private OperatorCfg pOperatorCfg;
#endif
        private PlateCfg pPlateCfg;
        private ProductCfg pProductCfg;

        /// <summary>
        /// The static constructor runs once before first use, so the single instance and the lock
        /// object exist before Instance is read.
        /// </summary>
        static Manager() 
        {
            instance = new Manager();
            // The instance is created before the lock object; the private constructor must not
            // touch Instance, or the lock would still be null.
            pSyncObject = new object();
        }

        /// <summary>
        /// Subscribing here ties each cache refresh to its database update; the instance lives for
        /// the whole process and never unsubscribes, so the managers keep it alive.
        /// </summary>
        private Manager()
        {
            CoefficientCfgDbManager.CoefficientCfgDbMgr.UpdateExecuted += new DBLib.DataManager.ADataManager<Coefficient.Configuration.CoefficientCfg>.UpdateExecutedHandler(CoefficientCfgDbMgr_UpdateExecuted);
            CustomerCfgDbManager.CustomerCfgDbMgr.UpdateExecuted += new DBLib.DataManager.ADataManager<Customer.Configuration.CustomerCfg>.UpdateExecutedHandler(CustomerCfgDbMgr_UpdateExecuted);
            FieldCfgDbManager.FieldCfgDbMgr.UpdateExecuted += new DBLib.DataManager.ADataManager<Field.Configuration.FieldCfg>.UpdateExecutedHandler(FieldCfgDbMgr_UpdateExecuted);
            GenericCfgDbManager.GenericCfgDbMgr.UpdateExecuted += new DBLib.DataManager.ADataManager<Generic.Configuration.GenericCfg>.UpdateExecutedHandler(GenericCfgDbMgr_UpdateExecuted);
#if LOT_OPERATOR
            LotCfgDbManager.LotCfgDbMgr.UpdateExecuted += new DBLib.DataManager.ADataManager<Lot.Configuration.LotCfg>.UpdateExecutedHandler(LotCfgDbMgr_UpdateExecuted);
            OperatorCfgDbManager.OperatorCfgDbMgr.UpdateExecuted += new DBLib.DataManager.ADataManager<Operator.Configuration.OperatorCfg>.UpdateExecutedHandler(OperatorCfgDbMgr_UpdateExecuted);
#endif
            PlateCfgDbManager.PlateCfgDbMgr.UpdateExecuted += new DBLib.DataManager.ADataManager<Plate.Configuration.PlateCfg>.UpdateExecutedHandler(PlateCfgDbMgr_UpdateExecuted);
            ProductCfgDbManager.ProductCfgDbMgr.UpdateExecuted += new DBLib.DataManager.ADataManager<Product.Configuration.ProductCfg>.UpdateExecutedHandler(ProductCfgDbMgr_UpdateExecuted);
        }

        public static Manager Instance
        {
            // The lock only guards reading the reference; the lazy loads and update handlers below
            // run unlocked.
            get { lock (pSyncObject) { return (instance); } }
        }

        #region COEFFICIENT CONFIGURATION
        public CoefficientCfg CoefficientCfg
        {
            get
            {
                // A null cache is reloaded on every read, so a settings manager that returns null
                // is asked again each time rather than cached.
                if (pCoefficientCfg == null)
                {
                    loadCoefficient();
                }

                return (pCoefficientCfg);
            }
        }

        /// <summary>
        /// Reloads unconditionally; the command is ignored, so any executed update replaces the
        /// cached object.
        /// </summary>
        private void CoefficientCfgDbMgr_UpdateExecuted(IDbCommand command)
        {
            loadCoefficient();
        }

        private void loadCoefficient()
        {
            // The cache holds whatever object the manager returns; callers keeping an earlier
            // reference do not see later reloads.
            pCoefficientCfg = CoefficientCfgDbManager.CoefficientCfgDbMgr.Configuration;
        }
        #endregion

        #region CUSTOMER CONFIGURATION
        /// <summary>
        /// Same lazy-load and reload-on-update pattern as the coefficient settings.
        /// </summary>
        public CustomerCfg CustomerCfg
        {
            get
            {
                if (pCustomerCfg == null)
                {
                    loadCustomer();
                }

                return (pCustomerCfg);
            }
        }

        private void CustomerCfgDbMgr_UpdateExecuted(IDbCommand command)
        {
            loadCustomer();
        }

        private void loadCustomer()
        {
            pCustomerCfg = CustomerCfgDbManager.CustomerCfgDbMgr.Configuration;
        }
        #endregion

        #region FIELD CONFIGURATION
        /// <summary>
        /// Same lazy-load and reload-on-update pattern.
        /// </summary>
        public FieldCfg FieldCfg
        {
            get
            {
                if (pFieldCfg == null)
                {
                    loadField();
                }

                return (pFieldCfg);
            }
        }

        private void FieldCfgDbMgr_UpdateExecuted(IDbCommand command)
        {
            loadField();
        }

        private void loadField()
        {
            pFieldCfg = FieldCfgDbManager.FieldCfgDbMgr.Configuration;
        }
        #endregion

        #region GENERIC
        /// <summary>
        /// Same lazy-load and reload-on-update pattern.
        /// </summary>
        public GenericCfg GenericCfg
        {
            get
            {
                if (pGenericCfg == null)
                {
                    loadGeneric();
                }

                return (pGenericCfg);
            }
        }

        private void GenericCfgDbMgr_UpdateExecuted(IDbCommand command)
        {
            loadGeneric();
        }

        private void loadGeneric()
        {
            pGenericCfg = GenericCfgDbManager.GenericCfgDbMgr.Configuration;
        }
        #endregion

#if LOT_OPERATOR
        #region LOT CONFIGURATION
        /// <summary>
        /// Same lazy-load and reload-on-update pattern.
        /// </summary>
        public LotCfg LotCfg
        {
            get
            {
                if (pLotCfg == null)
                {
                    loadLot();
                }

                return (pLotCfg);
            }
        }

        private void LotCfgDbMgr_UpdateExecuted(IDbCommand command)
        {
            loadLot();
        }

        private void loadLot()
        {
            pLotCfg = LotCfgDbManager.LotCfgDbMgr.Configuration;
        }
        #endregion

        #region OPERATOR CONFIGURATION
        /// <summary>
        /// Same lazy-load and reload-on-update pattern.
        /// </summary>
        public OperatorCfg OperatorCfg
        {
            get
            {
                if (pOperatorCfg == null)
                {
                    loadOperator();
                }

                return (pOperatorCfg);
            }
        }

        private void OperatorCfgDbMgr_UpdateExecuted(IDbCommand command)
        {
            loadOperator();
        }

        private void loadOperator()
        {
            pOperatorCfg = OperatorCfgDbManager.OperatorCfgDbMgr.Configuration;
        }
        #endregion

#endif
        #region PLATE CONFIGURATION
        /// <summary>
        /// Same lazy-load and reload-on-update pattern.
        /// </summary>
        public PlateCfg PlateCfg
        {
            get
            {
                if (pPlateCfg == null)
                {
                    loadPlate();
                }

                return (pPlateCfg);
            }
        }

        private void PlateCfgDbMgr_UpdateExecuted(IDbCommand command)
        {
            loadPlate();
        }

        private void loadPlate()
        {
            pPlateCfg = PlateCfgDbManager.PlateCfgDbMgr.Configuration;
        }
        #endregion

        #region PRODUCT CONFIGURATION
        /// <summary>
        /// Same lazy-load and reload-on-update pattern.
        /// </summary>
        public ProductCfg ProductCfg
        {
            get
            {
                if (pProductCfg == null)
                {
                    loadProduct();
                }

                return (pProductCfg);
            }
        }

        private void ProductCfgDbMgr_UpdateExecuted(IDbCommand command)
        {
            loadProduct();
        }

        private void loadProduct()
        {
            pProductCfg = ProductCfgDbManager.ProductCfgDbMgr.Configuration;
        }
        #endregion
    }
}
