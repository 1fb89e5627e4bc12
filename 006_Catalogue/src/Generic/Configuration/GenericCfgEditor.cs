/*
 * Opens the shared configuration editor on the Generic configuration manager.
 */
using Catalogue.CodeDescImg.Configuration;

namespace Catalogue.Generic.Configuration
{
    public class GenericCfgEditor
    {
        public static void Show()
        {
            CodeDescImgCfgEditor.Show<GenericCfg>(GenericCfgDbManager.GenericCfgDbMgr);
        }
    }
}
