using System;
using System.Data;
using System.Xml;
using System.Collections.Generic;
using ManagedFramework.Utility;
using ManagedFramework.Device.Printer.LayoutV2.Command;

namespace ManagedFramework.Device.Printer.LayoutV2
{
    /// <summary>
    /// Create command for layout
    /// </summary>
    class Layout
    {
        #region private variables

        private string pName;
        private bool pIsLoaded;
        private string pFilePath;
        private string pVersion;
        private string pDescription;
        private string pOptimalWidth;
        private string pModel;
        /// <summary>
        /// These margin and orientation defaults stay in effect unless PageSetup overrides them.
        /// </summary>
        private int pMarginLeft = 60;
        private int pMarginRight = 60;
        private int pMarginTop = 10;
        private int pMarginBottom = 10;
        private string pOrientation = "Portrait";
        private List<ACommand> pCmdList;
        #endregion

        #region properties

        /// <summary>
        /// Name of the file
        /// </summary>
        public string Name
        {
            get { return pName; }
        }

        /// <summary>
        /// Define model of the printer
        /// </summary>
        public string Model
        {
            get { return pModel; }
            set { pModel = value; }
        }

        /// <summary>
        /// Layout loaded from file
        /// </summary>
        public bool IsLoaded
        {
            get { return pIsLoaded; }
        }

        /// <summary>
        /// Path to file with layout
        /// </summary>
        public string FilePath
        {
            get { return pFilePath; }
        }

        /// <summary>
        /// Version of layout
        /// </summary>
        public string Version
        {
            get { return pVersion; }
        }

        /// <summary>
        /// Description of layout
        /// </summary>
        public string Description
        {
            get { return pDescription; }
        }
        /// <summary>
        /// Width in characters optimal for layout
        /// </summary>
        public string OptimalWidth
        {
            get { return pOptimalWidth; }
        }

        /// <summary>
        /// Get top margin in pixels
        /// </summary>
        public int MarginTop
        {
            get { return pMarginTop; }
        }

        /// <summary>
        /// Get left margin in pixels
        /// </summary>
        public int MarginLeft
        {
            get { return pMarginLeft; }
        }

        /// <summary>
        /// Get right margin in pixels
        /// </summary>
        public int MarginRight
        {
            get { return pMarginRight; }
        }

        /// <summary>
        /// Get bottom margin in pixels
        /// </summary>
        public int MarginBottom
        {
            get { return pMarginBottom; }
        }

        /// <summary>
        /// Get page orientation
        /// </summary>
        public string Orientation
        {
            get { return pOrientation; }
        }

        #endregion

        #region constructors

        /// <summary>
        /// Create new instance of class
        /// </summary>
        /// <param name="FileName">File name with .bpl</param>
        /// <param name="FilePath">Path to file with layout</param>
        public Layout(string FileName, string FilePath)
        {
            pName = FileName;
            pFilePath = FilePath;
            pIsLoaded = false;
            pCmdList = new List<ACommand>();
        }

        #endregion

        #region public functions

