/*
 * Generic entry type, adding nothing to CodeDescImg.
 */
using DBLib;
using Renvaren.Data.SmartClient;

namespace Catalogue.Generic
{
    public class Generic : Catalogue.CodeDescImg.CodeDescImg
    {

        public Generic()
            : base()
        {
        }
    }
}
