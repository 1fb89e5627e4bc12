/*
 * Binds the generic CodeDescImg zoom-out template to the customer data manager.
 */
using Catalogue.CodeDescImg;

namespace Catalogue.Customer
{
    public class CustomerZoomOutTemplate : CodeDescImgZoomOutTemplate<Customer>
    {
        public CustomerZoomOutTemplate()
            : base(CustomerDbManager.CustomerDbMgr)
        {
        }
    }
}
