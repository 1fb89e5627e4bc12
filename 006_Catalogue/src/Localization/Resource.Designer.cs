// The strongly typed resources of the catalogues (the generated file was not in the repository): the
// names the code reads, their English text in Resource.resx.
namespace Catalogue.Localization {

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resource {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("Catalogue.Localization.Resource", typeof(Resource).Assembly);
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static System.Drawing.Bitmap Base {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Base", resourceCulture); }
        }

        public static System.Drawing.Bitmap Generic {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Generic", resourceCulture); }
        }

        public static System.Drawing.Bitmap Plate {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Plate", resourceCulture); }
        }

        public static System.Drawing.Bitmap Product {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Product", resourceCulture); }
        }

        public static System.Drawing.Bitmap Users {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Users", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Layouts configuration.
        /// </summary>
        public static string cfgLayoutsConfiguration {
            get { return ResourceManager.GetString("cfgLayoutsConfiguration", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Create during weighing.
        /// </summary>
        public static string CreateInWeight {
            get { return ResourceManager.GetString("CreateInWeight", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Creates the record when a card with an unknown code is read during a weighing.
        /// </summary>
        public static string CreateInWeightHelp {
            get { return ResourceManager.GetString("CreateInWeightHelp", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Text.
        /// </summary>
        public static string column1 {
            get { return ResourceManager.GetString("column1", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Category.
        /// </summary>
        public static string column2 {
            get { return ResourceManager.GetString("column2", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Output.
        /// </summary>
        public static string column3 {
            get { return ResourceManager.GetString("column3", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enables the coefficient applied to the weight.
        /// </summary>
        public static string helpCoeff_Enabled {
            get { return ResourceManager.GetString("helpCoeff_Enabled", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enables the catalogue.
        /// </summary>
        public static string help_Enabled {
            get { return ResourceManager.GetString("help_Enabled", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows the list with or without images.
        /// </summary>
        public static string help_WindowType {
            get { return ResourceManager.GetString("help_WindowType", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Exit.
        /// </summary>
        public static string imageButtonExit {
            get { return ResourceManager.GetString("imageButtonExit", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to First.
        /// </summary>
        public static string imageButtonHome {
            get { return ResourceManager.GetString("imageButtonHome", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Last.
        /// </summary>
        public static string imageButtonLast {
            get { return ResourceManager.GetString("imageButtonLast", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Next.
        /// </summary>
        public static string imageButtonNext {
            get { return ResourceManager.GetString("imageButtonNext", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Prev.
        /// </summary>
        public static string imageButtonPrev {
            get { return ResourceManager.GetString("imageButtonPrev", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Save and exit.
        /// </summary>
        public static string imageButtonSave {
            get { return ResourceManager.GetString("imageButtonSave", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Coefficient.
        /// </summary>
        public static string sc_Coeff {
            get { return ResourceManager.GetString("sc_Coeff", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Coefficient recall.
        /// </summary>
        public static string sc_CoeffRecall {
            get { return ResourceManager.GetString("sc_CoeffRecall", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Customer recall.
        /// </summary>
        public static string sc_CustomerRecall {
            get { return ResourceManager.GetString("sc_CustomerRecall", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Customer selection.
        /// </summary>
        public static string sc_CustomerSelection {
            get { return ResourceManager.GetString("sc_CustomerSelection", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Fields.
        /// </summary>
        public static string sc_Fields {
            get { return ResourceManager.GetString("sc_Fields", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Generic recall.
        /// </summary>
        public static string sc_GenericRecall {
            get { return ResourceManager.GetString("sc_GenericRecall", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Generic selection.
        /// </summary>
        public static string sc_GenericSelection {
            get { return ResourceManager.GetString("sc_GenericSelection", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Operator recall.
        /// </summary>
        public static string sc_OperatorRecall {
            get { return ResourceManager.GetString("sc_OperatorRecall", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Plate recall.
        /// </summary>
        public static string sc_PlateRecall {
            get { return ResourceManager.GetString("sc_PlateRecall", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Plate selection.
        /// </summary>
        public static string sc_PlateSelection {
            get { return ResourceManager.GetString("sc_PlateSelection", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product recall.
        /// </summary>
        public static string sc_ProductRecall {
            get { return ResourceManager.GetString("sc_ProductRecall", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product selection.
        /// </summary>
        public static string sc_ProductSelection {
            get { return ResourceManager.GetString("sc_ProductSelection", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alphanumeric.
        /// </summary>
        public static string txt_Alphanumeric {
            get { return ResourceManager.GetString("txt_Alphanumeric", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ascending.
        /// </summary>
        public static string txt_Ascending {
            get { return ResourceManager.GetString("txt_Ascending", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Barcode filter test.
        /// </summary>
        public static string txt_BarcodeFilterTest {
            get { return ResourceManager.GetString("txt_BarcodeFilterTest", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Automatic weighing.
        /// </summary>
        public static string txt_CardAuto {
            get { return ResourceManager.GetString("txt_CardAuto", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Starts the weighing as soon as a card is read.
        /// </summary>
        public static string txt_CardAutoHelp {
            get { return ResourceManager.GetString("txt_CardAutoHelp", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tax code (plain).
        /// </summary>
        public static string txt_CardCF {
            get { return ResourceManager.GetString("txt_CardCF", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tax code (encoded).
        /// </summary>
        public static string txt_CardCFCode {
            get { return ResourceManager.GetString("txt_CardCFCode", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to CB card.
        /// </summary>
        public static string txt_CardCb {
            get { return ResourceManager.GetString("txt_CardCb", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Card code.
        /// </summary>
        public static string txt_CardCode {
            get { return ResourceManager.GetString("txt_CardCode", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Create if missing.
        /// </summary>
        public static string txt_CardCreateIfMissing {
            get { return ResourceManager.GetString("txt_CardCreateIfMissing", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Creates the record when the code read is not in the catalogue.
        /// </summary>
        public static string txt_CardCreateIfMissingHelp {
            get { return ResourceManager.GetString("txt_CardCreateIfMissingHelp", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Card encoding.
        /// </summary>
        public static string txt_CardEncoding {
            get { return ResourceManager.GetString("txt_CardEncoding", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to From.
        /// </summary>
        public static string txt_CardFrom {
            get { return ResourceManager.GetString("txt_CardFrom", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Position of the first character of the code.
        /// </summary>
        public static string txt_CardFromHelp {
            get { return ResourceManager.GetString("txt_CardFromHelp", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Initial check code.
        /// </summary>
        public static string txt_CardInitCheck {
            get { return ResourceManager.GetString("txt_CardInitCheck", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Characters the code must start with.
        /// </summary>
        public static string txt_CardInitCheckHelp {
            get { return ResourceManager.GetString("txt_CardInitCheckHelp", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Length.
        /// </summary>
        public static string txt_CardLen {
            get { return ResourceManager.GetString("txt_CardLen", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Number of characters of the code.
        /// </summary>
        public static string txt_CardLenHelp {
            get { return ResourceManager.GetString("txt_CardLenHelp", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Neutral card.
        /// </summary>
        public static string txt_CardNeutral {
            get { return ResourceManager.GetString("txt_CardNeutral", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Range.
        /// </summary>
        public static string txt_CardRange {
            get { return ResourceManager.GetString("txt_CardRange", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Takes the code from a part of the card data.
        /// </summary>
        public static string txt_CardRangeHelp {
            get { return ResourceManager.GetString("txt_CardRangeHelp", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Timeout.
        /// </summary>
        public static string txt_CardTout {
            get { return ResourceManager.GetString("txt_CardTout", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Seconds to wait for a card.
        /// </summary>
        public static string txt_CardToutHelp {
            get { return ResourceManager.GetString("txt_CardToutHelp", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to characters.
        /// </summary>
        public static string txt_Char {
            get { return ResourceManager.GetString("txt_Char", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        public static string txt_Close {
            get { return ResourceManager.GetString("txt_Close", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Code.
        /// </summary>
        public static string txt_Code {
            get { return ResourceManager.GetString("txt_Code", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Code and description.
        /// </summary>
        public static string txt_CodeDescView {
            get { return ResourceManager.GetString("txt_CodeDescView", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Code.
        /// </summary>
        public static string txt_CodeSorting {
            get { return ResourceManager.GetString("txt_CodeSorting", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Code type.
        /// </summary>
        public static string txt_CodeType {
            get { return ResourceManager.GetString("txt_CodeType", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Kind of code read from the card.
        /// </summary>
        public static string txt_CodeTypeHelp {
            get { return ResourceManager.GetString("txt_CodeTypeHelp", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Code.
        /// </summary>
        public static string txt_CodeView {
            get { return ResourceManager.GetString("txt_CodeView", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Coefficient.
        /// </summary>
        public static string txt_Coeff {
            get { return ResourceManager.GetString("txt_Coeff", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Code.
        /// </summary>
        public static string txt_CoeffCode {
            get { return ResourceManager.GetString("txt_CoeffCode", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete coefficient.
        /// </summary>
        public static string txt_CoeffDelete {
            get { return ResourceManager.GetString("txt_CoeffDelete", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to New coefficient.
        /// </summary>
        public static string txt_CoeffInsert {
            get { return ResourceManager.GetString("txt_CoeffInsert", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Modify coefficient.
        /// </summary>
        public static string txt_CoeffModify {
            get { return ResourceManager.GetString("txt_CoeffModify", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Division.
        /// </summary>
        public static string txt_CoeffOpDiv {
            get { return ResourceManager.GetString("txt_CoeffOpDiv", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Multiplication.
        /// </summary>
        public static string txt_CoeffOpMulti {
            get { return ResourceManager.GetString("txt_CoeffOpMulti", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Operation.
        /// </summary>
        public static string txt_CoeffOperation {
            get { return ResourceManager.GetString("txt_CoeffOperation", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Print coefficients.
        /// </summary>
        public static string txt_CoeffPrint {
            get { return ResourceManager.GetString("txt_CoeffPrint", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Round.
        /// </summary>
        public static string txt_CoeffRound {
            get { return ResourceManager.GetString("txt_CoeffRound", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Search coefficient.
        /// </summary>
        public static string txt_CoeffSearch {
            get { return ResourceManager.GetString("txt_CoeffSearch", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Coefficient selection.
        /// </summary>
        public static string txt_CoeffSelection {
            get { return ResourceManager.GetString("txt_CoeffSelection", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sort coefficients.
        /// </summary>
        public static string txt_CoeffSort {
            get { return ResourceManager.GetString("txt_CoeffSort", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to COEFFICIENTS.
        /// </summary>
        public static string txt_CoeffTable {
            get { return ResourceManager.GetString("txt_CoeffTable", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        public static string txt_CoeffValue {
            get { return ResourceManager.GetString("txt_CoeffValue", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Custom result header.
        /// </summary>
        public static string txt_CustomResultHeader {
            get { return ResourceManager.GetString("txt_CustomResultHeader", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Custom header.
        /// </summary>
        public static string txt_CustomTextHeader {
            get { return ResourceManager.GetString("txt_CustomTextHeader", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Customer.
        /// </summary>
        public static string txt_Customer {
            get { return ResourceManager.GetString("txt_Customer", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Customer code.
        /// </summary>
        public static string txt_CustomerCode {
            get { return ResourceManager.GetString("txt_CustomerCode", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Customer description.
        /// </summary>
        public static string txt_CustomerDescrption {
            get { return ResourceManager.GetString("txt_CustomerDescrption", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Customer image.
        /// </summary>
        public static string txt_CustomerImage {
            get { return ResourceManager.GetString("txt_CustomerImage", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Default search keyboard.
        /// </summary>
        public static string txt_DefaultSearchKeyboard {
            get { return ResourceManager.GetString("txt_DefaultSearchKeyboard", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Default sorting.
        /// </summary>
        public static string txt_DefaultSorting {
            get { return ResourceManager.GetString("txt_DefaultSorting", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Default sorting order.
        /// </summary>
        public static string txt_DefaultTypeSorting {
            get { return ResourceManager.GetString("txt_DefaultTypeSorting", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Default view.
        /// </summary>
        public static string txt_DefaultView {
            get { return ResourceManager.GetString("txt_DefaultView", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string txt_Delete {
            get { return ResourceManager.GetString("txt_Delete", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string txt_Desc {
            get { return ResourceManager.GetString("txt_Desc", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string txt_DescSorting {
            get { return ResourceManager.GetString("txt_DescSorting", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string txt_DescView {
            get { return ResourceManager.GetString("txt_DescView", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Descending.
        /// </summary>
        public static string txt_Descending {
            get { return ResourceManager.GetString("txt_Descending", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enabled.
        /// </summary>
        public static string txt_Enable {
            get { return ResourceManager.GetString("txt_Enable", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Field.
        /// </summary>
        public static string txt_Field {
            get { return ResourceManager.GetString("txt_Field", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Field 1.
        /// </summary>
        public static string txt_Field1 {
            get { return ResourceManager.GetString("txt_Field1", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Field 2.
        /// </summary>
        public static string txt_Field2 {
            get { return ResourceManager.GetString("txt_Field2", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Field 3.
        /// </summary>
        public static string txt_Field3 {
            get { return ResourceManager.GetString("txt_Field3", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Field 4.
        /// </summary>
        public static string txt_Field4 {
            get { return ResourceManager.GetString("txt_Field4", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Field 5.
        /// </summary>
        public static string txt_Field5 {
            get { return ResourceManager.GetString("txt_Field5", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Field 6.
        /// </summary>
        public static string txt_Field6 {
            get { return ResourceManager.GetString("txt_Field6", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Field 7.
        /// </summary>
        public static string txt_Field7 {
            get { return ResourceManager.GetString("txt_Field7", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to FIELD.
        /// </summary>
        public static string txt_FieldTable {
            get { return ResourceManager.GetString("txt_FieldTable", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Fields.
        /// </summary>
        public static string txt_Fields {
            get { return ResourceManager.GetString("txt_Fields", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Filter.
        /// </summary>
        public static string txt_Filter {
            get { return ResourceManager.GetString("txt_Filter", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to for.
        /// </summary>
        public static string txt_For {
            get { return ResourceManager.GetString("txt_For", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Generic.
        /// </summary>
        public static string txt_Generic {
            get { return ResourceManager.GetString("txt_Generic", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Image.
        /// </summary>
        public static string txt_Img {
            get { return ResourceManager.GetString("txt_Img", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Immediate search.
        /// </summary>
        public static string txt_ImmediateSearch {
            get { return ResourceManager.GetString("txt_ImmediateSearch", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Link type.
        /// </summary>
        public static string txt_LinkType {
            get { return ResourceManager.GetString("txt_LinkType", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Catalogue the card code is linked to.
        /// </summary>
        public static string txt_LinkTypeHelp {
            get { return ResourceManager.GetString("txt_LinkTypeHelp", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to no custom filter.
        /// </summary>
        public static string txt_NoCustomFilter {
            get { return ResourceManager.GetString("txt_NoCustomFilter", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Non-compliant badge.
        /// </summary>
        public static string txt_NonCompliantBadge {
            get { return ResourceManager.GetString("txt_NonCompliantBadge", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to not testable.
        /// </summary>
        public static string txt_NotTestable {
            get { return ResourceManager.GetString("txt_NotTestable", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Numeric.
        /// </summary>
        public static string txt_Numeric {
            get { return ResourceManager.GetString("txt_Numeric", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Parameters changed. Save them?.
        /// </summary>
        public static string txt_ParamChanged {
            get { return ResourceManager.GetString("txt_ParamChanged", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Plate.
        /// </summary>
        public static string txt_Plate {
            get { return ResourceManager.GetString("txt_Plate", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Plate code.
        /// </summary>
        public static string txt_PlateCode {
            get { return ResourceManager.GetString("txt_PlateCode", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Plate description.
        /// </summary>
        public static string txt_PlateDescrption {
            get { return ResourceManager.GetString("txt_PlateDescrption", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Plate image.
        /// </summary>
        public static string txt_PlateImage {
            get { return ResourceManager.GetString("txt_PlateImage", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Print.
        /// </summary>
        public static string txt_Print {
            get { return ResourceManager.GetString("txt_Print", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Print text always.
        /// </summary>
        public static string txt_PrintTextAlways {
            get { return ResourceManager.GetString("txt_PrintTextAlways", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to PRINTER ERRORS.
        /// </summary>
        public static string txt_PrinterErrorManager {
            get { return ResourceManager.GetString("txt_PrinterErrorManager", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product.
        /// </summary>
        public static string txt_Product {
            get { return ResourceManager.GetString("txt_Product", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product code.
        /// </summary>
        public static string txt_ProductCode {
            get { return ResourceManager.GetString("txt_ProductCode", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Coefficient code.
        /// </summary>
        public static string txt_ProductCoeffCode {
            get { return ResourceManager.GetString("txt_ProductCoeffCode", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product description.
        /// </summary>
        public static string txt_ProductDescrption {
            get { return ResourceManager.GetString("txt_ProductDescrption", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product image.
        /// </summary>
        public static string txt_ProductImage {
            get { return ResourceManager.GetString("txt_ProductImage", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Requested field.
        /// </summary>
        public static string txt_RequestedField {
            get { return ResourceManager.GetString("txt_RequestedField", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Result.
        /// </summary>
        public static string txt_Result {
            get { return ResourceManager.GetString("txt_Result", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Save and exit.
        /// </summary>
        public static string txt_SaveAndExit {
            get { return ResourceManager.GetString("txt_SaveAndExit", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to SCALE ERRORS.
        /// </summary>
        public static string txt_ScaleErrorManager {
            get { return ResourceManager.GetString("txt_ScaleErrorManager", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selected code type.
        /// </summary>
        public static string txt_SelectedCodeType {
            get { return ResourceManager.GetString("txt_SelectedCodeType", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selection.
        /// </summary>
        public static string txt_Selection {
            get { return ResourceManager.GetString("txt_Selection", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Always.
        /// </summary>
        public static string txt_SelectionAlways {
            get { return ResourceManager.GetString("txt_SelectionAlways", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Input.
        /// </summary>
        public static string txt_SelectionInput {
            get { return ResourceManager.GetString("txt_SelectionInput", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        public static string txt_SelectionNo {
            get { return ResourceManager.GetString("txt_SelectionNo", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Output.
        /// </summary>
        public static string txt_SelectionOutput {
            get { return ResourceManager.GetString("txt_SelectionOutput", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Text.
        /// </summary>
        public static string txt_Text {
            get { return ResourceManager.GetString("txt_Text", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Text maximum length.
        /// </summary>
        public static string txt_TextFieldMaxLength {
            get { return ResourceManager.GetString("txt_TextFieldMaxLength", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to User code.
        /// </summary>
        public static string txt_UserCode {
            get { return ResourceManager.GetString("txt_UserCode", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        public static string txt_Value {
            get { return ResourceManager.GetString("txt_Value", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Value maximum length.
        /// </summary>
        public static string txt_ValueFieldMaxLength {
            get { return ResourceManager.GetString("txt_ValueFieldMaxLength", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Window type.
        /// </summary>
        public static string txt_WindowType {
            get { return ResourceManager.GetString("txt_WindowType", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Standard.
        /// </summary>
        public static string txt_WindowTypeStandard {
            get { return ResourceManager.GetString("txt_WindowTypeStandard", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to With images.
        /// </summary>
        public static string txt_WindowTypeWithImg {
            get { return ResourceManager.GetString("txt_WindowTypeWithImg", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Card.
        /// </summary>
        public static string uiButtonCard {
            get { return ResourceManager.GetString("uiButtonCard", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        public static string uiButtonClose {
            get { return ResourceManager.GetString("uiButtonClose", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Printer.
        /// </summary>
        public static string uiButtonPrinter {
            get { return ResourceManager.GetString("uiButtonPrinter", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Save and exit.
        /// </summary>
        public static string uiButtonSaveExit {
            get { return ResourceManager.GetString("uiButtonSaveExit", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scale.
        /// </summary>
        public static string uiButtonScale {
            get { return ResourceManager.GetString("uiButtonScale", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to ERROR MANAGER.
        /// </summary>
        public static string uiLabelCaption {
            get { return ResourceManager.GetString("uiLabelCaption", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Code.
        /// </summary>
        public static string uiLabelCode {
            get { return ResourceManager.GetString("uiLabelCode", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string uiLabelDelete {
            get { return ResourceManager.GetString("uiLabelDelete", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Print.
        /// </summary>
        public static string uiLabelPrint {
            get { return ResourceManager.GetString("uiLabelPrint", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Text.
        /// </summary>
        public static string uiLabelText {
            get { return ResourceManager.GetString("uiLabelText", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        public static string uiLabelValue {
            get { return ResourceManager.GetString("uiLabelValue", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Always.
        /// </summary>
        public static string uiRadioButtonPrintAlways {
            get { return ResourceManager.GetString("uiRadioButtonPrintAlways", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to First weighing.
        /// </summary>
        public static string uiRadioButtonPrintFirstWeighing {
            get { return ResourceManager.GetString("uiRadioButtonPrintFirstWeighing", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Never.
        /// </summary>
        public static string uiRadioButtonPrintNever {
            get { return ResourceManager.GetString("uiRadioButtonPrintNever", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Second weighing.
        /// </summary>
        public static string uiRadioButtonPrintSecondWeighing {
            get { return ResourceManager.GetString("uiRadioButtonPrintSecondWeighing", resourceCulture); }
        }
    }
}
