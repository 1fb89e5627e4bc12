/*
 * Describes a configuration field bound to a remote service. It stores the service name, whether
 * the service is local, and the names of the two fields that hold the node and the alias.
 * specifyInitData reads these from the RemoteService element and its children. AddConfigType adds
 * those two named fields to the component instead of one named after the field.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data;
using ManagedFramework;
using ManagedFramework.ConfigurationSystem;

namespace ManagedFramework.Sys.DataTypes
{
    public class RemoteServiceType : CommonType
    {
        private string pRemoteServiceName;
        private string pNodeParam;
        private string pAliasParam;
        private bool pLocal;


        public RemoteServiceType()
        {
            Format_Def = "";
            Nullable_Def = true;
            DefaultValue_Def = null;
            NullValue_Def = null;

            defaultValue = DefaultValue_Def;
            format = Format_Def;
            name = "RemoteService";
            EnumCode = CB_EnumType.RemoteService;
            nullable = Nullable_Def;
            nullValue = NullValue_Def;
            pNativeType = typeof(string);
            // These names stay in effect when the XML has no AliasNameParam or NodeNameParam
            // child.
            pAliasParam = "param_Alias";
            pNodeParam = "param_Nodo";
        }
        //--------------------------------------------------------
        public string RemoteServiceName
        {
            get { return pRemoteServiceName; }
            set { pRemoteServiceName = value; }
        }

        public string NodeParameterName
        {
            get { return pNodeParam; }
            set { pNodeParam = value; }
        }

        public string AliasParameterName
        {
            get { return pAliasParam; }
            set { pAliasParam = value; }
        }

        public bool Local
        {
            get { return pLocal; }
            set { pLocal = value; }
        }

        #region CbDataXmlType Members
        public override bool IsValid(string val)
        {
            return (!string.IsNullOrEmpty(val) || nullable);
        }

        public override IType specifyInitData(XmlReader reader)
        {
            if (reader.LocalName != name)
                reader.ReadToFollowing(name);
            pRemoteServiceName = reader.GetAttribute("Name");
            if (string.IsNullOrEmpty(pRemoteServiceName))
            {
                // A missing or empty Name stops loading with MFException.
                throw new MFException(ExceptionCategory.SystemData, ExceptionDetail.LoadData, "Remote service not setted");
            }

            string localTmp = reader.GetAttribute("Local");
            // Only "false", in any letter case, clears the flag; a missing attribute or any other
            // text makes it true.
            if (localTmp != null && localTmp.ToString().ToLower() == "false")
                pLocal = false;
            else
                pLocal = true;

            // ReadSubtree limits the search to this element's descendants. ReadToFollowing only
            // moves forward, so NodeNameParam must come before AliasNameParam for both to be read.
            // Disposing the subtree reader leaves the outer reader at the end of this element.
            using (XmlReader fieldReader = reader.ReadSubtree())
            {
                if (fieldReader.ReadToFollowing("NodeNameParam"))
                    pNodeParam = fieldReader.GetAttribute("Name");
                if (fieldReader.ReadToFollowing("AliasNameParam"))
                    pAliasParam = fieldReader.GetAttribute("Name");
            }
            return this;
        }

        public override CbDataColumn AddConfigType(ConfigComponent configComponent, string name, AccessLevelEnum accessLevel, 
            DisplayLevelEnum displayLevel, string category, string caption, DataSet ConfigDataSet, List<DataRelation> relationList)
        {
            // The alias is added first, as a hidden string field of length 255. The node field
            // carries this type and is the column returned; both field names come from
            // AliasParameterName and NodeParameterName.
            configComponent.AddUserType(AliasParameterName, new StringType(Convert.ToInt32(255)), AccessLevelEnum.SETUP, DisplayLevelEnum.HIDDEN, category, GetFiledCaption(configComponent, AliasParameterName, null)); 
            return configComponent.AddUserType(NodeParameterName, this, AccessLevelEnum.SETUP, DisplayLevelEnum.SETUP, category, GetFiledCaption(configComponent, NodeParameterName, null));
        }
        #endregion

       
    }
}
