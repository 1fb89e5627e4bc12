namespace SyneRia.Resource {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SyneRia.Resource.Resource", typeof(Resource).Assembly);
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
        
        internal static string advUILabel1 {
            get {
                return ResourceManager.GetString("advUILabel1", resourceCulture);
            }
        }
        
        internal static string advUILabel5 {
            get {
                return ResourceManager.GetString("advUILabel5", resourceCulture);
            }
        }
        
        internal static string advUILabel6 {
            get {
                return ResourceManager.GetString("advUILabel6", resourceCulture);
            }
        }
        
        internal static string advUILabel7 {
            get {
                return ResourceManager.GetString("advUILabel7", resourceCulture);
            }
        }
        
        internal static string advUILabel8 {
            get {
                return ResourceManager.GetString("advUILabel8", resourceCulture);
            }
        }
        
        internal static string cmd_NetPrinter {
            get {
                return ResourceManager.GetString("cmd_NetPrinter", resourceCulture);
            }
        }
        
        internal static string cmd_PdfPrinter {
            get {
                return ResourceManager.GetString("cmd_PdfPrinter", resourceCulture);
            }
        }
        
        internal static string ConfigNetPrinter {
            get {
                return ResourceManager.GetString("ConfigNetPrinter", resourceCulture);
            }
        }
        
        internal static string ConfigPdf {
            get {
                return ResourceManager.GetString("ConfigPdf", resourceCulture);
            }
        }
        
        internal static string confirm_delete_instance {
            get {
                return ResourceManager.GetString("confirm_delete_instance", resourceCulture);
            }
        }

        internal static string err_device_not_found {
            get {
                return ResourceManager.GetString("err_device_not_found", resourceCulture);
            }
        }

        internal static string err_instance_name {
            get {
                return ResourceManager.GetString("err_instance_name", resourceCulture);
            }
        }

        internal static string ImportLayouts {
            get {
                return ResourceManager.GetString("ImportLayouts", resourceCulture);
            }
        }
        
        internal static string insert_instance {
            get {
                return ResourceManager.GetString("insert_instance", resourceCulture);
            }
        }

        internal static string LfToBypassTMU295InputW {
            get {
                return ResourceManager.GetString("LfToBypassTMU295InputW", resourceCulture);
            }
        }

        internal static string Main {
            get {
                return ResourceManager.GetString("Main", resourceCulture);
            }
        }
        
        internal static string MainPrinterAlias {
            get {
                return ResourceManager.GetString("MainPrinterAlias", resourceCulture);
            }
        }
        
        internal static string msg_InvalidIP {
            get {
                return ResourceManager.GetString("msg_InvalidIP", resourceCulture);
            }
        }
        
        internal static string msg_NetNotActive {
            get {
                return ResourceManager.GetString("msg_NetNotActive", resourceCulture);
            }
        }
        
        internal static string msg_PdfNotActive {
            get {
                return ResourceManager.GetString("msg_PdfNotActive", resourceCulture);
            }
        }

        internal static string param_Color {
            get {
                return ResourceManager.GetString("param_Color", resourceCulture);
            }
        }

        internal static string param_Driver {
            get {
                return ResourceManager.GetString("param_Driver", resourceCulture);
            }
        }

        internal static string param_FileName {
            get {
                return ResourceManager.GetString("param_FileName", resourceCulture);
            }
        }
        
        internal static string param_IP {
            get {
                return ResourceManager.GetString("param_IP", resourceCulture);
            }
        }
        
        internal static string param_Port {
            get {
                return ResourceManager.GetString("param_Port", resourceCulture);
            }
        }
        
        internal static string param_Printer {
            get {
                return ResourceManager.GetString("param_Printer", resourceCulture);
            }
        }
        
        internal static string pBtnAdd {
            get {
                return ResourceManager.GetString("pBtnAdd", resourceCulture);
            }
        }

        internal static string pBtnCancel {
            get {
                return ResourceManager.GetString("pBtnCancel", resourceCulture);
            }
        }

        internal static string pBtnDel {
            get {
                return ResourceManager.GetString("pBtnDel", resourceCulture);
            }
        }

        internal static string pBtnSave {
            get {
                return ResourceManager.GetString("pBtnSave", resourceCulture);
            }
        }

        internal static string pLblColor {
            get {
                return ResourceManager.GetString("pLblColor", resourceCulture);
            }
        }

        internal static string pLblDriver {
            get {
                return ResourceManager.GetString("pLblDriver", resourceCulture);
            }
        }
        
        internal static string pLblFileName {
            get {
                return ResourceManager.GetString("pLblFileName", resourceCulture);
            }
        }
        
        internal static string pLblIP {
            get {
                return ResourceManager.GetString("pLblIP", resourceCulture);
            }
        }

        internal static string pLblOverwrite {
            get {
                return ResourceManager.GetString("pLblOverwrite", resourceCulture);
            }
        }
        
        internal static string pLblPath {
            get {
                return ResourceManager.GetString("pLblPath", resourceCulture);
            }
        }
        
        internal static string pLblPort {
            get {
                return ResourceManager.GetString("pLblPort", resourceCulture);
            }
        }

        internal static string pLblPrintDriver {
            get {
                return ResourceManager.GetString("pLblPrintDriver", resourceCulture);
            }
        }

        internal static string pLblSubj {
            get {
                return ResourceManager.GetString("pLblSubj", resourceCulture);
            }
        }

        internal static string pLblText {
            get {
                return ResourceManager.GetString("pLblText", resourceCulture);
            }
        }

        internal static string pLblTitleCfgPdfList {
            get {
                return ResourceManager.GetString("pLblTitleCfgPdfList", resourceCulture);
            }
        }

        internal static string pLblTitleCfgPdfPanel {
            get {
                return ResourceManager.GetString("pLblTitleCfgPdfPanel", resourceCulture);
            }
        }

        internal static string pLblTitleCfgPrinterList {
            get {
                return ResourceManager.GetString("pLblTitleCfgPrinterList", resourceCulture);
            }
        }

        internal static string pLblTitleCfgPrinterPanel {
            get {
                return ResourceManager.GetString("pLblTitleCfgPrinterPanel", resourceCulture);
            }
        }

        internal static string pLblTitlePrinterForm {
            get {
                return ResourceManager.GetString("pLblTitlePrinterForm", resourceCulture);
            }
        }

        internal static string SecondaryPrinterAlias {
            get {
                return ResourceManager.GetString("SecondaryPrinterAlias", resourceCulture);
            }
        }
        
        internal static string SecondaryPrinterFaults {
            get {
                return ResourceManager.GetString("SecondaryPrinterFaults", resourceCulture);
            }
        }
        
        internal static string TestPrinter {
            get {
                return ResourceManager.GetString("TestPrinter", resourceCulture);
            }
        }
        
        internal static string Text1 {
            get {
                return ResourceManager.GetString("Text1", resourceCulture);
            }
        }
        
        internal static string Text2 {
            get {
                return ResourceManager.GetString("Text2", resourceCulture);
            }
        }
        
        internal static string Text3 {
            get {
                return ResourceManager.GetString("Text3", resourceCulture);
            }
        }
        
        internal static string Text4 {
            get {
                return ResourceManager.GetString("Text4", resourceCulture);
            }
        }
        
        internal static string Text5 {
            get {
                return ResourceManager.GetString("Text5", resourceCulture);
            }
        }

        internal static string txt_afterScondaryFault {
            get {
                return ResourceManager.GetString("txt_afterScondaryFault", resourceCulture);
            }
        }

        internal static string txt_afterScondaryFaultGo {
            get {
                return ResourceManager.GetString("txt_afterScondaryFaultGo", resourceCulture);
            }
        }

        internal static string txt_afterScondaryFaultStop {
            get {
                return ResourceManager.GetString("txt_afterScondaryFaultStop", resourceCulture);
            }
        }
        
        internal static string txt_caption {
            get {
                return ResourceManager.GetString("txt_caption", resourceCulture);
            }
        }
        
        internal static string txt_Delete {
            get {
                return ResourceManager.GetString("txt_Delete", resourceCulture);
            }
        }
        
        internal static string txt_FileAlreadyExistsOverwrite {
            get {
                return ResourceManager.GetString("txt_FileAlreadyExistsOverwrite", resourceCulture);
            }
        }
        
        internal static string txt_FooterText {
            get {
                return ResourceManager.GetString("txt_FooterText", resourceCulture);
            }
        }
        
        internal static string txt_HeaderText {
            get {
                return ResourceManager.GetString("txt_HeaderText", resourceCulture);
            }
        }
        
        internal static string txt_HeaderTotal {
            get {
                return ResourceManager.GetString("txt_HeaderTotal", resourceCulture);
            }
        }
        
        internal static string txt_Import {
            get {
                return ResourceManager.GetString("txt_Import", resourceCulture);
            }
        }

        internal static string txt_LayoutsConfig {
            get {
                return ResourceManager.GetString("txt_LayoutsConfig", resourceCulture);
            }
        }

        internal static string txt_LfToBypassTMU295InputW {
            get {
                return ResourceManager.GetString("txt_LfToBypassTMU295InputW", resourceCulture);
            }
        }
        
        internal static string txt_mainPrinter {
            get {
                return ResourceManager.GetString("txt_mainPrinter", resourceCulture);
            }
        }
        
        internal static string txt_No {
            get {
                return ResourceManager.GetString("txt_No", resourceCulture);
            }
        }
        
        internal static string txt_ParametersConfig {
            get {
                return ResourceManager.GetString("txt_ParametersConfig", resourceCulture);
            }
        }

        internal static string txt_PrinterConfig {
            get {
                return ResourceManager.GetString("txt_PrinterConfig", resourceCulture);
            }
        }

        internal static string txt_secondaryPrinter {
            get {
                return ResourceManager.GetString("txt_secondaryPrinter", resourceCulture);
            }
        }

        internal static string txt_SerialConfig {
            get {
                return ResourceManager.GetString("txt_SerialConfig", resourceCulture);
            }
        }
        
        internal static string txt_weighingBoth {
            get {
                return ResourceManager.GetString("txt_weighingBoth", resourceCulture);
            }
        }
        
        internal static string txt_weighingPrinter {
            get {
                return ResourceManager.GetString("txt_weighingPrinter", resourceCulture);
            }
        }
        
        internal static string txt_weighingPrinterMain {
            get {
                return ResourceManager.GetString("txt_weighingPrinterMain", resourceCulture);
            }
        }
        
        internal static string txt_Yes {
            get {
                return ResourceManager.GetString("txt_Yes", resourceCulture);
            }
        }
        
        internal static string uiButtonCopy {
            get {
                return ResourceManager.GetString("uiButtonCopy", resourceCulture);
            }
        }
        
        internal static string uiButtonCopyAll {
            get {
                return ResourceManager.GetString("uiButtonCopyAll", resourceCulture);
            }
        }
        
        internal static string uiButtonDelete {
            get {
                return ResourceManager.GetString("uiButtonDelete", resourceCulture);
            }
        }
        
        internal static string uiButtonDeleteAll {
            get {
                return ResourceManager.GetString("uiButtonDeleteAll", resourceCulture);
            }
        }
        
        internal static string uiButtonFtpConfig {
            get {
                return ResourceManager.GetString("uiButtonFtpConfig", resourceCulture);
            }
        }
        
        internal static string uiButtonNetworkPrinter {
            get {
                return ResourceManager.GetString("uiButtonNetworkPrinter", resourceCulture);
            }
        }
        
        internal static string uiButtonPDF {
            get {
                return ResourceManager.GetString("uiButtonPDF", resourceCulture);
            }
        }
        
        internal static string uiCaptionCopyPdf {
            get {
                return ResourceManager.GetString("uiCaptionCopyPdf", resourceCulture);
            }
        }
        
        internal static string uiCaptionDeletePDF {
            get {
                return ResourceManager.GetString("uiCaptionDeletePDF", resourceCulture);
            }
        }
        
        internal static string uiCaptionPrinters {
            get {
                return ResourceManager.GetString("uiCaptionPrinters", resourceCulture);
            }
        }
        
        internal static string uiLabelDelTxPdfAfterDays {
            get {
                return ResourceManager.GetString("uiLabelDelTxPdfAfterDays", resourceCulture);
            }
        }
        
        internal static string uiLabelHostFolder {
            get {
                return ResourceManager.GetString("uiLabelHostFolder", resourceCulture);
            }
        }
        
        internal static string uiLabelSendFtp {
            get {
                return ResourceManager.GetString("uiLabelSendFtp", resourceCulture);
            }
        }
        
        internal static string val_3Col {
            get {
                return ResourceManager.GetString("val_3Col", resourceCulture);
            }
        }
        
        internal static string val_4Col {
            get {
                return ResourceManager.GetString("val_4Col", resourceCulture);
            }
        }
        
        internal static string val_Amt {
            get {
                return ResourceManager.GetString("val_Amt", resourceCulture);
            }
        }
        
        internal static string val_Can1 {
            get {
                return ResourceManager.GetString("val_Can1", resourceCulture);
            }
        }
        
        internal static string val_Can2 {
            get {
                return ResourceManager.GetString("val_Can2", resourceCulture);
            }
        }
        
        internal static string val_Can3 {
            get {
                return ResourceManager.GetString("val_Can3", resourceCulture);
            }
        }

        internal static string val_Can4 {
            get {
                return ResourceManager.GetString("val_Can4", resourceCulture);
            }
        }

        internal static string val_Eps1 {
            get {
                return ResourceManager.GetString("val_Eps1", resourceCulture);
            }
        }
        
        internal static string val_Eps2 {
            get {
                return ResourceManager.GetString("val_Eps2", resourceCulture);
            }
        }
        
        internal static string val_Eps3 {
            get {
                return ResourceManager.GetString("val_Eps3", resourceCulture);
            }
        }
        
        internal static string val_HPPCL3 {
            get {
                return ResourceManager.GetString("val_HPPCL3", resourceCulture);
            }
        }
        
        internal static string val_HPPCL5 {
            get {
                return ResourceManager.GetString("val_HPPCL5", resourceCulture);
            }
        }
        
        internal static string val_M1P {
            get {
                return ResourceManager.GetString("val_M1P", resourceCulture);
            }
        }
        
        internal static string val_Mono {
            get {
                return ResourceManager.GetString("val_Mono", resourceCulture);
            }
        }
        
        internal static string val_MP {
            get {
                return ResourceManager.GetString("val_MP", resourceCulture);
            }
        }
        
        internal static string val_MTE {
            get {
                return ResourceManager.GetString("val_MTE", resourceCulture);
            }
        }
        
        internal static string val_NetPrint {
            get {
                return ResourceManager.GetString("val_NetPrint", resourceCulture);
            }
        }
        
        internal static string val_ON3 {
            get {
                return ResourceManager.GetString("val_ON3", resourceCulture);
            }
        }
        
        internal static string val_ON4 {
            get {
                return ResourceManager.GetString("val_ON4", resourceCulture);
            }
        }
        
        internal static string val_PdfPrint {
            get {
                return ResourceManager.GetString("val_PdfPrint", resourceCulture);
            }
        }
        
        internal static string val_PJ1 {
            get {
                return ResourceManager.GetString("val_PJ1", resourceCulture);
            }
        }
        
        internal static string val_PJ2 {
            get {
                return ResourceManager.GetString("val_PJ2", resourceCulture);
            }
        }
        
        internal static string val_SPT {
            get {
                return ResourceManager.GetString("val_SPT", resourceCulture);
            }
        }
        
        internal static string val_StbPrint {
            get {
                return ResourceManager.GetString("val_StbPrint", resourceCulture);
            }
        }
        
        internal static string val_Zeb {
            get {
                return ResourceManager.GetString("val_Zeb", resourceCulture);
            }
        }
        
        internal static string WeighingPrinters {
            get {
                return ResourceManager.GetString("WeighingPrinters", resourceCulture);
            }
        }
    }
}
