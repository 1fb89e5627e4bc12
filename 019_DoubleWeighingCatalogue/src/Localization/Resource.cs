/*
 * Gives typed, static access to the strings and bitmaps of the embedded resource
 * DoubleWeighingCatalogue.Localization.Resource. Every property performs a fresh lookup through
 * the shared ResourceManager with the shared culture, so setting Culture changes the result of
 * every later read from every property. Strings come from GetString, and images come from
 * GetObject cast to Bitmap. A lookup falls back from a specific culture through its parent
 * cultures to the neutral resources.
 */
namespace DoubleWeighingCatalogue.Localization
{
    /// <summary>
    /// The catalogue's texts and images, read from the embedded DoubleWeighingCatalogue.Localization.Resource.
    /// </summary>
    public class Resource
    {
        /// <summary>
        /// Created on first use by the ResourceManager getter and reused for all later lookups.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Null until Culture is set; a null culture makes ResourceManager use the thread's current
        /// UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// Public, so callers can look up by string a key that has no property here, using the same
        /// manager.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must equal the embedded resource's full name, and the assembly
                    // must be the one holding it; a mismatch surfaces as
                    // MissingManifestResourceException at the first lookup, not here.
                    resourceMan = new global::System.Resources.ResourceManager("DoubleWeighingCatalogue.Localization.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Shared by every property of this class; setting it to another culture makes later reads
        /// return that culture's texts where its satellite resources have them and the neutral ones
        /// otherwise.
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            // Not validated; assigning null returns lookups to the current UI culture.
            set { resourceCulture = value; }
        }

