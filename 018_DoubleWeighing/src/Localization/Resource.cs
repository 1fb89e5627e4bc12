/*
 * Serves the plugin's strings and bitmaps from the embedded resources with the base name
 * DoubleWeighing.Localization.Resource. Every accessor passes a key identical to its own name to
 * one lazily created ResourceManager. Each call uses the culture held in Culture, or the thread's
 * current UI culture when that is null. No value is cached here: every property read is a new
 * lookup, so a change to Culture shows up at the next read.
 */
namespace DoubleWeighing.Localization
{
    /// <summary>
    /// The plugin's texts and images, read from the embedded DoubleWeighing.Localization.Resource.
    /// </summary>
    internal class Resource
    {
        /// <summary>
        /// Built on the first read of ResourceManager. The null check takes no lock, so a
        /// concurrent first read may build more than one instance; the last assignment is kept, and
        /// all of them read the same embedded resources.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Null by default, which makes lookups use the calling thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the embedded resource's manifest name in this
                    // assembly; otherwise lookups throw MissingManifestResourceException. It
                    // differs from the base name in DBLib, so keys such as Yes or No there are
                    // separate entries from txt_Yes and txt_No here.
                    resourceMan = new global::System.Resources.ResourceManager("DoubleWeighing.Localization.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            // The field is static, so setting it changes the texts returned to every thread from
            // then on.
            set { resourceCulture = value; }
        }

