/*
 * Forwards its one property to Localization.Resource.txt_PredetWeightDataRecall, so the text
 * follows Resource.Culture.
 */
namespace DoubleWeighingCatalogue.PDR
{
    public class PDRResources
    {
        public static string TxtPredetWeightDataRecall
        {
            get { return Localization.Resource.txt_PredetWeightDataRecall; }
        }
    }
}
