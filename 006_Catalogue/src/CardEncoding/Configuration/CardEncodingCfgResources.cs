/*
 * Supplies the localized caption and help text for each configurable card encoding property, read
 * from the catalogue's Resource class. Every getter reads the resource again on each access, with
 * no caching here, so the manager's constructor receives whatever text is current when it
 * registers its captions. The pairs are named after CardEncodingCfg properties, but the resource
 * keys behind several of them use different short names.
 */
using JalroLor.GlobalString;
using Catalogue.Localization;

using DBLib.DataManager;
using Renvaren.SmartGrid;










namespace Catalogue.CardEncoding.Configuration

{
    public static class CardEncodingCfgResources

    {

        public static string CodeType { get { return Catalogue.Localization.Resource.txt_CodeType; } }

        public static string CodeTypeHelp { get { return Catalogue.Localization.Resource.txt_CodeTypeHelp; } }

        public static string LinkType { get { return Catalogue.Localization.Resource.txt_LinkType; } }

        public static string LinkTypeHelp { get { return Catalogue.Localization.Resource.txt_LinkTypeHelp; } }

        /// <summary>
        /// Resource keys do not follow the property names: AutoWeighing reads txt_CardAuto, and
        /// Timeout, NeutralRange, NeutralLength and NeutralFrom below read txt_CardTout,
        /// txt_CardRange, txt_CardLen and txt_CardFrom.
        /// </summary>
        public static string AutoWeighing { get { return Catalogue.Localization.Resource.txt_CardAuto; } }

        public static string CreateIfMissing { get { return Catalogue.Localization.Resource.txt_CardCreateIfMissing; } }

        public static string CreateIfMissingHelp { get { return Catalogue.Localization.Resource.txt_CardCreateIfMissingHelp; } }

        public static string AutoWeighingHelp { get { return Catalogue.Localization.Resource.txt_CardAutoHelp; } }

        public static string Timeout { get { return Catalogue.Localization.Resource.txt_CardTout; } }

        public static string TimeoutHelp { get { return Catalogue.Localization.Resource.txt_CardToutHelp; } }

        public static string NeutralRange { get { return Catalogue.Localization.Resource.txt_CardRange; } }

        public static string NeutralRangeHelp { get { return Catalogue.Localization.Resource.txt_CardRangeHelp; } }

        public static string NeutralLength { get { return Catalogue.Localization.Resource.txt_CardLen; } }

        public static string NeutralLengthHelp { get { return Catalogue.Localization.Resource.txt_CardLenHelp; } }

        public static string NeutralFrom { get { return Catalogue.Localization.Resource.txt_CardFrom; } }

        public static string NeutralFromHelp { get { return Catalogue.Localization.Resource.txt_CardFromHelp; } }

        /// <summary>
        /// InitialCheckCode reads txt_CardInitCheck; its caption and help are registered in the
        /// manager's constructor like the other pairs.
        /// </summary>
        public static string InitialCheckCode { get { return Catalogue.Localization.Resource.txt_CardInitCheck; } }

        public static string InitialCheckCodeHelp { get { return Catalogue.Localization.Resource.txt_CardInitCheckHelp; } }


        public static string CreateInWeight { get { return Catalogue.Localization.Resource.CreateInWeight; } }


        public static string CreateInWeightHelp { get { return Catalogue.Localization.Resource.CreateInWeightHelp; } }
    }

}
