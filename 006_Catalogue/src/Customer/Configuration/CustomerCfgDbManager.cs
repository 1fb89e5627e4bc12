/*
 * Manages customer configuration records through a lazily created shared instance. Init creates a
 * CustomerCfgRepository on the given connection and calls InitTable on it. Until Init runs,
 * Repository and IRepository return null. The manager also supplies the header text shown for this
 * data.
 */
using System.Data;
using Catalogue.Localization;

namespace Catalogue.Customer.Configuration
{
    public class CustomerCfgDbManager : CodeDescImg.Configuration.CodeDescImgCfgDbManager<CustomerCfg>
    {
        #region Properties

        private CustomerCfgRepository pRepository;
        private string pTextHeader = Resource.txt_Customer;

        public override string TextHeader
        {
            get 
            {
                // When the user configuration sets a custom header, both parts are shown, with the
                // default in brackets. For example, a custom header Clients and a pTextHeader of
                // Customer give "Clients [Customer]". Otherwise pTextHeader is returned alone, and
                // the setter changes only that default part.
                string header = string.Empty;
                //customization can be done by user configuration
                if (!string.IsNullOrEmpty(Catalogue.Configuration.Manager.Instance.CustomerCfg.CustomTextHeader))
                {
                    header = string.Format("{0} [{1}]", Catalogue.Configuration.Manager.Instance.CustomerCfg.CustomTextHeader, pTextHeader);
                }
                else
                {
                    header = pTextHeader;
                }
                return header;
            }
            set { pTextHeader = value; }
        }

        public override string TableName
        {
            get { return "Customer"; }
        }

        public CustomerCfgRepository Repository
        {
            get { return pRepository; }
        }

        public static CustomerCfgDbManager CustomerCfgDbMgr
        {
            get
            {
                // The instance is created on first access, and the same one is returned
                // afterwards.
                if (pCustomerCfgDbMgr == null)
                {
                    pCustomerCfgDbMgr = new CustomerCfgDbManager();
                }
                return pCustomerCfgDbMgr;
            }
        }

        #endregion

        #region Constructors

        private static CustomerCfgDbManager pCustomerCfgDbMgr;

        internal CustomerCfgDbManager() : base()
        {
            AddCaption("Header", Resource.txt_Customer);
        }

        #endregion

        #region Methods (override)

        public override void Init(DBLib.DispatcherConnection connectionManager, IDbCommand command)
        {
            // Base initialisation runs first. The repository is then built on the same connection
            // and given the command to set up its table.
            base.Init(connectionManager, command);
            pRepository = new CustomerCfgRepository(connectionManager);
            pRepository.InitTable(command);
        }

        public override DBLib.IRepository<CustomerCfg> IRepository
        {
            get { return pRepository; }
        }

        public override CustomerCfg Create()
        {
            return new CustomerCfg();
        }

        #endregion
    }
}
