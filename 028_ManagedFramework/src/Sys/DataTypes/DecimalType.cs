/*
 * Describes a decimal field with inclusive bounds plus settings for the initial number of
 * decimals, rounding and separator. Each setting is paired with a default, so the Changed
 * properties can report which ones differ. IsValid checks text values, and CastedDefault reads and
 * writes the stored default using the shared number format. The XML loader reads optional children
 * of the Decimal tag in a fixed order. It rejects unparsable numbers, inverted bounds, an
 * out-of-range default and separators other than dot or comma.
 */
using System;
using ManagedFramework.Utility;
using System.Xml;

namespace ManagedFramework.Sys.DataTypes
{
    /// <summary>
    /// decimal data type
    /// </summary>
    public class DecimalType : CommonType
    {
        //values
        private decimal min;
        private decimal max;
        private int initNumDecimal;
        private float initRound;
        private string initDecimalSeparator;

        //default values
        protected decimal Min_Def;
        /// <summary>
        /// Min_Def is left at zero, so the default range is 0 to 100000, and a negative value is
        /// invalid unless a Boundary element lowers Min.
        /// </summary>
        protected decimal Max_Def = decimal.Parse("100000");
        protected string InitDecimalSeparator_Def = ".";
        protected int InitNumDecimal_Def = 1;
        protected float InitRound_Def = 1F;
        /// <summary>
        /// This decimal constructor takes the low, middle and high 32-bit parts, a sign and a
        /// scale. The value 1 with scale 1 is 1 / 10, so the increment is 0.1.
        /// </summary>
        protected decimal increment = new decimal(1, 0, 0, false, 1);

        /// <summary>
        /// decimal type constructor
        /// </summary>
        public DecimalType()
            : base()
        {
            Format_Def = "";
            Nullable_Def = true;
            DefaultValue_Def = "0";
            NullValue_Def = new decimal(0);

            // Live values start as copies of the defaults, so every Changed property reads false
            // on a new instance.
            min = Min_Def;
            max = Max_Def;

            format = Format_Def;
            nullable = Nullable_Def;
            defaultValue = DefaultValue_Def;
            name = "Decimal";
            base.EnumCode = CB_EnumType.Decimal;
            initNumDecimal = InitNumDecimal_Def;
            initRound = InitRound_Def;
            initDecimalSeparator = InitDecimalSeparator_Def;
            nullValue = NullValue_Def;
            pNativeType = typeof(decimal);
        }


        /// <summary>
        /// Get and set the increment data member.
        /// </summary>
        public decimal Increment { get { return this.increment; } set { this.increment = value; } }
        /// <summary>
        /// Get the minimum value
        /// </summary>
        public decimal Min { get { return min; } set { min = value; } }
        /// <summary>
        /// Get the maximum value
        /// </summary>
        public decimal Max { get { return max; } set { max = value; } }
        /// <summary>
        /// Get number of decimal of Decimal when initializated
        /// </summary>
        public int InitNumDecimal { get { return initNumDecimal; } set { initNumDecimal = value; } }
        /// <summary>
        /// Get float round of Decimal when initializated        
        /// </summary>
        public float InitRound { get { return initRound; } set { initRound = value; } }
        /// <summary>
        /// Get the decimal separator of DecimalType when initializated
        /// </summary>
        public string InitDecimalSeparator { get { return initDecimalSeparator; } set { initDecimalSeparator = value; } }


        /// <summary>
        /// Each Changed property compares the live value with its default; for example, loading
        /// Max="500" makes MaxChanged true while MinChanged stays false.
        /// </summary>
        public bool MinChanged { get { return (min != Min_Def); } }
        public bool MaxChanged { get { return (max != Max_Def); } }
        public bool InitDecimalSeparatorChanged { get { return (initDecimalSeparator != InitDecimalSeparator_Def); } }
        public bool InitNumDecimalChanged { get { return (initNumDecimal != InitNumDecimal_Def); } }
        /// <summary>
        /// InitRound is compared as a float using exact equality.
        /// </summary>
        public bool InitRoundChanged { get { return (initRound != InitRound_Def); } }

        public decimal CastedDefault { get { return GetDefault(); } set { SetDefault(value); } }
        /// <summary>
        /// Written with the shared number format so that GetDefault, which parses with the same
        /// format, can read it back.
        /// </summary>
        private void SetDefault(decimal value)
        { defaultValue = value.ToString(numberFormat); }
        private decimal GetDefault()
        {
            // The fallback comes from the built-in "0". If the stored default is empty, as it is
            // for a nullable type loaded without DefaultValue, or is otherwise unparsable, the
            // getter returns 0 instead of throwing.
            decimal val = decimal.Parse(DefaultValue_Def);
            try { val = decimal.Parse(defaultValue, numberFormat); }
            catch { }
            return val;
        }


