/*
 * Reads a plugin manifest into a Plugin object, registers it in the shared List.Instance, and
 * drives lifecycle calls on each registered plugin's processor. Load with a manifest file name can
 * first run the integrity test, then opens an XML reader and parses; Load with a reader parses
 * directly. Both then register the plugin unless one with the same name is already listed. Parse
 * and load errors are logged and become a null result rather than an exception. The lifecycle
 * methods walk List.Instance.Plugins, log and swallow processor exceptions, and return false only
 * for a null entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using ManagedFramework.Utility;

namespace ManagedFramework.Plugin
{
    /// <remarks>
    /// All prefix internal for test with others classes
    /// </remarks>
    internal class PluginManager
    {
        private static PluginManager _instance;
        public static PluginManager Instance
        {
            // Created lazily on first read, with no locking; every caller shares this one
            // instance.
            get { return _instance ?? (_instance = new PluginManager()); }

        }
        public IPlugin Load(string folder, string manifestFileName, bool makeTest)
        {
            return _Load(Create(folder, manifestFileName, makeTest));
        }

        public IPlugin Load(string folder, XmlReader reader)
        {
            return _Load(Create(folder, reader)); 
        }

        /// <summary>
        /// A null from a failed Create passes straight through. A duplicate name is logged as
        /// ObjectAlreadyExist and gives null, and the plugin already registered stays in place.
        /// </summary>
        private static IPlugin _Load(IPlugin plugin)
        {
            if (plugin == null) return null;
            if (!List.Instance.ContainsPlugin(plugin.Name))
            {
                List.Instance.Add(plugin);
                return plugin;
            }
            Log.LogFile.ReportError(new MFException(ExceptionCategory.PluginLoader, plugin.Name, ExceptionDetail.ObjectAlreadyExist));
            return null;
        }

        /// <summary>
        /// Elements are read in a fixed order. Name and Version are required. DllFileName,
        /// ManagedClassName, LoadPriority and Description are each read only if the reader's
        /// current element has that name after the previous Skip, so an element out of this order
        /// is not read. The reader stops after the last element it consumed, and Processor
        /// continues from there with ExtensionPoint elements.
        /// </summary>
        private IPlugin Create(string folder, XmlReader reader)
        {
            reader.MoveToContent();
            Plugin plugin = new Plugin {Folder = folder};
            // name
            if (!reader.ReadToDescendant("Name"))
            {
                Log.LogFile.ReportError(new MFException(ExceptionCategory.PluginCreation, folder, 576,"Name"));
                return null;
            }
            plugin.Name = reader.GetAttribute("Value"); 
            // Version
            if (!reader.ReadToNextSibling("Version"))
            {
                Log.LogFile.ReportError(new MFException(ExceptionCategory.PluginCreation, folder + @" " + plugin.Name, 576, "Version"));
                return null;
            }
            plugin.Version = reader.GetAttribute("Value"); 
            // SupportedLanguage - pass it for the moment
            reader.Skip();
            if (reader.LocalName == "DllFileName")
            {
                plugin.DllFileName = reader.GetAttribute("Value");
                reader.Skip();
                var parentFolder = "";
                // The DLL is looked up two folder levels above the plugin folder: for folder
                // C:\App\Plugins\Scale the path is C:\App plus DllFileName. If either parent is
                // missing, parentFolder stays empty, LoadFrom throws, and the catch returns null.
                var plugDir = new DirectoryInfo(folder);
                if (plugDir.Parent != null)
                {
                    plugDir = new DirectoryInfo(plugDir.Parent.FullName);
                    if (plugDir.Parent != null)
                    {
                        parentFolder = System.IO.Path.Combine(plugDir.Parent.FullName, plugin.DllFileName);
                    }
                }
                try
                {
                    plugin.Assembly = Assembly.LoadFrom(parentFolder);
                }
                catch (Exception e)
                {
                    Log.LogFile.ReportError(e);
                    return null;
                }
            }
            // ManagedClassName -- mandatory if dllFileName exist
            if (reader.LocalName == "ManagedClassName")
            {
                String managedClassName = reader.GetAttribute("Value");
                reader.Skip();
                // A class that cannot be created is logged with its detail index but does not
                // abort the load. The plugin is still returned with no Processor, and the
                // lifecycle methods then pass over it.
                try
                {
                    plugin.Processor = (IPluginProcessor)Utility.Reflection.Instance.CreateObject(plugin.Assembly, managedClassName);
                }
                catch (MFIndexException e)
                {
                    Log.LogFile.ReportError(new MFException(ExceptionCategory.PluginLoader, folder + @" " + plugin.Name, e.DetailsIndex, managedClassName));
                }
            }
            // priority
            if (reader.LocalName == "LoadPriority")
            {
                try
                {
                    // A missing or non-numeric Value makes int.Parse throw, which drops the whole
                    // plugin. An absent LoadPriority element instead gives -1.
                    plugin.Priority = int.Parse(reader.GetAttribute("Value"));
                }
                catch (Exception e)
                {
                    Log.LogFile.ReportError(e);
                    return null;
                }
                reader.Skip();
            }
            else
                plugin.Priority = -1;
            // Description
            if (reader.LocalName == "Description")
            {
                plugin.Description = reader.GetAttribute("Value");
                reader.Skip();
            }
            // ConfigSchemas
            if (Directory.Exists(folder + @"\ConfigSchema"))
                plugin.AddConfigSchemas(Directory.GetFiles(folder + @"\ConfigSchema", "*.xml"));
            return plugin;
        }

        /// <summary>
        /// With makeTest, a failed integrity test is logged and gives null before the manifest is
        /// opened. The using blocks dispose the reader and Utility.Xml even when Create returns
        /// early. Only MFException is caught here; any other exception from opening or parsing
        /// reaches the caller of Load.
        /// </summary>
        private IPlugin Create(string folder, string manifestFileName, bool makeTest)
        {
            if (makeTest)
            {
                try
                {
                    IntegrityTester.Instance.MakeManifestTest(folder);
                }
                catch (MFIndexException mfIndexException)
                {
                    Log.LogFile.ReportError(new MFException(ExceptionCategory.PluginLoader, folder, mfIndexException.DetailsIndex, mfIndexException.DetailsFeaturesMsg));
                    return null;
                }
            }

            try
            {
                using (var xml = new Utility.Xml())
                {
                    using (var reader = xml.CreateFileReader(folder + @"\" + manifestFileName))
                    {
                        IPlugin res = Create(folder, reader);
                        reader.Close();
                        xml.Close();
                        return res;
                    }
                }

            }
            catch (MFException e)
            {
                Log.LogFile.ReportError(new MFException(ExceptionCategory.PluginCreation, e.DetailsIndex, e.DetailsMessage));
                return null;
            }
        }

        /// <summary>
        /// A name that the list maps to null gives false. Otherwise the result is true, even when
        /// the processor threw.
        /// </summary>
        internal bool Stop(string name)
        {
            return (Stop(List.Instance[name]));
        }

        private bool Stop(IPlugin plugin)
        {
            if (plugin == null) return false;
            // A plugin without a Processor counts as stopped. MFIndexException is logged under
            // PluginEnd with its detail index, and any other exception is logged as it is.
            if (plugin.Processor != null)
            {
                try
                {
                    plugin.Processor.Stop();
                }
                catch (MFIndexException e)
                {
                    Log.LogFile.ReportError(new MFException(ExceptionCategory.PluginEnd, plugin.Name, e.DetailsIndex, e.DetailsFeaturesMsg));
                }
                catch (Exception e)
                {
                    Log.LogFile.ReportError(e);
                }
            }
            return true;
        }

        /// <summary>
        /// Every plugin is visited even after a failure, so one bad entry does not stop the rest.
        /// The result is false if any entry was null.
        /// </summary>
        public bool StopAll()
        {
            var res = true;
            foreach (IPlugin plugin in List.Instance.Plugins)
            {
                if (!Stop(plugin))
                    res = false;
            }

            return res;
        }

        public bool Start(string name)
        {
            return (Start(List.Instance[name]));
        }

        private bool Start(IPlugin plugin)
        {
            if (plugin == null) return false;
            if (plugin.Processor != null)
            {
                try
                {
                    plugin.Processor.Start();
                }
                catch (Exception e)
                {
                    // A start failure is stored in the log and shown as a fatal exception dialog.
                    // Still, this returns true and StartList goes on to the next plugin.
                    Log.LogFile.StoreError(e, "Plugin " + plugin.Name + " failed to start");
                    GraphicCommand.ShowFatalException(e);
                }
            }
            return true;
        }

        public bool StartList()
        {
            var res = true;
            foreach (IPlugin plugin in List.Instance.Plugins)
            {
                if (!Start(plugin))
                    res = false;
            }
            return res;
        }

        /// <summary>
        /// Follows the StopAll pattern: every plugin is visited, and false means a null entry was
        /// met. Restart failures are only stored in the log, with no dialog.
        /// </summary>
        public bool RestartAll()
        {
            var res = true;
            foreach (IPlugin plugin in List.Instance.Plugins)
            {
                if (!Restart(plugin))
                    res = false;
            }
            return res;
        }

        private bool Restart(IPlugin plugin)
        {
            if (plugin == null) return false;
            if (plugin.Processor != null)
            {
                try
                {
                    plugin.Processor.Restart();
                }
                catch (Exception e)
                {
                    Log.LogFile.StoreError(e, "Plugin " + plugin.Name + " failed to restart");
                }
            }
            return true;
        }

        internal bool SetupAll()
        {
            var res = true;
            foreach (IPlugin plugin in List.Instance.Plugins)
            {
                if (!Setup(plugin))
                    res = false;
            }
            return res;
        }

        /// <summary>
        /// Calls SetUp on the processor. A failure is stored in the log and does not stop
        /// SetupAll's loop.
        /// </summary>
        private bool Setup(IPlugin plugin)
        {
            if (plugin == null) return false;
            if (plugin.Processor != null)
            {
                try
                {
                    plugin.Processor.SetUp();
                }
                catch (Exception e)
                {
                    Log.LogFile.StoreError(e, "Plugin " + plugin.Name + " failed to setup");
                }
            }
            return true;
        }
    }
}
