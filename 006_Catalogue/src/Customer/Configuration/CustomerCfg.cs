/*
 * Defines the customer configuration item, which adds nothing to its base class, and the
 * repository that builds such items and takes its table name from the customer configuration
 * manager singleton.
 */
using DBLib;


namespace Catalogue.Customer.Configuration
{
    public class CustomerCfg : CodeDescImg.Configuration.CodeDescImgCfg
    {
        public CustomerCfg()
        {
        }

    }

    public class CustomerCfgRepository : CodeDescImg.Configuration.CodeDescImgCfgRepository<CustomerCfg>
    {
        public override string TableName
        {
            get { return CustomerCfgDbManager.CustomerCfgDbMgr.TableName; }
        }

        internal CustomerCfgRepository(DispatcherConnection manager)
			: base(manager)
		{
        }

        protected override CustomerCfg CreateItem()
        {
            return new CustomerCfg();
        }
    }
}