        public override bool IsValid(string val)
        {
            // An empty or null string is valid exactly when the type is nullable.
            if (string.IsNullOrEmpty(val))
                return nullable;
            else
            {
                decimal n;
                // Any exception from the converter makes the text invalid. A parsed value outside
                // the inclusive range, such as -1 with the default Min of 0, is also invalid.
                try
                { n = CustomConvert.ToDecimalNumber(val); }
                catch
                { return false; }
                if ((n < min) || (n > max))
                    return false;
            }
            return true;
        }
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
            // Moves from the Decimal tag onto its first child. Each element below is optional but
            // is recognised only in this order, because each test looks at the node left behind by
            // the previous block.
            reader.Read();

            string value;
            if (reader.LocalName == "Boundary")
            {
                value = reader.GetAttribute("Min");
                if (!(value == null))
                {
                    try
                    { Min = decimal.Parse(value, numberFormat); }
                    catch
                    { throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" (Decimal) Min={0} ", value))); }
                }
                // Both bounds are parsed with numberFormat. After they are read, a Max below Min
                // is rejected, while equal bounds are accepted.
                value = reader.GetAttribute("Max");
                if (!(value == null))
                {
                    try
                    { Max = decimal.Parse(value, numberFormat); }
                    catch
                    { throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" (Decimal) Max={0} ", value))); }
                }
                // allows min==max
                if (Max < Min)
                    throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" (Decimal) Boundary MIN={0} MAX={1} ", Min, Max)));
                reader.Read();
                while (reader.NodeType != System.Xml.XmlNodeType.Element && reader.LocalName != Name)
                    reader.Read();
            }
            bool defaultDone = false;
            if (reader.LocalName == "DefaultValue")
            {
                // The default is kept as text and checked against the bounds already in force;
                // these are the loaded bounds only because Boundary is read first.
                defaultValue = reader.GetAttribute("Value");
                defaultDone = true;
                decimal df;
                try
                { df = decimal.Parse(defaultValue, numberFormat); }
                catch
                { throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" (Decimal) DefaultValue={0} ", defaultValue))); }
                if (df < Min)
                    throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" (Decimal) DefaultValue={0} MIN={1} ", defaultValue, Min)));
                if (df > Max)
                    throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" (Decimal) DefaultValue={0} MAX={1} ", defaultValue, Max)));
                reader.Read();
                while (reader.NodeType != System.Xml.XmlNodeType.Element && reader.LocalName != Name)
                    reader.Read();
            }
            if (reader.LocalName == "InitNumDecimal")
            {
                try
                { InitNumDecimal = int.Parse(reader.GetAttribute("Value")); }
                catch
                { throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" (Decimal) InitNumDecimal={0}", reader.GetAttribute("Value")))); }
                reader.Read();
                while (reader.NodeType != System.Xml.XmlNodeType.Element && reader.LocalName != Name)
                    reader.Read();
            }
            if (reader.LocalName == "InitRound")
            {
                // float.Parse without a format provider uses the current culture, unlike the
                // bounds and the default, which use numberFormat.
                try
                { InitRound = float.Parse(reader.GetAttribute("Value")); }
                catch
                { throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" (Decimal) InitRound={0}", reader.GetAttribute("Value")))); }
                reader.Read();
                while (reader.NodeType != System.Xml.XmlNodeType.Element && reader.LocalName != Name)
                    reader.Read();
            }
            if (reader.LocalName == "InitDecimalSeparator")
            {
                InitDecimalSeparator = reader.GetAttribute("Value");
                // Only a single dot or a single comma is accepted; an empty or missing value fails
                // this test and stops the load.
                if ((InitDecimalSeparator != ".") && (InitDecimalSeparator != ","))
                    throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format(" (Decimal) InitDecimalSeparator=\"{0}\"", InitDecimalSeparator)));
                reader.Read();
                while (reader.NodeType != System.Xml.XmlNodeType.Element && reader.LocalName != Name)
                    reader.Read();
            }
            if (reader.LocalName == "IsNull")
            {
                reader.Read();
                // Only the name of the node after IsNull matters: NotNull makes the type
                // non-nullable, and anything else makes it nullable.
                if (reader.LocalName == "NotNull")
                    Nullable = false;
                else
                    Nullable = true;
            }
            // Without a DefaultValue element, a nullable decimal ends with an empty default
            // instead of "0", so CastedDefault then falls back to 0.
            if (!defaultDone && Nullable)
            {
                defaultValue = "";
            }
            return this;
        }
    }
}
