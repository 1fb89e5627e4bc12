/*
 * Keeps application settings in one static XML document under a "configuration" root, loaded
 * lazily from FileName and written back to disk after changes. A setting is addressed by a
 * slash-separated node path plus a key and stored as an "add" element with key and value
 * attributes. Typed Read and Write helpers convert values to strings and go through ReadString and
 * WriteString, which serialize access with a static mutex; reading a missing key writes its
 * default. Admin-dialog callbacks copy the document to and from a backup file on "\Hard disk", and
 * ReadSettings and ApplySettings move the whole document as XML text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using SeltaTro.Forms;
using SeltaTro.Utility;
using SeltaTro.Garvevo;

namespace SeltaTro.Utility
{
    public class LocalSettings
    {
        /// <summary>
        /// An unnamed, thread-owned lock local to this process. A thread that already holds it can
        /// take it again, as ReadString does when it calls WriteString, but it must release once
        /// per WaitOne.
        /// </summary>
        private static Mutex m = new Mutex();

        private static string _FileName = Path.Combine(ScaleManager.ExternFolder, "LocalSettings.config");
        public static string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }
        private static string BackupFileName = @"\Hard disk\LocalSettings.config";

        /// <summary>
        /// Shared by every method and null until InitializeXmlDoc, LoadFromConfig(Name) or a
        /// restore creates it. rootNode points at its "configuration" element and must be
        /// reselected whenever the document is replaced.
        /// </summary>
        private static System.Xml.XmlDocument xmlDoc;
        private static System.Xml.XmlNode rootNode;

        /// <summary>
        /// Only ReadString and WriteString call this lazy first load. Other members that touch
        /// xmlDoc, such as BackupSettings, ReadSettings, ApplySettings and CreateNode, need one of
        /// those calls or LoadFromConfig(Name) to have run first.
        /// </summary>
        private static void InitializeXmlDoc()
        {
            if (xmlDoc == null)
            {
                xmlDoc = new System.Xml.XmlDocument();
                LoadFromConfig();
            }
        }

        private static System.Xml.XmlWriterSettings WriterSettings()
        {
            System.Xml.XmlWriterSettings s = new System.Xml.XmlWriterSettings();
            s.CheckCharacters = false;
            return s;
        }
        private static System.Xml.XmlReaderSettings ReaderSettings()
        {
            System.Xml.XmlReaderSettings s = new System.Xml.XmlReaderSettings();
            s.CheckCharacters = false;
            return s;
        }

        #region Configuration Backup and Restore
        /// <summary>
        /// Puts Backup and Restore on the admin dialog's System page (nothing registered them).
        /// </summary>
        public static void RegisterAdminItems()
        {
            Forms.AdminDialog.RegisterCallback("System", "Backup", AdminGroup.Both, null, diade_ExecuteAction);
            Forms.AdminDialog.RegisterCallback("System", "Restore", AdminGroup.Both, null, diade_ExecuteAction);
        }
        /// <summary>
        /// Dispatches on the caption text, which must exactly match the captions registered above;
        /// any other caption shows an error.
        /// </summary>
        private static void diade_ExecuteAction(Forms.AdminPageItem item)
        {
            // Check the chosen operation
            switch (item.Caption)
            {
                case "Backup":
                    BackupSettings();
                    break;
                case "Restore":
                    RestoreSettings();
                    break;
                default:
                    ErrorDialog.ShowError("Unrecognized action");
                    break;
            }
        }
        private static void WaitForHarddisk()
        {
            // Keeps the caller in this loop, prompting again after each OK, until the folder
            // appears.
            while (!Directory.Exists(@"\Hard disk"))
            {
                string message = "Please plug-in a USB Flash Drive then click 'OK'. If the Flash Drive is not detected after several tries then please make sure it is formatted as FAT or FAT32 and try again.";
                SeltaTro.Forms.MsgDlg.Instance.ShowMessage(message);
            }
        }
        private static void BackupSettings()
        {
            try
            {
                WaitForHarddisk();

                // File already exists
                m.WaitOne();
                try
                {
                    // An existing backup is deleted so the new file replaces it. The save runs
                    // under the mutex so no setting write interleaves with it.
                    if (File.Exists(BackupFileName)) File.Delete(BackupFileName);
                    using (System.Xml.XmlWriter wr = System.Xml.XmlWriter.Create(BackupFileName, WriterSettings()))
                    {
                        xmlDoc.Save(wr);
                    }
                }
                finally
                {
                    m.ReleaseMutex();
                }
            }
            catch (Exception e)
            {
                ErrorDialog.ShowException(e);
            }
        }
        private static void RestoreSettings()
        {
            try
            {
                string answer = SeltaTro.Template.Forms.frmDialog.Instance.ShowMessage("Restore Settings", "Restore application settings now?", new string[] { "YES", "NO" });
                // Only an explicit "NO" cancels; any other answer goes ahead.
                if (answer == "NO") return;

                WaitForHarddisk();

                if (File.Exists(BackupFileName))
                {
                    m.WaitOne();
                    try
                    {
                        // A fresh document is loaded and rootNode reselected before SaveConfig, so
                        // the restored settings overwrite FileName and all later reads see them.
                        xmlDoc = new System.Xml.XmlDocument();
                        using (System.Xml.XmlReader rd = System.Xml.XmlReader.Create(BackupFileName, ReaderSettings()))
                        {
                            xmlDoc.Load(rd);
                        }
                        rootNode = xmlDoc.SelectSingleNode("configuration");
                        SaveConfig();
                    }
                    finally
                    {
                        m.ReleaseMutex();
                    }
                }
                else
                    ErrorDialog.ShowError("Backup file not found.");

            }
            catch (Exception e)
            {
                ErrorDialog.ShowException(e);
            }
        }

        #endregion

        /// <summary>
        /// Replaces the shared document with the named file in ScaleManager.ExternFolder, forcing
        /// the ".config" extension, so "Printer" or "Printer.txt" both become "Printer.config". If
        /// the file is missing, it builds an empty configuration document and saves it under that
        /// name. Later WriteString calls still save to FileName, and this method does not take the
        /// mutex.
        /// </summary>
        public static void LoadFromConfig(string Name)
        {
            try
            {
                string fileName = Path.Combine(ScaleManager.ExternFolder, Path.ChangeExtension(Name, ".config"));
                if (File.Exists(fileName))
                {
                    xmlDoc = new System.Xml.XmlDocument();
                    using (System.Xml.XmlReader rd = System.Xml.XmlReader.Create(fileName, ReaderSettings()))
                    {
                        xmlDoc.Load(rd);
                    }
                    rootNode = xmlDoc.SelectSingleNode("configuration");
                }
                else
                {
                    xmlDoc = new System.Xml.XmlDocument();
                    System.Xml.XmlDeclaration dec = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
                    rootNode = xmlDoc.CreateElement("configuration");
                    xmlDoc.InsertBefore(dec, xmlDoc.DocumentElement);
                    xmlDoc.AppendChild(rootNode);
                    SaveConfig(Name);
                }
            }
            catch (Exception e)
            {
                ErrorDialog.ShowException(e);
            }
        }
        /// <summary>
        /// Unlike SaveConfig(), write errors here reach the caller. Nothing is written while no
        /// document exists.
        /// </summary>
        public static void SaveConfig(string Name)
        {
            string fileName = Path.Combine(ScaleManager.ExternFolder, Path.ChangeExtension(Name, ".config"));
            if (xmlDoc != null)
            {
                using (System.Xml.XmlWriter wr = System.Xml.XmlWriter.Create(fileName, WriterSettings()))
                {
                    xmlDoc.Save(wr);
                }
            }
        }

        /// <summary>
        /// InitializeXmlDoc calls this right after creating an empty xmlDoc. It first makes sure
        /// FileName's directory exists, tracing rather than failing if it cannot. It then loads the
        /// file, or builds and saves a new document with an XML declaration and an empty
        /// "configuration" root.
        /// </summary>
        protected static void LoadFromConfig()
        {
            try
            {
                string s = Path.GetDirectoryName(FileName);
                if (!string.IsNullOrEmpty(s) && !Directory.Exists(s)) Directory.CreateDirectory(s);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());
            }
            if (File.Exists(FileName))
            {
                using (System.Xml.XmlReader rd = System.Xml.XmlReader.Create(FileName, ReaderSettings()))
                {
                    xmlDoc.Load(rd);
                }
                // If the file has no top-level "configuration" element, rootNode becomes null, and
                // SelectNode then shows a message and returns null for every path.
                rootNode = xmlDoc.SelectSingleNode("configuration");
            }
            else
            {
                System.Xml.XmlDeclaration dec = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
                rootNode = xmlDoc.CreateElement("configuration");
                xmlDoc.InsertBefore(dec, xmlDoc.DocumentElement);
                xmlDoc.AppendChild(rootNode);
                SaveConfig();
            }
        }
        /// <summary>
        /// Errors are only traced, so a failed write leaves the file behind the in-memory settings
        /// without the caller being told.
        /// </summary>
        public static void SaveConfig()
        {
            try
            {
                if (xmlDoc != null)
                {
                    using (System.Xml.XmlWriter wr = System.Xml.XmlWriter.Create(FileName, WriterSettings()))
                    {
                        xmlDoc.Save(wr);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// The element is created by xmlDoc, so parentNode must belong to that same document.
        /// </summary>
        public static System.Xml.XmlNode CreateNode(System.Xml.XmlNode parentNode, string nodeName)
        {
            System.Xml.XmlNode result = xmlDoc.CreateElement(nodeName);
            parentNode.AppendChild(result);
            return result;
        }
        /// <summary>
        /// Walks a slash-separated path one segment at a time and creates each missing element. For
        /// example, "Scale/Units" finds or adds a Scale element under parentNode and then a Units
        /// element under that one. A null parent or an empty path shows a message box and returns
        /// null.
        /// </summary>
        public static System.Xml.XmlNode SelectNode(System.Xml.XmlNode parentNode, string path)
        {
            if (parentNode == null) {
                System.Windows.Forms.MessageBox.Show("Parent node can not be null");
                return null;
            }
            if (string.IsNullOrEmpty(path)) { System.Windows.Forms.MessageBox.Show("Node path can not be empty");
                return null;
            }

            System.Xml.XmlNode node = null;
            int i = path.IndexOf('/');
            // Only a slash after the first character splits the path. A path with no slash, or one
            // that starts with '/', is handed whole to SelectSingleNode.
            if (i > 0)
            {
                string nodeName = path.Substring(0, i);
                string remPath = path.Remove(0, i + 1);
                System.Xml.XmlNode childNode = parentNode.SelectSingleNode(nodeName);
                if (childNode == null) childNode = CreateNode(parentNode, nodeName);
                node = SelectNode(childNode, remPath);
            }
            else
            {
                node = parentNode.SelectSingleNode(path);
                if (node == null)
                {
                    node = CreateNode(parentNode, path);
                }
            }
            return node;
        }

        public static void AddKey(System.Xml.XmlNode parentNode, string strKey, string strValue)
        {
            // Check to see if this node already exists.
            try
            {
                // Duplicate keys are refused with ArgumentException; WriteString avoids this by
                // checking KeyExists first.
                if (KeyExists(parentNode, strKey))
                    throw new ArgumentException("Key name: <" + strKey + "> already exists in the configuration.");

                System.Xml.XmlNode nodeKey = xmlDoc.CreateNode(System.Xml.XmlNodeType.Element, "add", string.Empty);
                System.Xml.XmlAttribute attrKey = xmlDoc.CreateAttribute("key");
                System.Xml.XmlAttribute attrValue = xmlDoc.CreateAttribute("value");
                nodeKey.Attributes.Append(attrKey);
                nodeKey.Attributes.Append(attrValue);
                nodeKey.Attributes["key"].Value = strKey;
                nodeKey.Attributes["value"].Value = strValue;
                parentNode.AppendChild(nodeKey);
                SaveConfig();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static void UpdateKey(System.Xml.XmlNode parentNode, string strKey, string newValue)
        {

            // Check to see if this node already exists.
            if (!KeyExists(parentNode, strKey))
                throw new ArgumentNullException("Key", "<" + strKey + "> does not exist in the configuration. Update failed.");
            else
            {
                foreach (System.Xml.XmlNode n in parentNode)
                {
                    // Every child with a matching key is updated, not only the first.
                    if (n.Attributes["key"] != null && n.Attributes["key"].Value == strKey) n.Attributes["value"].Value = newValue;
                }
                SaveConfig();
            }
        }

        public static void DeleteKey(System.Xml.XmlNode parentNode, string strKey)
        {
            // Check to see if this node already exists.
            if (!KeyExists(parentNode, strKey))
                throw new ArgumentNullException("Key", "<" + strKey + "> does not exist in the configuration. Update failed.");
            else
            {
                foreach (System.Xml.XmlNode n in parentNode)
                {
                    if (n.Attributes["key"] != null && n.Attributes["key"].Value == strKey) parentNode.RemoveChild(n);
                }
                SaveConfig();
            }
        }

        /// <summary>
        /// Empty or null keys and a null parent node both count as not present. Children without
        /// a "key" attribute are skipped.
        /// </summary>
        public static bool KeyExists(System.Xml.XmlNode parentNode, string strKey)
        {
            bool blnKeyExists = false;
            if (parentNode != null && !string.IsNullOrEmpty(strKey))
            {
                foreach (System.Xml.XmlNode n in parentNode)
                {
                    if (n.Attributes["key"] != null && n.Attributes["key"].Value == strKey) { blnKeyExists = true; break; }
                }
            }
            return blnKeyExists;
        }

        /// <summary>
        /// Under the mutex, this loads the document if needed, finds or creates the node path,
        /// updates the key or adds it, and saves.
        /// </summary>
        public static void WriteString(string strNode, string strKey, string strValue)
        {
            m.WaitOne();
            try
            {
                Trace.WriteLine(string.Format("Write: '{0}', '{1}', '{2}'", strNode, strKey, strValue));
                InitializeXmlDoc();
                System.Xml.XmlNode localNode = SelectNode(rootNode, strNode);
                if (KeyExists(localNode, strKey))
                    UpdateKey(localNode, strKey, strValue);
                else
                    AddKey(localNode, strKey, strValue);
                SaveConfig();
            }
            finally
            {
                m.ReleaseMutex();
            }
        }
        public static string ReadString(string strNode, string strKey, string strDefaultValue)
        {
            // Node and key are checked before the lock is taken, and an empty value for either
            // throws.
            if (string.IsNullOrEmpty(strNode)) throw new Exception("Node cannot be an empty string");
            if (string.IsNullOrEmpty(strKey)) throw new Exception("Key name cannot be an empty string");

            string strValue = strDefaultValue;
            m.WaitOne();
            try
            {
                InitializeXmlDoc();
                System.Xml.XmlNode localNode = SelectNode(rootNode, strNode);
                if (KeyExists(localNode, strKey))
                {
                    foreach (System.Xml.XmlNode childNode in localNode)
                    {
                        if (childNode.Attributes["key"] != null && childNode.Attributes["key"].Value == strKey)
                        {
                            strValue = childNode.Attributes["value"].Value;
                            // A stored empty value counts as unset: value="" with default "5"
                            // returns "5", although the file keeps the empty string.
                            if (string.IsNullOrEmpty(strValue)) strValue = strDefaultValue;
                            return strValue;
                        }
                    }
                    return strDefaultValue;
                }
                else
                {
                    // A missing key is written with the default so the file lists it from then on.
                    // This nested WriteString re-enters the mutex this thread already holds.
                    WriteString (strNode, strKey, strDefaultValue);
                    return strDefaultValue;
                }
            }
            finally
            {
                m.ReleaseMutex();
            }
        }

        public static DateTime ReadDateTime(string strNode, string strKey, DateTime dateDefaultValue)
        {
            // The default and the stored text go through DateTime.ToString and DateTime.Parse,
            // both using the current culture.
            string _value = ReadString(strNode, strKey, dateDefaultValue.ToString());
            if (string.IsNullOrEmpty(_value)) return DateTime.MinValue;
            else return DateTime.Parse(_value);
        }
        public static void WriteDateTime(string strNode, string strKey, DateTime dateValue)
        {
            WriteString(strNode, strKey, dateValue.ToString());
        }

        public static void WriteBool(string strNode, string strKey, bool boolValue)
        {
            WriteString(strNode, strKey, Convert.ToString(boolValue));
        }

        public static bool ReadBool(string strNode, string strKey, bool boolDefaultValue)
        {
            // Convert.ToString(bool) gives "True" or "False"; any other stored text makes
            // Convert.ToBoolean throw FormatException.
            return Convert.ToBoolean(ReadString(strNode, strKey, Convert.ToString(boolDefaultValue)));
        }

        public static void WriteInt(string strNode, string strKey, int intValue)
        {
            WriteString(strNode, strKey, Convert.ToString(intValue));
        }

        public static int ReadInt(string strNode, string strKey, int intDefaultValue)
        {
            return Convert.ToInt32(
                ReadString(strNode, strKey, intDefaultValue.ToString()));
        }

        public static void WriteDouble(string strNode, string strKey, double dblValue)
        {
            WriteString(strNode, strKey, Convert.ToString(dblValue));
        }

        public static double ReadDouble(string strNode, string strKey,
            double dblDefaultValue)
        {
            // Doubles are formatted and parsed with the current culture, as in ReadDateTime.
            return Convert.ToDouble(
                ReadString(strNode, strKey, dblDefaultValue.ToString()));
        }

        public static void WriteStrings(string strNode, string strKey, List<string> strings)
        {
            if (strings != null && strings.Count > 0) WriteStrings(strNode, strKey, strings.ToArray());
        }
        public static void WriteStrings(string strNode, string strKey, string[] strings)
        {
            if (strings != null && strings.Length > 0)
            {
                string _strings = string.Empty;
                for (int i = 0; i < strings.Length; i++)
                {
                    if (i == 0) _strings = strings[i];
                    else _strings = string.Format("{0}\u0003{1}", _strings, strings[i]);
                }
                WriteString(strNode, strKey, _strings);
            }
        }

        public static string[] ReadStrings(string strNode, string strKey, string[] defaultValue)
        {
            string _strings = ReadString(strNode, strKey, string.Empty);
            if (string.IsNullOrEmpty(_strings))
            {
                WriteStrings(strNode, strKey, defaultValue);
                return defaultValue;
            }
            else return _strings.Split('\u0003');
        }
        public static List<string> ReadStrings(string strNode, string strKey, List<string> defaultValue)
        {
            string _strings = ReadString(strNode, strKey, string.Empty);
            if (string.IsNullOrEmpty(_strings))
            {
                WriteStrings(strNode, strKey, defaultValue);
                return defaultValue;
            }
            else return new List<string>(_strings.Split('\u0003'));
        }

        /// <summary>
        /// Saves the current document through a writer with the same settings used for the file,
        /// then rewinds the stream and reads it back as text.
        /// </summary>
        public static string ReadSettings()
        {
            using (MemoryStream st = new MemoryStream())
            {
                using (System.Xml.XmlWriter wr = System.Xml.XmlWriter.Create(st, WriterSettings()))
                {
                    xmlDoc.Save(wr);
                }
                st.Position = 0;
                using (StreamReader rd = new StreamReader(st))
                {
                    return rd.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Null or empty text is ignored. Otherwise the text replaces the contents of the existing
        /// document, rootNode is reselected, and the result is saved to FileName. Unlike
        /// WriteString, this method does not take the mutex.
        /// </summary>
        public static void ApplySettings(string Settings)
        {
            if (string.IsNullOrEmpty(Settings)) return;
            using (MemoryStream st = new MemoryStream())
            {
                // The writer is flushed before reading back so its buffer reaches the stream.
                // It is not closed, because closing it would also close the stream.
                StreamWriter wr = new StreamWriter(st);
                wr.Write(Settings);
                wr.Flush();
                st.Position = 0;
                using (System.Xml.XmlReader rd = System.Xml.XmlReader.Create(st, ReaderSettings()))
                {
                    xmlDoc.Load(rd);
                }
                rootNode = xmlDoc.SelectSingleNode("configuration");
            }
            SaveConfig();
        }
    }
}
