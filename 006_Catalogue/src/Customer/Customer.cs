/*
 * Defines the customer record, which adds nothing to its code/description/image base. It also
 * defines the record's repository, which builds customer records and creates the customer table
 * with column widths taken from the customer manager singleton.
 */
using DBLib;
using System.Data;

namespace Catalogue.Customer
{
    public class Customer : CodeDescImg.CodeDescImg
    {
        public Customer()
        {
        }
    }

    public class CustomerRepository : CodeDescImg.CodeDescImgRepository<Customer>
    {
        public override string TableName
        {
            get { return CustomerDbManager.CustomerDbMgr.TableName; }
        }

        internal CustomerRepository(DispatcherConnection manager)
			: base(manager)
		{
        }

        protected override Customer CreateItem()
        {
            return new Customer();
        }

		protected override int CheckTable(IDbCommand command)
		{
            return 0;
        }

        protected override int CreateTable(IDbCommand command)
		{
            // With no command, nothing is executed and 0 is returned; otherwise the result of
            // ExecuteNonQuery is returned. Code is the primary key, and each NVARCHAR width comes
            // from the matching *_Max_Length on the manager.
            if (command == null) return 0;
			command.CommandText = string.Format(
                "CREATE TABLE [{0}](" +
                "Code NVARCHAR({1}) PRIMARY KEY NOT NULL, " +
                "Description NVARCHAR({2}), " +
                "Image NVARCHAR({3}))",
				TableName, CustomerDbManager.CustomerDbMgr.Code_Max_Length, CustomerDbManager.CustomerDbMgr.Description_Max_Length,
                CustomerDbManager.CustomerDbMgr.Image_Max_Length);
			return command.ExecuteNonQuery();
        }
    }
}
