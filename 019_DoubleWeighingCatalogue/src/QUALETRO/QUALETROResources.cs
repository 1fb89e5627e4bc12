/*
 * Gives the localized caption of the registry data recall as a static property.
 */
namespace DoubleWeighingCatalogue.QUALETRO
{
    public class QUALETROResources
    {
        public static string TxtRegistryDataRecall
        {
            get { return Localization.Resource.txt_RegistryDataRecall; }
        }
    }
}
