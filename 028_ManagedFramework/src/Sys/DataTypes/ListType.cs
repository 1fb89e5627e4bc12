/*
 * Describes a configuration field whose values come from a named source, with an optional text
 * source and default. specifyInitData requires a Source attribute, reads TextSource and an
 * optional DefaultValue child. IsValid only checks emptiness against nullable.
 */
using System.Collections.Generic;
using System.Xml;
using ManagedFramework;
using ManagedFramework.ConfigurationSystem;

namespace ManagedFramework.Sys.DataTypes
{
    public class ListType : CommonType
    {
        private string pSource;
        private string pTextSource;


        public ListType()
        {
            Format_Def = "";
            Nullable_Def = true;
            DefaultValue_Def = null;
            NullValue_Def = null;

            defaultValue = DefaultValue_Def;
            format = Format_Def;
            name = "List";
            EnumCode = CB_EnumType.List;
            nullable = Nullable_Def;
            nullValue = NullValue_Def;
            pNativeType = typeof(string);
        }
        //--------------------------------------------------------
        public string Source
        {
            get { return pSource; }
            set { pSource = value; }
        }


        public string TextSource
        {
            get { return pTextSource; }
            set { pTextSource = value; }
        }

        #region CbDataXmlType Members
        public override bool  IsValid(string val)
	    {
            // Any non-empty text passes; values are not checked against the source.
            return (!string.IsNullOrEmpty(val) || nullable);
	    }

        public override IType specifyInitData(XmlReader reader)
        {
            if (reader.LocalName != name)
                reader.ReadToFollowing(name);
            // A missing or empty Source stops loading with MFException.
            pSource = reader.GetAttribute("Source");
            if (string.IsNullOrEmpty(pSource))
            {
                throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, "Source not setted");
            }
            pTextSource = reader.GetAttribute("TextSource");
            // Steps to the first child so that a DefaultValue element directly inside can be
            // detected.
            reader.Read();
            if (reader.LocalName == "DefaultValue")
            {
                defaultValue = reader.GetAttribute("Value");
                reader.Read();
                // Skips nodes until the next element or a node named like the List element.
                while (reader.NodeType != XmlNodeType.Element && reader.LocalName != name)
                    reader.Read();
            }
            return this;
        }

        #endregion

       
    }
}
