/*
 * Exposes the localized strings for the ADR feature as static read-only properties, each returning
 * the matching Localization.Resource entry at the moment it is read rather than a stored copy.
 */
namespace DoubleWeighingCatalogue.ADR
{
    public class ADRResources
    {
        #region Resource function

        /// <summary>
        /// Label text for the action that resets an ADR code.
        /// </summary>
        public static string TxtResetCode
        {
            get { return Localization.Resource.txt_ResetADRCode; }
        }

        public static string TxtCode
        {
            get { return Localization.Resource.txt_ADRCode; }
        }

        public static string TxtAutomaticDataRecall
        {
            get { return Localization.Resource.txt_AutomaticDataRecall; }
        }

        public static string TxtAutomaticDataRecallTable
        {
            get { return Localization.Resource.txt_AutomaticDataRecallTable; }
        }

        public static string TxtAutomaticDataRecallSelection
        {
            get { return Localization.Resource.txt_AutomaticDataRecallSelection; }
        }

        #endregion
    }
}
