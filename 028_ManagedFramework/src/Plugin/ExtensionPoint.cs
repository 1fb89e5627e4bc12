/*
 * Holds one extension point's definition (name, schema file paths, processor and optional tester)
 * together with the extensions added to it, kept in insertion order. Index access returns null
 * outside the list, and callers use that as the end signal in loops that remove entries while
 * iterating.
 */
using System;
using System.Collections.Generic;

namespace ManagedFramework.Plugin
{
    #region ExtensionPoint

    public class ExtensionPoint : IExtensionPoint
    {
        #region variables

        private string name;
        private IExtensionProcessor extensionProcessor;
        private IExtensionTester extensionTester;
        private List<string> schemaList = new List<string>();
        private List<IExtension> extensionList = new List<IExtension>();

        #endregion

        #region IExtensionPoint Members

        public IExtension[] List
        {
            // Returns a new array on each call, so the snapshot does not change with later adds or
            // removals.
            get { return extensionList.ToArray(); }
        }

        /// <summary>
        /// Add an item in the positions
        /// </summary>
        public bool AddExtension(IExtension item)
        {
            if (item != null)
            {
                // There is no duplicate check, so the same item or the same name can be added more
                // than once.
                extensionList.Add(item);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Remove an item from the positions
        /// </summary>
        public bool RemoveExtension(IExtension item)
        {
            // Removes only the first entry equal to item; returns false if there is none.
            return extensionList.Remove(item);
        }

        /// <summary>
        /// Return/Change name of the extension point
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Access the list of schema definition to build the xml file
        /// </summary>
        public List<string> SchemaList
        {
            get { return schemaList; }
        }

        /// <summary>
        /// Return/Change the extension processor instance
        /// </summary>
        public IExtensionProcessor ExtensionProcessor
        {
            get { return extensionProcessor; }
            set { extensionProcessor = value; }
        }

        /// <summary>
        /// Return/Change the extension tester instance
        /// </summary>
        public IExtensionTester ExtensionTester
        {
            get { return extensionTester; }
            set { extensionTester = value; }
        }

        public IExtension this[int index]
        {
            get
            {
                // Indexes outside the list, including negative ones, give null instead of
                // throwing.
                if (index >= 0 && index < extensionList.Count)
                {
                    return extensionList[index];
                }
                else
                    return null;
            }
        }

        public IExtension this[string key]
        {
            get
            {
                if (key != null)
                {
                    // A linear scan in which the first extension with exactly this name wins; a
                    // null key gives null.
                    for (int e = 0; e < extensionList.Count; e++)
                    {
                        IExtension item = extensionList[e];
                        if (item.Name == key)
                            return item;
                    }
                }
                return null;
            }
        }

        #endregion
    }

    #endregion
}
