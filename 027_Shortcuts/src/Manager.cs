/*
 * Builds shortcut buttons by name through an IShortcut factory and keeps the user's shortcut bar
 * in an XML file of Item elements, each with a Name and an optional Text attribute. LoadDefault
 * stores the factory and seeds the user file; until it runs, only "Empty" names resolve. Edit
 * methods forward to a UIShortcuts control and, on success, mark the list as changed.
 * SaveShortcutList rewrites the file and only then raises ItemListChanged, once for any number of
 * edits. LoadShortcutList reads items back, optionally only a window of them.
 */
using Path;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;

namespace Shortcuts
{

    public class Manager
    {
        /// <summary>
        /// The single instance is created by the static constructor before the type is first used.
        /// </summary>
        private static readonly Manager instance;
        private static readonly System.Object pSyncObject;

        private IShortcut pIShortcut;

        static Manager()
        {
            instance = new Manager();
            pSyncObject = new System.Object();
        }

        public static Manager Instance
        {
            get
            {
                lock (pSyncObject)
                {
                    return instance;
                }
            }
        }

        private Manager()
        {
        }

        /// <summary>
        /// Returns null, not an empty array, when there is no factory or the factory lists no
        /// names, so callers only test for null.
        /// </summary>
        private String[] pShortcutsList
        {
            get
            {
                if (pIShortcut == null)
                    return null;

                if (pIShortcut.ShortcutsList == null || pIShortcut.ShortcutsList.Length == 0)
                    return null;

                return pIShortcut.ShortcutsList;
            }
        }

        /// <summary>
        /// Null or empty names give null. "EMPTY" is compared after ToUpper, so "empty" or "Empty"
        /// yields an Empty placeholder even without a factory. Any other name goes to the factory,
        /// whose result may itself be null.
        /// </summary>
        private Shortcut GetShortcut(String name, Boolean designTime)
        {
            if (String.IsNullOrEmpty(name))
                return null;

            if (name.ToUpper() == "EMPTY")
                return new Empty(designTime);

            if(pIShortcut == null)
                return null;

            return pIShortcut.Create(name, designTime);
        }

        /// <summary>
        /// In design time the list starts with one Empty placeholder. For example, names
        /// {"ColorSet","Hardware"} give [Empty, ColorSet, Hardware]. A name that GetShortcut
        /// resolves to null adds a null entry to the list.
        /// </summary>
        internal List<Shortcut> GetShortcutList(Boolean designTime)
        {
            if (pShortcutsList == null)
                return null;

            List<Shortcut> list = new List<Shortcut>();

            if (designTime)
                list.Add(new Empty(designTime));

            list.AddRange(pShortcutsList.Select(t => GetShortcut(t, designTime)));

            return list;
        }

        /// <summary>
        /// Set by each edit that succeeds and cleared by SaveShortcutList, which raises
        /// ItemListChanged when clearing it. Failed edits leave it as it was.
        /// </summary>
        private Boolean pItemListChanged;
        public event EventHandler ItemListChanged;
        private void onItemListChanged()
        {
            if (ItemListChanged != null)
                ItemListChanged(this, null);
        }

        /// <summary>
        /// Items added through the editor are created in design mode, so the Shortcut base attaches
        /// no click handler to them.
        /// </summary>
        internal Boolean AddItem(String name, UIShortcuts uiShortcuts)
        {
            Shortcut shortcut = GetShortcut(name, true);
            if (shortcut == null)
                return false;

            if (!uiShortcuts.AddItem(shortcut))
                return false;

            pItemListChanged = true;
            return true;
        }

        internal Boolean RemoveItem(UIShortcuts uiShortcuts)
        {
            if (!uiShortcuts.RemoveSelectedItem())
                return false;

            pItemListChanged = true;
            return true;
        }

        internal Boolean RenameItem(UIShortcuts uiShortcuts, String newText)
        {
            if (!uiShortcuts.RenameSelectedItem(newText))
                return false;

            pItemListChanged = true;
            return true;
        }

        /// <summary>
        /// Calls RenameSelectedItem with null. On a Shortcut, a null CustomText makes the Text
        /// setter fall back to the stored default text.
        /// </summary>
        internal Boolean ResetCustomText(UIShortcuts uiShortcuts)
        {
            if (!uiShortcuts.RenameSelectedItem(null))
                return false;
            
            pItemListChanged = true;
            return true;
        }

        internal Boolean MoveNext(UIShortcuts uiShortcuts)
        {
            if (!uiShortcuts.MoveNext())
                return false;

            pItemListChanged = true;
            return true;
        }

