/*
 * Describes a password configuration field whose schema element may carry a Symmetric flag.
 * specifyInitData reads the flag once and the type exposes it read-only. IsValid rejects empty
 * text only when the field is not nullable.
 */
using System;
using System.Xml;
using ManagedFramework;
using ManagedFramework.ConfigurationSystem;
using ManagedFramework.Sys.DataTypes;

namespace ManagedFramework.Sys.DataTypes
{
    public class PasswordType : CommonType
    {
        bool pSymmetric;

        public PasswordType()
        {
            Format_Def = string.Empty;
            Nullable_Def = true;
            DefaultValue_Def = string.Empty;
            NullValue_Def = null;

            defaultValue = DefaultValue_Def;
            format = Format_Def;
            name = "Password";
            EnumCode = CB_EnumType.Password;
            nullable = Nullable_Def;
            nullValue = NullValue_Def;
            pNativeType = typeof(string);
        }

        public string CastedDefault
        {
            // Returns and stores the raw default text with no conversion.
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        public bool Symmetric
        {
            get { return pSymmetric; }
        }

        #region CbDataXmlType Members
        public override bool IsValid(string val)
        {
            return (!string.IsNullOrEmpty(val) || nullable);
        }

        public override IType specifyInitData(XmlReader reader)
        {
            // Moves onto the Password element unless the reader starts on it, then reads Symmetric.
            if (reader.LocalName != name)
                reader.ReadToFollowing(name);
            string symmetric = reader.GetAttribute("Symmetric");
            // "true" in any letter case sets the flag. Any other text leaves it unchanged, which
            // is false on a new instance.
            if (!string.IsNullOrEmpty(symmetric) && symmetric.ToLower() == "true")
                pSymmetric = true;
            // Moves the reader past the start of the Password element.
            reader.Read();
            return this;
        }

        #endregion
    }
}
