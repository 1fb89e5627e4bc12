/*
 * Finds plugin folders under the plugin root, loads each plugin and its extension points from the
 * folder's manifest, copies customized files, and then loads the extensions of every registered
 * plugin. TestedPluginList.xml in the application folder records which plugin folders passed the
 * integrity tests, with the creation times of their XML files. A listed folder whose files are
 * unchanged skips testing. Process must run before Start, which only asks PluginManager to start
 * the plugins that Process registered.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace ManagedFramework.Plugin
{
    internal class Processor
    {
        /// <summary>
        /// The path is fixed when the singleton is created. GetTestedPluginList reads this file and
        /// SetPluginAsTested rewrites it.
        /// </summary>
        private readonly string testedPluginListFileName = Path.EnvironmentInfo.Instance.ApplicationFolder + @"\TestedPluginList.xml";
        private static Processor _instance;

        public static Processor Instance
        {
            get { return _instance ?? (_instance = new Processor()); }
        }

        public void Process()
        {
            Process(Path.EnvironmentInfo.Instance.PluginFolder);
        }

        private IPlugin Load_PluginAndExtensionPoint(string folder, List<string> testedPluginList)
        {
            IPlugin plugin = null;
            if (testedPluginList == null)
            {
                testedPluginList = GetTestedPluginList();
            }
            // needToBeTested decides whether the folder is loaded at all. A hidden folder or a
            // failed integrity test leaves it false, and the method returns null. A folder already
            // in the tested list skips the test but is still loaded.
            bool needToBeTested = true;
            var pluginFolder = new DirectoryInfo(folder);
            if ((pluginFolder.Attributes & FileAttributes.Hidden) != 0) 
            {
                needToBeTested = false;
            }
            if (needToBeTested && !testedPluginList.Contains(GetLocalFolderName(folder)))
            {
                try
                {
                    IntegrityTester.Instance.MakeManifestTest(folder);
                }
                catch (MFIndexException mfIndexException)
                {
                    Log.LogFile.ReportError(new MFException(ExceptionCategory.PluginLoader, folder, mfIndexException.DetailsIndex, mfIndexException.DetailsFeaturesMsg));
                    needToBeTested = false;
                }
            }
            if(needToBeTested)
            {
                using (Utility.Xml xml = new Utility.Xml())
                {
                    using (XmlReader reader = xml.CreateFileReader(folder + @"\" + Path.EnvironmentInfo.Instance.ManifestFileName))
                    {
                        // PluginManager leaves the reader just after the last header element it
                        // read. Any ExtensionPoint elements that follow are then handed to
                        // ExtPointManager with the same reader.
                        plugin = PluginManager.Instance.Load(folder, reader);
                        if (plugin != null)
                        {
                            while (reader.LocalName == "ExtensionPoint")
                            {
                                ExtPointManager.Instance.Load(plugin, reader);
                                // Reads past the extension point, then advances until an element
                                // or a node named Plugin. This skips whitespace and end tags
                                // between ExtensionPoint siblings before the loop tests LocalName
                                // again.
                                reader.Read();
                                while (reader.NodeType != XmlNodeType.Element && reader.LocalName != "Plugin")
                                   reader.Read();
                            }
                        }
                        reader.Close();
                        xml.Close();
                    }
                }
            }
            return plugin;
        }

        private void Load_PluginExtension(string folder, List<string> testedPluginList)
        {
            Load_PluginExtension(folder, null, testedPluginList);
        }

        /// <summary>
        /// Only the manifest's Name element is read, to check that the base plugin is registered; a
        /// missing one throws MFException, which the catch stores in the log. Untested folders get
        /// the content extension test first. A folder is marked as tested only if ExtensionManager
        /// reports success and it was not already listed. Any exception is logged and does not stop
        /// the other plugins.
        /// </summary>
        private void Load_PluginExtension(string folder, string basePluginFilter, List<string> testedPluginList)
        {
            if (testedPluginList == null)
            {
                testedPluginList = GetTestedPluginList();
            }

            var pluginFolder = new DirectoryInfo(folder);
            if ((pluginFolder.Attributes & FileAttributes.Hidden) != 0)
            {
                //if folder is hidden,it isn't really a plugin, return.
                return;
            }

            try
            {
                using (Utility.Xml xml = new Utility.Xml())
                {
                    using (XmlReader reader = xml.CreateFileReader(folder + @"\" + Path.EnvironmentInfo.Instance.ManifestFileName))
                    {
                        reader.MoveToContent();
                        reader.ReadToFollowing("Name");
                        string basePluginName = reader.GetAttribute("Value");
                        if (List.Instance[basePluginName] == null)
                            throw new MFException(ExceptionCategory.ExtensionLoader, ExceptionDetail.ObjectNotFound, "plugin " + basePluginName + folder + @"\Manifest.xml");
                        // test the plugin
                        if (!testedPluginList.Contains(GetLocalFolderName(folder)))
                        {
                            IntegrityTester.Instance.MakeContentExtensionTest(folder);
                        }
                        // create the extensions
                        bool toTest = !(testedPluginList.Contains(GetLocalFolderName(folder))); 
                        if (ExtensionManager.Instance.LoadList_ByBasePlugin(folder, basePluginFilter, toTest)
                            && !testedPluginList.Contains(GetLocalFolderName(folder)))
                        {
                            // all extension point from this plugin passed the test
                            SetPluginAsTested(folder);
                        }
                        reader.Close();
                        xml.Close();
                    }
                }
            }
            catch (Exception e)
            {
                Log.LogFile.StoreError(e);
            }
        }

        /// <summary>
        /// The tested list is read once and shared, so folders marked by SetPluginAsTested during
        /// this run are not in the in-memory list. Every plugin folder is loaded before any
        /// extension, so an extension can name a base plugin from any folder. Extensions then run
        /// only for plugins that made it into List.Instance.Plugins.
        /// </summary>
        private void Process(string pluginFolder)
        {
            if (!Directory.Exists(pluginFolder))
                return;
            string[] plugins = Directory.GetDirectories(pluginFolder);
            List<string> testedPluginList = GetTestedPluginList();
            ManagedFramework.Load.Start.Instance.ProcessName = ManagedFramework.Localization.Resources.Resource.stLoadingPlugins;
            foreach (string plugin in plugins)
            {
                Load_PluginAndExtensionPoint(plugin, testedPluginList);
            }
            // copy custumized files
            Customized();
            ManagedFramework.Load.Start.Instance.ProcessName = ManagedFramework.Localization.Resources.Resource.stLoadingExtensions;
            foreach (IPlugin iplugin in List.Instance.Plugins)
            {
                Load_PluginExtension(iplugin.Folder, testedPluginList);
            }
        }

        private void Customized()
        {
            // copy customized files from plugins to \Framework
            // !! the plugin folder name is not always equal with the plugin name
            // !! a plugin folder may have been replaced by another with higher version folder name
            string toPath;
            foreach (IPlugin iplugin in List.Instance.Plugins)
            {
                if (Directory.Exists(iplugin.Folder + @"\" + Path.EnvironmentInfo.Instance.CustomDirName))
                {
                    foreach (string pluginFolder in Directory.GetDirectories(iplugin.Folder + @"\" + Path.EnvironmentInfo.Instance.CustomDirName))
                    {
                        foreach (string file in Directory.GetFiles(pluginFolder))
                        {
                            // The relative path keeps everything below the plugin folder: for
                            // folder C:\P\Scale and file C:\P\Scale\Custom\Forms\a.xml it is
                            // Custom\Forms\a.xml. The file is copied to ExternFolder under that
                            // same relative path. Only files directly inside the custom
                            // directory's subfolders are taken, and an existing target is never
                            // overwritten.
                            toPath = file.Substring(iplugin.Folder.Length + 1);
                            if (!File.Exists(Path.EnvironmentInfo.Instance.ExternFolder + @"\" + toPath))
                                File.Copy(file, Path.EnvironmentInfo.Instance.ExternFolder + @"\" + toPath);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Null or empty names are ignored. Only the entry in List.Instance is removed; the
        /// plugin's processor is not stopped here.
        /// </summary>
        public void RemovePlugin(string pluginName)
        {
            if (string.IsNullOrEmpty(pluginName))
                return;
            if (List.Instance.ContainsPlugin(pluginName))
            {
                List.Instance.Remove(pluginName);
            }
        }

        public void Start()
        {
            PluginManager.Instance.StartList();
        }

        /// <summary>
        /// Expected layout: a PluginList root whose children are named after plugin folders, each
        /// holding File elements with Name and Creation attributes. An entry counts as tested only
        /// if every listed file that still exists has the same creation-time string; a file that no
        /// longer exists does not invalidate it. The outer loop ends at the PluginList end tag.
        /// </summary>
        private List<string> GetTestedPluginList()
        {
            List<string> ret = new List<string>();
            if (!File.Exists(testedPluginListFileName))
                return ret;
            try
            {
                using (Utility.Xml xml = new Utility.Xml())
                {
                    using (XmlReader reader = xml.CreateFileReader(testedPluginListFileName))
                    {
                        reader.MoveToContent();
                        reader.Read();
                        while (reader.LocalName != "PluginList")
                        {
                            bool test = true;
                            string plugin = reader.LocalName;
                            reader.Read();
                            while (reader.LocalName == "File")
                            {
                                string fileName = reader.GetAttribute("Name");
                                if (File.Exists(fileName))
                                {
                                    if (File.GetCreationTime(fileName).ToString() != reader.GetAttribute("Creation"))
                                    {
                                        test = false;
                                    }
                                }
                                reader.Read();
                            }
                            if (test)
                                ret.Add(plugin);
                            reader.Read();
                        }
                        reader.Close();
                        xml.Close();
                    }
                }
                return ret;
            }
            catch
            {
                // Any read or parse error deletes the file and returns an empty list, so every
                // plugin folder is tested again.
                File.Delete(testedPluginListFileName);
                return new List<string>();
            }
        }

        /// <summary>
        /// Builds an element named after the folder's last path segment, with one File child for
        /// each top-level *.xml file. It replaces any existing child of that name and saves.
        /// CreateElement throws if the folder name is not a valid XML name, and that exception
        /// reaches the catch in Load_PluginExtension.
        /// </summary>
        private void SetPluginAsTested(string folder)
        {
            var doc = new XmlDocument();
            var pluginNode = doc.CreateElement(GetLocalFolderName(folder));
            // add all extensions files as attributes
            foreach (string file in Directory.GetFiles(folder, "*.xml"))
            {
                var node = doc.CreateElement("File");
                node.SetAttribute("Name", file);
                node.SetAttribute("Creation", File.GetCreationTime(file).ToString());
                pluginNode.AppendChild(node);
            }
            if (!File.Exists(testedPluginListFileName))
            {
                doc.LoadXml("<PluginList></PluginList>");
            }
            else
                doc.Load(testedPluginListFileName);
            XmlNode child = doc.DocumentElement.SelectSingleNode(@"child::" + pluginNode.LocalName);
            if (child != null)
                doc.DocumentElement.RemoveChild(child);
            doc.DocumentElement.AppendChild(pluginNode);
            doc.Save(testedPluginListFileName);
        }

        /// <summary>
        /// Text after the last backslash or slash: A\B\Scale gives Scale, and A\B\ gives an empty string.
        /// </summary>
        private string GetLocalFolderName(string name)
        {
            // With no separator, LastIndexOfAny returns -1 and the whole string comes back.
            return name.Substring(name.LastIndexOfAny(new[] { '\\', '/' }) + 1);
        }
    }
}
