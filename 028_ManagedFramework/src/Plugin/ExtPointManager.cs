/*
 * Registers extension points on plugins held in the global plugin list, and removes them again. An
 * extension point is either passed in ready-made or built from an XML definition. In that
 * definition the Name element gives the point's name, and the sibling SchemaList,
 * ExtensionProcessor and optional ExtensionTester elements give the schema file paths and the
 * processor and tester types; both types are created from the plugin's own assembly by reflection.
 * Failures are sent to the log and become a false or null result, except in Create_Dll, which
 * throws. Every overload that takes a plugin name looks it up in List.Instance first, so the
 * plugin must be registered before its points are loaded.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Reflection;
using ManagedFramework.Utility;

namespace ManagedFramework.Plugin
{
    #region ExtPointManager

    internal class ExtPointManager
    {
        #region Static

        //=================================================
        //                     Statics
        //=================================================
        private static ExtPointManager instance;
        /// <summary>
        /// The single instance is created on first access and reused afterwards.
        /// </summary>
        public static ExtPointManager Instance
        {
            get
            {
                if (instance == null)
                    instance = new ExtPointManager();
                return instance;
            }

        }

        #endregion

        #region Load Features

        //=================================================
        //         Extension Point Loader Features
        //=================================================

        public Boolean Load(IPlugin plugin, IExtensionPoint item)
        {
            if (plugin != null)
            {
                // Adding goes through the concrete Plugin class, so an IPlugin of any other type
                // makes this cast throw InvalidCastException.
                return ((Plugin)plugin).AddExtensionPoint(item);
            }
            return false;
        }

        public Boolean Load(string pluginName, IExtensionPoint item)
        {
            // An unknown name gives null from the list indexer, which the next overload turns into
            // false.
            IPlugin plugin = List.Instance[pluginName];
            return Load(plugin, item);
        }

        public Boolean Load(string pluginName, XmlReader reader)
        {
            IPlugin plugin = List.Instance[pluginName];
            return Load(plugin, reader);
        }

        public bool Load(IPlugin plugin, XmlReader reader)
        {
            if (reader != null && plugin != null)
            {
                // MoveToContent positions the reader on the root element, and ReadToDescendant
                // only searches inside it, so Name must be nested under the root.
                reader.MoveToContent();
                if (!reader.ReadToDescendant("Name"))
                    return false;

                // The point's name comes from the Value attribute of Name; if that attribute is
                // missing the name is null.
                string extpName = reader.GetAttribute("Value");
                // Point names are unique per plugin: a second definition with the same name is
                // reported as ObjectAlreadyExist and returns false, and the existing point is left
                // in place.
                if (!IsPresent(plugin, extpName))
                {
                    // Create continues reading from the Name element, so the reader must still be
                    // positioned there.
                    IExtensionPoint extp = Create(extpName, reader, plugin);
                    if (extp != null)
                    {
                        ((Plugin)plugin).AddExtensionPoint(extp);
                        return true;
                    }
                    else
                        return false;
                }
                else
                {
                    // The exception is thrown and caught at once only so that it reaches the error
                    // log; the caller just sees false.
                    try { throw new MFException(ExceptionCategory.ExtensionPointLoader, plugin.Name + "." + extpName, ExceptionDetail.ObjectAlreadyExist); }
                    catch (MFException e) { Log.LogFile.ReportError(e); return false; }
                }
            }
            return false;
        }

        public bool Load(String pluginName, String xmlDef)
        {
            Utility.Xml xmlUtil = new Utility.Xml();
            XmlReader reader;
            try
            {
                // Parse errors are logged and give false.
                reader = xmlUtil.CreateStringReader(xmlDef);
            }
            catch (Exception e)
            {
                Log.LogFile.ReportError(e);
                return false;
            }
            finally { xmlUtil.Close(); }

            return Load(pluginName, reader);
        }

        /// <summary>
        /// Expects SchemaList, ExtensionProcessor and an optional ExtensionTester as following
        /// siblings of Name, in that order, because every step only reads forward. A missing
        /// required element is logged as XmlNotValid and gives null. A type that cannot be created
        /// also gives null, so a point is returned only when it is complete.
        /// </summary>
        private IExtensionPoint Create(string name, XmlReader reader, IPlugin plugin)
        {
            ExtensionPoint extp = new ExtensionPoint();
            extp.Name = name;

            if (!reader.ReadToNextSibling("SchemaList"))
            {
                try { throw new MFException(ExceptionCategory.ExtensionPointLoader, plugin.Name + "." + extp.Name, ExceptionDetail.XmlNotValid); }
                catch (MFException e) { Log.LogFile.ReportError(e); return null; }
            }
            if (!reader.ReadToDescendant("Schema"))
            {
                try { throw new MFException(ExceptionCategory.ExtensionPointLoader, plugin.Name + "." + extp.Name, ExceptionDetail.XmlNotValid); }
                catch (MFException e) { Log.LogFile.ReportError(e); return null; }
            }
            // Each Schema Name attribute is joined to the plugin folder with a backslash: folder
            // "Plugins\Ext" and Name "ext.xsd" give "Plugins\Ext\ext.xsd". The do-while records
            // the first Schema found above, then each following sibling Schema.
            do
                extp.SchemaList.Add(plugin.Folder + "\\" + reader.GetAttribute("Name"));
            while (reader.ReadToNextSibling("Schema"));

            if (!reader.ReadToNextSibling("ExtensionProcessor"))
            {
                try { throw new MFException(ExceptionCategory.ExtensionPointLoader, plugin.Name + "." + extp.Name, ExceptionDetail.XmlNotValid); }
                catch (MFException e) { Log.LogFile.ReportError(e); return null; }
            }
            string extpName = reader.GetAttribute("Value");
            try
            {
                // The Value attribute holds a type name that is resolved in the plugin's assembly.
                // An MFIndexException is rewrapped with its detail index and the type name, so the
                // log entry names the plugin, the point and the failing type.
                extp.ExtensionProcessor = (IExtensionProcessor)Reflection.Instance.CreateObject(plugin.Assembly, extpName);
            }
            catch (MFIndexException e1)
            {
                try { throw new MFException(ExceptionCategory.ExtensionPointLoader, plugin.Name + "." + extp.Name, e1.DetailsIndex, extpName); }
                catch (MFException e) { Log.LogFile.ReportError(e); return null; }
            }
            catch (MFException e) { Log.LogFile.ReportError(e); return null; }

            // The tester is optional: without the element ExtensionTester stays null. If the
            // element is present but its type cannot be created, the whole point is rejected.
            if (reader.ReadToNextSibling("ExtensionTester"))
            {
                string extTesterName = reader.GetAttribute("Value");
                try
                {
                    extp.ExtensionTester = (IExtensionTester)Reflection.Instance.CreateObject(plugin.Assembly, extTesterName);
                }
                catch (MFIndexException e1)
                {
                    try { throw new MFException(ExceptionCategory.ExtensionPointLoader, plugin.Name + "." + extp.Name, e1.DetailsIndex, extTesterName); }
                    catch (MFException e) { Log.LogFile.ReportError(e); return null; }
                }
                catch (MFException e) { Log.LogFile.ReportError(e); return null; }
            }

            return extp;
        }

        /// <summary>
        /// Reads in the same order as Create, but throws a plain Exception that includes the
        /// remaining XML when an element is missing, and lets reflection failures propagate. It
        /// neither checks for duplicates nor adds the point to the plugin.
        /// </summary>
        public IExtensionPoint Create_Dll(string name, XmlReader reader, IPlugin plugin)
        {
            ExtensionPoint extp = new ExtensionPoint();
            extp.Name = name;

            if (!reader.ReadToNextSibling("SchemaList"))
                throw new Exception("Extension point Data not Found: SchemaList \n" + reader.ReadOuterXml());

            if (!reader.ReadToDescendant("Schema"))
                throw new Exception("Extension point Data not Found: Schema \n" + reader.ReadOuterXml());

            do
                extp.SchemaList.Add(plugin.Folder + "\\" + reader.GetAttribute("Name"));
            while (reader.ReadToNextSibling("Schema"));

            if (!reader.ReadToNextSibling("ExtensionProcessor"))
                throw new Exception("Extension point Data not Found: ExtensionProcessor \n" + reader.ReadOuterXml());

            string extpName = reader.GetAttribute("Value");
            extp.ExtensionProcessor = (IExtensionProcessor)Reflection.Instance.CreateObject(plugin.Assembly, extpName);

            if (reader.ReadToNextSibling("ExtensionTester"))
            {
                string extTesterName = reader.GetAttribute("Value");
                extp.ExtensionTester = (IExtensionTester)Reflection.Instance.CreateObject(plugin.Assembly, extTesterName);
            }

            return extp;
        }

        /// <summary>
        /// Test if a determined extension point name is already present for specified plugin
        /// </summary>
        private bool IsPresent(IPlugin plugin, string extpName)
        {
            // The plugin indexer returns null one past the last point, which ends the loop; names
            // are compared with ordinary case-sensitive string equality.
            for (int e = 0; plugin[e] != null; e++)
            {
                if ((plugin[e]).Name == extpName)
                    return true;
            }
            return false;
        }

        #endregion

        #region Unload Features

        //=================================================
        //         Extension Point Unload Features 
        //=================================================

        public Boolean Unload(IPlugin plugin, IExtensionPoint item)
        {
            if (plugin != null)
            {
                return ((Plugin)plugin).RemoveExtensionPoint(item);
            }
            return false;
        }

        public Boolean Unload(string pluginName, IExtensionPoint item)
        {
            IPlugin plugin = List.Instance[pluginName];
            return Unload(plugin, item);
        }

        public bool UnloadList(string pluginName)
        {
            IPlugin plugin = List.Instance[pluginName];
            if (plugin != null)
            {
                return UnloadList(plugin);
            }
            return false;
        }

        /// <summary>
        /// Returns true only if every removal succeeded; a null plugin gives false.
        /// </summary>
        public bool UnloadList(IPlugin item)
        {
            if (item != null)
            {
                bool result = true;
                for (int e = 0; item[e] != null; e++)
                { if (((Plugin)item).RemoveExtensionPoint(item[e]) == false) result = false; else e--; }
                return result;
            }
            return false;
        }

        #endregion
    }

    #endregion
}
