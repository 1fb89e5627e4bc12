/*
 * Holds one serial port's settings, read from and written back to a per-port text file named after
 * the port in the configuration folder. LoadFromFile must run first: it sets the name and the file
 * path and fills the fields from key=value; lines, and Save relies on that path. A property setter
 * marks the object modified only when its value actually changes. Save writes the file only in
 * that case, then asks the local command manager to reload that port and raises Command's change
 * event. The formatting properties build display text from the fields and treat the description
 * "NULL" as a free port.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TaskManager;
using DorteTor.Path;
using CbHardwareConfiguration.Localization;
using System.IO;


namespace CbHardwareConfiguration
{
    public class COMConfiguration
    {
        /// <summary>
        /// The {0} placeholder is filled with the port name in Save, so COM3 gives &lt;COM
        /// Value="COM3"/&gt; inside the command.
        /// </summary>
        private const string CMD_LOAD_COM = "<Command><Name>Core.LoadCOMConfiguration</Name><Data><COM Value=\"{0}\"/></Data></Command>";

        /// <summary>
        /// A setter sets this when its new value differs from the old one; Save does nothing while
        /// it is false.
        /// </summary>
        private bool pModified = false;
        private string pName;
        private string pBaud;
        private string pStop;
        private string pParity;
        private string pBits;
        private string pHandshake;
        private string pProtocol;
        private bool pEnabled;
        /// <summary>
        /// The sentinel "NULL" means no description; DescriptionString shows it as the localized
        /// free text, and ResetCOMConfiguration writes it back.
        /// </summary>
        private string pDescription = "NULL";
        private string pFileName = null;
        /// <summary>
        /// Raw numeric mask from SupportedProtocols, which Save writes back unchanged;
        /// pSupportedList is its expansion into RS standard numbers.
        /// </summary>
        private int pSupported;
        private string[] pSupportedList;

        
        public void LoadFromFile(string name)
        {
            pName = name;
            // The path is set even when the file is missing, so a later Save creates it; COM3, for
            // example, maps to _COM3.txt in the configuration folder.
            pFileName = String.Format("{0}\\_{1}.txt", EnvironmentInfo.Instance.UMFConfigFolder, name);
            // With no file, every field except the name and the path keeps its default: null
            // strings, false, zero and the description "NULL".
            if (!File.Exists(pFileName))
                return;
            //
            using (StreamReader streamReader = new StreamReader(pFileName))
            {
                string line;
                while ((line = streamReader.ReadLine()) != null)
                {
                    int startIx = line.IndexOf('=');
                    string leftSet = line.Substring(0, startIx);
                    // Each line must contain '=' and end with one terminator character, which the
                    // length cuts off: "Baud=9600;" gives startIx 4, key "Baud" and value
                    // Substring(5, 10-2-4) = "9600". Keys not listed below are ignored.
                    string rightSet = line.Substring(startIx + 1, line.Length - 2 - startIx);
                    switch (leftSet)
                    {
                        case "Baud":
                            pBaud = rightSet;
                            break;

                        case "Stop":
                            pStop = rightSet;
                            break;

                        case "Parity":
                            pParity = rightSet;
                            break;

                        case "Handshake":
                            pHandshake = rightSet;
                            break;

                        case "Bits":
                            pBits = rightSet;
                            break;

                        case "Protocol":
                            pProtocol = rightSet;
                            break;

                        case "SupportedProtocols":
                            // A non-numeric value throws here, before the switch runs.
                            pSupported = Convert.ToInt32(rightSet);
                            // The value acts as a bit set: 1 selects 232, 2 selects 422, 4 selects
                            // 485, and sums combine them, so 6 = 2+4 gives 422 and 485. Any other
                            // value leaves the previous list in place.
                            switch (rightSet)
                            {
                                case "1":
                                    pSupportedList = new string[] { "232" };
                                    break;

                                case "2":
                                    pSupportedList = new string[] { "422" };
                                    break;

                                case "3":
                                    pSupportedList = new string[] { "232", "422" };
                                    break;

                                case "4":
                                    pSupportedList = new string[] { "485" };
                                    break;

                                case "5":
                                    pSupportedList = new string[] { "232", "485" };
                                    break;

                                case "6":
                                    pSupportedList = new string[] { "422", "485" };
                                    break;

                                case "7":
                                    pSupportedList = new string[] { "232", "422", "485" };
                                    break;
                            }
                            break;

                        case "Enabled":
                            // Convert.ToBoolean accepts "True" or "False" in any case, which
                            // matches what Save writes with Convert.ToString.
                            pEnabled = Convert.ToBoolean(rightSet);
                            break;

                        case "Description":
                            pDescription = rightSet;
                            break;
                    }
                }
            }
        }

        #region properties

        public string Name
        {
            get
            {
                return pName;
            }
            // Changes only the name used by the display strings and by the reload command; the
            // file path from LoadFromFile stays as it was, and the object is not marked modified.
            internal set
            {
                pName = value;
            }
        }

        public string Baud
        {
            get
            {
                return pBaud;
            }
            set
            {

                // String inequality compares by value, so assigning the same text again leaves
                // IsModified false; the other setters follow the same pattern.
                if (pBaud != value)
                {
                    pBaud = value;
                    pModified = true;
                }
            }
        }

        public string Stop
        {
            get
            {
                return pStop;
            }
            set
            {
                if (pStop != value)
                {
                    pStop = value;
                    pModified = true;
                }
            }
        }

        public string Parity
        {
            get
            {
                return pParity;
            }
            set
            {
                if (pParity != value)
                {
                    pParity = value;
                    pModified = true;
                }
            }
        }

        public string Bits
        {
            get
            {
                return pBits;
            }
            set
            {
                if (pBits != value)
                {
                    pBits = value;
                    pModified = true;
                }
            }
        }

        public string Handshake
        {
            get
            {
                return pHandshake;
            }
            set
            {
                if (pHandshake != value)
                {
                    pHandshake = value;
                    pModified = true;
                }
            }
        }

        /// <summary>
        /// Stays null until a file with a recognized SupportedProtocols value is loaded; there is
        /// no setter, so only LoadFromFile changes it.
        /// </summary>
        public string[] SupportedList
        {
            get
            {
                return pSupportedList;
            }
        }

        public string Protocol
        {
            get
            {
                return pProtocol;
            }
            set
            {
                if (pProtocol != value)
                {
                    pProtocol = value;
                    pModified = true;
                }
            }
        }

        public bool Enabled
        {
            get
            {
                return pEnabled;
            }
            set
            {
                if (pEnabled != value)
                {
                    pEnabled = value;
                    pModified = true;
                }
            }
        }

        public string Description
        {
            get
            {
                return pDescription;
            }
            set
            {

                if (pDescription != value)
                {
                    pDescription = value;
                    pModified = true;
                }
            }
        }

        public string ParametersString
        {
            get
            {
                // An empty name means nothing was loaded, so no text is built; otherwise Parity
                // must be non-empty, because First() takes its first character.
                if (string.IsNullOrEmpty(pName))
                    return string.Empty;
                // For example, 9600, 8, "None", 1 and "None" give "9600-8-N-1   Handshake: None".
                return
                    string.Format("{0}-{1}-{2}-{3}   Handshake: {4}", pBaud, pBits,  pParity.First(), pStop, pHandshake);
            }
        }


        public string ShortParametersString
        {
            get
            {
                if (string.IsNullOrEmpty(pName))
                    return string.Empty;
                // Uses the same fields as ParametersString but joins the handshake with a dash, as
                // in "9600-8-N-1-None".
                return
                    string.Format("{0}-{1}-{2}-{3}-{4}", pBaud, pBits, pParity.First(), pStop, pHandshake);
            }
        }

        public string ProtocolString
        {
            get
            {
                if (string.IsNullOrEmpty(pProtocol))
                    return string.Empty;
                // Protocol stores only the number, so "485" becomes the localized label followed
                // by ": RS485".
                return string.Format("{0}: RS{1}", Resource.txt_protocol, pProtocol);
            }
        }

        public string ShortProtocolString
        {
            get
            {
                if (string.IsNullOrEmpty(pProtocol))
                    return string.Empty;
                return string.Format("RS{0}", pProtocol);
            }
        }

        public string DescriptionString
        {
            get
            {
                // The comparison ignores case, so "null" also shows as free.
                return string.Compare(pDescription, "NULL", StringComparison.OrdinalIgnoreCase) == 0 ? Resource.txt_free : pDescription;
            }
        }

        public bool IsModified
        {
            get
            {
                return pModified;
            }
        }
        #endregion properties

        public void Save()
        {
            if (!pModified)
            {
                return;
            }

            using (StreamWriter streamWriter = new StreamWriter(pFileName))
            {
                // Writes every field in the same key=value; form that LoadFromFile reads, one per
                // line. The whole file is replaced, so any key not written here is lost. Enabled
                // round-trips as "True" or "False".
                string data = string.Format("Baud={0};\r\nStop={1};\r\nParity={2};\r\nBits={3};\r\nHandshake={4};\r\nProtocol={5};\r\nSupportedProtocols={6};\r\nEnabled={7};\r\nDescription={8};\r\n",
                    pBaud, pStop, pParity, pBits, pHandshake, pProtocol, pSupported, Convert.ToString(pEnabled), pDescription);
                streamWriter.Write(data);
            }

            // The using block has already closed the file, so the new contents are complete on
            // disk when the port reload is requested; the change event comes last.
            CbCommunication.LocalCommandManager.SendCommand(String.Format(CMD_LOAD_COM, pName));
            Command.OnCOMConfigurationChanged();
        }


    }
}
