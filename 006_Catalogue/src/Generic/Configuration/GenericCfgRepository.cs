/*
 * Stores Generic configuration in the Generic table and creates GenericCfg instances; the rest of
 * the logic comes from CodeDescImgCfgRepository.
 */
using DBLib;

namespace Catalogue.Generic.Configuration
{
    public class GenericCfgRepository : Catalogue.CodeDescImg.Configuration.CodeDescImgCfgRepository<GenericCfg>
    {
        public override string TableName
        {
            get { return "Generic"; }
        }

        internal GenericCfgRepository(DispatcherConnection manager) : base(manager)
        {
        }

        protected override GenericCfg CreateItem()
        {
            return new GenericCfg();
        }
    }
}