        /// <summary>
        /// Images come back through GetObject and a cast: a missing key yields null, while an entry
        /// stored as something other than a Bitmap throws InvalidCastException at this cast.
        /// </summary>
        public static global::System.Drawing.Bitmap _base { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_base", resourceCulture); } }
        /// <summary>
        /// Strings use GetString with the key spelled exactly as in the resource file; a key absent
        /// from every culture returns null rather than throwing, so callers see null text.
        /// </summary>
        public static string BlockNegativeWeighings { get { return ResourceManager.GetString("BlockNegativeWeighings", resourceCulture); } }
        /// <summary>
        /// Keys vary in prefix spelling (cfg_, cfg, Cfg); lookup is case-sensitive by default, so
        /// each string literal must keep the resource file's exact spelling even if the property is
        /// renamed.
        /// </summary>
        public static string cfg_OfflineMode { get { return ResourceManager.GetString("cfg_OfflineMode", resourceCulture); } }
        public static string cfg_PrintSerialNumber { get { return ResourceManager.GetString("cfg_PrintSerialNumber", resourceCulture); } }
        /// <summary>
        /// cfgAlphanumericCode and CfgPlateCode share names with ADRCfg's AlphanumericCode and
        /// PlateCode properties, but this class does not connect them.
        /// </summary>
        public static string cfgAlphanumericCode { get { return ResourceManager.GetString("cfgAlphanumericCode", resourceCulture); } }
        public static string CfgEnabled { get { return ResourceManager.GetString("CfgEnabled", resourceCulture); } }
        /// <summary>
        /// The cfgMainPrinterTicketLayout and cfgSecondaryPrinterTicketLayout keys come in IN and
        /// OUT pairs, while CfgMainPrinterWeighingTicketLayout is a further, separate key for the
        /// main printer.
        /// </summary>
        public static string cfgMainPrinterTicketLayoutIN { get { return ResourceManager.GetString("cfgMainPrinterTicketLayoutIN", resourceCulture); } }
        public static string cfgMainPrinterTicketLayoutOUT { get { return ResourceManager.GetString("cfgMainPrinterTicketLayoutOUT", resourceCulture); } }
        public static string CfgMainPrinterWeighingTicketLayout { get { return ResourceManager.GetString("CfgMainPrinterWeighingTicketLayout", resourceCulture); } }
        public static string cfgPdrHeader { get { return ResourceManager.GetString("cfgPdrHeader", resourceCulture); } }
        public static string CfgPlateCode { get { return ResourceManager.GetString("CfgPlateCode", resourceCulture); } }
        public static string CfgPrintBarcode { get { return ResourceManager.GetString("CfgPrintBarcode", resourceCulture); } }
        public static string CfgPrintBuilderRow { get { return ResourceManager.GetString("CfgPrintBuilderRow", resourceCulture); } }
        public static string CfgPrintDateTime { get { return ResourceManager.GetString("CfgPrintDateTime", resourceCulture); } }
        public static string CfgPrintLogo { get { return ResourceManager.GetString("CfgPrintLogo", resourceCulture); } }
        public static string cfgSecondaryPrinterTicketLayoutIN { get { return ResourceManager.GetString("cfgSecondaryPrinterTicketLayoutIN", resourceCulture); } }
        public static string cfgSecondaryPrinterTicketLayoutOUT { get { return ResourceManager.GetString("cfgSecondaryPrinterTicketLayoutOUT", resourceCulture); } }
        public static string CfgSecondaryPrinterWeighingTicketLayout { get { return ResourceManager.GetString("CfgSecondaryPrinterWeighingTicketLayout", resourceCulture); } }
        /// <summary>
        /// CfgTicketCopiesNumber is a single key with no IN or OUT variant.
        /// </summary>
        public static string CfgTicketCopiesNumber { get { return ResourceManager.GetString("CfgTicketCopiesNumber", resourceCulture); } }
        public static string cfgWeighingOpHeader { get { return ResourceManager.GetString("cfgWeighingOpHeader", resourceCulture); } }
        /// <summary>
        /// GetBack exists both as a Bitmap here and as the string txt_GetBack; they are separate
        /// keys, so changing one leaves the other untouched.
        /// </summary>
        public static global::System.Drawing.Bitmap GetBack { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("GetBack", resourceCulture); } }
        /// <summary>
        /// Help* entries and Cfg* labels are separate keys with no link in this class; a text added
        /// to the resource file stays unreachable through these properties until a property for its
        /// key is added.
        /// </summary>
        public static string HelpCfgEnabled { get { return ResourceManager.GetString("HelpCfgEnabled", resourceCulture); } }
        /// <summary>
        /// The main and secondary help texts each come in FirstWeighing and SecondWeighing forms,
        /// giving four keys, one per printer and weighing.
        /// </summary>
        public static string HelpCfgMainPrinterTicketLayoutFirstWeighing { get { return ResourceManager.GetString("HelpCfgMainPrinterTicketLayoutFirstWeighing", resourceCulture); } }
        public static string HelpCfgMainPrinterTicketLayoutSecondWeighing { get { return ResourceManager.GetString("HelpCfgMainPrinterTicketLayoutSecondWeighing", resourceCulture); } }
        public static string HelpCfgPrintBarcode { get { return ResourceManager.GetString("HelpCfgPrintBarcode", resourceCulture); } }
        public static string HelpCfgPrintBuilder { get { return ResourceManager.GetString("HelpCfgPrintBuilder", resourceCulture); } }
        public static string HelpCfgPrintDateTime { get { return ResourceManager.GetString("HelpCfgPrintDateTime", resourceCulture); } }
        public static string HelpCfgPrintLogo { get { return ResourceManager.GetString("HelpCfgPrintLogo", resourceCulture); } }
        public static string HelpCfgPrintProgressive { get { return ResourceManager.GetString("HelpCfgPrintProgressive", resourceCulture); } }
        public static string HelpCfgSecondaryPrinterTicketLayoutFirstWeighing { get { return ResourceManager.GetString("HelpCfgSecondaryPrinterTicketLayoutFirstWeighing", resourceCulture); } }
        public static string HelpCfgSecondaryPrinterTicketLayoutSecondWeighing { get { return ResourceManager.GetString("HelpCfgSecondaryPrinterTicketLayoutSecondWeighing", resourceCulture); } }
        /// <summary>
        /// IncreaseProgressive has no txt_ prefix, unlike txt_ProgressiveIncrease further down;
        /// both keys exist and are looked up independently.
        /// </summary>
        public static string IncreaseProgressive { get { return ResourceManager.GetString("IncreaseProgressive", resourceCulture); } }
        /// <summary>
        /// MainPrinterTicketLayout and SecondaryPrinterTicketLayout are unprefixed keys, distinct
        /// from the cfg versions above.
        /// </summary>
        public static string MainPrinterTicketLayout { get { return ResourceManager.GetString("MainPrinterTicketLayout", resourceCulture); } }
        public static global::System.Drawing.Bitmap Plate { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Plate", resourceCulture); } }
        public static global::System.Drawing.Bitmap Product { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Product", resourceCulture); } }
        public static string sc_RecallAutoDataRecall { get { return ResourceManager.GetString("sc_RecallAutoDataRecall", resourceCulture); } }
        public static string SecondaryPrinterTicketLayout { get { return ResourceManager.GetString("SecondaryPrinterTicketLayout", resourceCulture); } }
        /// <summary>
        /// Truck3, Truck4 and Truck5 are three distinct image keys; each read goes through
        /// GetObject again rather than a stored field, so repeated reads repeat the lookup.
        /// </summary>
        public static global::System.Drawing.Bitmap Truck3 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Truck3", resourceCulture); } }
        public static global::System.Drawing.Bitmap Truck4 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Truck4", resourceCulture); } }
        public static global::System.Drawing.Bitmap Truck5 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Truck5", resourceCulture); } }
        public static string txt_ADRCode { get { return ResourceManager.GetString("txt_ADRCode", resourceCulture); } }
        public static string txt_AutomaticDataRecall { get { return ResourceManager.GetString("txt_AutomaticDataRecall", resourceCulture); } }
        public static string txt_AutomaticDataRecallSelection { get { return ResourceManager.GetString("txt_AutomaticDataRecallSelection", resourceCulture); } }
        public static string txt_AutomaticDataRecallTable { get { return ResourceManager.GetString("txt_AutomaticDataRecallTable", resourceCulture); } }
        /// <summary>
        /// The txt_Card* entries are six separate keys; txt_CardCF and txt_CardCFCode differ only
        /// by suffix.
        /// </summary>
        public static string txt_CardCb { get { return ResourceManager.GetString("txt_CardCb", resourceCulture); } }
        public static string txt_CardCF { get { return ResourceManager.GetString("txt_CardCF", resourceCulture); } }
        public static string txt_CardCFCode { get { return ResourceManager.GetString("txt_CardCFCode", resourceCulture); } }
        public static string txt_CardCode { get { return ResourceManager.GetString("txt_CardCode", resourceCulture); } }
        public static string txt_CardEncoding { get { return ResourceManager.GetString("txt_CardEncoding", resourceCulture); } }
        public static string txt_CardNeutral { get { return ResourceManager.GetString("txt_CardNeutral", resourceCulture); } }
        public static string txt_Close { get { return ResourceManager.GetString("txt_Close", resourceCulture); } }
        public static string txt_CoeffCode { get { return ResourceManager.GetString("txt_CoeffCode", resourceCulture); } }
        public static string txt_Customer { get { return ResourceManager.GetString("txt_Customer", resourceCulture); } }
        public static string txt_DataRecall { get { return ResourceManager.GetString("txt_DataRecall", resourceCulture); } }
        public static string txt_Date { get { return ResourceManager.GetString("txt_Date", resourceCulture); } }
        public static string txt_DateTime { get { return ResourceManager.GetString("txt_DateTime", resourceCulture); } }
        public static string txt_Delete { get { return ResourceManager.GetString("txt_Delete", resourceCulture); } }
        public static string txt_DeleteAll { get { return ResourceManager.GetString("txt_DeleteAll", resourceCulture); } }
        public static string txt_DeleteWeighingData { get { return ResourceManager.GetString("txt_DeleteWeighingData", resourceCulture); } }
        public static string txt_DisabledWeightDivNumber { get { return ResourceManager.GetString("txt_DisabledWeightDivNumber", resourceCulture); } }
        public static string txt_DisableNoIDPrint { get { return ResourceManager.GetString("txt_DisableNoIDPrint", resourceCulture); } }
        /// <summary>
        /// txt_Field1 through txt_Field7 are seven separate keys read one by one; there is no
        /// indexed access, so a caller needing the Nth one must pick the property itself.
        /// </summary>
        public static string txt_Field1 { get { return ResourceManager.GetString("txt_Field1", resourceCulture); } }
        public static string txt_Field2 { get { return ResourceManager.GetString("txt_Field2", resourceCulture); } }
        public static string txt_Field3 { get { return ResourceManager.GetString("txt_Field3", resourceCulture); } }
        public static string txt_Field4 { get { return ResourceManager.GetString("txt_Field4", resourceCulture); } }
        public static string txt_Field5 { get { return ResourceManager.GetString("txt_Field5", resourceCulture); } }
        public static string txt_Field6 { get { return ResourceManager.GetString("txt_Field6", resourceCulture); } }
        public static string txt_Field7 { get { return ResourceManager.GetString("txt_Field7", resourceCulture); } }
        public static string txt_FilterError { get { return ResourceManager.GetString("txt_FilterError", resourceCulture); } }
        /// <summary>
        /// The txt_First* group is matched by a txt_Second* group further down for most suffixes;
        /// txt_FirstWeighingDate and txt_FirstWeighingTime have no second counterpart, and
        /// txt_SecondDateFrom and txt_SecondDateTo have no first.
        /// </summary>
        public static string txt_FirstAxlesId { get { return ResourceManager.GetString("txt_FirstAxlesId", resourceCulture); } }
        public static string txt_FirstDate { get { return ResourceManager.GetString("txt_FirstDate", resourceCulture); } }
        public static string txt_FirstEvdelix { get { return ResourceManager.GetString("txt_FirstEvdelix", resourceCulture); } }
        public static string txt_FirstProgressive { get { return ResourceManager.GetString("txt_FirstProgressive", resourceCulture); } }
        public static string txt_FirstScale { get { return ResourceManager.GetString("txt_FirstScale", resourceCulture); } }
        public static string txt_FirstTime { get { return ResourceManager.GetString("txt_FirstTime", resourceCulture); } }
        public static string txt_FirstWeighingDate { get { return ResourceManager.GetString("txt_FirstWeighingDate", resourceCulture); } }
        public static string txt_FirstWeighingTime { get { return ResourceManager.GetString("txt_FirstWeighingTime", resourceCulture); } }
        public static string txt_FirstWeight { get { return ResourceManager.GetString("txt_FirstWeight", resourceCulture); } }
        /// <summary>
        /// The A to D variants of the first weight mirror txt_SecondWeightA to D further down; both
        /// sets are plain, independent keys.
        /// </summary>
        public static string txt_FirstWeightA { get { return ResourceManager.GetString("txt_FirstWeightA", resourceCulture); } }
        public static string txt_FirstWeightB { get { return ResourceManager.GetString("txt_FirstWeightB", resourceCulture); } }
        public static string txt_FirstWeightC { get { return ResourceManager.GetString("txt_FirstWeightC", resourceCulture); } }
        public static string txt_FirstWeightD { get { return ResourceManager.GetString("txt_FirstWeightD", resourceCulture); } }
        public static string txt_GeneralTot { get { return ResourceManager.GetString("txt_GeneralTot", resourceCulture); } }
        /// <summary>
        /// txt_PartialTot sits after txt_GeneralTot, out of alphabetical order; position in this
        /// class has no effect on lookup.
        /// </summary>
        public static string txt_PartialTot { get { return ResourceManager.GetString("txt_PartialTot", resourceCulture); } }
        public static string txt_GetBack { get { return ResourceManager.GetString("txt_GetBack", resourceCulture); } }
        public static string txt_Id { get { return ResourceManager.GetString("txt_Id", resourceCulture); } }
        /// <summary>
        /// Used by ADRCfgRepository as the ArgumentException message when a printer layout name
        /// exceeds its length limit, so the text shown follows the current Culture.
        /// </summary>
        public static string txt_MaxLengthPrinterLayoutNameExceeded { get { return ResourceManager.GetString("txt_MaxLengthPrinterLayoutNameExceeded", resourceCulture); } }
        public static string txt_MaxReprintNumber { get { return ResourceManager.GetString("txt_MaxReprintNumber", resourceCulture); } }
        public static string txt_MaxWeight { get { return ResourceManager.GetString("txt_MaxWeight", resourceCulture); } }
        public static string txt_minnet { get { return ResourceManager.GetString("txt_minnet", resourceCulture); } }
        public static string txt_NetWeight { get { return ResourceManager.GetString("txt_NetWeight", resourceCulture); } }
        /// <summary>
        /// txt_No and txt_Yes are read like any other string; their text depends on Culture at the
        /// moment of each read.
        /// </summary>
        public static string txt_No { get { return ResourceManager.GetString("txt_No", resourceCulture); } }
        public static string txt_OperationType { get { return ResourceManager.GetString("txt_OperationType", resourceCulture); } }
        public static string txt_PDRCode { get { return ResourceManager.GetString("txt_PDRCode", resourceCulture); } }
        public static string txt_Plate { get { return ResourceManager.GetString("txt_Plate", resourceCulture); } }
        public static string txt_PlateDescription { get { return ResourceManager.GetString("txt_PlateDescription", resourceCulture); } }
        public static string txt_PredetWeight { get { return ResourceManager.GetString("txt_PredetWeight", resourceCulture); } }
        /// <summary>
        /// Read through PDRResources.TxtPredetWeightDataRecall, which forwards straight to this
        /// property.
        /// </summary>
        public static string txt_PredetWeightDataRecall { get { return ResourceManager.GetString("txt_PredetWeightDataRecall", resourceCulture); } }
        public static string txt_Prefix { get { return ResourceManager.GetString("txt_Prefix", resourceCulture); } }
        public static string txt_PresetWeight { get { return ResourceManager.GetString("txt_PresetWeight", resourceCulture); } }
        public static string txt_PrintData { get { return ResourceManager.GetString("txt_PrintData", resourceCulture); } }
        public static string txt_Product { get { return ResourceManager.GetString("txt_Product", resourceCulture); } }
        public static string txt_Progressive { get { return ResourceManager.GetString("txt_Progressive", resourceCulture); } }
        public static string txt_ProgressiveIncrease { get { return ResourceManager.GetString("txt_ProgressiveIncrease", resourceCulture); } }
        /// <summary>
        /// The four txt_ProgressiveIncrement* keys (Always, First, Manual, Second) are separate
        /// texts; no enumeration in this class maps to them.
        /// </summary>
        public static string txt_ProgressiveIncrementAlways { get { return ResourceManager.GetString("txt_ProgressiveIncrementAlways", resourceCulture); } }
        public static string txt_ProgressiveIncrementFirst { get { return ResourceManager.GetString("txt_ProgressiveIncrementFirst", resourceCulture); } }
        public static string txt_ProgressiveIncrementManual { get { return ResourceManager.GetString("txt_ProgressiveIncrementManual", resourceCulture); } }
        public static string txt_ProgressiveIncrementSecond { get { return ResourceManager.GetString("txt_ProgressiveIncrementSecond", resourceCulture); } }
        public static string txt_ProgressivePrint { get { return ResourceManager.GetString("txt_ProgressivePrint", resourceCulture); } }
        public static string txt_QUALETROCode { get { return ResourceManager.GetString("txt_QUALETROCode", resourceCulture); } }
        public static string txt_QUALETRODescription { get { return ResourceManager.GetString("txt_QUALETRODescription", resourceCulture); } }
        public static string txt_RecallCode { get { return ResourceManager.GetString("txt_RecallCode", resourceCulture); } }
        public static string txt_RegistryDataRecall { get { return ResourceManager.GetString("txt_RegistryDataRecall", resourceCulture); } }
        public static string txt_ReprintTicket { get { return ResourceManager.GetString("txt_ReprintTicket", resourceCulture); } }
        public static string txt_ResetADRCode { get { return ResourceManager.GetString("txt_ResetADRCode", resourceCulture); } }
        public static string txt_ResetData { get { return ResourceManager.GetString("txt_ResetData", resourceCulture); } }
        public static string txt_Result { get { return ResourceManager.GetString("txt_Result", resourceCulture); } }
        public static string txt_SaveAndExit { get { return ResourceManager.GetString("txt_SaveAndExit", resourceCulture); } }
        public static string txt_SecondAxlesId { get { return ResourceManager.GetString("txt_SecondAxlesId", resourceCulture); } }
        public static string txt_SecondDate { get { return ResourceManager.GetString("txt_SecondDate", resourceCulture); } }
        public static string txt_SecondDateFrom { get { return ResourceManager.GetString("txt_SecondDateFrom", resourceCulture); } }
        public static string txt_SecondDateTo { get { return ResourceManager.GetString("txt_SecondDateTo", resourceCulture); } }
        public static string txt_SecondEvdelix { get { return ResourceManager.GetString("txt_SecondEvdelix", resourceCulture); } }
        public static string txt_SecondProgressive { get { return ResourceManager.GetString("txt_SecondProgressive", resourceCulture); } }
        public static string txt_SecondScale { get { return ResourceManager.GetString("txt_SecondScale", resourceCulture); } }
        public static string txt_SecondTime { get { return ResourceManager.GetString("txt_SecondTime", resourceCulture); } }
        public static string txt_SecondWeight { get { return ResourceManager.GetString("txt_SecondWeight", resourceCulture); } }
        public static string txt_SecondWeightA { get { return ResourceManager.GetString("txt_SecondWeightA", resourceCulture); } }
        public static string txt_SecondWeightB { get { return ResourceManager.GetString("txt_SecondWeightB", resourceCulture); } }
        public static string txt_SecondWeightC { get { return ResourceManager.GetString("txt_SecondWeightC", resourceCulture); } }
        public static string txt_SecondWeightD { get { return ResourceManager.GetString("txt_SecondWeightD", resourceCulture); } }
        public static string txt_SelectedDataWindow { get { return ResourceManager.GetString("txt_SelectedDataWindow", resourceCulture); } }
        public static string txt_SelectOption { get { return ResourceManager.GetString("txt_SelectOption", resourceCulture); } }
        /// <summary>
        /// txt_SerialNumberIN and txt_SerialNumberOUT follow the IN/OUT pairing used by the layout
        /// keys.
        /// </summary>
        public static string txt_SerialNumberIN { get { return ResourceManager.GetString("txt_SerialNumberIN", resourceCulture); } }
        public static string txt_SerialNumberOUT { get { return ResourceManager.GetString("txt_SerialNumberOUT", resourceCulture); } }
        public static string txt_SetCardManually { get { return ResourceManager.GetString("txt_SetCardManually", resourceCulture); } }
        public static string txt_Status { get { return ResourceManager.GetString("txt_Status", resourceCulture); } }
        public static string txt_StopOnMaxWeightExceeded { get { return ResourceManager.GetString("txt_StopOnMaxWeightExceeded", resourceCulture); } }
        public static string txt_Time { get { return ResourceManager.GetString("txt_Time", resourceCulture); } }
        public static string txt_UM { get { return ResourceManager.GetString("txt_UM", resourceCulture); } }
        public static string txt_UserCode { get { return ResourceManager.GetString("txt_UserCode", resourceCulture); } }
        public static string txt_WaitMinWeight { get { return ResourceManager.GetString("txt_WaitMinWeight", resourceCulture); } }
        public static string txt_Weighing { get { return ResourceManager.GetString("txt_Weighing", resourceCulture); } }
        public static string txt_WeighingDate { get { return ResourceManager.GetString("txt_WeighingDate", resourceCulture); } }
        public static string txt_WeighingDeleted { get { return ResourceManager.GetString("txt_WeighingDeleted", resourceCulture); } }
        /// <summary>
        /// txt_WeighingOperationIn and txt_WeighingOperationOut spell the suffix in mixed case,
        /// unlike the upper-case IN/OUT keys; the lookup keeps that spelling exactly.
        /// </summary>
        public static string txt_WeighingOperationIn { get { return ResourceManager.GetString("txt_WeighingOperationIn", resourceCulture); } }
        public static string txt_WeighingOperationOut { get { return ResourceManager.GetString("txt_WeighingOperationOut", resourceCulture); } }
        public static string txt_Yes { get { return ResourceManager.GetString("txt_Yes", resourceCulture); } }
        /// <summary>
        /// Last image key; like the other bitmaps, it is fetched on each read from the embedded
        /// resource with the shared culture.
        /// </summary>
        public static global::System.Drawing.Bitmap Users { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Users", resourceCulture); } }
    }
}
