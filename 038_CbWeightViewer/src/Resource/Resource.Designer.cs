namespace CbWeightViewer.Resources {
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CbWeightViewer.Resources.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AUTOZ {
            get {
                return ResourceManager.GetString("AUTOZ", resourceCulture);
            }
        }

        internal static string BILANCE {
            get {
                return ResourceManager.GetString("BILANCE", resourceCulture);
            }
        }

        internal static string ButtonNameCalculateCoeff {
            get {
                return ResourceManager.GetString("ButtonNameCalculateCoeff", resourceCulture);
            }
        }

        internal static string ButtonNameConfirm {
            get {
                return ResourceManager.GetString("ButtonNameConfirm", resourceCulture);
            }
        }

        internal static string CalibrationSuccess {
            get {
                return ResourceManager.GetString("CalibrationSuccess", resourceCulture);
            }
        }

        internal static string Code0 {
            get {
                return ResourceManager.GetString("Code0", resourceCulture);
            }
        }

        internal static string Code1_ANALOGUE {
            get {
                return ResourceManager.GetString("Code1_ANALOGUE", resourceCulture);
            }
        }

        internal static string Code1_DIGITAL {
            get {
                return ResourceManager.GetString("Code1_DIGITAL", resourceCulture);
            }
        }

        internal static string Code10_DIGITAL {
            get {
                return ResourceManager.GetString("Code10_DIGITAL", resourceCulture);
            }
        }

        internal static string Code11_DIGITAL {
            get {
                return ResourceManager.GetString("Code11_DIGITAL", resourceCulture);
            }
        }

        internal static string Code12_DIGITAL {
            get {
                return ResourceManager.GetString("Code12_DIGITAL", resourceCulture);
            }
        }

        internal static string Code13_DIGITAL {
            get {
                return ResourceManager.GetString("Code13_DIGITAL", resourceCulture);
            }
        }

        internal static string Code21_DIGITAL {
            get {
                return ResourceManager.GetString("Code21_DIGITAL", resourceCulture);
            }
        }

        internal static string Code6_DIGITAL {
            get {
                return ResourceManager.GetString("Code6_DIGITAL", resourceCulture);
            }
        }

        internal static string Code7_DIGITAL {
            get {
                return ResourceManager.GetString("Code7_DIGITAL", resourceCulture);
            }
        }

        internal static string Code8_ANALOGUE {
            get {
                return ResourceManager.GetString("Code8_ANALOGUE", resourceCulture);
            }
        }

        internal static string Code8_DIGITAL {
            get {
                return ResourceManager.GetString("Code8_DIGITAL", resourceCulture);
            }
        }

        internal static string Code9_DIGITAL {
            get {
                return ResourceManager.GetString("Code9_DIGITAL", resourceCulture);
            }
        }

        internal static string err_field {
            get {
                return ResourceManager.GetString("err_field", resourceCulture);
            }
        }

        internal static string err_FinishCalibration {
            get {
                return ResourceManager.GetString("err_FinishCalibration", resourceCulture);
            }
        }

        internal static string err_SamplingProc {
            get {
                return ResourceManager.GetString("err_SamplingProc", resourceCulture);
            }
        }

        internal static string err_UnknownSamplingProc {
            get {
                return ResourceManager.GetString("err_UnknownSamplingProc", resourceCulture);
            }
        }

        internal static string err_weightEmpty {
            get {
                return ResourceManager.GetString("err_weightEmpty", resourceCulture);
            }
        }

        internal static string INTERNA {
            get {
                return ResourceManager.GetString("INTERNA", resourceCulture);
            }
        }

        internal static string MesCalculateCoeff {
            get {
                return ResourceManager.GetString("MesCalculateCoeff", resourceCulture);
            }
        }

        internal static string MesConfirmOrRejectCell {
            get {
                return ResourceManager.GetString("MesConfirmOrRejectCell", resourceCulture);
            }
        }

        internal static string MesConfirmOrRejectCoeff {
            get {
                return ResourceManager.GetString("MesConfirmOrRejectCoeff", resourceCulture);
            }
        }

        internal static string MesErrMoreReplacedCells {
            get {
                return ResourceManager.GetString("MesErrMoreReplacedCells", resourceCulture);
            }
        }

        internal static string MesErrNoReplacedCell {
            get {
                return ResourceManager.GetString("MesErrNoReplacedCell", resourceCulture);
            }
        }

        internal static string MesLoadTheWeight {
            get {
                return ResourceManager.GetString("MesLoadTheWeight", resourceCulture);
            }
        }

        internal static string msg_ask_deleteScale {
            get {
                return ResourceManager.GetString("msg_ask_deleteScale", resourceCulture);
            }
        }

        internal static string msg_ask_deleteScaleSpec {
            get {
                return ResourceManager.GetString("msg_ask_deleteScaleSpec", resourceCulture);
            }
        }

        internal static string msg_ask_Restore {
            get {
                return ResourceManager.GetString("msg_ask_Restore", resourceCulture);
            }
        }

        internal static string msg_ask_RetrieveFromCell {
            get {
                return ResourceManager.GetString("msg_ask_RetrieveFromCell", resourceCulture);
            }
        }

        internal static string msg_ask_savecfg {
            get {
                return ResourceManager.GetString("msg_ask_savecfg", resourceCulture);
            }
        }

        internal static string msg_ask_StoreToCell {
            get {
                return ResourceManager.GetString("msg_ask_StoreToCell", resourceCulture);
            }
        }

        internal static string msg_ask_UpdateSerialScale {
            get {
                return ResourceManager.GetString("msg_ask_UpdateSerialScale", resourceCulture);
            }
        }

        internal static string msg_chooseCalibrationOrder {
            get {
                return ResourceManager.GetString("msg_chooseCalibrationOrder", resourceCulture);
            }
        }

        internal static string msg_CoeffCalculate {
            get {
                return ResourceManager.GetString("msg_CoeffCalculate", resourceCulture);
            }
        }

        internal static string msg_CoeffConfirm {
            get {
                return ResourceManager.GetString("msg_CoeffConfirm", resourceCulture);
            }
        }

        internal static string msg_DeadLoad {
            get {
                return ResourceManager.GetString("msg_DeadLoad", resourceCulture);
            }
        }

        internal static string msg_EndReplace {
            get {
                return ResourceManager.GetString("msg_EndReplace", resourceCulture);
            }
        }

        internal static string msg_err_deleteScale {
            get {
                return ResourceManager.GetString("msg_err_deleteScale", resourceCulture);
            }
        }

        internal static string msg_err_restore {
            get {
                return ResourceManager.GetString("msg_err_restore", resourceCulture);
            }
        }

        internal static string msg_err_RetrieveFromCell {
            get {
                return ResourceManager.GetString("msg_err_RetrieveFromCell", resourceCulture);
            }
        }

        internal static string msg_err_RetrieveFromScaleBoard {
            get {
                return ResourceManager.GetString("msg_err_RetrieveFromScaleBoard", resourceCulture);
            }
        }

        internal static string msg_err_SendToScaleBoard {
            get {
                return ResourceManager.GetString("msg_err_SendToScaleBoard", resourceCulture);
            }
        }

        internal static string msg_err_StorageOnScaleBoard {
            get {
                return ResourceManager.GetString("msg_err_StorageOnScaleBoard", resourceCulture);
            }
        }

        internal static string msg_err_StoreToCell {
            get {
                return ResourceManager.GetString("msg_err_StoreToCell", resourceCulture);
            }
        }

        internal static string msg_err_UpdateSerialScale {
            get {
                return ResourceManager.GetString("msg_err_UpdateSerialScale", resourceCulture);
            }
        }

        internal static string msg_ErrorCoeffConfirm {
            get {
                return ResourceManager.GetString("msg_ErrorCoeffConfirm", resourceCulture);
            }
        }

        internal static string msg_LoadCell {
            get {
                return ResourceManager.GetString("msg_LoadCell", resourceCulture);
            }
        }

        internal static string msg_NoReplaceCell {
            get {
                return ResourceManager.GetString("msg_NoReplaceCell", resourceCulture);
            }
        }

        internal static string msg_ok_deleteScale {
            get {
                return ResourceManager.GetString("msg_ok_deleteScale", resourceCulture);
            }
        }

        internal static string msg_ok_restore {
            get {
                return ResourceManager.GetString("msg_ok_restore", resourceCulture);
            }
        }

        internal static string msg_ok_RetrieveFromCell {
            get {
                return ResourceManager.GetString("msg_ok_RetrieveFromCell", resourceCulture);
            }
        }

        internal static string msg_ok_StorageOnInternalFlash {
            get {
                return ResourceManager.GetString("msg_ok_StorageOnInternalFlash", resourceCulture);
            }
        }

        internal static string msg_ok_StorageOnScaleBoard {
            get {
                return ResourceManager.GetString("msg_ok_StorageOnScaleBoard", resourceCulture);
            }
        }

        internal static string msg_ok_StoreToCell {
            get {
                return ResourceManager.GetString("msg_ok_StoreToCell", resourceCulture);
            }
        }

        internal static string msg_ok_UpdateSerialScale {
            get {
                return ResourceManager.GetString("msg_ok_UpdateSerialScale", resourceCulture);
            }
        }

        internal static string msg_orderById {
            get {
                return ResourceManager.GetString("msg_orderById", resourceCulture);
            }
        }

        internal static string msg_orderBySide {
            get {
                return ResourceManager.GetString("msg_orderBySide", resourceCulture);
            }
        }

        internal static string msg_RecordCellError {
            get {
                return ResourceManager.GetString("msg_RecordCellError", resourceCulture);
            }
        }

        internal static string MyName1StLoading {
            get {
                return ResourceManager.GetString("MyName1StLoading", resourceCulture);
            }
        }

        internal static string MyName1StUnloading {
            get {
                return ResourceManager.GetString("MyName1StUnloading", resourceCulture);
            }
        }

        internal static string MyName2NdLoading {
            get {
                return ResourceManager.GetString("MyName2NdLoading", resourceCulture);
            }
        }

        internal static string MyName2NdUnloading {
            get {
                return ResourceManager.GetString("MyName2NdUnloading", resourceCulture);
            }
        }

        internal static string MyNameEmptyScale {
            get {
                return ResourceManager.GetString("MyNameEmptyScale", resourceCulture);
            }
        }

        internal static string MyNameFinalWeight {
            get {
                return ResourceManager.GetString("MyNameFinalWeight", resourceCulture);
            }
        }


        internal static string MyNameFullScale {
            get {
                return ResourceManager.GetString("MyNameFullScale", resourceCulture);
            }
        }

        internal static string MyNameInitialWeight {
            get {
                return ResourceManager.GetString("MyNameInitialWeight", resourceCulture);
            }
        }

        internal static string Remote {
            get {
                return ResourceManager.GetString("Remote", resourceCulture);
            }
        }

        internal static string Repeter {
            get {
                return ResourceManager.GetString("Repeter", resourceCulture);
            }
        }

        internal static string save_ok {
            get {
                return ResourceManager.GetString("save_ok", resourceCulture);
            }
        }

        internal static string str_select_delete {
            get {
                return ResourceManager.GetString("str_select_delete", resourceCulture);
            }
        }

        internal static string Sum {
            get {
                return ResourceManager.GetString("Sum", resourceCulture);
            }
        }

        internal static string SumSettings {
            get {
                return ResourceManager.GetString("SumSettings", resourceCulture);
            }
        }

        internal static string txt_diagnostic {
            get {
                return ResourceManager.GetString("txt_diagnostic", resourceCulture);
            }
        }

        internal static string val_DISTARA_Activate {
            get {
                return ResourceManager.GetString("val_DISTARA_Activate", resourceCulture);
            }
        }

        internal static string val_DISTARA_Deactivate {
            get {
                return ResourceManager.GetString("val_DISTARA_Deactivate", resourceCulture);
            }
        }

        internal static string val_DISTARA_OnlyAuto {
            get {
                return ResourceManager.GetString("val_DISTARA_OnlyAuto", resourceCulture);
            }
        }

        internal static string val_DISTARA_OnlyPred {
            get {
                return ResourceManager.GetString("val_DISTARA_OnlyPred", resourceCulture);
            }
        }

        internal static string val_FIRAdvanced {
            get {
                return ResourceManager.GetString("val_FIRAdvanced", resourceCulture);
            }
        }

        internal static string val_FIRHINO {
            get {
                return ResourceManager.GetString("val_FIRHINO", resourceCulture);
            }
        }

        internal static string val_FIRHISI {
            get {
                return ResourceManager.GetString("val_FIRHISI", resourceCulture);
            }
        }

        internal static string val_FIRLONO {
            get {
                return ResourceManager.GetString("val_FIRLONO", resourceCulture);
            }
        }

        internal static string val_FIRLOSI {
            get {
                return ResourceManager.GetString("val_FIRLOSI", resourceCulture);
            }
        }

        internal static string val_MultipleTare_NO {
            get {
                return ResourceManager.GetString("val_MultipleTare_NO", resourceCulture);
            }
        }

        internal static string val_NCSTAB_Quick {
            get {
                return ResourceManager.GetString("val_NCSTAB_Quick", resourceCulture);
            }
        }

        internal static string val_NCSTAB_Slow {
            get {
                return ResourceManager.GetString("val_NCSTAB_Slow", resourceCulture);
            }
        }

        internal static string val_NCSTAB_VeryQuick {
            get {
                return ResourceManager.GetString("val_NCSTAB_VeryQuick", resourceCulture);
            }
        }

        internal static string val_NCSTAB_VerySlow {
            get {
                return ResourceManager.GetString("val_NCSTAB_VerySlow", resourceCulture);
            }
        }

        internal static string ZERCAM {
            get {
                return ResourceManager.GetString("ZERCAM", resourceCulture);
            }
        }

        internal static string MSG_ERR_TARE {
            get { return ResourceManager.GetString("msg_err_tare", resourceCulture); }
        }

        internal static string MSG_ERR_TARE1
        {
            get { return ResourceManager.GetString("msg_err_tare1", resourceCulture); }
        }

        internal static string MSG_ERR_TARE2
        {
            get { return ResourceManager.GetString("msg_err_tare2", resourceCulture); }
        }

        internal static string MSG_ERR_NET
        {
            get { return ResourceManager.GetString("msg_err_net", resourceCulture); }
        }
    }
}
