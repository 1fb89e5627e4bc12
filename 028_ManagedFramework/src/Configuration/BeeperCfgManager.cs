/*
 * Keeps the buzzer on/off setting in an XML file in the configuration folder and applies it to the
 * shared Beeper. A single eagerly created instance loads the file when it is constructed. Load
 * reads a fresh copy, while Save writes the file, updates CurrentCfg and pushes the value to the
 * beeper.
 */
using System.Xml;
using ManagedFramework.Configuration;
namespace ManagedFramework.Configuration
{
    internal class BeeperCfgManager
    {
        private static readonly BeeperCfgManager instance = new BeeperCfgManager();


        public static BeeperCfgManager Instance
        {
            get
            {
                return instance;
            }
        }
        internal BeeperCfg CurrentCfg { get; private set; }
        #region Xml Settings
        private string pConfigFile;
        /// <summary>
        /// Reading this property first creates the file with the buzzer disabled when it does not
        /// exist, so Load and Save always find a file to open.
        /// </summary>
        private string ConfigFile
        {
            get
            {
                if (System.IO.File.Exists(pConfigFile))
                {
                    return pConfigFile;
                }
                else
                {
                    using (System.IO.StreamWriter stw = new System.IO.StreamWriter(pConfigFile))
                    {
                        defaultCfg(stw);
                        return pConfigFile;
                    }
                }
            }
        }
        #endregion
        public BeeperCfgManager()
        {
            pConfigFile = Path.EnvironmentInfo.Instance.ConfigFolder + "\\BeeperCfg.xml";
            CurrentCfg = Load();
        }
        public void InitBeeper()
        {
            // Relies on CurrentCfg being set, which the constructor does through Load.
            AdvUIControls.Media.Beeper.Instance.Enabled = CurrentCfg.Enabled;
        }
        private static void defaultCfg(System.IO.StreamWriter sw)
        {
            sw.Write("<?xml version=\"1.0\" encoding=\"utf-8\" ?><Config Enabled=\"False\" />");
        }
        /// <summary>读取数据,并转成对应的数据类型
        /// </summary>
        internal BeeperCfg Load()
        {
            BeeperCfg config = new BeeperCfg();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(ConfigFile);
            // A missing Enabled attribute makes the Attributes lookup return null, and this line
            // throws. bool.Parse accepts only True or False, in any case and with surrounding
            // spaces.
            string val = xmlDoc.DocumentElement.Attributes["Enabled"].Value;
            config.Enabled = bool.Parse(val);
            return config;
        }
        internal void Save(BeeperCfg item)
        {
            if (item == null) return;
            XmlDocument xml = new XmlDocument();
            xml.Load(ConfigFile);
            // bool.ToString writes True or False, which Load's bool.Parse reads back.
            xml.DocumentElement.Attributes["Enabled"].Value = item.Enabled.ToString();            
            xml.Save(ConfigFile);
            if (CurrentCfg == null)
            {
                CurrentCfg = new BeeperCfg();
            }
            CurrentCfg.Enabled = item.Enabled;
            InitBeeper();
        }
    }
}
