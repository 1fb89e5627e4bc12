/*
 * Loads, removes and runs extensions, which are XML fragments that one plugin contributes to an
 * extension point declared by another plugin. An Extension element carries Base (the plugin that
 * owns the point), Point (the point's name) and Name attributes, and its inner XML becomes the
 * extension's Content. Loading parses that element, builds an Extension tied to the contributing
 * plugin, optionally runs the point's tester and appends the extension to the point. Processing
 * hands each stored extension to its point's ExtensionProcessor. The manifest-driven overloads
 * scan each plugin folder's manifest for Extension elements and send each one through the same
 * loading path.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ManagedFramework.Utility;
using System.IO;

namespace ManagedFramework.Plugin
{
    #region ExtensionManager

    public class ExtensionManager
    {
        #region variables

        /// <summary>
        /// Attribute names read from every Extension element.
        /// </summary>
        private const string Base = "Base";
        private const string Point = "Point";
        private static ExtensionManager instance;

        #endregion

        /// <summary>
        /// The single instance is created on first access and reused afterwards.
        /// </summary>
        public static ExtensionManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ExtensionManager();
                }
                return instance;
            }
        }

        #region public methods

        /// <summary>
        /// Walks every registered plugin in list order, each of its points and each extension in
        /// them. A processor failure is only logged by the three-argument Process and does not stop
        /// the walk.
        /// </summary>
        public void Process()
        {
            foreach (IPlugin plugin in List.Instance.Plugins)
            {
                Process(plugin);
            }
        }

        public void Process(IPlugin plugin)
        {
            if (plugin != null)
            {
                // Both loops rely on the indexers returning null one past the end.
                for (int e1 = 0; plugin[e1] != null; e1++)
                {
                    for (int e2 = 0; plugin[e1][e2] != null; e2++)
                    {
                        Process(plugin, plugin[e1], plugin[e1][e2]);
                    }
                }
            }
        }

        /// <summary>
        /// Load and process the extension
        /// </summary>
        /// <returns>process result, null if any problem</returns>
        public IExtension Process(string extPluginName, string xmlExtensionDef, bool makeTest)
        {
            // Returns the extension only if it was parsed, added to its point and processed
            // without error; any failure along the way gives null. An extension that was added
            // before its processor failed stays in the point.
            IExtension result = null;

            Utility.Xml xmlUtil = new Utility.Xml();
            XmlReader reader;
            try
            {
                reader = xmlUtil.CreateStringReader(xmlExtensionDef);
            }
            catch (Exception e1)
            {
                // Parse failures are logged as ObjectNotAllowed, carrying the original message and
                // stack trace.
                Log.LogFile.ReportError(new MFException(ExceptionCategory.ExtensionLoader, extPluginName, ExceptionDetail.ObjectNotAllowed, e1.Message) { StackTrace = e1.StackTrace });
                xmlUtil.Close();
                return null;
            }
            reader.MoveToContent();

            // The root's Base attribute names the plugin that owns the extension point. If the
            // attribute is missing the lookup gives null, and the code takes the ObjectNotFound
            // branch.
            IPlugin plugin = List.Instance[reader.GetAttribute(Base)];
            if (plugin != null)
            {
                result = Create(reader, extPluginName);
                if (result != null)
                {
                    // A same-named extension from the same plugin is only logged; loading
                    // continues, so duplicates can end up in the point, and _Load logs the same
                    // message again.
                    if (plugin[result.ExtensionPointName] != null && !isExtensionNameValid(plugin[result.ExtensionPointName], result)) Log.LogFile.StoreMessage("Extension " + plugin.Name + "." + result.ExtensionPointName + "." + result.Name + " already exist");
                    if (Load(plugin.Name, result, makeTest))
                    {
                        // Only the new extension is run, through its point's processor.
                        if (Process(plugin, plugin[result.ExtensionPointName], result) == false)
                            result = null;
                    }
                    else
                        result = null;
                }
            }
            else
            {
                try { throw new MFException(ExceptionCategory.ExtensionLoader, extPluginName, ExceptionDetail.ObjectNotFound, reader.GetAttribute(Base)); }
                catch (MFException e) { Log.LogFile.ReportError(e); }
            }
            xmlUtil.Close();
            return result;
        }

        /// <summary>
        /// Runs every extension of one named point and still processes the rest after a failure.
        /// Returns false if any processor failed or if the plugin or point is missing.
        /// </summary>
        public bool Process(IPlugin plugin, string extPointName)
        {
            if (plugin != null && plugin[extPointName] != null)
            {
                bool result = true;
                for (int e = 0; plugin[extPointName][e] != null; e++)
                { if (Process(plugin, plugin[extPointName], plugin[extPointName][e]) == false) result = false; }
                return result;
            }
            return false;
        }

        public bool Process(IPlugin plugin, IExtensionPoint extpoint, IExtension extension)
        {
            if (plugin == null || extpoint == null || extension == null)
                return false;

            // Any exception is logged and gives false. This includes the NullReferenceException
            // raised when the point has no processor.
            try { extpoint.ExtensionProcessor.ProcessExtension(extension); }
            catch (Exception e)
            {
                Log.LogFile.ReportError(e);
                return false;
            }
            return true;
        }

        public bool Load(string extpPluginName, IExtension extension, bool makeTest)
        {
            return _Load(extpPluginName, extension, makeTest);
        }

        public bool Load(string extPluginName, string xmlExtensionDef, bool makeTest)
        {
            // Parse errors give false. The helper is closed after loading whether or not loading
            // succeeded.
            Utility.Xml xmlUtil = new Utility.Xml();
            XmlReader reader;
            try
            {
                reader = xmlUtil.CreateStringReader(xmlExtensionDef);
            }
            catch (Exception e)
            {
                Log.LogFile.ReportError(e);
                xmlUtil.Close();
                return false;
            }

            bool loaded = Load(extPluginName, reader, makeTest);
            xmlUtil.Close();
            return loaded;
        }

        public bool Load(string extPluginName, XmlReader reader, bool makeTest)
        {
            return _Load(extPluginName, reader, null, makeTest);
        }

        /// <summary>
        /// basePlugin works as a filter: elements whose Base differs are skipped and count as
        /// success.
        /// </summary>
        public bool Load(string extPluginName, XmlReader reader, string basePlugin, bool makeTest)
        {
            return _Load(extPluginName, reader, basePlugin, makeTest);
        }

        public bool LoadList(string extpPluginName, string extpointName, bool makeTest)
        {
            //Find All directory
            string[] pluginFolders = System.IO.Directory.GetDirectories(Path.EnvironmentInfo.Instance.PluginFolder);
            // Each subdirectory of the configured plugin folder is treated as a plugin folder with
            // a manifest. Only extensions whose Base equals extpPluginName and whose Point equals
            // extpointName are loaded.
            return LoadList(extpPluginName, extpointName, pluginFolders, makeTest);
        }

        /// <summary>
        /// The Value of the first Name element below the root is taken as the contributing plugin's
        /// name. The reader then skips whole nodes until it sits on an element named Extension,
        /// which the caller's do-while needs as its starting position. Returns false if there is no
        /// Name or if the end of the file comes first.
        /// </summary>
        private bool FindExtension(XmlReader reader, out string pluginName)
        {
            reader.MoveToContent();
            if (!reader.ReadToFollowing("Name"))
            {
                pluginName = null;
                return false;
            }
            pluginName = reader.GetAttribute("Value");

            while (reader.LocalName != "Extension")
            {
                reader.Skip();
                if (reader.EOF) return false;
            }
            return true;
        }

        /// <summary>
        /// Loads every Extension in one folder's manifest whose Base matches basePlugin; the others
        /// are skipped as successes. The result is false if any matching extension failed or the
        /// manifest could not be read. An MFException is rewrapped with the folder path, and errors
        /// are stored rather than thrown.
        /// </summary>
        public bool LoadList_ByBasePlugin(string pluginFolder, string basePlugin, bool makeTest)
        {
            bool result = true;
            string extensionPluginName = null;
            Utility.Xml xmlUtil = null;
            XmlReader mReader = null;
            try
            {
                xmlUtil = new Utility.Xml();
                mReader = xmlUtil.CreateFileReader(pluginFolder + "\\" + Path.EnvironmentInfo.Instance.ManifestFileName);
                if (FindExtension(mReader, out extensionPluginName))
                {
                    do
                    {
                        // ReadSubtree gives a reader limited to the current Extension element, so
                        // _Load cannot read past it, and the outer loop then moves on to the next
                        // sibling.
                        if (Load(extensionPluginName, mReader.ReadSubtree(), basePlugin, makeTest) == false) result = false;
                    } while (mReader.ReadToNextSibling("Extension"));
                }
            }
            catch (MFException e)
            {
                Log.LogFile.StoreError(new MFException(ExceptionCategory.ExtensionLoader, pluginFolder, e.DetailsIndex, e.DetailsMessage));
                return false;
            }
            catch (Exception e2)
            {
                Log.LogFile.StoreError(e2);
                return false;
            }
            finally
            {
                if (xmlUtil != null) xmlUtil.Close();
                if (mReader != null) mReader.Close();
            }
            return result;
        }

        /// <summary>
        /// An unreadable manifest is logged and that folder is skipped; the remaining folders are
        /// still scanned.
        /// </summary>
        private bool LoadList(string extpPluginName, string extpointName, string[] pluginFolderList, bool makeTest)
        {
            bool result = true;
            string extensionPluginName;
            Utility.Xml xmlUtil;
            XmlReader mReader;

            foreach (string pluginFolder in pluginFolderList)
            {
                xmlUtil = new Utility.Xml();
                try
                {
                    mReader = xmlUtil.CreateFileReader(pluginFolder + "\\" + Path.EnvironmentInfo.Instance.ManifestFileName);
                }
                catch (MFException e1)
                {
                    try { throw new MFException(ExceptionCategory.ExtensionLoader, pluginFolder, e1.DetailsIndex, e1.DetailsMessage); }
                    catch (MFException e) { Log.LogFile.ReportError(e); xmlUtil.Close(); continue; }
                }

                if (FindExtension(mReader, out extensionPluginName))
                {
                    do
                    {
                        // The && chain short-circuits, so Load runs only for matching elements and
                        // elements that do not match leave result unchanged.
                        if (mReader.GetAttribute(Base) == extpPluginName && mReader.GetAttribute(Point) == extpointName &&
                          Load(extensionPluginName, mReader.ReadSubtree(), makeTest) == false) result = false;
                    } while (mReader.ReadToNextSibling("Extension"));
                }
                xmlUtil.Close();
            }
            return result;
        }

        #endregion

        #region privateMethods

        private bool _Load(string extpPluginName, IExtension extension, bool makeTest)
        {
            // The point is looked up by the extension's ExtensionPointName in the plugin named
            // extpPluginName. A null extension or an unknown plugin gives false without logging.
            IPlugin plugin = List.Instance[extpPluginName];
            if (plugin != null && extension != null)
            {
                ExtensionPoint extp = (ExtensionPoint)plugin[extension.ExtensionPointName];
                if (extp != null)
                {
                    if (!isExtensionNameValid(extp, extension)) Log.LogFile.StoreMessage("Extension " + plugin.Name + "." + extension.ExtensionPointName + "." + extension.Name + " already exist");
                    try
                    {
                        // The tester runs before the add, so a tester exception keeps the
                        // extension out. An MFIndexException is rewrapped with the plugin name and
                        // content, any other exception is logged directly, and both give false.
                        if (makeTest) MakeTest(extp, extension);
                        return extp.AddExtension(extension);
                    }
                    catch (MFIndexException e1)
                    {
                        try
                        {
                            throw new MFException(ExceptionCategory.ExtensionLoader, extension.Plugin.Name + "." + extension.Content,
                              e1.DetailsIndex, e1.DetailsFeaturesMsg);
                        }
                        catch (MFException e) { Log.LogFile.ReportError(e); return false; }
                    }
                    catch (Exception e) { Log.LogFile.ReportError(e); return false; }
                }
                else
                {
                    try
                    {
                        throw new MFException(ExceptionCategory.ExtensionLoader, extension.Plugin.Name + " " + extension.Content,
                          ExceptionDetail.ObjectNotFound, extpPluginName + "." + extension.ExtensionPointName);
                    }
                    catch (MFException e) { Log.LogFile.ReportError(e); return false; }
                }
            }
            return false;
        }

        private bool _Load(string extPluginName, XmlReader reader, bool makeTest)
        {
            return _Load(extPluginName, reader, null, makeTest);
        }

        private bool _Load(string extPluginName, XmlReader reader, string basePlugin, bool makeTest)
        {
            if (reader != null)
            {
                reader.MoveToContent();


                // The root's Base attribute is read before Create moves the reader.
                string basePluginName = reader.GetAttribute(Base);
                bool baseMatches = true;
                // A null or empty basePlugin turns the filter off. When the filter is on and the
                // names differ, the element is skipped and true is returned.
                if (!string.IsNullOrEmpty(basePlugin))
                {
                    if (basePluginName != basePlugin) baseMatches = false;
                }
                if (baseMatches)
                {
                    if (List.Instance[basePluginName] != null)
                    {
                        // If Create fails it returns null, and the overload it calls then returns
                        // false.
                        IExtension newExtension = Create(reader, extPluginName);
                        return _Load(basePluginName, newExtension, makeTest);
                    }
                    else
                    {
                        try { throw new MFException(ExceptionCategory.ExtensionLoader, extPluginName, ExceptionDetail.ObjectNotFound, "plugin " + basePluginName); }
                        catch (MFException e) { Log.LogFile.ReportError(e); return false; }
                    }
                }
                return true;
            }
            return false;
        }

        #endregion

        #region ExtensionManager: Extension Maneger Features

        //=================================================
        //         Extension Maneger Features
        //=================================================
        //Make Test ====================
        public void MakeTest(IExtensionPoint extp, IExtension extension)
        {
            // Does nothing if an argument is null or the point has no tester; exceptions from the
            // tester reach the caller, and _Load catches them.
            if (!(extp == null) && !(extension == null))
            {
                if (extp.ExtensionTester != null)
                {
                    extp.ExtensionTester.MakeTest(extension);
                }
            }
        }

        private bool isExtensionNameValid(IExtensionPoint extp, IExtension extension)
        {
            // Returns false only when the point already holds an extension with this name from the
            // same plugin instance; equal names from different plugins pass. Only the first
            // extension with that name is checked.
            IExtension ex = extp[extension.Name];
            if (ex != null && ex.Plugin == extension.Plugin)
                return false;
            return true;
        }

        //Unload ====================
        public bool Unload(IPlugin plugin)
        {
            // Removes every extension from every point of the plugin; a null plugin gives false.
            bool result = true;
            if (plugin == null)
                result = false;
            if (result)
            {
                for (int e1 = 0; plugin[e1] != null; e1++)
                {
                    ExtensionPoint extp = (ExtensionPoint)plugin[e1];
                    for (int e2 = 0; extp[e2] != null; e2++)
                    {
                        IExtension ex = extp[e2];
                        if (extp.RemoveExtension(ex) == false)
                        {
                            result = false;
                            break;
                        }
                        // A removal shifts the later extensions down, so e2-- revisits the same
                        // index. On failure, break leaves only this point's loop: the outer loop
                        // continues with the next point, and the result stays false.
                        e2--;
                    }
                }
            }
            return result;
        }

        public bool Unload(IPlugin plugin, IExtension extension)
        {
            if (plugin != null)
            {
                // The point is chosen by the extension's ExtensionPointName; an unknown point
                // gives false.
                ExtensionPoint ex = (ExtensionPoint)plugin[extension.ExtensionPointName];
                if (ex != null) return ex.RemoveExtension(extension);
            }
            return false;
        }

        public bool Unload(string extpPluginName, IExtension extension)
        {
            return Unload(List.Instance[extpPluginName], extension);
        }

        public bool UnloadList(string extpPluginName, string extpointName)
        {
            IPlugin plugin = List.Instance[extpPluginName];
            if (plugin != null)
            {
                return UnloadList(plugin[extpointName]);
            }
            return false;
        }

        public bool UnloadList(IExtensionPoint extPoint)
        {
            if (extPoint != null)
            {
                bool result = true;
                // A successful removal is followed by e-- so the shifted next extension is checked
                // at the same index. A failed removal moves on and marks the result false.
                for (int e = 0; extPoint[e] != null; e++)
                { if (((ExtensionPoint)extPoint).RemoveExtension(extPoint[e]) == false) result = false; else e--; }
                return result;
            }
            return false;
        }

        /// <summary>
        /// Removes every extension contributed by the named plugin from every point of every
        /// registered plugin. A failed removal ends the scan of that point only.
        /// </summary>
        public bool UnloadList(string exPluginName)
        {
            bool result = true;
            foreach (IPlugin plugin in List.Instance.Plugins)
            {
                for (int e0 = 0; plugin[e0] != null; e0++)
                {
                    IExtensionPoint extp = plugin[e0];
                    for (int e1 = 0; extp[e1] != null; e1++)
                    {
                        IExtension ex = extp[e1];
                        if (ex.Plugin.Name == exPluginName)
                        {
                            if (Unload(plugin, ex) == false)
                            {
                                result = false;
                                break;
                            }
                            e1--;
                        }
                    }
                }
            }
            return result;
        }

        //Create ====================

        public IExtension Create(XmlReader reader, string extPluginName)
        {
            if (reader != null)
            {
                reader.MoveToContent();

                // Attributes must be read before ReadInnerXml, which moves the reader past the
                // element.
                Extension extension = new Extension();
                extension.ExtensionPointName = reader.GetAttribute(Point);
                // Only a missing Point attribute is rejected here; an empty one passes, unlike in
                // Create_Dll. A missing Name stays null.
                if (extension.ExtensionPointName == null)
                {
                    try { throw new MFException(ExceptionCategory.ExtensionCreation, extPluginName, ExceptionDetail.ObjectNotAllowed, reader.ReadOuterXml()); }
                    catch (MFException e) { Log.LogFile.ReportError(e); return null; }
                }

                extension.Name = reader.GetAttribute("Name");
                try
                {
                    // Content is the element's inner XML as a string: <Extension
                    // Point="P"><A/></Extension> gives "<A/>".
                    extension.Content = reader.ReadInnerXml();
                }
                catch (Exception e)
                {
                    Log.LogFile.ReportError(new MFException(ExceptionCategory.ExtensionCreation, extPluginName, ExceptionDetail.ObjectNotAllowed, e.Message) { StackTrace = e.StackTrace });
                    return null;
                }
                // The contributing plugin must already be registered; otherwise the error
                // ObjectNotFound is logged and the result is null.
                extension.Plugin = List.Instance[extPluginName];
                if (extension.Plugin == null)
                {
                    try { throw new MFException(ExceptionCategory.ExtensionCreation, extPluginName + " " + extension.Content, ExceptionDetail.ObjectNotFound, extPluginName); }
                    catch (MFException e) { Log.LogFile.ReportError(e); return null; }
                }

                return extension;
            }
            return null;
        }

        /// <summary>
        /// Fills the same fields as Create but throws on null arguments or a missing or empty
        /// Point, and lets XML errors propagate. It takes the contributing plugin directly instead
        /// of looking it up.
        /// </summary>
        public IExtension Create_Dll(XmlReader reader, IPlugin extPlugin)
        {
            Extension extension = null;

            if (reader == null) throw new Exception("Null Parameter found: Xml Reader");
            if (extPlugin == null) throw new Exception("Null Parameter found: Plugin that define the extension");

            reader.MoveToContent();

            extension = new Extension();
            string extpName = reader.GetAttribute(Point);
            if (string.IsNullOrEmpty(extpName)) throw new Exception("Extension Point name not found: \n" + reader.ReadOuterXml());
            extension.ExtensionPointName = extpName;

            extension.Name = reader.GetAttribute("Name");
            extension.Content = reader.ReadInnerXml();
            extension.Plugin = extPlugin;
            return extension;
        }

        #endregion
    }

    #endregion
}
