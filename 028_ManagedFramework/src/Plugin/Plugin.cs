/*
 * Data object for one loaded plugin. It holds identity and file locations, its assembly and
 * processor, a priority used by List ordering, the extension points it declares and its config
 * schema paths. Extension points are kept in insertion order and reached by position or name. Both
 * indexers return null rather than throwing when nothing matches, and the manager loops rely on
 * that to stop.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ManagedFramework.Plugin
{
    #region Plugin

    public class Plugin : IPlugin
    {
        #region Variables

        private string pName;
        private string pVersion;
        private string pDllFileName;
        private string pFolder;
        private string pDescription;
        private List<IExtensionPoint> extensionPointList = new List<IExtensionPoint>();
        private Assembly pAssembly;
        private IPluginProcessor pProcessor;
        private int pPriority;
        private List<string> configSchemaList = new List<string>();

        #endregion

        #region Public Methods

        public bool AddExtensionPoint(IExtensionPoint item)
        {
            if (item != null)
            {
                // Null is rejected here, so no null entries reach the list. Duplicate names are
                // not checked here; ExtPointManager checks them before adding.
                extensionPointList.Add(item);
                return true;
            }
            return false;
        }

        public bool RemoveExtensionPoint(IExtensionPoint item)
        {
            // Removes the first equal entry; returns false if it is absent.
            return extensionPointList.Remove(item);
        }
      
        #endregion

        #region Properties
        public Assembly Assembly
        {
            get { return pAssembly; }
            set { pAssembly = value; }
        }

        public IPluginProcessor Processor
        {
            get { return pProcessor; }
            set { pProcessor = value; }
        }

        public int Priority
        {
            get { return pPriority; }
            set { pPriority = value; }
        }

        public string Folder
        {
            get { return pFolder; }
            set { pFolder = value; }
        }

        public string DllFileName
        {
            get { return pDllFileName; }
            set { pDllFileName = value; }
        }

        public string Name
        {
            get { return pName; }
            set { pName = value; }
        }

        public string Version
        {
            get { return pVersion; }
            set { pVersion = value; }
        }

        public string Description
        {
            get { return pDescription; }
            set { pDescription = value; }
        }

        #endregion

        #region Indexer

        public IExtensionPoint this[int index]
        {
            get
            {
                // An index outside the list gives null.
                if (index >= 0 &&
                    index < extensionPointList.Count)
                {
                    return extensionPointList[index];
                }
                else
                    return null;
            }
        }

        public IExtensionPoint this[string key]
        {
            get
            {
                IExtensionPoint result = null;
                if (extensionPointList.Count > 0)
                {
                    // The first point with a matching name wins; an unknown name, or a null key
                    // with no unnamed point, gives null.
                    for (int e = 0; e < extensionPointList.Count && extensionPointList[e] != null; e++)
                    {
                        if (extensionPointList[e].Name == key)
                        {
                            result = extensionPointList[e];
                            break;
                        }
                    }
                }
                return result;
            }
        }

        #endregion

        public void AddConfigSchemas(string[] fileList)
        {
            // Appends the paths; a null array makes AddRange throw ArgumentNullException.
            configSchemaList.AddRange(fileList);
        }

        public IEnumerator<string> ConfigSchemasIterator
        {
            // Each read returns a new enumerator that starts at the first path; adding schemas
            // during enumeration makes it throw InvalidOperationException.
            get { return configSchemaList.GetEnumerator(); }
        }

        public void Clear()
        { }
    }

    #endregion
}
