using System.IO;
using System.Xml;

namespace Log
{
    /// <summary>
    /// Ridi konfiguraci loggeru.
    /// </summary>
    public class LogCfgManager
    {
        /// <summary>
        /// Template pro xml konfiguraci. Atributy:
        /// param_DisplayLVL,param_FileLVL, param_FilePath
        /// </summary>
        private const string pXmlTemplate =
            "<?xml version=\"1.0\" encoding=\"utf-8\" ?><Config param_DisplayLVL=\"ERROR\" param_FileLVL=\"ERROR\" param_FilePath=\"{0}\"/>";

        /// <summary>
        /// Instance pro singleton
        /// </summary>
        private static readonly LogCfgManager instance = new LogCfgManager();

        /// <summary>
        /// Jmeno konfiguracniho souboru
        /// </summary>
        private readonly string pConfigFile;

        /// <summary>
        /// Initializes static members of the <see cref="LogCfgManager" /> class.
        /// </summary>
        static LogCfgManager()
        {
        }

        /// <summary>
        /// Gets ConfigurationManager
        /// </summary>
        /// <value>The instance.</value>
        public static LogCfgManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Gets or sets the CurrentCfg.
        /// Current config
        /// </summary>
        public LogCfg CurrentCfg
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the config file.
        /// </summary>
        private string ConfigFile
        {
            get
            {
                // Every read of this property creates the file with defaults when it is missing,
                // so Load and Save may write to disk.
                if (File.Exists(this.pConfigFile))
                {
                    return this.pConfigFile;
                }

                // create file
                using (var w = new StreamWriter(this.pConfigFile))
                {
                    // Default file: both levels ERROR, path set to the ExternFolder.
                    w.Write(string.Format(pXmlTemplate, Path.EnvironmentInfo.Instance.ExternFolder));
                }

                return this.pConfigFile;
            }
        }

        #region Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="LogCfgManager" /> class.
        /// </summary>
        private LogCfgManager()
        {
            this.pConfigFile = Path.EnvironmentInfo.Instance.ConfigFolder + "\\LogCfg.xml";
            // pConfigFile must be set before Load, which reads it through ConfigFile.
            this.CurrentCfg = Load();
        }

        /// <summary>
        /// Loads the specified config file.
        /// </summary>
        /// Nacte konfiguraci
        /// <returns></returns>
        internal LogCfg Load()
        {
            var cfg = new LogCfg();
            var xdoc = new XmlDocument();
            // Keeps the document's DTD or external references from being fetched.
            xdoc.XmlResolver = null;
            // The root element must carry all three attributes; reading a missing one below
            // throws.
            xdoc.Load(this.ConfigFile);

            // get xml items
            cfg.param_DisplayLVL = xdoc.DocumentElement.Attributes["param_DisplayLVL"].Value;
            cfg.param_FileLVL = xdoc.DocumentElement.Attributes["param_FileLVL"].Value;
            cfg.param_FilePath = xdoc.DocumentElement.Attributes["param_FilePath"].Value;

            return cfg;
        }

        /// <summary>
        /// Saves the specified config file.
        /// Ulozi konfiguraci
        /// </summary>
        /// <param name="item">The item.</param>
        internal void Save(LogCfg item)
        {
            // A null item writes nothing and raises no error, and the form still closes.
            if (item == null)
            {
                return;
            }
            var xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            // Only existing attributes are overwritten, so the file must already carry all three;
            // a missing one throws below.
            xdoc.Load(this.ConfigFile);

            // pro kazdy z atributů musi být uložient samostatně
            xdoc.DocumentElement.Attributes["param_DisplayLVL"].Value = item.param_DisplayLVL;
            xdoc.DocumentElement.Attributes["param_FileLVL"].Value = item.param_FileLVL;
            xdoc.DocumentElement.Attributes["param_FilePath"].Value = item.param_FilePath;

            xdoc.Save(this.ConfigFile);
        }

        /// <summary>
        /// Shows this instance
        /// Zobrazi konfiguracni okno
        /// </summary>
        public void ShowCfg()
        {
            // zobraz aktualni nastaveni a povol editaci
            var form = new LogCfgForm();
            form.ShowDialog();
            // Reloaded from the file after the dialog closes, whether the user saved or cancelled.
            this.CurrentCfg = Load();
        }

        /// <summary>
        /// Gets the file path.
        /// Aktualni cesta loggeru
        /// </summary>
        /// <returns>The file path.</returns>
        public string FilePath
        {
            get
            {
                if (this.CurrentCfg != null)
                {
                    return this.CurrentCfg.param_FilePath;
                }

                // Empty string when no configuration is loaded.
                return string.Empty;
            }
        }

        #endregion
    }
}
