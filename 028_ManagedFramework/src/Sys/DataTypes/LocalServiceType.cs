/*
 * Describes a configuration field that selects one alias of a device service named in the schema.
 * specifyInitData reads the service name, an optional default and the nullability. Items asks
 * DeviceServiceManager for the aliases on every read. AddConfigType registers the field as a user
 * type on the component instead of building a lookup table.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data;
using ManagedFramework;
using ManagedFramework.Device;
using ManagedFramework.ConfigurationSystem;

namespace ManagedFramework.Sys.DataTypes
{
    public class LocalServiceType : CommonType
    {
        private string pServiceName;

        public LocalServiceType()
        {
            Format_Def = "";
            Nullable_Def = true;
            DefaultValue_Def = null;
            NullValue_Def = null;

            defaultValue = DefaultValue_Def;
            format = Format_Def;
            name = "LocalService";
            EnumCode = CB_EnumType.LocalService;
            nullable = Nullable_Def;
            nullValue = NullValue_Def;
            pNativeType = typeof(string);
        }
        //--------------------------------------------------------
        public string ServiceName
        {
            get { return pServiceName; }
            set { pServiceName = value; }
        }

        public List<string> Items
        {
            get
            {
                // A new list is built on each access, so callers see the aliases returned at that
                // moment. When nullable, the list leads with an empty entry.
                List<string> _items = new List<string>();
                if (Nullable)
                    _items.Add(string.Empty);
                _items.AddRange(DeviceServiceManager.Instance.GetServiceAlias(pServiceName));
                return _items;
            }
        }

        #region CbDataXmlType Members
        public override bool IsValid(string val)
        {
            // Values are not compared with the current aliases.
            return (!string.IsNullOrEmpty(val) || nullable);
        }

        public override IType specifyInitData(XmlReader reader)
        {
            if (reader.LocalName != name)
                reader.ReadToFollowing(name);
            pServiceName = reader.GetAttribute("Name");
            if (string.IsNullOrEmpty(pServiceName))
            {
                throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, "Service not setted");
            }

            reader.Read();
            bool defPresent = false;
            if (reader.LocalName == "DefaultValue")
            {
                // The default is assigned through the Default property here rather than the
                // defaultValue field.
                Default = reader.GetAttribute("Value");
                defPresent = true;
                reader.Read();
                while (reader.NodeType != XmlNodeType.Element && reader.LocalName != "LocalService")
                    reader.Read();
            }
            if (reader.LocalName == "IsNull")
            {
                reader.Read();
                // Any node other than NotNull keeps the field nullable.
                Nullable = (reader.LocalName != "NotNull");
            }
            // With no DefaultValue given, a nullable field defaults to empty text, matching the
            // leading empty entry of Items.
            if (!defPresent && Nullable)
                defaultValue = string.Empty;
            return this;
        }

        public override CbDataColumn AddConfigType(ConfigComponent configComponent, string fieldname, AccessLevelEnum accessLevel,
            DisplayLevelEnum displayLevel, string category, string caption, DataSet ConfigDataSet, List<DataRelation> relationList)
        {

            // The caption is resolved from fieldname and caption through GetFiledCaption.
            return configComponent.AddUserType(fieldname, this, accessLevel, displayLevel, category, GetFiledCaption(configComponent, fieldname, caption));

        }

        #endregion

    }
}
