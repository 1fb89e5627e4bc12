/*
 * Exposes the coefficient screens' localized captions as static read-only string properties on a
 * class that has no instance state. Each getter reads its string from Localization.Resource on
 * every access and caches nothing. The code, value, operation and round strings are the same
 * resource entries that CoeffListZoomInTemplate puts on its field labels.
 */
using Renvaren.UIElements;

namespace Catalogue.Coefficient
{
    /// <summary>
    /// Holds no fields, so creating an instance gains nothing; callers use the static members.
    /// </summary>
    public class CoeffcientResources
    {
        public static string TxtCoefficient
        {
            get { return Localization.Resource.txt_Coeff; }
        }
        public static string TxtCode
        {
            get { return Localization.Resource.txt_CoeffCode; }
        }
        public static string TxtTable
        {
            get { return Localization.Resource.txt_CoeffTable; }
        }
        public static string TxtSelection
        {
            get { return Localization.Resource.txt_CoeffSelection; }
        }
        public static string TxtDelete
        {
            get { return Localization.Resource.txt_CoeffDelete; }
        }
        public static string TxtPrint
        {
            get { return Localization.Resource.txt_CoeffPrint; }
        }
        public static string TxtModify
        {
            get { return Localization.Resource.txt_CoeffModify; }
        }
        public static string TxtInsert
        {
            get { return Localization.Resource.txt_CoeffInsert; }
        }
        public static string TxtSort
        {
            get { return Localization.Resource.txt_CoeffSort; }
        }
        public static string TxtSearch
        {
            get { return Localization.Resource.txt_CoeffSearch; }
        }
        public static string TxtValue
        {
            get { return Localization.Resource.txt_CoeffValue; }
        }
        public static string TxtRound
        {
            get { return Localization.Resource.txt_CoeffRound; }
        }
        public static string TxtOperation
        {
            get { return Localization.Resource.txt_CoeffOperation; }
        }
        /// <summary>
        /// Returns the same entry CoeffListZoomInTemplate shows when a coefficient's Operation is
        /// "Multiplication"; TxtDivision matches the "Division" case.
        /// </summary>
        public static string TxtMultiplication
        {
            get { return Localization.Resource.txt_CoeffOpMulti; }
        }
        public static string TxtDivision
        {
            get { return Localization.Resource.txt_CoeffOpDiv; }
        }
    }
}