        /// <summary>
        /// Load file with definition of layout
        /// </summary>
        public void Load()
        {
            // Clearing first lets Load be called again without duplicating commands.
            pCmdList.Clear();
            Xml xml = new Xml();
            XmlReader rd = xml.CreateFileReader(pFilePath);
            rd.MoveToContent();
            // Skips any wrapper root to reach the Layout element. If none exists, the attribute
            // reads below return null.
            if (rd.LocalName != "Layout")
            {
                rd.ReadToFollowing("Layout");
            }
            pVersion = rd.GetAttribute("Version");
            pDescription = rd.GetAttribute("Description");
            pOptimalWidth = rd.GetAttribute("OptimalWidth");
            pModel = rd.GetAttribute("Model");
            rd.Read();

            #region load PageSetup

            // Searches forward for PageSetup but stops at the first Command, so PageSetup only
            // counts when it comes before the commands. "$EndSearchNode$" matches no XML name; the
            // loop also stops at end of file.
            while (!rd.EOF && rd.LocalName != "PageSetup" && rd.LocalName != "Command" && rd.LocalName != "$EndSearchNode$")
            {
                rd.Read();
            }

            if (rd.LocalName == "PageSetup")
            {
                if (!string.IsNullOrEmpty(rd.GetAttribute("TopMargin")))
                {
                    // Margins must be integers. A non-numeric value throws and stops the load.
                    pMarginTop = int.Parse(rd.GetAttribute("TopMargin"));
                }
                if (!string.IsNullOrEmpty(rd.GetAttribute("BottomMargin")))
                {
                    pMarginBottom = int.Parse(rd.GetAttribute("BottomMargin"));
                }
                if (!string.IsNullOrEmpty(rd.GetAttribute("LeftMargin")))
                {
                    pMarginLeft = int.Parse(rd.GetAttribute("LeftMargin"));
                }
                if (!string.IsNullOrEmpty(rd.GetAttribute("RightMargin")))
                {
                    pMarginRight = int.Parse(rd.GetAttribute("RightMargin"));
                }
                if(!string.IsNullOrEmpty(rd.GetAttribute("Orientation")))
                {
                    pOrientation = rd.GetAttribute("Orientation");
                }
            }
            #endregion

            #region load commands

            // From here on every Command element is a sibling entry. The loop ends when the reader
            // is no longer on a Command.
            if (rd.LocalName != "Command")
            {
                rd.ReadToFollowing("Command");
            }

            while (rd.Name == "Command")
            {
                string fnc = rd.GetAttribute("Enabled");
                // Moves to the Command's first child. Its element name decides the command type.
                rd.Read(); //read Return value
                switch (rd.LocalName)
                {
                    case "Text":
                        // Consecutive Text children under one Command become separate TextCMDs.
                        // The first and last flags mark where the group starts and ends.
                        int index = 0; // Start index for command return isn't start node so merged here to same CMD
                        do
                        {
                            TextCMD text = new TextCMD(fnc, rd);
                            if (index == 0)
                            {
                                text.IsFirstItem = true;
                            }
                            else
                            {
                                text.IsFirstItem = false;
                            }
                            rd.Read();
                            // Skips whitespace and end tags to the next element, stopping at any
                            // element. The CommandsList test lets the loop end on that node as
                            // well.
                            while (rd.NodeType != XmlNodeType.Element && rd.LocalName != "CommandsList")
                            {
                                rd.Read();
                            }
                            if (rd.LocalName == "Text")
                            {
                                text.IsLastItem = false;
                            }
                            else
                            {
                                text.IsLastItem = true;
                            }

                            pCmdList.Add(text);

                            index++;
                        } while (rd.LocalName == "Text");

                        // The reader already sits on the next element after the group, which may
                        // be the next Command, so ReadToFollowing is skipped here.
                        continue;
                    case "Line":
                        LineCMD line = new LineCMD(fnc, rd);
                        pCmdList.Add(line);
                        rd.ReadToFollowing("Command");
                        break;
                    case "Barcode":
                        BarcodeCMD barect = new BarcodeCMD(fnc, rd);
                        pCmdList.Add(barect);
                        rd.ReadToFollowing("Command");
                        break;
                    case "Logo":
                        LogoCMD logo = new LogoCMD(fnc, rd);
                        pCmdList.Add(logo);
                        rd.ReadToFollowing("Command");
                        break;
                    case "Feed":
                        FeedCMD feed = new FeedCMD(fnc, rd);
                        pCmdList.Add(feed);
                        rd.ReadToFollowing("Command");
                        break;
                    case "Cut":
                        CutCMD cut = new CutCMD(fnc, rd);
                        pCmdList.Add(cut);
                        rd.ReadToFollowing("Command");
                        break;
                    // Unknown command types are skipped silently.
                    default:
                        rd.ReadToFollowing("Command");
                        break;
                }
            }
            #endregion

            rd.Close();
            xml.Close();
            // Set only after a full parse. If an exception occurs, IsLoaded stays false and
            // GetLayout retries the load next time.
            pIsLoaded = true;
        }

        /// <summary>
        /// Add command strings to string list
        /// </summary>
        /// <param name="CmdList">String list to add command string</param>
        /// <param name="Rows">Datarows to get from</param>
        public void GetCommands(ref List<string> CmdList, DataRow[] Rows)
        {
            GetCommands(ref CmdList, Rows, false);
        }

        /// <summary>
        /// Add command strings to string list
        /// </summary>
        /// <param name="CmdList">String list to add command string</param>
        /// <param name="Rows">Datarows to get from</param>
        /// <param name="test">Command is test print</param>
        public void GetCommands(ref List<string> CmdList, DataRow[] Rows, bool test)
        {
            string pCMD;
            foreach (ACommand cmd in pCmdList)
            {
                // A test print includes disabled commands, so the whole layout can be checked.
                if (test || cmd.Enabled)
                {
                    pCMD = cmd.GetCommand(Rows,test);
                    // Null or empty results, such as a disabled or empty Text, are left out. The
                    // value is XML-escaped because it is wrapped in an attribute.
                    if (!string.IsNullOrEmpty(pCMD))
                        CmdList.Add("<CMD Value=\"" + Xml.ConvertSpecialXmlChar(pCMD) + "\"/>");
                }
            }
        }

        #endregion
    }
}