        internal Boolean MovePrev(UIShortcuts uiShortcuts)
        {
            if (!uiShortcuts.MovePrev())
                return false;

            pItemListChanged = true;
            return true;
        }

        /// <summary>
        /// Joins the custom folder and file name with a backslash, giving a Windows-style path.
        /// </summary>
        public static String ShortcutsFile
        {
            get
            {
                return EnvironmentInfo.Instance.CustomShortcutFolder + "\\" + EnvironmentInfo.Instance.Shortcuts_FileName;
            }
        }

        /// <summary>
        /// Deletes the existing file first, so a null list leaves no file at all, and
        /// LoadShortcutList then returns null. A non-null list is written as
        /// &lt;Shortcuts&gt;&lt;Item Name=".." Text=".."/&gt;...&lt;/Shortcuts&gt;, with Text only
        /// when CustomText is non-empty. ItemListChanged fires after the write, and only if an edit
        /// happened since the last save.
        /// </summary>
        internal bool SaveShortcutList(List<Shortcut> list)
        {
            if (File.Exists(ShortcutsFile))
                File.Delete(ShortcutsFile);
         
            if (list == null)
            {
                if (pItemListChanged)
                {
                    pItemListChanged = false;
                    onItemListChanged();
                }
                return true;
            }

            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<Shortcuts></Shortcuts>");

            foreach (Shortcut item in list)
            {
                var xmlElement = doc.CreateElement("Item");

                var xmlAttribute = doc.CreateAttribute("Name");
                xmlAttribute.Value = item.Name;

                xmlElement.Attributes.Append(xmlAttribute);

                if (!String.IsNullOrEmpty(item.CustomText))
                {
                    xmlAttribute = doc.CreateAttribute("Text");
                    xmlAttribute.Value = item.CustomText;
                    xmlElement.Attributes.Append(xmlAttribute);
                }

                doc.DocumentElement.AppendChild(xmlElement);
            }

            doc.Save(ShortcutsFile);

            if (pItemListChanged)
            {
                pItemListChanged = false;
                onItemListChanged();
            }

            return true;
        }

        internal List<Shortcut> LoadShortcutList(Boolean designTime)
        {
            return LoadShortcutList(designTime, null, null);
        }

        /// <summary>
        /// Returns null when the file is absent. itemIdx counts every Item read, including names
        /// that cannot be created, which are skipped without taking a slot. The count check runs
        /// before the start check. Example: startIndex 2 and itemsNumber 3 over items 0..9 skip
        /// items 0 and 1, add 2, 3 and 4, and stop on reading item 5. An itemsNumber of 0 gives an
        /// empty list.
        /// </summary>
        public List<Shortcut> LoadShortcutList(Boolean designTime, int? startIndex, int? itemsNumber)
        {
            if (!File.Exists(ShortcutsFile))
                return null;

            List<Shortcut> list = new List<Shortcut>();

            using (StreamReader streamReader = new StreamReader(ShortcutsFile))
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.IgnoreComments = true;
                settings.IgnoreWhitespace = true;

                using (XmlReader reader = XmlReader.Create(streamReader, settings))
                {
                    reader.MoveToContent();

                    Int32 itemIdx = -1;

                    while (reader.ReadToFollowing("Item"))
                    {
                        itemIdx++;

                        if (itemsNumber != null && list.Count == itemsNumber)
                            break;

                        if (startIndex != null && itemIdx < startIndex)
                            continue;

                        Shortcut shortcut = GetShortcut(reader.GetAttribute("Name"), designTime);

                        if (shortcut == null)
                            continue;

                        var text = reader.GetAttribute("Text");
                        // The Text attribute sets CustomText first, then Text to the same value.
                        // Because the two match, the default text stays as the constructor set it.
                        if (!String.IsNullOrEmpty(text))
                            shortcut.Text = shortcut.CustomText = text;

                        list.Add(shortcut);
                    }

                    reader.Close();
                    streamReader.Close();
                }
            }

            return list;
        }

        /// <summary>
        /// Stores the factory used by every later name lookup. The default file is copied from the
        /// application folder only when no user file exists, so an existing customized file is
        /// kept.
        /// </summary>
        public void LoadDefault(IShortcut item)
        {
            this.pIShortcut = item;
            if (!File.Exists(ShortcutsFile))
                File.Copy(EnvironmentInfo.Instance.ApplicationFolder + "\\" + EnvironmentInfo.Instance.Shortcuts_FileName, ShortcutsFile);
        }
    }
}