        /// <summary>
        /// Keys match case-sensitively, and a key missing from every culture makes GetString return
        /// null. A key missing only from a culture-specific set falls back through parent cultures
        /// to the neutral resources. cfgDataPanelCaption and the uiCaptionCfg* entries below are
        /// separate keys.
        /// </summary>
        internal static string cfgDataPanelCaption { get { return ResourceManager.GetString("cfgDataPanelCaption", resourceCulture); } }
        /// <summary>
        /// The key keeps the mixed case of the property name exactly as written:
        /// "Db_response_error".
        /// </summary>
        internal static string Db_response_error { get { return ResourceManager.GetString("Db_response_error", resourceCulture); } }
        /// <summary>
        /// GetObject returns the stored object, which is cast to Bitmap. A missing entry gives
        /// null, and an entry of another type throws InvalidCastException.
        /// </summary>
        internal static global::System.Drawing.Bitmap Home { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Home", resourceCulture); } }
        /// <summary>
        /// msg_Sync_ERR and msg_Sync_OK are two separate keys; SyncOfflineWeighings, sc_DBSync,
        /// txt_DBSync and txt_SyncWarning each read their own entries as well.
        /// </summary>
        internal static string msg_Sync_ERR { get { return ResourceManager.GetString("msg_Sync_ERR", resourceCulture); } }
        internal static string msg_Sync_OK { get { return ResourceManager.GetString("msg_Sync_OK", resourceCulture); } }
        /// <summary>
        /// Output, Print and Truck follow the same GetObject-and-cast pattern as Home, with the
        /// same null and InvalidCastException outcomes.
        /// </summary>
        internal static global::System.Drawing.Bitmap Output { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Output", resourceCulture); } }
        internal static string pBtnWeighingExport { get { return ResourceManager.GetString("pBtnWeighingExport", resourceCulture); } }
        internal static global::System.Drawing.Bitmap Print { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Print", resourceCulture); } }
        /// <summary>
        /// The sc_ keys are read by the exact names shown here. Several of them share the rest of
        /// their name with a txt_ key (DBSync, ProgressiveNumber, Reprint, SetData), but they read
        /// separate entries, so each text is edited on its own.
        /// </summary>
        internal static string sc_CleraData { get { return ResourceManager.GetString("sc_CleraData", resourceCulture); } }
        internal static string sc_DBSync { get { return ResourceManager.GetString("sc_DBSync", resourceCulture); } }
        internal static string sc_ProgressiveNumber { get { return ResourceManager.GetString("sc_ProgressiveNumber", resourceCulture); } }
        internal static string sc_Reprint { get { return ResourceManager.GetString("sc_Reprint", resourceCulture); } }
        internal static string sc_SetData { get { return ResourceManager.GetString("sc_SetData", resourceCulture); } }
        internal static string sc_WorkerSelection { get { return ResourceManager.GetString("sc_WorkerSelection", resourceCulture); } }
        internal static string SyncOfflineWeighings { get { return ResourceManager.GetString("SyncOfflineWeighings", resourceCulture); } }
        internal static global::System.Drawing.Bitmap Truck { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Truck", resourceCulture); } }
        /// <summary>
        /// Digits after the prefix are part of the key, so the entries must be named exactly
        /// "txt_1Weight" and "txt_2Weight".
        /// </summary>
        internal static string txt_1Weight { get { return ResourceManager.GetString("txt_1Weight", resourceCulture); } }
        internal static string txt_2Weight { get { return ResourceManager.GetString("txt_2Weight", resourceCulture); } }
        internal static string txt_AccessLevel { get { return ResourceManager.GetString("txt_AccessLevel", resourceCulture); } }
        internal static string txt_AdditionalWaitingForVehicle { get { return ResourceManager.GetString("txt_AdditionalWaitingForVehicle", resourceCulture); } }
        internal static string txt_AlibyMemory { get { return ResourceManager.GetString("txt_AlibyMemory", resourceCulture); } }
        internal static string txt_Archives { get { return ResourceManager.GetString("txt_Archives", resourceCulture); } }
        internal static string txt_AutomaticDataRecall { get { return ResourceManager.GetString("txt_AutomaticDataRecall", resourceCulture); } }
        internal static string txt_BadgeOKWaitingForClimb { get { return ResourceManager.GetString("txt_BadgeOKWaitingForClimb", resourceCulture); } }
        internal static string txt_BadgeWaitingTimeout { get { return ResourceManager.GetString("txt_BadgeWaitingTimeout", resourceCulture); } }
        internal static string txt_BlockNegativeWeighings { get { return ResourceManager.GetString("txt_BlockNegativeWeighings", resourceCulture); } }
        internal static string txt_Builder { get { return ResourceManager.GetString("txt_Builder", resourceCulture); } }
        internal static string txt_BuilderWebsite { get { return ResourceManager.GetString("txt_BuilderWebsite", resourceCulture); } }
        internal static string txt_BypassTicketForAutomaticWeighing { get { return ResourceManager.GetString("txt_BypassTicketForAutomaticWeighing", resourceCulture); } }
        /// <summary>
        /// Cancel, Close, Continue and Copy each read their own txt_ entry. txt_Close is a
        /// different key from uiButtonClose further down.
        /// </summary>
        internal static string txt_Cancel { get { return ResourceManager.GetString("txt_Cancel", resourceCulture); } }
        internal static string txt_CheckingDatabaseStatus { get { return ResourceManager.GetString("txt_CheckingDatabaseStatus", resourceCulture); } }
        internal static string txt_CheckPrinterStatus { get { return ResourceManager.GetString("txt_CheckPrinterStatus", resourceCulture); } }
        internal static string txt_ClearData { get { return ResourceManager.GetString("txt_ClearData", resourceCulture); } }
        internal static string txt_Close { get { return ResourceManager.GetString("txt_Close", resourceCulture); } }
        internal static string txt_ColorSet { get { return ResourceManager.GetString("txt_ColorSet", resourceCulture); } }
        internal static string txt_Continue { get { return ResourceManager.GetString("txt_Continue", resourceCulture); } }
        internal static string txt_Copy { get { return ResourceManager.GetString("txt_Copy", resourceCulture); } }
        internal static string txt_Data { get { return ResourceManager.GetString("txt_Data", resourceCulture); } }
        internal static string txt_DataNotStored { get { return ResourceManager.GetString("txt_DataNotStored", resourceCulture); } }
        internal static string txt_DataView { get { return ResourceManager.GetString("txt_DataView", resourceCulture); } }
        internal static string txt_DBSync { get { return ResourceManager.GetString("txt_DBSync", resourceCulture); } }
        internal static string txt_Delete { get { return ResourceManager.GetString("txt_Delete", resourceCulture); } }
        internal static string txt_DeleteAlibyMemory { get { return ResourceManager.GetString("txt_DeleteAlibyMemory", resourceCulture); } }
        internal static string txt_DescendOrWeighManually { get { return ResourceManager.GetString("txt_DescendOrWeighManually", resourceCulture); } }
        internal static string txt_Diagnostic { get { return ResourceManager.GetString("txt_Diagnostic", resourceCulture); } }
        /// <summary>
        /// The txt_err and txt_Error keys differ in case after the prefix, and since lookup is
        /// case-sensitive the resource names must keep that case.
        /// </summary>
        internal static string txt_errCancTare { get { return ResourceManager.GetString("txt_errCancTare", resourceCulture); } }
        internal static string txt_ErrorDataMandatory { get { return ResourceManager.GetString("txt_ErrorDataMandatory", resourceCulture); } }
        internal static string txt_ErrorInputWeighing { get { return ResourceManager.GetString("txt_ErrorInputWeighing", resourceCulture); } }
        internal static string txt_ErrorLightOutput { get { return ResourceManager.GetString("txt_ErrorLightOutput", resourceCulture); } }
        internal static string txt_ErrorLightOutputDuration { get { return ResourceManager.GetString("txt_ErrorLightOutputDuration", resourceCulture); } }
        internal static string txt_ErrorManager { get { return ResourceManager.GetString("txt_ErrorManager", resourceCulture); } }
        internal static string txt_errTareKeys { get { return ResourceManager.GetString("txt_errTareKeys", resourceCulture); } }
        /// <summary>
        /// txt_EvdelixCode and uiButtonEVDELIX differ in case and prefix, so they are two distinct
        /// entries.
        /// </summary>
        internal static string txt_EvdelixCode { get { return ResourceManager.GetString("txt_EvdelixCode", resourceCulture); } }
        internal static string txt_ExeShortcut { get { return ResourceManager.GetString("txt_ExeShortcut", resourceCulture); } }
        internal static string txt_Export { get { return ResourceManager.GetString("txt_Export", resourceCulture); } }
        internal static string txt_GeneralTot { get { return ResourceManager.GetString("txt_GeneralTot", resourceCulture); } }
        internal static string txt_Gross { get { return ResourceManager.GetString("txt_Gross", resourceCulture); } }
        internal static string txt_Hardware { get { return ResourceManager.GetString("txt_Hardware", resourceCulture); } }
        internal static string txt_Import { get { return ResourceManager.GetString("txt_Import", resourceCulture); } }
        internal static string txt_Info { get { return ResourceManager.GetString("txt_Info", resourceCulture); } }
        internal static string txt_InvalidWeight { get { return ResourceManager.GetString("txt_InvalidWeight", resourceCulture); } }
        internal static string txt_LogFile { get { return ResourceManager.GetString("txt_LogFile", resourceCulture); } }
        internal static string txt_ManualWeighing { get { return ResourceManager.GetString("txt_ManualWeighing", resourceCulture); } }
        internal static string txt_ManualWeighingOnly { get { return ResourceManager.GetString("txt_ManualWeighingOnly", resourceCulture); } }
        internal static string txt_MaxWeightExceeded { get { return ResourceManager.GetString("txt_MaxWeightExceeded", resourceCulture); } }
        internal static string txt_Menu { get { return ResourceManager.GetString("txt_Menu", resourceCulture); } }
        /// <summary>
        /// Each property from here to txt_Yes passes its own name unchanged as the key, in the same
        /// way as those above.
        /// </summary>
        internal static string txt_NedapDeactivationOutput { get { return ResourceManager.GetString("txt_NedapDeactivationOutput", resourceCulture); } }
        internal static string txt_NedapWeighing { get { return ResourceManager.GetString("txt_NedapWeighing", resourceCulture); } }
        internal static string txt_NetWeight { get { return ResourceManager.GetString("txt_NetWeight", resourceCulture); } }
        /// <summary>
        /// txt_No and txt_Yes come from this assembly's resources only, not from the Yes and No
        /// entries of the DBLib resource class.
        /// </summary>
        internal static string txt_No { get { return ResourceManager.GetString("txt_No", resourceCulture); } }
        internal static string txt_NoBadgeWeighManually { get { return ResourceManager.GetString("txt_NoBadgeWeighManually", resourceCulture); } }
        internal static string txt_OperationNotPossible { get { return ResourceManager.GetString("txt_OperationNotPossible", resourceCulture); } }
        internal static string txt_PartialTot { get { return ResourceManager.GetString("txt_PartialTot", resourceCulture); } }
        internal static string txt_PowerOff { get { return ResourceManager.GetString("txt_PowerOff", resourceCulture); } }
        internal static string txt_PredetWeightDataRecallSelection { get { return ResourceManager.GetString("txt_PredetWeightDataRecallSelection", resourceCulture); } }
        internal static string txt_PredetWeightNote { get { return ResourceManager.GetString("txt_PredetWeightNote", resourceCulture); } }
        internal static string txt_PresetWeight { get { return ResourceManager.GetString("txt_PresetWeight", resourceCulture); } }
        internal static string txt_PrintingDataTxError { get { return ResourceManager.GetString("txt_PrintingDataTxError", resourceCulture); } }
        internal static string txt_PrintInProgress { get { return ResourceManager.GetString("txt_PrintInProgress", resourceCulture); } }
        /// <summary>
        /// txt_Progressive and txt_ProgressiveNumber are separate keys, even though one name begins
        /// with the other.
        /// </summary>
        internal static string txt_Progressive { get { return ResourceManager.GetString("txt_Progressive", resourceCulture); } }
        internal static string txt_ProgressiveNumber { get { return ResourceManager.GetString("txt_ProgressiveNumber", resourceCulture); } }
        internal static string txt_Range { get { return ResourceManager.GetString("txt_Range", resourceCulture); } }
        internal static string txt_RecallCode { get { return ResourceManager.GetString("txt_RecallCode", resourceCulture); } }
        internal static string txt_RegistryDataRecallCode { get { return ResourceManager.GetString("txt_RegistryDataRecallCode", resourceCulture); } }
        internal static string txt_RegistryDataRecallSelection { get { return ResourceManager.GetString("txt_RegistryDataRecallSelection", resourceCulture); } }
        /// <summary>
        /// txt_Reprint, txt_ReprintCmd and sc_Reprint each read their own entry.
        /// </summary>
        internal static string txt_Reprint { get { return ResourceManager.GetString("txt_Reprint", resourceCulture); } }
        internal static string txt_ReprintCmd { get { return ResourceManager.GetString("txt_ReprintCmd", resourceCulture); } }
        internal static string txt_ResetADRCode { get { return ResourceManager.GetString("txt_ResetADRCode", resourceCulture); } }
        internal static string txt_ResetErrorOutput { get { return ResourceManager.GetString("txt_ResetErrorOutput", resourceCulture); } }
        internal static string txt_Riconnetti { get { return ResourceManager.GetString("txt_Riconnetti", resourceCulture); } }
        /// <summary>
        /// This key lives in this plugin's resources; DBLib's similar button text is a separate
        /// entry in its own resource set.
        /// </summary>
        internal static string txt_SaveAndExit { get { return ResourceManager.GetString("txt_SaveAndExit", resourceCulture); } }
        internal static string txt_ScaleCmd { get { return ResourceManager.GetString("txt_ScaleCmd", resourceCulture); } }
        internal static string txt_SelectWorker { get { return ResourceManager.GetString("txt_SelectWorker", resourceCulture); } }
        internal static string txt_SerialNumber { get { return ResourceManager.GetString("txt_SerialNumber", resourceCulture); } }
        internal static string txt_ServiceActivation { get { return ResourceManager.GetString("txt_ServiceActivation", resourceCulture); } }
        internal static string txt_SetData { get { return ResourceManager.GetString("txt_SetData", resourceCulture); } }
        internal static string txt_Setpoint { get { return ResourceManager.GetString("txt_Setpoint", resourceCulture); } }
        internal static string txt_Setup { get { return ResourceManager.GetString("txt_Setup", resourceCulture); } }
        internal static string txt_Shortcut { get { return ResourceManager.GetString("txt_Shortcut", resourceCulture); } }
        internal static string txt_Shortcut_in_Tools { get { return ResourceManager.GetString("txt_Shortcut_in_Tools", resourceCulture); } }
        internal static string txt_SpecialAutoZero { get { return ResourceManager.GetString("txt_SpecialAutoZero", resourceCulture); } }
        internal static string txt_StableWeightTimeout { get { return ResourceManager.GetString("txt_StableWeightTimeout", resourceCulture); } }
        internal static string txt_SyncWarning { get { return ResourceManager.GetString("txt_SyncWarning", resourceCulture); } }
        internal static string txt_Tare { get { return ResourceManager.GetString("txt_Tare", resourceCulture); } }
        internal static string txt_Test { get { return ResourceManager.GetString("txt_Test", resourceCulture); } }
        internal static string txt_ThresholdExceededWaitBadge { get { return ResourceManager.GetString("txt_ThresholdExceededWaitBadge", resourceCulture); } }
        internal static string txt_Tools { get { return ResourceManager.GetString("txt_Tools", resourceCulture); } }
        internal static string txt_Totals { get { return ResourceManager.GetString("txt_Totals", resourceCulture); } }
        internal static string txt_TryToPrintAgain { get { return ResourceManager.GetString("txt_TryToPrintAgain", resourceCulture); } }
        internal static string txt_UMNotVaild { get { return ResourceManager.GetString("txt_UMNotVaild", resourceCulture); } }
        internal static string txt_WaitingForPositioning { get { return ResourceManager.GetString("txt_WaitingForPositioning", resourceCulture); } }
        internal static string txt_WaitingVehicleClimb { get { return ResourceManager.GetString("txt_WaitingVehicleClimb", resourceCulture); } }
        internal static string txt_WaitStandStill { get { return ResourceManager.GetString("txt_WaitStandStill", resourceCulture); } }
        internal static string txt_Weighing { get { return ResourceManager.GetString("txt_Weighing", resourceCulture); } }
        internal static string txt_WeighingDataCorrupted { get { return ResourceManager.GetString("txt_WeighingDataCorrupted", resourceCulture); } }
        internal static string txt_WeighingNotVaild { get { return ResourceManager.GetString("txt_WeighingNotVaild", resourceCulture); } }
        internal static string txt_WeighingOpCanceled { get { return ResourceManager.GetString("txt_WeighingOpCanceled", resourceCulture); } }
        internal static string txt_WeighingOpComplete { get { return ResourceManager.GetString("txt_WeighingOpComplete", resourceCulture); } }
        internal static string txt_WeighingOperation { get { return ResourceManager.GetString("txt_WeighingOperation", resourceCulture); } }
        /// <summary>
        /// The In and Out variants and the plain txt_WeighingOperation are three separate keys.
        /// </summary>
        internal static string txt_WeighingOperationIn { get { return ResourceManager.GetString("txt_WeighingOperationIn", resourceCulture); } }
        internal static string txt_WeighingOperationOut { get { return ResourceManager.GetString("txt_WeighingOperationOut", resourceCulture); } }
        internal static string txt_WeighingOpInProgress { get { return ResourceManager.GetString("txt_WeighingOpInProgress", resourceCulture); } }
        internal static string txt_WeighingThreshold { get { return ResourceManager.GetString("txt_WeighingThreshold", resourceCulture); } }
        internal static string txt_WeighinOKDescend { get { return ResourceManager.GetString("txt_WeighinOKDescend", resourceCulture); } }
        internal static string txt_WeighManually { get { return ResourceManager.GetString("txt_WeighManually", resourceCulture); } }
        internal static string txt_Yes { get { return ResourceManager.GetString("txt_Yes", resourceCulture); } }
        /// <summary>
        /// The uiButton entries are looked up exactly like the txt_ ones; the prefix is just part
        /// of the key string.
        /// </summary>
        internal static string uiButtonAnalogOutput { get { return ResourceManager.GetString("uiButtonAnalogOutput", resourceCulture); } }
        internal static string uiButtonAppConfig { get { return ResourceManager.GetString("uiButtonAppConfig", resourceCulture); } }
        internal static string uiButtonBack { get { return ResourceManager.GetString("uiButtonBack", resourceCulture); } }
        internal static string uiButtonCard { get { return ResourceManager.GetString("uiButtonCard", resourceCulture); } }
        internal static string uiButtonCardAccept { get { return ResourceManager.GetString("uiButtonCardAccept", resourceCulture); } }
        internal static string uiButtonCardReject { get { return ResourceManager.GetString("uiButtonCardReject", resourceCulture); } }
        /// <summary>
        /// uiButtonClose is separate from txt_Close above, so the two texts can differ per culture.
        /// </summary>
        internal static string uiButtonClose { get { return ResourceManager.GetString("uiButtonClose", resourceCulture); } }
        internal static string uiButtonCSVCustom { get { return ResourceManager.GetString("uiButtonCSVCustom", resourceCulture); } }
        internal static string uiButtonData { get { return ResourceManager.GetString("uiButtonData", resourceCulture); } }
        internal static string uiButtonDB { get { return ResourceManager.GetString("uiButtonDB", resourceCulture); } }
        internal static string uiButtonDeviceReady { get { return ResourceManager.GetString("uiButtonDeviceReady", resourceCulture); } }
        internal static string uiButtonEnableWeighingOperation { get { return ResourceManager.GetString("uiButtonEnableWeighingOperation", resourceCulture); } }
        internal static string uiButtonEVDELIX { get { return ResourceManager.GetString("uiButtonEVDELIX", resourceCulture); } }
        internal static string uiButtonFields { get { return ResourceManager.GetString("uiButtonFields", resourceCulture); } }
        internal static string uiButtonInput { get { return ResourceManager.GetString("uiButtonInput", resourceCulture); } }
        internal static string uiButtonOther { get { return ResourceManager.GetString("uiButtonOther", resourceCulture); } }
        internal static string uiButtonOutput { get { return ResourceManager.GetString("uiButtonOutput", resourceCulture); } }
        internal static string uiButtonPdfNetworkPrinter { get { return ResourceManager.GetString("uiButtonPdfNetworkPrinter", resourceCulture); } }
        internal static string uiButtonPrinter { get { return ResourceManager.GetString("uiButtonPrinter", resourceCulture); } }
        internal static string uiButtonRequestTx { get { return ResourceManager.GetString("uiButtonRequestTx", resourceCulture); } }
        internal static string uiButtonResetWeight { get { return ResourceManager.GetString("uiButtonResetWeight", resourceCulture); } }
        internal static string uiButtonScaleSelected { get { return ResourceManager.GetString("uiButtonScaleSelected", resourceCulture); } }
        internal static string uiButtonScaleWorking { get { return ResourceManager.GetString("uiButtonScaleWorking", resourceCulture); } }
        internal static string uiButtonSelectScale { get { return ResourceManager.GetString("uiButtonSelectScale", resourceCulture); } }
        internal static string uiButtonSystemCfg { get { return ResourceManager.GetString("uiButtonSystemCfg", resourceCulture); } }
        internal static string uiButtonTareInScale { get { return ResourceManager.GetString("uiButtonTareInScale", resourceCulture); } }
        internal static string uiButtonTrafficLight { get { return ResourceManager.GetString("uiButtonTrafficLight", resourceCulture); } }
        internal static string uiButtonTransmission { get { return ResourceManager.GetString("uiButtonTransmission", resourceCulture); } }
        internal static string uiButtonTransmissionOk { get { return ResourceManager.GetString("uiButtonTransmissionOk", resourceCulture); } }
        internal static string uiButtonTxPrintedData { get { return ResourceManager.GetString("uiButtonTxPrintedData", resourceCulture); } }
        internal static string uiButtonVisualization { get { return ResourceManager.GetString("uiButtonVisualization", resourceCulture); } }
        /// <summary>
        /// uiButtonWeighingOp, uiButtonWeighingOperation and uiButtonWeighingOperationEnd are three
        /// distinct keys, even though their names overlap.
        /// </summary>
        internal static string uiButtonWeighingOp { get { return ResourceManager.GetString("uiButtonWeighingOp", resourceCulture); } }
        internal static string uiButtonWeighingOperation { get { return ResourceManager.GetString("uiButtonWeighingOperation", resourceCulture); } }
        internal static string uiButtonWeighingOperationEnd { get { return ResourceManager.GetString("uiButtonWeighingOperationEnd", resourceCulture); } }
        /// <summary>
        /// The uiCaptionCfg* panel captions and uiLabelCaptionConfigForm are read like every other
        /// string here: null if the key is absent from every culture.
        /// </summary>
        internal static string uiCaptionCfgInputPanel { get { return ResourceManager.GetString("uiCaptionCfgInputPanel", resourceCulture); } }
        internal static string uiCaptionCfgOtherPanel { get { return ResourceManager.GetString("uiCaptionCfgOtherPanel", resourceCulture); } }
        internal static string uiCaptionCfgOutputPanel { get { return ResourceManager.GetString("uiCaptionCfgOutputPanel", resourceCulture); } }
        internal static string uiLabelCaptionConfigForm { get { return ResourceManager.GetString("uiLabelCaptionConfigForm", resourceCulture); } }
    }
}
