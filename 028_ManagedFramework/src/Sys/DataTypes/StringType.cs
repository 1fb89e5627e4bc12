/*
 * Describes a text field whose only constraint is a maximum length, where -1 means no limit,
 * together with a date field that reuses it with the short date format. IsValid accepts empty text
 * only for nullable types and otherwise compares the character count with the limit. The XML
 * loader requires a Len element unless a length was passed to the constructor. It then reads
 * optional DefaultValue and IsNull elements, in that order.
 */
using System;
using ManagedFramework.Utility;
using System.Xml;

namespace ManagedFramework.Sys.DataTypes
{
    /// <summary>
    /// String data type
    /// </summary>
    public class StringType : CommonType
    {
        /// <summary>
        /// -1 is the no-limit marker checked by both IsValid and the loader.
        /// </summary>
        private int length = -1;

        public StringType()
            :base()
        {
            Format_Def = "";
            Nullable_Def = true;
            DefaultValue_Def = null;
            NullValue_Def = null;

            defaultValue = DefaultValue_Def;
            format = Format_Def;
            name = "String";
            base.EnumCode = CB_EnumType.String;
            nullable = Nullable_Def;
            nullValue = NullValue_Def;
            pNativeType = typeof(string);
        }


        /// <summary>
        /// string length initilizator
        /// </summary>
        public StringType(int stringLength) : this()
        {
            // Runs after the parameterless constructor, so all the other defaults are already set.
            length = stringLength;
        }

        /// <summary>
        /// returns string length
        /// </summary>
        public int Length { get { return length; } set { length = value; } }
        public string CastedDefault { get { return defaultValue; } set { defaultValue = value; } }


        /// <summary>
        /// Checks if val is a valid StringType
        /// </summary>
        /// <param name="val">string</param>
        /// <returns>true or false</returns>
        public override bool IsValid(string val)
        {
            // With Length 10, "abc" is valid and an eleven-character string is not; with -1, any
            // non-empty string is valid.
            if (String.IsNullOrEmpty(val))
                return nullable;
            else
                if (length == -1)
                    return true;
                else
                    return (val.Length <= length);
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
            reader.Read();

            // Len must be the first child. If it is absent and the constructor set no length,
            // loading fails.
            if (reader.LocalName == "Len")
            {
                try
                { length = Int32.Parse(reader.GetAttribute("Value")); }
                catch
                { throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, String.Format("Length (String){0}", reader.GetAttribute("Value")))); }
                reader.Read();
                while (reader.NodeType != System.Xml.XmlNodeType.Element && reader.LocalName != name)
                    reader.Read();
            }
            else if (length == -1)
                throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, "Length not setted"));

            if (reader.LocalName == "DefaultValue")
            {
                defaultValue = reader.GetAttribute("Value");
                // The default is checked against the length just loaded, so a 12-character default
                // with Len 10 is rejected.
                if (defaultValue.Length > Length)
                    throw (new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, String.Format("(String) Default=\"{0}\" - MaxLength={1} ", defaultValue, length)));
                reader.Read();
                while (reader.NodeType != System.Xml.XmlNodeType.Element && reader.LocalName != name)
                    reader.Read();
            }
            if (reader.LocalName == "IsNull")
            {
                // After reading the nullability marker, this block advances past that node as
                // well, leaving the reader on the next element.
                reader.Read();
                Nullable = (reader.LocalName != "NotNull");

                reader.Read();
                while (reader.NodeType != System.Xml.XmlNodeType.Element && reader.LocalName != name)
                    reader.Read();
            }
            return this;
        }
    }

    /// <summary>
    /// DateType keeps StringType's length rule and loader and changes only the name, the type code
    /// and the format, which becomes the short date pattern "d". DataTypeManager.GetType names it
    /// Date through its second chain of tests.
    /// </summary>
    public class DateType : StringType
    {
        public DateType()
            : base()
        {
            Format_Def = "d";
            DefaultValue_Def = null;

            name = "Date";
            base.EnumCode = CB_EnumType.Date;
            format = Format_Def;
            nullable = Nullable_Def;
            defaultValue = DefaultValue_Def;
            nullValue = NullValue_Def;
            pNativeType = typeof(string);
        }
    }
}
