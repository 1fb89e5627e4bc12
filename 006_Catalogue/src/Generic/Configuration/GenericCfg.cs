/*
 * Declares the Generic configuration type, adding nothing to CodeDescImgCfg.
 */
namespace Catalogue.Generic.Configuration
{
    public class GenericCfg : Catalogue.CodeDescImg.Configuration.CodeDescImgCfg
    {
    }
}
