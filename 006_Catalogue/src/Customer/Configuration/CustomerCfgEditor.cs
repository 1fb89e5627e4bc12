/*
 * Opens the CodeDescImg settings editor typed to CustomerCfg and bound to the customer settings
 * manager.
 */
using DBLib;
using Renvaren.UIElements;

using Catalogue.CodeDescImg.Configuration;

namespace Catalogue.Customer.Configuration
{
    public class CustomerCfgEditor 
    {
        public static void Show()
        {
            CodeDescImgCfgEditor.Show<CustomerCfg>(CustomerCfgDbManager.CustomerCfgDbMgr);
        }
    }
}
