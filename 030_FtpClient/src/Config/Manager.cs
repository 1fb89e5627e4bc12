/*
 * Keeps the FTP client settings as attributes on one Config root element in FtpClient.xml, inside
 * the configuration folder, and holds the shared Client chosen from the protocol. The static
 * constructor sets the file path, loads the file and creates Client. Each Load and Save reads the
 * file through ConfigFile, which first writes a default file with empty attributes if none exists.
 * Save writes the attributes back and then replaces Client to match the saved protocol.
 */
using System.IO;
using System.Xml;

namespace FtpClient.Config
{
    public static class Manager
    {
        public enum EsitoTest
        { 
            ConnessioneFallita=0,
            Fallito = 1,
            Completato = 2,
            TrasferimentoFallito = 3,
            PathErrato = 4,
            DeleteFallito = 5,
        }

        private static string pConfigFile;
        /// <summary>
        /// Every read and write goes through this getter, so a missing file is recreated with empty
        /// attributes before XmlDocument.Load runs.
        /// </summary>
        private static string ConfigFile
        {
            get
            {
                if (!File.Exists(pConfigFile))
                {
                    using (StreamWriter f = new StreamWriter(pConfigFile))
                    {
                        f.Write("<?xml version=\"1.0\" encoding=\"utf-8\" ?><Config Host=\"\" UserName=\"\" Password=\"\" Port=\"\" Protocol=\"\"/>");
                    }
                }
                return pConfigFile;
            }
        }

        /// <summary>
        /// Client Ftp di Comunicazioni.
        /// </summary>
        public static iProtocol Client;
        

        /// <summary>
        /// Runs once, before first use of Manager, and may create the default file as a side effect
        /// of Load.
        /// </summary>
        static Manager()
        {
            pConfigFile = Path.EnvironmentInfo.Instance.ConfigFolder + @"\FtpClient.xml";
            var config = Manager.Load();
            if (config.Protocol == null)
                return;

            // The default file has Protocol="", which matches no case, so Client stays null until
            // Save stores "FTP" or "SFTP".
            switch (config.Protocol)
            {
                case "FTP":
                    Client = new FTP();
                    break;
                case "SFTP":
                    Client = new SFTP();
                    break;
                default:
                    break;
            }
        }

        public static Config Load()
        {
            Config c = new Config();
            System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
            // A null resolver stops XmlDocument from fetching external resources while loading.
            xdoc.XmlResolver = null;
            xdoc.Load(ConfigFile);
            // Host, UserName and Password must exist as attributes; a missing one throws
            // NullReferenceException.
            c.Host = xdoc.DocumentElement.Attributes["Host"].Value;
            c.UserName = xdoc.DocumentElement.Attributes["UserName"].Value;
            c.Password = xdoc.DocumentElement.Attributes["Password"].Value;
            // An empty Port falls back to 21, which is what the default file gives. Non-numeric
            // text makes int.Parse throw FormatException.
            c.Port = !string.IsNullOrEmpty(xdoc.DocumentElement.Attributes["Port"].Value) ? int.Parse(xdoc.DocumentElement.Attributes["Port"].Value) : 21;
            // A missing Protocol attribute reads as "FTP", but an empty one stays "", as it does
            // in the default file.
            c.Protocol = xdoc.DocumentElement.Attributes["Protocol"] == null ? "FTP" : xdoc.DocumentElement.Attributes["Protocol"].Value;
            return c;
        }

        public static void Save(Config item)
        {
            // A null item writes nothing and leaves Client unchanged.
            if (item == null)
                return;

            System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
            xdoc.XmlResolver = null;
            xdoc.Load(ConfigFile);

            xdoc.DocumentElement.Attributes["Host"].Value = item.Host;
            xdoc.DocumentElement.Attributes["UserName"].Value = item.UserName;
            xdoc.DocumentElement.Attributes["Password"].Value = item.Password;
            xdoc.DocumentElement.Attributes["Port"].Value = item.Port.ToString();
            // A file written without a Protocol attribute gets one added here, so the next Load
            // reads the saved value instead of defaulting to "FTP".
            if (xdoc.DocumentElement.Attributes["Protocol"] == null)
            {
                var attribute = xdoc.CreateAttribute("Protocol");
                attribute.Value = item.Protocol;
                xdoc.DocumentElement.Attributes.Append(attribute);
                xdoc.DocumentElement.Attributes["Protocol"].Value = item.Protocol;
            }
            else
            {
                xdoc.DocumentElement.Attributes["Protocol"].Value = item.Protocol;
            }

            // The file is saved before Client changes. Each Save creates a new client even if the
            // protocol is unchanged, and any other protocol value keeps the previous Client.
            xdoc.Save(ConfigFile);

            //Inizializza client in base a configurazioni
            switch (item.Protocol)
            {
                case "FTP":
                    Client = new FTP();
                    break;
                case "SFTP":
                    Client = new SFTP();
                    break;
                default:
                    break;
            }
        }

 
    }
}
