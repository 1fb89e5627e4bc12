namespace CbScaleConfiguration.Resource {
    /// <summary>
    ///   Classe di risorse fortemente tipizzata per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro modificare il file con estensione ResX ed eseguire nuovamente ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CbScaleConfiguration.Resource.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite utilizzando questa classe di risorse fortemente tipizzata.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Autozero.
        /// </summary>
        internal static string AUTOZ {
            get {
                return ResourceManager.GetString("AUTOZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Balance.
        /// </summary>
        internal static string BILANCE {
            get {
                return ResourceManager.GetString("BILANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Calculate Coeff..
        /// </summary>
        internal static string ButtonNameCalculateCoeff {
            get {
                return ResourceManager.GetString("ButtonNameCalculateCoeff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Confirm.
        /// </summary>
        internal static string ButtonNameConfirm {
            get {
                return ResourceManager.GetString("ButtonNameConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Calibration success.
        /// </summary>
        internal static string CalibrationSuccess {
            get {
                return ResourceManager.GetString("CalibrationSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a No quick calibration.
        /// </summary>
        internal static string Code0 {
            get {
                return ResourceManager.GetString("Code0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cell analog.
        /// </summary>
        internal static string Code1_ANALOGUE {
            get {
                return ResourceManager.GetString("Code1_ANALOGUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cell digital.
        /// </summary>
        internal static string Code1_DIGITAL {
            get {
                return ResourceManager.GetString("Code1_DIGITAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a No-load scale.
        /// </summary>
        internal static string Code10_DIGITAL {
            get {
                return ResourceManager.GetString("Code10_DIGITAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Load-Cells Offset.
        /// </summary>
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
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Saving Quick calibration.
        /// </summary>
        internal static string Code13_DIGITAL {
            get {
                return ResourceManager.GetString("Code13_DIGITAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a External calibration.
        /// </summary>
        internal static string Code21_DIGITAL {
            get {
                return ResourceManager.GetString("Code21_DIGITAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Capacit..
        /// </summary>
        internal static string Code6_DIGITAL {
            get {
                return ResourceManager.GetString("Code6_DIGITAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Usage division.
        /// </summary>
        internal static string Code7_DIGITAL {
            get {
                return ResourceManager.GetString("Code7_DIGITAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Calibrated division.
        /// </summary>
        internal static string Code8_ANALOGUE {
            get {
                return ResourceManager.GetString("Code8_ANALOGUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a External division.
        /// </summary>
        internal static string Code8_DIGITAL {
            get {
                return ResourceManager.GetString("Code8_DIGITAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Out-of-service scale.
        /// </summary>
        internal static string Code9_DIGITAL {
            get {
                return ResourceManager.GetString("Code9_DIGITAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a One or more invalid fields (red color).
        /// </summary>
        internal static string err_field {
            get {
                return ResourceManager.GetString("err_field", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a The procedure could not be delivered.
        /// </summary>
        internal static string err_FinishCalibration {
            get {
                return ResourceManager.GetString("err_FinishCalibration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Error during sampling: code(0)=.
        /// </summary>
        internal static string err_SamplingProc {
            get {
                return ResourceManager.GetString("err_SamplingProc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sampling procedure unknown..
        /// </summary>
        internal static string err_UnknownSamplingProc {
            get {
                return ResourceManager.GetString("err_UnknownSamplingProc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a No-load value is not empty.
        /// </summary>
        internal static string err_weightEmpty {
            get {
                return ResourceManager.GetString("err_weightEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Internal.
        /// </summary>
        internal static string INTERNA {
            get {
                return ResourceManager.GetString("INTERNA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Load the calibration weight and press .CALCULATE COEFF.. After checking the result, confirm or reject it..
        /// </summary>
        internal static string MesCalculateCoeff {
            get {
                return ResourceManager.GetString("MesCalculateCoeff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Check the conguration on cell {0}. Click on confirm if the message reects your wiring, reject the cell if not..
        /// </summary>
        internal static string MesConfirmOrRejectCell {
            get {
                return ResourceManager.GetString("MesConfirmOrRejectCell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Check that calibration weight matches measured weight and press .CONFIRM. to store the new calibration coefficient in the scale, or .REJECT. to revert to the old calibration coefficient. .
        /// </summary>
        internal static string MesConfirmOrRejectCoeff {
            get {
                return ResourceManager.GetString("MesConfirmOrRejectCoeff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a You can only replace one load-cell per-time. Push Confirm button to cancel the procedure or Reject to modify selected cells..
        /// </summary>
        internal static string MesErrMoreReplacedCells {
            get {
                return ResourceManager.GetString("MesErrMoreReplacedCells", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Select the new cell to be loaded first, then press CREATE COEFF, or press ENDREPLACE to cancel the procedure..
        /// </summary>
        internal static string MesErrNoReplacedCell {
            get {
                return ResourceManager.GetString("MesErrNoReplacedCell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Load the calibration weight..
        /// </summary>
        internal static string MesLoadTheWeight {
            get {
                return ResourceManager.GetString("MesLoadTheWeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cancel the calibration procedure?.
        /// </summary>
        internal static string msg_ask_CancelProcedure {
            get {
                return ResourceManager.GetString("msg_ask_CancelProcedure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Are you sure you want to delete this scale?.
        /// </summary>
        internal static string msg_ask_deleteScale {
            get {
                return ResourceManager.GetString("msg_ask_deleteScale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Do you want to delete the configuration?.
        /// </summary>
        internal static string msg_ask_deleteScaleSpec {
            get {
                return ResourceManager.GetString("msg_ask_deleteScaleSpec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Are you sure you want to restore the scale cong?.
        /// </summary>
        internal static string msg_ask_Restore {
            get {
                return ResourceManager.GetString("msg_ask_Restore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Do you want to retrieve the calibration data from the Junction-Box memory and store it in the scale memory?.
        /// </summary>
        internal static string msg_ask_RetrieveFromCell {
            get {
                return ResourceManager.GetString("msg_ask_RetrieveFromCell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Save the software conguration data or cancel changes?.
        /// </summary>
        internal static string msg_ask_savecfg {
            get {
                return ResourceManager.GetString("msg_ask_savecfg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Do you want to store the scale calibration in connection box memory?.
        /// </summary>
        internal static string msg_ask_StoreToCell {
            get {
                return ResourceManager.GetString("msg_ask_StoreToCell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Are you sure you want to update the serial number of the selected scale?.
        /// </summary>
        internal static string msg_ask_UpdateSerialScale {
            get {
                return ResourceManager.GetString("msg_ask_UpdateSerialScale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Alignment per cell displayed by internal parameter order..
        /// </summary>
        internal static string msg_chooseCalibrationOrder {
            get {
                return ResourceManager.GetString("msg_chooseCalibrationOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Loading cell {0}..
        /// </summary>
        internal static string msg_CoeffCalculate {
            get {
                return ResourceManager.GetString("msg_CoeffCalculate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Unloading cell {0}..
        /// </summary>
        internal static string msg_CoeffConfirm {
            get {
                return ResourceManager.GetString("msg_CoeffConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Unloaded cell {0}..
        /// </summary>
        internal static string msg_DeadLoad {
            get {
                return ResourceManager.GetString("msg_DeadLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Do you want to postpone the replacement of load-cells?.
        /// </summary>
        internal static string msg_EndReplace {
            get {
                return ResourceManager.GetString("msg_EndReplace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a error deleting the scale.
        /// </summary>
        internal static string msg_err_deleteScale {
            get {
                return ResourceManager.GetString("msg_err_deleteScale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cannot restore the scale cong.
        /// </summary>
        internal static string msg_err_restore {
            get {
                return ResourceManager.GetString("msg_err_restore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cannot retrieve calibration data from Junction-Box.
        /// </summary>
        internal static string msg_err_RetrieveFromCell {
            get {
                return ResourceManager.GetString("msg_err_RetrieveFromCell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cannot retrieve scale calibration from internal memory.
        /// </summary>
        internal static string msg_err_RetrieveFromScaleBoard {
            get {
                return ResourceManager.GetString("msg_err_RetrieveFromScaleBoard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cannot send the scale calibration to internal memory.
        /// </summary>
        internal static string msg_err_SendToScaleBoard {
            get {
                return ResourceManager.GetString("msg_err_SendToScaleBoard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cannot read from scale configuration paramenter storage on scale board.
        /// </summary>
        internal static string msg_err_StorageOnScaleBoard {
            get {
                return ResourceManager.GetString("msg_err_StorageOnScaleBoard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cannot store calibration data to Junction-Box.
        /// </summary>
        internal static string msg_err_StoreToCell {
            get {
                return ResourceManager.GetString("msg_err_StoreToCell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a error saving scale serial number.
        /// </summary>
        internal static string msg_err_UpdateSerialScale {
            get {
                return ResourceManager.GetString("msg_err_UpdateSerialScale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cannot confirm the new calibration coefficient in the scale.
        /// </summary>
        internal static string msg_ErrorCoeffConfirm {
            get {
                return ResourceManager.GetString("msg_ErrorCoeffConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Replace cell {0} - type {1}. Insert new value {2}..
        /// </summary>
        internal static string msg_LoadCell {
            get {
                return ResourceManager.GetString("msg_LoadCell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a No load cell selected (blue border)..
        /// </summary>
        internal static string msg_NoReplaceCell {
            get {
                return ResourceManager.GetString("msg_NoReplaceCell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Scale successfully deleted.
        /// </summary>
        internal static string msg_ok_deleteScale {
            get {
                return ResourceManager.GetString("msg_ok_deleteScale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Scale cong restored!.
        /// </summary>
        internal static string msg_ok_restore {
            get {
                return ResourceManager.GetString("msg_ok_restore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a The scale calibration have been transferred from junction box to scale board, please restart the scale to use it..
        /// </summary>
        internal static string msg_ok_RetrieveFromCell {
            get {
                return ResourceManager.GetString("msg_ok_RetrieveFromCell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Configuration, adjustment and calibration parameters have been successfully stored in the internal memory..
        /// </summary>
        internal static string msg_ok_StorageOnInternalFlash {
            get {
                return ResourceManager.GetString("msg_ok_StorageOnInternalFlash", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Configuration, adjustment and calibration parameters have been successfully stored..
        /// </summary>
        internal static string msg_ok_StorageOnScaleBoard {
            get {
                return ResourceManager.GetString("msg_ok_StorageOnScaleBoard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Calibration successfully saved on junction Box. The operation requires restarting the scale..
        /// </summary>
        internal static string msg_ok_StoreToCell {
            get {
                return ResourceManager.GetString("msg_ok_StoreToCell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Scale serial number correctly updated!.
        /// </summary>
        internal static string msg_ok_UpdateSerialScale {
            get {
                return ResourceManager.GetString("msg_ok_UpdateSerialScale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Alignment per cell displayed by id order..
        /// </summary>
        internal static string msg_orderById {
            get {
                return ResourceManager.GetString("msg_orderById", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Alignment per cell displayed by side order..
        /// </summary>
        internal static string msg_orderBySide {
            get {
                return ResourceManager.GetString("msg_orderBySide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Mark error on empty cell strings of cells {0}..
        /// </summary>
        internal static string msg_RecordCellError {
            get {
                return ResourceManager.GetString("msg_RecordCellError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Loading 1.
        /// </summary>
        internal static string MyName1StLoading {
            get {
                return ResourceManager.GetString("MyName1StLoading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Unloading 1.
        /// </summary>
        internal static string MyName1StUnloading {
            get {
                return ResourceManager.GetString("MyName1StUnloading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Loading 2.
        /// </summary>
        internal static string MyName2NdLoading {
            get {
                return ResourceManager.GetString("MyName2NdLoading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Unloading 2.
        /// </summary>
        internal static string MyName2NdUnloading {
            get {
                return ResourceManager.GetString("MyName2NdUnloading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Empty scale.
        /// </summary>
        internal static string MyNameEmptyScale {
            get {
                return ResourceManager.GetString("MyNameEmptyScale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Final weight.
        /// </summary>
        internal static string MyNameFinalWeight {
            get {
                return ResourceManager.GetString("MyNameFinalWeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Full scale.
        /// </summary>
        internal static string MyNameFullScale {
            get {
                return ResourceManager.GetString("MyNameFullScale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Initial weight.
        /// </summary>
        internal static string MyNameInitialWeight {
            get {
                return ResourceManager.GetString("MyNameInitialWeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Remote.
        /// </summary>
        internal static string Remote {
            get {
                return ResourceManager.GetString("Remote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Repeter.
        /// </summary>
        internal static string Repeter {
            get {
                return ResourceManager.GetString("Repeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Save correctly made.
        /// </summary>
        internal static string save_ok {
            get {
                return ResourceManager.GetString("save_ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Select the element to delete from the list.
        /// </summary>
        internal static string str_select_delete {
            get {
                return ResourceManager.GetString("str_select_delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sum.
        /// </summary>
        internal static string Sum {
            get {
                return ResourceManager.GetString("Sum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Set up the sum.
        /// </summary>
        internal static string SumSettings {
            get {
                return ResourceManager.GetString("SumSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Diagnostic loading weight frames:
        /// ADC value: The value is 1 when overloaded, -1 when out of range low, -2 when there is the error for RAW ADC, -3 when unstable.
        ///
        /// Weight settings:
        ///Fine Resolution = Fine resolution value - Weighing range from 15000 to 100000.
        ///Display Resolution = Display resolution - Weighing range up to 100000 (we suggest to use values ≥ 5).
        ///
        ///Tolerance = Minimum configurable weight.
        ///Capacity = Maximum scale capacity.
        ///Calibration Value
        ///
        ///Processing:
        ///Error Code = Code to be implemented (value 10 is for failure, 20 unrecognized commands, 30 bad pa [il resto della stringa è stato troncato].
        /// </summary>
        internal static string txt_diagnostic {
            get {
                return ResourceManager.GetString("txt_diagnostic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Activate.
        /// </summary>
        internal static string val_DISTARA_Activate {
            get {
                return ResourceManager.GetString("val_DISTARA_Activate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Deactivate.
        /// </summary>
        internal static string val_DISTARA_Deactivate {
            get {
                return ResourceManager.GetString("val_DISTARA_Deactivate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Only Auto.
        /// </summary>
        internal static string val_DISTARA_OnlyAuto {
            get {
                return ResourceManager.GetString("val_DISTARA_OnlyAuto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Only Preset.
        /// </summary>
        internal static string val_DISTARA_OnlyPred {
            get {
                return ResourceManager.GetString("val_DISTARA_OnlyPred", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a High.
        /// </summary>
        internal static string val_FIR_high {
            get {
                return ResourceManager.GetString("val_FIR_high", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Low.
        /// </summary>
        internal static string val_FIR_low {
            get {
                return ResourceManager.GetString("val_FIR_low", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Medium.
        /// </summary>
        internal static string val_FIR_medium {
            get {
                return ResourceManager.GetString("val_FIR_medium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Advanced.
        /// </summary>
        internal static string val_FIRAdvanced {
            get {
                return ResourceManager.GetString("val_FIRAdvanced", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a High.
        /// </summary>
        internal static string val_FIRHINO {
            get {
                return ResourceManager.GetString("val_FIRHINO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Advanced.
        /// </summary>
        internal static string val_FIRHISI {
            get {
                return ResourceManager.GetString("val_FIRHISI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Low.
        /// </summary>
        internal static string val_FIRLONO {
            get {
                return ResourceManager.GetString("val_FIRLONO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Advanced.
        /// </summary>
        internal static string val_FIRLOSI {
            get {
                return ResourceManager.GetString("val_FIRLOSI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a OFF.
        /// </summary>
        internal static string val_MultipleTare_NO {
            get {
                return ResourceManager.GetString("val_MultipleTare_NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a NC STAB quick.
        /// </summary>
        internal static string val_NCSTAB_Quick {
            get {
                return ResourceManager.GetString("val_NCSTAB_Quick", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a NC STAB slow.
        /// </summary>
        internal static string val_NCSTAB_Slow {
            get {
                return ResourceManager.GetString("val_NCSTAB_Slow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a NC STAB very quick.
        /// </summary>
        internal static string val_NCSTAB_VeryQuick {
            get {
                return ResourceManager.GetString("val_NCSTAB_VeryQuick", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a NC STAB very slow.
        /// </summary>
        internal static string val_NCSTAB_VerySlow {
            get {
                return ResourceManager.GetString("val_NCSTAB_VerySlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Zero reset.
        /// </summary>
        internal static string ZERCAM {
            get {
                return ResourceManager.GetString("ZERCAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Zero memory.
        /// </summary>
        internal static string ZEROMEMO {
            get {
                return ResourceManager.GetString("ZEROMEMO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Zero memory auto.
        /// </summary>
        internal static string ZMEMOAUTO {
            get {
                return ResourceManager.GetString("ZMEMOAUTO", resourceCulture);
            }
        }
    }
}
