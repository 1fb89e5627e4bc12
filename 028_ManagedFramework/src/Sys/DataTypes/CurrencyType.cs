/*
 * Describes a currency field as a decimal-based type whose values travel as strings: the
 * constructor reuses the decimal defaults, then switches the type code and native type to string.
 * The XML loader reads optional child elements of the Currency tag in a fixed order (Boundary,
 * DefaultValue, InitNumDecimal, InitRound, InitDecimalSeparator, InitUDM, IsNull). Amounts are
 * parsed through the currency converters. It rejects inverted bounds, an out-of-range default, and
 * a separator other than dot or comma. The bounds must be loaded before the default is checked,
 * and the fixed reading order makes this happen.
 */
using System;
using System.Xml;
using ManagedFramework.Utility;

namespace ManagedFramework.Sys.DataTypes
{
    /// <summary>
    /// Currency data type
    /// </summary>
    public class CurrencyType : DecimalType
    {
        // type data
        private string initUDM;
        // default type data
        /// <summary>
        /// default UDM
        /// </summary>
        protected string InitUDM_Def = "";

        /// <summary>
        /// currency type 
        /// </summary>
        public CurrencyType()
            : base()
        {
            // The base constructor has already run with the decimal defaults; this reassigns the
            // separator default before it is copied into the live value below.
            InitDecimalSeparator_Def = ".";

            // Copying the inherited defaults through the properties keeps Min at 0 and Max at
            // 100000 unless the XML overrides them.
            Min = Min_Def;
            Max = Max_Def;

            format = Format_Def;
            nullable = Nullable_Def;
            defaultValue = DefaultValue_Def;
            name = "Currency";
            InitNumDecimal = InitNumDecimal_Def;
            InitRound = InitRound_Def;
            InitDecimalSeparator = InitDecimalSeparator_Def;
            InitUDM = InitUDM_Def;
            // Currency values are carried as strings, so the type code and native type are string,
            // and the null value becomes null instead of the decimal zero set by the base
            // constructor.
            base.EnumCode = CB_EnumType.String;
            pNativeType = typeof(string);
            nullValue = null;
        }

        /// <summary>
        /// Get UDM of currency when initializated
        /// </summary>
        public string InitUDM { get { return initUDM; } set { initUDM = value; } }
        /// <summary>
        /// True once InitUDM differs from the empty default, for example after an InitUDM element
        /// is loaded; a missing Value attribute stores null, which also counts as changed.
        /// </summary>
        public bool InitUDMChanged { get { return (InitUDM != InitUDM_Def); } }



        /// <summary>
        /// Set type data usin xml reader
        /// </summary>
        /// <param name="reader">used reader</param>
        /// <returns>the interpreted data</returns>
        public override IType specifyInitData(XmlReader reader)
        {
            // move reader to type tag
            if (reader.LocalName != name)
                reader.ReadToFollowing(name);
            // Steps from the Currency tag onto its first child node; each block below tests that
            // node's name and only consumes it when it matches.
            reader.Read();

            string value;
            // Boundary is optional, and a missing Min or Max attribute leaves that bound at its
            // current value, so Min="5" alone keeps Max at 100000.
            if (reader.LocalName == "Boundary")
            {
                value = reader.GetAttribute("Min");
                if (!(value == null))
                {
                    try
                    { Min = CustomConvert.ToDecimalCurrency(value); }
                    catch
                    { throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" (Currency) Min={0} ", value))); }
                }
                value = reader.GetAttribute("Max");
                if (!(value == null))
                {
                    try
                    { Max = CustomConvert.ToDecimalCurrency(value); }
                    catch
                    { throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" (Currency) Max={0} ", value))); }
                }
                // allows min==max
                if (Max < Min)
                    throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" (Currency) Boundary MIN={0} MAX={1} ", Min, Max)));
                // Advances past the Boundary node and any following non-element nodes so the next
                // test sees the next element.
                reader.Read();
                while (reader.NodeType != System.Xml.XmlNodeType.Element && reader.LocalName != Name)
                    reader.Read();
            }
            bool defaultDone = false;
            if (reader.LocalName == "DefaultValue")
            {
                // The default is range-checked against whatever bounds are set at this point: the
                // loaded ones if Boundary came first, otherwise 0 to 100000, so a default of
                // 200000 with no Boundary element is rejected.
                defaultValue = reader.GetAttribute("Value");
                defaultDone = true;
                decimal df;
                try
                { df = CustomConvert.ToDecimalCurrency(defaultValue); }
                catch
                { throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" (Currency) DefaultValue={0}", defaultValue))); }
                if (df < Min)
                    throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" (Currency) DefaultValue={0} MIN={1}", defaultValue, Min)));
                if (df > Max)
                    throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" (Currency) DefaultValue={0} MAX={1}", defaultValue, Max)));
                reader.Read();
                while (reader.NodeType != System.Xml.XmlNodeType.Element && reader.LocalName != Name)
                    reader.Read();
            }
            if (reader.LocalName == "InitNumDecimal")
            {
                try
                { InitNumDecimal = int.Parse(reader.GetAttribute("Value")); }
                catch
                { throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" (Currency) InitNumDecimal={0} ", reader.GetAttribute("Value")))); }
                reader.Read();
                while (reader.NodeType != System.Xml.XmlNodeType.Element && reader.LocalName != Name)
                    reader.Read();
            }
            if (reader.LocalName == "InitRound")
            {
                // Unlike the decimal loader, the rounding value goes through the currency
                // converter instead of float.Parse.
                try
                { InitRound = CustomConvert.ToSingleCurrency(reader.GetAttribute("Value")); }
                catch
                { throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" (Currency) InitRound={0} ", reader.GetAttribute("Value")))); }
                reader.Read();
                while (reader.NodeType != System.Xml.XmlNodeType.Element && reader.LocalName != Name)
                    reader.Read();
            }
            if (reader.LocalName == "InitDecimalSeparator")
            {
                InitDecimalSeparator = reader.GetAttribute("Value");
                if ((InitDecimalSeparator != ".") && (InitDecimalSeparator != ","))
                    throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" (Currency) InitDecimalSeparator=\"{0}\"", InitDecimalSeparator)));
                reader.Read();
                while (reader.NodeType != System.Xml.XmlNodeType.Element && reader.LocalName != Name)
                    reader.Read();
            }
            if (reader.LocalName == "InitUDM")
            {
                // The unit value is stored as given, with no validation.
                InitUDM = reader.GetAttribute("Value");
                reader.Read();
                while (reader.NodeType != System.Xml.XmlNodeType.Element && reader.LocalName != Name)
                    reader.Read();
            }
            // Only the name of the node after IsNull matters: NotNull makes the type non-nullable,
            // and any other name makes it nullable.
            if (reader.LocalName == "IsNull")
            {
                reader.Read();
                if (reader.LocalName == "NotNull")
                    Nullable = false;
                else
                    Nullable = true;
            }
            // A nullable currency with no DefaultValue element gets an empty default instead of
            // the inherited "0".
            if (!defaultDone && Nullable)
            {
                defaultValue = "";
            }
            return this;
        }
    }
}
