/*
 * Plate configuration record that adds nothing to the CodeDescImgCfg it extends.
 */
using Catalogue.Localization;
using Catalogue.CodeDescImg.Configuration;
using DBLib;

namespace Catalogue.Plate.Configuration
{
    public class PlateCfg : CodeDescImgCfg
    {
        public PlateCfg()
            : base()
        {
        }
    }
}
