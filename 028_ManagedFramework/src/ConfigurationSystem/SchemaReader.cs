/*
 * Builds the configuration DataSet from XML. Each component definition becomes a ConfigComponent
 * table with one column per field, each enumeration becomes a Value/Translated lookup table, and
 * each instance becomes a row in its component's table. ParseXMLConfiguration optionally validates
 * the text, then walks the elements under Configuration and hands them to the Reader methods,
 * which all share one reader position. Relations are collected while parsing and added only at the
 * end. InitInstance separately picks one named instance out of a component's reply text and
 * returns it as an unattached row.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data;
using System.IO;
using ManagedFramework;
using Log;
using ManagedFramework.Plugin;
using ManagedFramework.Device;
using ManagedFramework.Protocol;
using ManagedFramework.Localization;
using ManagedFramework.Localization.Resources;
using ManagedFramework.Utility;
using ManagedFramework.Sys.DataTypes;
using ManagedFramework.Sys;

namespace ManagedFramework.ConfigurationSystem 
{
    /// <summary>
    /// Reads the configuration schema either from upgot.xml or from a component's instance stream.
    /// </summary>
    public static class SchemaReader
    {
        #region name tables
        #region table name (indexed by column 0)
        /// <summary>
        /// table of ConfigComponent types
        /// </summary>
        public const string CategoryTableName = "Category";
        /// <summary>
        /// table of ConfigComponent types
        /// </summary>
        public const string ComponentTableName = "Component";
        /// <summary>
        /// row of ConfigComponent types
        /// </summary>
        public const string ComponentName = "Component";
        /// <summary>
        /// column of ConfigComponent types
        /// </summary>
        public const string InstanceName = "Instance";
        /// <summary>
        /// Serial communications port used
        /// </summary>
        public const string ComPort = "Com";
        /// <summary>
        /// Flag to specifies whether the Component is visible from the framework
        /// </summary>
        public const string InstanceVisible = "Visible";
        /// <summary>
        /// Specifies subsystem name
        /// </summary>
        public const string SubsystemName = "SubsystemName";
        /// <summary>
        /// Specifies whether component instance is only single instance
        /// </summary>
        public const string SingleInstanceName = "SingleInstance";
        #endregion
        #region schema definition tags
        /// <summary>
        /// Attribute names read from Component, Field and Multiplicity child tags by the methods
        /// below.
        /// </summary>
        private const string XmlAttributeName = "Name";
        private const string XmlAttributeCategory = "Category";
        private const string XmlAttributeEnabled = "Enabled";
        private const string XmlAttributeVisible = "Visible";
        private const string XmlAttributeResource = "Resource";
        private const string XmlAttributeServiceName = "ServiceName";
        private const string XmlAttributeDriverName = "Driver";
        private const string XmlAttributeRemoteServiceName = "RemoteServiceName";
        private const string XmlAttributeAccessLevel = "AccessLevel";
        private const string XmlAttributeDisplayLevel = "DisplayLevel";
        private const string XmlAttributeCaption = "Caption";
        private const string XmlAttributeMetro = "Metro";
        private const string XmlAttributeOIML = "OIML";
        private const string XmlAttributeEN45 = "EN45";
        private const string XmlAttributeNTEP = "NTEP";
        private const string XmlAttributeLicenseNeeded = "LicenseNeeded";
        #endregion
        #endregion

        /// <summary>
        /// Parses XML schema (XMLStream) to the DataSet (dataSet) defined within the assembly
        /// (AssemblyModule).
        /// </summary>
        internal static void ParseXMLConfiguration(string XMLStream, string SubSystem, DataSet dataSet, bool Validation)
        {
            // With constraints enforced, adding an instance row whose Instance key is already in
            // its table throws at Rows.Add. The element loop below catches that exception, so the
            // duplicate is logged and dropped.
            dataSet.EnforceConstraints = true;
            if (Validation)
            {
                // On validation failure nothing is parsed. The MFException carries the validator's
                // message followed by the whole XML text.
                string xsd = Path.EnvironmentInfo.Instance.ConfigSchemaXSD;
                bool success = XmlValidator.Instance.ValidateWithFile(XMLStream, xsd);
                if (!success)
                {
                    throw new MFException(ExceptionCategory.PARSER, 10029, XmlValidator.Instance.ErrorMessage + XMLStream);
                }
            }

            // Relations are gathered while parsing and added after the loop, so foreign-key rules
            // are not applied while instance rows are being added.
            List<DataRelation> relationList = new List<DataRelation>();

            using (Xml XMLReader = new Xml())
            using (System.Xml.XmlReader Reader = XMLReader.CreateStringReader(XMLStream))
            {
                // The reader may start before the root. This moves it onto the Configuration start
                // tag; then Read and the skip loop step to the first element inside it, passing
                // over text, whitespace or comments.
                if (Reader.LocalName != "Configuration")
                {
                    Reader.ReadToFollowing("Configuration");
                }
                // move to the first node
                Reader.Read();
                while (Reader.NodeType != XmlNodeType.Element && Reader.LocalName != "Configuration") Reader.Read();

                // Each pass handles one element and then steps to the next element. The loop ends
                // when the reader lands on a node named Configuration, normally the closing tag.
                while (Reader.LocalName != "Configuration")
                {
                    try
                    {
                        // Element names other than these two fall through without action. Child
                        // tags left unread by a handler are therefore visited here and ignored.
                        switch (Reader.LocalName)
                        {
                            case "ConfigurationElement":
                                processConfiguration(dataSet, SubSystem, Reader, relationList);
                                break;
                            case "Instance":
                                processInstance(dataSet, SubSystem, Reader);
                                break;
                        }
                    }
                    catch (Exception e)
                    {
                        // Errors are handled per element: the exception is logged and parsing
                        // resumes from wherever the failed handler left the reader, so one bad
                        // component or instance does not end the parse.
                        LogFile.ReportError(e);
                    }
                    Reader.Read();
                    while (Reader.NodeType != XmlNodeType.Element && Reader.LocalName != "Configuration") Reader.Read();
                }
            }

            // Adding a relation also adds its unique and foreign-key constraints, so rows loaded
            // so far are checked against them here. A failure at this point is not caught and
            // propagates to the caller.
            foreach (DataRelation relation in relationList)
            {
                dataSet.Relations.Add(relation);
                // Cascade on update means that changing a parent value, such as a name in the
                // Component table or a Value in an enumeration table, rewrites the matching child
                // column in every related row instead of being rejected.
                relation.ChildKeyConstraint.UpdateRule = Rule.Cascade;
            }
        }
        #region Reader methods
        /// <summary>
        /// Expects the ConfigurationElement start tag, and expects a single Read to reach its
        /// Component or Enumeration child. If that Read lands on any other node name, the default
        /// case leaves the element unprocessed and the main loop walks past it.
        /// </summary>
        private static void processConfiguration(DataSet ConfigDataSet, string SubSystem, System.Xml.XmlReader Reader, List<DataRelation> relationList)
        {
            if (Reader.LocalName != "ConfigurationElement")
            {
                Reader.ReadToFollowing("ConfigurationElement");
            }

            Reader.Read(); // navigate to component or enumeration tag
            switch (Reader.LocalName)
            {
                case ComponentName:
                    compileComponent(ConfigDataSet, SubSystem, Reader, relationList);
                    break;
                case "Enumeration":
                    compileEnumeration(ConfigDataSet, Reader);
                    break;
                default: // do nothing
                    break;
            }
        }
        #endregion
        #region internal static methods
        /// <summary>
        /// Joins an enumeration table's Value column (parent) to a component column (child).
        /// Passing true creates a foreign key, so once the relation is added each non-null value in
        /// that column must appear among the enumeration's values. Both tables must already be in
        /// the DataSet, or a Tables lookup yields null and construction throws. Example:
        /// componentName Scale, enumTableName Units and parameterName Unit give the relation
        /// Scale_Units. The relation is only appended to the list; ParseXMLConfiguration adds it
        /// later.
        /// </summary>
        internal static void AddEnumRelation(DataSet ConfigDataSet, string componentName, string enumTableName, string parameterName, List<DataRelation> relations)
        {
            DataRelation relation = new DataRelation(componentName + "_" + enumTableName,
                ConfigDataSet.Tables[enumTableName].Columns["Value"],
                ConfigDataSet.Tables[componentName].Columns[parameterName],
                true);
            relations.Add(relation);
        }

        /// <summary>
        /// Builds a two-column string table, Value and Translated, with one row per EnumItem in
        /// item order. Value is not made unique here, but a relation requires unique values in its
        /// parent column once it is added.
        /// </summary>
        internal static void AddEnumTable(DataSet ConfigDataSet, string tableName, EnumType paramType, string resource)
        {
            DataTable enumTable = new DataTable(tableName);
            
            DataColumn vcol = new DataColumn();
            vcol.ColumnName = "Value";
            vcol.DataType = typeof(string);
            enumTable.Columns.Add(vcol);

            DataColumn tcol = new DataColumn();
            tcol.DataType = typeof(string);
            tcol.ColumnName = "Translated";
            enumTable.Columns.Add(tcol);

            foreach (EnumItem item in paramType.Items)
            {
                DataRow row = enumTable.NewRow();
                row["Value"] = item.Value;

                // A translation is looked up only when the item has none or its translation equals
                // its raw value, and only when a resource prefix is given. For example, resource
                // ManagedFramework and value Kg give the key ManagedFramework.Kg. A non-empty
                // result is written back into the EnumItem itself, so the EnumType keeps it after
                // this call; otherwise the existing Translated text is used as is.
                if (string.IsNullOrEmpty(item.Translated) || item.Value == item.Translated)
                {
                    if (resource != null)
                    {
                        string translated = Translator.Instance.GetText(resource + "." + item.Value);
                        if (!string.IsNullOrEmpty(translated))
                        {                            
                            item.Translated = translated;
                        }
                    }
                }
                row["Translated"] = item.Translated;
                enumTable.Rows.Add(row);
            }
            try
            {
                // A table of the same name already in the DataSet, whether an enumeration or a
                // component, makes Tables.Add throw DuplicateNameException. That is reported as
                // MFException 10025 with the name.
                ConfigDataSet.Tables.Add(enumTable);
            }
            catch (DuplicateNameException)
            {
                throw new MFException(ExceptionCategory.PARSER, 10025, tableName);
            }
        }

        /// <summary>
        /// Searches a component's reply text for the Instance whose Instance parameter equals
        /// instanceName, and returns a new row of table filled with its Param values. The row comes
        /// from NewRow and is never added to the table; adding it is left to the caller. Null is
        /// returned for empty text, for an execution-error reply, or when no instance matches.
        /// Exceptions during reading are stored rather than thrown.
        /// </summary>
        internal static DataRow InitInstance(string componentName, string stream, ConfigComponent table, string instanceName)
        {
            if (string.IsNullOrEmpty(stream)) return null;
            // An execution error reported by ReplyParser is logged with the reply's data part and
            // yields null rather than an exception.
            if (ReplyParser.Instance.Error(stream) == ReplyParser.ErrorType.Execution)
            {
                LogFile.ReportError(new MFException(ExceptionCategory.GENERIC, "ConfigurationSystem.InitInstance " + ReplyParser.Instance.GetData(stream)));
                return null;
            }

            DataRow newRow = null;
            try
            {
                using (Xml XMLReader = new Xml())
                using (System.Xml.XmlReader Reader = XMLReader.CreateStringReader(stream))
                {
                    if (Reader.LocalName != "Configuration")
                    {
                        Reader.ReadToFollowing("Configuration");
                    }

                    Reader.Read(); // move to instance tag
                    while (Reader.LocalName != "Configuration" && !Reader.EOF)
                    {
                        if (Reader.LocalName != "Instance")
                        {
                            Reader.ReadToFollowing("Instance");
                        }
                        bool correctInstanceName = false;
                        if (Reader.LocalName == "Instance")
                        {
                            newRow = table.NewRow();
                            string visible = Reader.GetAttribute("Visible");
                            // Only an explicit false, compared without case against
                            // BoolType.FalseString, is stored. Any other or missing Visible value
                            // leaves the column's default in the new row.
                            if (!string.IsNullOrEmpty(visible) && visible.ToLower() == BoolType.FalseString.ToLower())
                            {
                                newRow[InstanceVisible] = false;
                            }

                            while (Reader.NodeType != XmlNodeType.EndElement || Reader.LocalName != "Instance")
                            {
                                if (Reader.NodeType == XmlNodeType.Element)
                                {
                                    // An Instance start tag whose Component attribute differs from
                                    // componentName has its content read past, up to the next end
                                    // tag or node named Instance, so its Params are not copied.
                                    // This includes the Instance tag the reader has just entered.
                                    if (Reader.LocalName == "Instance" && Reader.GetAttribute("Component") != componentName)
                                    {
                                        Reader.Read();
                                        while (Reader.NodeType != XmlNodeType.EndElement && Reader.LocalName != "Instance")
                                        {
                                            Reader.Read();
                                        }
                                    }
                                    else if (Reader.LocalName == "Param")
                                    {
                                        string parameter = Reader.GetAttribute("Name");
                                        string val = Reader.GetAttribute("Value");
                                        // The Param named Instance decides the match. On a match
                                        // the flag is set and the value is still stored like any
                                        // other Param. On a mismatch the reader skips ahead and
                                        // break leaves the Param loop, so Params read before it
                                        // are discarded with the row at the reset below.
                                        if (parameter == "Instance")
                                        {
                                            if (val == instanceName)
                                            {
                                                correctInstanceName = true;
                                            }
                                            else
                                            {
                                                // select next instance
                                                Reader.Read();
                                                while (Reader.NodeType != XmlNodeType.EndElement && Reader.LocalName != "Instance")
                                                {
                                                    Reader.Read();
                                                }
                                                break;
                                            }
                                        }

                                        try
                                        {
                                            table.SetValue(newRow, parameter, val);
                                        }
                                        catch (MFException mfe)
                                        {
                                            // Error 10032 from SetValue is logged and the column
                                            // falls back to its DefaultValue, keeping the rest of
                                            // the instance. Any other MFException is rethrown to
                                            // the outer catch.
                                            if (mfe.DetailsIndex == 10032) 
                                            {
                                                LogFile.ReportError(mfe);
                                                newRow[parameter] = table.Columns[parameter].DefaultValue;
                                            }
                                            else
                                            {
                                                throw;
                                            }
                                        }
                                    }
                                }
                                Reader.Read();
                            }

                            // A matching instance ends the search with its row. Otherwise the row
                            // is dropped, and the reader moves on so that ReadToFollowing can find
                            // the next Instance.
                            if (correctInstanceName) break;
                            newRow = null;
                            Reader.Read();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Nothing is rethrown: the error goes to StoreError and the method returns
                // whatever newRow holds at that moment.
                LogFile.StoreError(e);
            }
            return newRow;
        }

        /// <summary>
        /// Turns one Field element into a column of configComponent. CommonType.InitData reads the
        /// field's type from the element, and AddConfigType creates the column with the parsed
        /// levels, category and caption. Every error is logged and swallowed, so a bad field ends
        /// up without its column or without some of its flags.
        /// </summary>
        private static void InitConfigData(System.Xml.XmlReader reader, ConfigComponent configComponent, DataSet ConfigDataSet, List<DataRelation> relationList)
        {
            try
            {
                string columnName = reader.GetAttribute(XmlAttributeName);
                // A dot in the field name is rejected with 10034. A missing Name attribute makes
                // IndexOf throw, and the general catch below logs it.
                if (columnName.IndexOf('.') != -1)
                {
                    throw new MFException(ExceptionCategory.PARSER, 10034, configComponent.Name + "." + columnName);
                }

                string accessLevelStr = reader.GetAttribute(XmlAttributeAccessLevel);
                string displayLevelStr = reader.GetAttribute(XmlAttributeDisplayLevel);
                string category = reader.GetAttribute(XmlAttributeCategory);
                string caption = reader.GetAttribute(XmlAttributeCaption);                
                string isMetro = reader.GetAttribute(XmlAttributeMetro); 
                string isOIML = reader.GetAttribute(XmlAttributeOIML); 
                string isEN45 = reader.GetAttribute(XmlAttributeEN45); 
                string isNTEP = reader.GetAttribute(XmlAttributeNTEP);                         

                CommonType userType = CommonType.InitData(reader);
                if (userType == null)
                {
                    throw new MFException(ExceptionCategory.PARSER, 10033, configComponent.Name + "." + columnName);
                }

                // Access and display levels default to BASE when absent. Present values are
                // matched to the enum names without regard to case, and an unknown name is
                // reported as 10036 with the offending text.
                AccessLevelEnum accessLvl = AccessLevelEnum.BASE;
                if (accessLevelStr != null) 
                {
                    try
                    {
                        accessLvl = (AccessLevelEnum)Enum.Parse(typeof(AccessLevelEnum), accessLevelStr, true);
                    }
                    catch
                    {
                        throw new MFException(ExceptionCategory.PARSER, 10036, configComponent.Name + "." + columnName + ": " + accessLevelStr);                         
                    }                    
                }

                DisplayLevelEnum displayLvl = DisplayLevelEnum.BASE;
                if (displayLevelStr != null) 
                {
                    try
                    {
                        displayLvl = (DisplayLevelEnum)Enum.Parse(typeof(DisplayLevelEnum), displayLevelStr, true);
                    }
                    catch
                    {
                        throw new MFException(ExceptionCategory.PARSER, 10036, configComponent.Name + "." + columnName + ": " + displayLevelStr);                         
                    }
                    
                }

                // The column is created before its flags are parsed. A flag error below therefore
                // still leaves the column in the table, with the flags after the failing one
                // unset.
                CbDataColumn column = userType.AddConfigType(configComponent, columnName, accessLvl, displayLvl, category, caption, ConfigDataSet, relationList);

                try
                {
                    // Metro is a plain presence test: any non-empty value other than exactly NO
                    // turns it on, so no or No also set IsMetro.
                    if (!string.IsNullOrEmpty(isMetro) && isMetro != "NO")
                    {
                        column.IsMetro = true;
                    }
                    // These three flags go through Convert.ToBoolean, which accepts only True or
                    // False, ignoring case and surrounding spaces. Anything else throws
                    // FormatException, which is turned into 10036 below.
                    if (!string.IsNullOrEmpty(isOIML))
                    {
                        column.IsOIML = Convert.ToBoolean(isOIML);
                    }
                    if (!string.IsNullOrEmpty(isEN45))
                    {
                        column.IsEN45 = Convert.ToBoolean(isEN45);
                    }
                    if (!string.IsNullOrEmpty(isNTEP))
                    {
                        column.IsNTEP = Convert.ToBoolean(isNTEP);
                    }
                }
                catch
                {
                    throw new MFException(ExceptionCategory.PARSER, 10036, configComponent.Name + "." + columnName + ": " + isMetro);
                }
            }
            catch (MFException e)
            {
                LogFile.ReportError(e);
            }
            catch (Exception e)
            {
                LogFile.ReportError(e);
            }
        }

        /// <summary>
        /// The class is given as a plugin name and a type name joined by the first dot:
        /// MyPlugin.Ns.Widget gives plugin MyPlugin and type Ns.Widget. The plugin is looked up by
        /// name in Plugin.List, and the type is built with a constructor taking two strings,
        /// subsystem then component name. A name without a dot, or one starting with a dot, yields
        /// null.
        /// </summary>
        private static ConfigComponent CreateCustomConfigComponent(string SubSystem, string tmpComponentName, string tmpClassName)
        {
            int index = tmpClassName.IndexOf('.');
            if (index > 0)
            {
                string assemblyName = tmpClassName.Substring(0, index);
                string typeName = tmpClassName.Substring(index + 1);
                object[] args = new object[] { SubSystem, tmpComponentName };
                Type[] argtypes = new Type[] { SubSystem.GetType(), tmpComponentName.GetType() };

                return (ConfigComponent)ManagedFramework.Utility.Reflection.Instance.CreateObject(ManagedFramework.Plugin.List.Instance[assemblyName].Assembly, typeName, args, argtypes);
            }
            return null;
        }
        private static ConfigComponent CreateConfigComponent(string componentName, string subsystem, System.Xml.XmlReader reader)
        {
            ConfigComponent component = null;
            // Everything below is read from the first child of the Multiplicity tag. Its name
            // selects the component kind, and its attributes carry Class, ServiceName, Graphic and
            // Driver.
            reader.ReadToFollowing("Multiplicity");
            reader.Read();
            string customClass = reader.GetAttribute("Class");
            string serviceName = reader.GetAttribute(XmlAttributeServiceName);
            string graphicClass = reader.GetAttribute("Graphic");
            string driver = reader.GetAttribute(XmlAttributeDriverName);

            // A Class attribute takes precedence over the kind tag. Otherwise Multiple gives a
            // multi-instance component, and Service gives a native service component for subsystem
            // UMF and a plain service component for any other subsystem. Any other tag name gives
            // a single-instance component.
            if (!string.IsNullOrEmpty(customClass))
            {
                component = CreateCustomConfigComponent(subsystem, componentName, customClass);
            }
            else
            {
                switch (reader.LocalName)
                {
                    case "Multiple":
                        component = new ConfigComponentMultiInstance(subsystem, componentName);
                        break;
                    case "Service":
                        if (subsystem == "UMF")
                        {
                            component = new ConfigComponentServiceNative(subsystem, componentName);
                        }
                        else
                        {
                            component = new ConfigComponentService(subsystem, componentName);
                        }
                        break;
                    default:
                        component = new ConfigComponentSingleInstance(subsystem, componentName);
                        break;
                }
            }

            // Only components with a ServiceName are registered with DeviceServiceManager.
            // PanelClass and Driver are set even when their attributes are absent.
            if (!string.IsNullOrEmpty(serviceName))
            {
                component.ServiceName = serviceName;
                DeviceServiceManager.Instance.AddComponent(component);
            }
            component.PanelClass = graphicClass;
            component.Driver = driver;

            // Reads through to the Multiplicity end tag and one node beyond, leaving the reader
            // where compileComponent looks for FieldsList.
            reader.Read();
            while (reader.NodeType != XmlNodeType.EndElement || reader.LocalName != "Multiplicity")
            {
                reader.Read();
            }
            reader.Read();

            return component;
        }

        /// <summary>
        /// Order matters. The component's row goes into the main Component table first. The
        /// ConfigComponent is then built from the Multiplicity section, registered with
        /// ConfigurationManager, added to the DataSet, and given its key and Visible column. Only
        /// after that does it get its field columns from FieldsList.
        /// </summary>
        private static string compileComponent(DataSet ConfigDataSet, string SubSystem, System.Xml.XmlReader reader, List<DataRelation> relations)
        {
            string componentName = reader.GetAttribute(XmlAttributeName);
            string category = reader.GetAttribute(XmlAttributeCategory);
            string caption = reader.GetAttribute(XmlAttributeCaption);
            string visibleString = reader.GetAttribute(XmlAttributeVisible);
            string resource = reader.GetAttribute(XmlAttributeResource);
            string enableString = reader.GetAttribute(XmlAttributeEnabled);
            string licenseNeededString = reader.GetAttribute(XmlAttributeLicenseNeeded);

            DataTable mainTable = ConfigDataSet.Tables[ComponentTableName];
            DataRow componentRow = mainTable.NewRow();
            componentRow[ComponentName] = componentName;
            componentRow[CategoryTableName] = category;
            componentRow[SubsystemName] = SubSystem;
            mainTable.Rows.Add(componentRow);

            ConfigComponent component = CreateConfigComponent(componentName, SubSystem, reader);

            component.Resource = resource;
            component.Caption = caption;
            componentRow[XmlAttributeCaption] = component.Caption;
            component.Category = category;
            // Visible and LicenseNeeded are true only for the text true in any case; anything
            // else, including absence, makes them false. Enabled marks the component read-only
            // only for false, so a missing Enabled leaves it editable.
            if (visibleString != null && visibleString.ToLower() == "true")
            {
                component.Visible = true;
            }
            else
            {
                component.Visible = false;
            }
            if (enableString != null && enableString.ToLower() == "false")
            {
                component.IsReadOnly = true;
            }
            else
            {
                component.IsReadOnly = false;
            }
            if (licenseNeededString != null && licenseNeededString.ToLower() == "true")
            {
                component.LicenseNeeded = true;
            }
            else
            {
                component.LicenseNeeded = false;
            }

            // processInstance later finds the component through ConfigurationManager by this name.
            // A component definition must therefore come before its instances in the stream.
            ConfigurationManager.Instance.AddConfigComponent(component);

            try
            {
                // The ConfigComponent is added directly as a DataTable, and a table of the same
                // name already in the DataSet gives error 10026. The relation from the main
                // table's Component column to the component's own Component column is created here
                // but added to the DataSet only after parsing. It relies on the component already
                // having a Component column.
                ConfigDataSet.Tables.Add(component);
                DataRelation relation = new DataRelation("component2" + componentName, ConfigDataSet.Tables[ComponentTableName].Columns[ComponentName], component.Columns["Component"]);
                relations.Add(relation);
            }
            catch (DuplicateNameException)
            {
                throw new MFException(ExceptionCategory.PARSER, 10026, componentName);
            }
            // The Instance column is the primary key, so instance names are unique within one
            // component and a repeated name is refused when its row is added.
            component.PrimaryKey = new DataColumn[] { component.Columns[InstanceName] };

            // Every component gets a Visible column with SETUP access and RESERVED display.
            // InitInstance and LoadInstanceRow set it to false only on an explicit false.
            component.AddUserType(InstanceVisible, bool.TrueString, new BoolType(), AccessLevelEnum.SETUP, DisplayLevelEnum.RESERVED);

            // Fields are read only if FieldsList is the node reached after Multiplicity. Each pass
            // parses one Field, then steps to the next element or to any node named FieldsList.
            // The loop stops as soon as the reader is on something other than Field, normally the
            // FieldsList end tag.
            if (reader.LocalName == "FieldsList")
            {
                reader.Read();
                while (reader.LocalName == "Field")
                {
                    InitConfigData(reader, component, ConfigDataSet, relations);
                    reader.Read(); // read to </Field>
                    while (reader.NodeType != XmlNodeType.Element && reader.LocalName != "FieldsList") reader.Read();
                }
            }
            // Marks any rows in the new table as unchanged.
            component.AcceptChanges();
            return componentName;
        }
        /// <summary>
        /// Reads an Enumeration element into a lookup table named by its Name attribute and
        /// translated with the ManagedFramework resource prefix. It leaves the reader on the
        /// Enumeration end tag, so the main loop continues after it.
        /// </summary>
        private static string compileEnumeration(DataSet ConfigDataSet, System.Xml.XmlReader reader)
        {
            string enumTableName = reader.GetAttribute(XmlAttributeName);
            while (reader.LocalName != "Enumeration" || reader.NodeType != XmlNodeType.EndElement)
            {
                if (reader.LocalName == "Enumeration")
                {
                    // The table is built while the reader is on an Enumeration start tag. An
                    // InitData result that is not an EnumType makes the cast throw, and the main
                    // loop logs it.
                    AddEnumTable(ConfigDataSet, enumTableName, (EnumType)CommonType.InitData(reader), "ManagedFramework");
                }
                reader.Read();
            }
            return enumTableName;
        }

        /// <summary>
        /// Adds one Instance element as a row in the table of the component named by its Component
        /// attribute.
        /// </summary>
        private static void processInstance(DataSet dataSet, string subsystem, System.Xml.XmlReader reader)
        {
            if (reader.LocalName != "Instance")
            {
                reader.ReadToFollowing("Instance");
            }

            string componentName = reader.GetAttribute("Component");
            // The component must already be registered with ConfigurationManager, as
            // compileComponent does. An unknown name gives error 10031 and the instance is
            // skipped.
            ConfigComponent table = ConfigurationManager.Instance.GetConfigComponent(componentName);
            if (table == null)
            {
                throw new MFException(ExceptionCategory.PARSER, 10031, componentName);
            }
            DataRow newRow = table.NewRow();
            newRow[ComponentName] = componentName;

            LoadInstanceRow(reader, table, newRow);

            // Rows.Add is reached only if LoadInstanceRow finished, so an exception while reading
            // Params drops the whole instance. The add itself enforces the Instance primary key,
            // while foreign-key checks wait until relations are added.
            table.Rows.Add(newRow);
        }

        /// <summary>
        /// Fills newRow from the Param children of the current Instance element and leaves the
        /// reader on its end tag. Unlike InitInstance, it checks neither the Instance parameter nor
        /// nested Instance tags; every Param up to the first Instance end tag is stored.
        /// </summary>
        private static void LoadInstanceRow(System.Xml.XmlReader reader, ConfigComponent table, DataRow newRow)
        {
            string visible = reader.GetAttribute(InstanceVisible);
            if (!string.IsNullOrEmpty(visible) && visible.ToLower() == BoolType.FalseString.ToLower())
            {
                newRow[InstanceVisible] = false;
            }

            while (reader.NodeType != XmlNodeType.EndElement || reader.LocalName != "Instance")
            {
                if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "Param")
                {
                    string parameter = reader.GetAttribute("Name");
                    string val = reader.GetAttribute("Value");
                    
                    try
                    {
                        // A KeyNotFoundException from SetValue is ignored, so that Param is
                        // skipped and the rest of the instance is still read.
                        table.SetValue(newRow, parameter, val);
                    }
                    catch (MFException mfe)
                    {
                        // Error 10032 keeps the instance: the error is logged and the column is
                        // reset to its DefaultValue. Other MFExceptions propagate, and the
                        // instance is lost.
                        if (mfe.DetailsIndex == 10032)
                        {
                            LogFile.ReportError(mfe);
                            newRow[parameter] = table.Columns[parameter].DefaultValue;
                        }
                        else
                        {
                            throw;
                        }
                    }
                    catch (KeyNotFoundException)
                    { 
                    }                    
                }
                reader.Read();
            }
        }
        #endregion
    }
}
