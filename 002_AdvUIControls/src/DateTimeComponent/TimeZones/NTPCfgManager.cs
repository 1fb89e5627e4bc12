/*
 * Keeps NTP sync settings in DateTimeCfg.xml under the configured folder and exposes the last
 * loaded copy as CurrentCfg. One instance is built by the static constructor, and it reads the
 * file at once. Reading ConfigFile writes a default template if the file is missing, so Load and
 * Save have a file to open even on first run. Save writes the attributes back, then reloads
 * CurrentCfg from disk.
 */
using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace AdvUIControls.DateTimeComponent.TimeZones
{
    /// <summary>
    /// NTP Configuration manager
    /// </summary>
    public class NTPCfgManager
    {
        #region xml config
        /// <summary>
        /// Default content for a missing file; its attribute names must match the ones Load and
        /// Save access.
        /// </summary>
        private const string pXmlTemplate = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
            "<Config EnableSyncAtStartup=\"False\" EnableCustomNTP=\"False\" NTP1=\"\" NTP2=\"\" NTP3=\"\"/>";

        #endregion

        #region Singleton pattern
        static readonly NTPCfgManager instance;

        /// <summary>
        /// static constructor
        /// </summary>
        static NTPCfgManager()
        {
            instance = new NTPCfgManager();
        }

        public static NTPCfgManager Instance
        {
            get { return instance; }
        }
        #endregion

        private readonly string pConfigFile;

        /// <summary>
        /// default constructor
        /// </summary>
        private NTPCfgManager()
        {
            //find file xml
            this.pConfigFile = Path.EnvironmentInfo.Instance.ConfigFolder + @"\DateTimeCfg.xml";

            this.CurrentCfg = this.Load();
        }

        public NTPCfg CurrentCfg { get; private set; }

        private string ConfigFile
        {
            get
            {
                if (File.Exists(this.pConfigFile))
                {
                    return this.pConfigFile;
                }

                // The template is written and the same path is returned, so the following Load
                // finds a file.
                using (StreamWriter _fs = new StreamWriter(pConfigFile))
                {
                    _fs.Write(pXmlTemplate);
                }

                return this.pConfigFile;
            }
        }

        /// <summary>
        /// Đọc item trong cfg
        /// </summary>
        /// <returns></returns>
        internal NTPCfg Load()
        {
            NTPCfg item = new NTPCfg();

            XmlDocument doc = new XmlDocument();
            doc.Load(this.ConfigFile);

            // Convert.ToBoolean accepts "True" or "False" in any letter case. An attribute missing
            // from the file makes Attributes[...] null, and reading Value then throws.
            item.EnableSyncAtStartup = Convert.ToBoolean(doc.DocumentElement.Attributes["EnableSyncAtStartup"].Value);
            item.EnableCustomNTP = Convert.ToBoolean(doc.DocumentElement.Attributes["EnableCustomNTP"].Value);
            item.NTP1 = doc.DocumentElement.Attributes["NTP1"].Value;
            item.NTP2 = doc.DocumentElement.Attributes["NTP2"].Value;
            item.NTP3 = doc.DocumentElement.Attributes["NTP3"].Value;


            return item;
        }

        internal void Save(NTPCfg item)
        {
            if (item == null)
            {
                return;
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(this.ConfigFile);

            // Convert.ToString of a bool writes "True" or "False", the form that Load parses back.
            doc.DocumentElement.Attributes["EnableSyncAtStartup"].Value = Convert.ToString(item.EnableSyncAtStartup);
            doc.DocumentElement.Attributes["EnableCustomNTP"].Value = Convert.ToString(item.EnableCustomNTP);
            doc.DocumentElement.Attributes["NTP1"].Value = item.NTP1;
            doc.DocumentElement.Attributes["NTP2"].Value = item.NTP2;
            doc.DocumentElement.Attributes["NTP3"].Value = item.NTP3;

            doc.Save(this.ConfigFile);

            // Reloading from the file keeps CurrentCfg equal to what was stored, not to the object
            // passed in.
            this.CurrentCfg = this.Load();
        }

        /// <summary>
        /// Hiển thị giao diện cấu hình
        /// </summary>
        public void ShowCfg()
        {
            EditNTPForm frm = new EditNTPForm();
            // The dialog is modal, so this call returns only when the form closes.
            frm.ShowDialog();
        }
    }
}
