/*
 * Models a configuration field limited to a list of allowed strings. specifyInitData either reads
 * that list from inline Item elements, with optional resource-translated captions, or records a
 * Source expression to resolve later. AddConfigType then registers a lookup table for the list, a
 * data column for the field and a relation between them in the configuration DataSet. IsValid
 * accepts only values present in Items, plus empty text when the field is nullable. MaxLength
 * tracks the longest item value seen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using ManagedFramework;
using ManagedFramework.ConfigurationSystem;
using ManagedFramework.Utility;
using ManagedFramework.Sys.DataTypes;

namespace ManagedFramework.Sys.DataTypes
{
    /// <summary>
    /// Pairs a stored value with its display caption. Only the caption can change after
    /// construction, and ToString returns the stored value, not the caption.
    /// </summary>
    public class EnumItem
    {
        public EnumItem(string Value, string Translation)
        {
            this.Value = Value;
            this.Translated = Translation;
        }

        public string Value { get; private set; }
        public string Translated { get; set; }

        public override string ToString()
        {
            return Value;
        }
    }

    public class EnumType : CommonType
    {
        /// <summary>
        /// Empty means the items are inline. Otherwise it holds either a "FUNCTION::" expression
        /// resolved through RetrieveResource or the name of an existing table in the configuration
        /// DataSet.
        /// </summary>
        private string enumSource;
        private List<EnumItem> list = new List<EnumItem>();
        /// <summary>
        /// Stays -1 until an item value is measured, so an enum with no items reports -1.
        /// </summary>
        private int maxLength = -1;

        public EnumType()
        {
            Format_Def = "";
            Nullable_Def = true;
            DefaultValue_Def = "0";
            NullValue_Def = null;

            defaultValue = DefaultValue_Def;
            format = Format_Def;
            Name = "Enum";
            EnumCode = CB_EnumType.Enum;
            Nullable = Nullable_Def;
            enumSource = string.Empty;
            nullValue = NullValue_Def;
            pNativeType = typeof(string);
        }

        //-------------------------------------------------------
        public List<EnumItem> Items
        {
            get { return list; }
        }

        public string EnumSource
        {
            get { return enumSource; }
            set { enumSource = value; }
        }

        public int MaxLength
        {
            get { return maxLength; }
        }

        public bool EnumSourceChanged
        {
            // True for any non-empty source, whether it is a function expression or a table name.
            get { return !string.IsNullOrEmpty(enumSource); }
        }

        public override bool IsValid(string val)
        {
            if (string.IsNullOrEmpty(val) && Nullable) return true;
            // The comparison is exact and case-sensitive. When the field is not nullable, empty
            // text passes only if an item with an empty value exists.
            return list.Any(item => item.Value == val);
        }

        public override IType specifyInitData(XmlReader reader)
        {
            // Moves forward to the element named by name unless the reader is already on it, so
            // the attributes are read from that element.
            if (reader.LocalName != name)
                reader.ReadToFollowing(name);
            string sourceExpresion = reader.GetAttribute("Source");
            if (sourceExpresion != null)
                EnumSource = sourceExpresion;
            else
                EnumSource = string.Empty;
            if (reader.LocalName != name)
                reader.ReadToFollowing(name);
            // Steps from the enum element to its first child. The loop then consumes consecutive
            // Item nodes, skipping their end tags, and stops at the first node with another name.
            reader.Read();
            while (reader.LocalName == "Item")
            {
                if (reader.NodeType != XmlNodeType.EndElement)
                {
                    string val = reader.GetAttribute("Value");
                    // Example: items "A" and "BCD" leave maxLength at 3.
                    if (val.Length > maxLength)
                        maxLength = val.Length;
                    string translated = reader.GetAttribute("Translate");
                    if (!string.IsNullOrEmpty(translated))
                        translated = (string)RetrieveResource.Instance.TryRetrieveObject(translated);
                    if (string.IsNullOrEmpty(translated))
                        translated = val;
                    EnumItem item = new EnumItem(val, translated);
                    list.Add(item);
                }
                reader.Read();
            }
            if (reader.LocalName == "DefaultValue")
            {
                defaultValue = reader.GetAttribute("Value");
                // This check runs only for inline lists, because items from a Source are not
                // loaded until AddConfigType. The empty item is not yet inserted at this point, so
                // an empty default passes here only through Nullable.
                if (EnumSource == string.Empty && !IsValid(defaultValue)) //if it is not fixed source it is not checkable in boundries
                    throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, " (Enum)DefaultValue=\"" + defaultValue + "\" ");
                reader.Read();
                // Skips text, whitespace and end tags until it reaches the next element or a node
                // named like the enum element.
                while (reader.NodeType != XmlNodeType.Element && reader.LocalName != name)
                    reader.Read();
            }
            if (reader.LocalName == "IsNull")
            {
                reader.Read();
                // Any node other than NotNull inside IsNull, including an empty IsNull, leaves the
                // field nullable.
                Nullable = (reader.LocalName != "NotNull");
                if (Nullable)
                    list.Insert(0, new EnumItem(string.Empty, string.Empty));
            }
            return this;
        }

        public override CbDataColumn AddConfigType(ConfigComponent configComponent, string name, AccessLevelEnum accessLevel,
            DisplayLevelEnum displayLevel, string category, string caption, System.Data.DataSet ConfigDataSet, List<System.Data.DataRelation> relationList)
        {
            // For an inline list, component "Comp" and field "Mode" give the table
            // "Comp.Mode.Enum". After this, EnumSource is no longer empty, so a further call on
            // the same instance would take the table branch.
            if (EnumSource == string.Empty)
            {
                string EnumTable = configComponent.Name + "." + name + ".Enum";
                EnumSource = EnumTable;
                // The table is added first, then the column, then the relation, so the relation is
                // created only after both ends exist.
                SchemaReader.AddEnumTable(ConfigDataSet, EnumTable, this, configComponent.Resource);
                CbDataColumn ret = base.AddConfigType(configComponent, name, accessLevel, displayLevel, category, caption, ConfigDataSet, relationList);
                SchemaReader.AddEnumRelation(ConfigDataSet, configComponent.Name, EnumTable, name, relationList);
                return ret;
            }
            else
                if (EnumSource.IndexOf("FUNCTION::", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // Copies the resolved type's items into this instance and points its
                    // EnumSource at the new table. This instance keeps the function expression as
                    // its own EnumSource.
                    EnumType functionType = (EnumType)RetrieveResource.Instance.RetrieveObject(EnumSource);
                    foreach (EnumItem item in functionType.Items)
                    {
                        Items.Add(item);
                        if (item.Value.Length > maxLength)
                            maxLength = item.Value.Length;
                    }
                    string EnumTable = configComponent.Name + "." + name + ".Enum";
                    functionType.EnumSource = EnumTable;
                    SchemaReader.AddEnumTable(ConfigDataSet, EnumTable, functionType, configComponent.Resource);
                    CbDataColumn ret = base.AddConfigType(configComponent, name, accessLevel, displayLevel, category, caption, ConfigDataSet, relationList);
                    SchemaReader.AddEnumRelation(ConfigDataSet, configComponent.Name, EnumTable, name, relationList);
                    return ret;
                }
                else
                {                   
                    string EnumTable = EnumSource;
                    // Reads an existing table named by EnumSource and casts its Value and
                    // Translated columns to string. This branch does not update maxLength.
                    foreach (DataRow row in ConfigDataSet.Tables[EnumTable].Rows)
                    {
                        EnumItem item = new EnumItem((string)row["Value"], (string)row["Translated"]);
                        Items.Add(item);
                    }
                    CbDataColumn ret = base.AddConfigType(configComponent, name, accessLevel, displayLevel, category, caption, ConfigDataSet, relationList);
                    SchemaReader.AddEnumRelation(ConfigDataSet, configComponent.Name, EnumTable, name, relationList);
                    return ret;
                }
        }
    }
}
