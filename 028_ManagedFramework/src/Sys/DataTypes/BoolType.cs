using System;

namespace ManagedFramework.Sys.DataTypes
{
    /// <summary>
    /// Bool data type
    /// </summary>
    public class BoolType : CommonType
    {
        /// <summary>
        /// Bool type constructor
        /// </summary>
        public BoolType()
            : base()
        {
            // The _Def fields keep the original defaults so that a failed parse of the current
            // default can fall back to them.
            Format_Def = "";
            Nullable_Def = true;
            DefaultValue_Def = "False";
            NullValue_Def = false;

            name = "Bool";
            base.EnumCode = CB_EnumType.Bool;
            format = Format_Def;
            nullable = Nullable_Def;
            defaultValue = DefaultValue_Def;
            nullValue = NullValue_Def;
            pNativeType = typeof(bool);
        }
        /// <summary>
        /// True literal expression
        /// </summary>
        public static string TrueString { get { return "True"; } }
        /// <summary>
        /// False literal expression
        /// </summary>
        public static string FalseString { get { return "False"; } }

        /// <summary>
        /// Reading never throws: an unparsable default gives the built-in False.
        /// </summary>
        public bool CastedDefault { get { return GetDefault(); } set { SetDefault(value); } }
        /// <summary>
        /// casted set default value
        /// </summary>
        private void SetDefault(bool value)
        { defaultValue = value.ToString(); }
        /// <summary>
        /// casted get default value
        /// </summary>
        private bool GetDefault()
        {
            bool val = bool.Parse(DefaultValue_Def);
            try { val = bool.Parse(defaultValue); }
            catch { }
            return val;
        }

        /// <summary>
        /// Returns if a string is a valid bool (is true or is false)
        /// </summary>
        /// <param name="val">string containing the value</param>
        /// <returns>true or false</returns>
        public override bool IsValid(string val)
        {
            // An empty value is accepted only when the type allows empty values.
            if (string.IsNullOrEmpty(val))
                return nullable;
            else
            {
                // Comparison ignores case, so "TRUE" and "false" both pass.
                string v = val.ToLower();
                return ((v == "true") || (v == "false"));
            }
        }
        /// <summary>
        /// Set type data usin xml reader
        /// </summary>
        /// <param name="reader">used reader</param>
        /// <returns>the interpreted data</returns>
        public override IType specifyInitData(System.Xml.XmlReader reader)
        {
            // Moves the reader onto this type's element if it is not already there, then steps to
            // its first child.
            if (reader.LocalName != name)
                reader.ReadToFollowing(name);
            reader.Read();
            bool defaultDone = false;
            if (reader.LocalName == "DefaultValue")
            {
                // The default is checked against the current nullable setting, before IsNull has
                // been read.
                Default = reader.GetAttribute("Value");
                if (!IsValid(Default))
                    throw(new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, string.Format("Default (bool){0}", Default)));
                defaultDone = true;
                reader.Read();
                // Skips whitespace and end tags until the next element, so the following checks
                // see the next sibling.
                while (reader.NodeType != System.Xml.XmlNodeType.Element && reader.LocalName != "Bool")
                    reader.Read();
            }
            // The next child element decides nullability: NotNull makes the type required, and
            // anything else leaves it nullable.
            if (reader.LocalName == "IsNull")
            {
                reader.Read();
                Nullable = (reader.LocalName != "NotNull");
            }
            // A nullable type with no configured default starts empty instead of with False.
            if (!defaultDone && Nullable)
            {
                base.defaultValue = "";
            }
            return this;
        }
    }
}
