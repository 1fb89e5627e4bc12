/*
 * Resolves the runtime value of a layout element and turns one text element into a printer text
 * command. RTValue reads the child element under a Barcode or Text element, and its GetValue picks
 * the value from literal text, a localized resource, a named function or a column of the supplied
 * data rows. TextCMD reads its formatting attributes first, then advances the reader and hands it
 * to RTValue, so the value element must directly follow. At print time it checks the enable
 * function, fetches and pads or trims the value, and builds a "1T" string. Layout sets the
 * first/last flags that mark runs of Text elements.
 */
using System;
using System.Xml;
using System.Data;
using ManagedFramework.Utility;

namespace ManagedFramework.Device.Printer.LayoutV2.Command
{
    /// <summary>
    /// Class to process runtime value
    /// </summary>
    class RTValue
    {
        #region private consts

        enum ValueType
        { 
            TXT,
            RSX,
            FNC,
            DBS
        };

        #endregion

        #region private variables

        /// <summary>
        /// Enum default is TXT, so an element name the constructor does not recognize leaves a TXT
        /// source whose value stays string.Empty.
        /// </summary>
        private ValueType pVType;
        private string pValue1 = string.Empty;
        /// <summary>
        /// Only used by DBS, where it holds the column name while pValue1 holds the table name.
        /// </summary>
        private string pValue2 = string.Empty;

        #endregion

        #region construcotrs

        /// <summary>
        /// create new instance of class
        /// </summary>
        /// <param name="XmlCommand">Reder with terminal definition</param>
        public RTValue(XmlReader XmlCommand)
        {
            // The reader must already be positioned on the value element; the match on its name is
            // case-sensitive.
            switch (XmlCommand.Name)
            {
                case "Txt":
                    pVType = ValueType.TXT;
                    // GetAttribute returns null when the attribute is absent, replacing the
                    // string.Empty initializer.
                    pValue1 = XmlCommand.GetAttribute("Value");
                    break;
                case "Rsx":
                    pVType = ValueType.RSX;
                    pValue1 = XmlCommand.GetAttribute("Value");
                    break;
                case "Fnc":
                    pVType = ValueType.FNC;
                    pValue1 = XmlCommand.GetAttribute("Value");
                    break;
                case "Dbs":
                    pVType = ValueType.DBS;
                    pValue1 = XmlCommand.GetAttribute("Catalog");
                    pValue2 = XmlCommand.GetAttribute("Column");
                    break;
            }
        }

        #endregion

        #region public functions

        /// <summary>
        /// Get value as string
        /// </summary>
        /// <param name="Rows">Datarows in command</param>
        /// <returns></returns>
        public string GetValue(DataRow[] Rows)
        {
            string val;
            switch (pVType)
            {
                case ValueType.DBS:
                    // The first row whose table name equals Catalog wins; with an empty array or
                    // no matching table the result is empty. A DBNull cell also yields an empty
                    // string.
                    foreach (DataRow dr in Rows)
                    {
                        if (dr.Table.TableName == pValue1) return dr[pValue2].ToString();
                    }
                    return string.Empty;
                case ValueType.FNC:
                    // Any exception, including calling ToString on a null function result, is
                    // swallowed and gives an empty value.
                    try
                    {
                        object obj = RetrieveResource.Instance.GetFunction(pValue1).ToString();
                        val = (string)obj;
                    }
                    catch
                    {
                        val = "";
                    }
                    break;
                case ValueType.RSX:
                    // Value is a resource key looked up through Localizator.
                    return Localizator.GetLocalizableText(pValue1);
                case ValueType.TXT:
                default:
                    // A TXT value is returned verbatim, so it may be null when the Value attribute
                    // is missing.
                    return pValue1;
            }

            return val;
        }

        #endregion
    }

    /// <summary>
    /// Get value for text command
    /// </summary>
    class TextCMD : ACommand
    {
        #region private variables

        /// <summary>
        /// These attributes are kept as raw strings and only interpreted when GetCommand builds the
        /// command.
        /// </summary>
        private string pAnchor = string.Empty;
        private string pOffset = string.Empty;
        private string pLen = string.Empty;
        private string pFillerChar = string.Empty;
        private string pJustify = string.Empty;
        private string pEnabled = string.Empty;
        private string pFontFamily = string.Empty;
        private string pFontType = string.Empty;
        private string pExpHeight = string.Empty;
        private string pExpWidth = string.Empty;
        private string pRotation = string.Empty;
        /// <summary>
        /// When true, an empty value prints as a single space instead of the command being dropped.
        /// </summary>
        private bool pEmpty = false;
        private string pTestLabel = string.Empty;
        /// <summary>
        /// Both flags default to true, so a Text element not followed by another Text element is
        /// typed "1".
        /// </summary>
        private bool pIsFirstItem = true;
        private bool pIsLastItem = true;
        private RTValue pRTvalue;

        #endregion

        #region properties

        /// <summary>
        /// Is first item in condition text block
        /// </summary>
        public bool IsFirstItem
        {
            get { return pIsFirstItem; }
            set { pIsFirstItem = value; }
        }

        /// <summary>
        /// Is last item in condition text block
        /// </summary>
        public bool IsLastItem
        {
            get { return pIsLastItem; }
            set { pIsLastItem = value; }
        }

        #endregion

        #region constructors

        /// <summary>
        /// Create new instance of class
        /// </summary>
        /// <param name="EnableFnc">Boolean function to call</param>
        /// <param name="XmlCommand">Reader with terminal definition</param>
        public TextCMD(string EnableFnc, XmlReader XmlCommand)
            : base(EnableFnc)
        {
            pAnchor = XmlCommand.GetAttribute("Anchor");
            pOffset = XmlCommand.GetAttribute("Offset");
            pLen = XmlCommand.GetAttribute("Len");
            pFillerChar = XmlCommand.GetAttribute("FillerChar");
            pJustify = XmlCommand.GetAttribute("Justify");
            pEnabled = XmlCommand.GetAttribute("Enabled");
            pFontFamily = XmlCommand.GetAttribute("FontFamily");
            pFontType = XmlCommand.GetAttribute("FontType");
            pExpHeight = XmlCommand.GetAttribute("ExpHeight");
            pExpWidth = XmlCommand.GetAttribute("ExpWidth");
            // Only parsed when present; Convert.ToBoolean accepts "true" or "false" in any letter
            // case.
            string e = XmlCommand.GetAttribute("Empty");
            if (!string.IsNullOrEmpty(e))
            {
                pEmpty = Convert.ToBoolean(e);
            }
            pRotation = XmlCommand.GetAttribute("Rotation");
            pTestLabel = XmlCommand.GetAttribute("TestLabel");
            // The attributes above must be read before this call, because Read moves the reader
            // off the Text element onto its value element.
            XmlCommand.Read(); //read Return value
            pRTvalue = new RTValue(XmlCommand);
        }

        #endregion

        #region public functions

        /// <summary>
        /// Get value as string
        /// </summary>
        /// <param name="Rows">Datarows in command</param>
        /// <param name="test">Command is test print</param>
        /// <returns></returns>
        public override string GetCommand(DataRow[] Rows, bool test)
        {
            // Returning null suppresses the command; Layout.GetCommands skips null or empty
            // results.
            if (!getBool(pEnabled, test)) 
            {
                return null;
            }

            string val;
            if (!test)
            {
                val = valueProcessing(Rows);
            }
            else
            {
                // In test mode the TestLabel is used as is, without the padding or trimming of
                // valueProcessing.
                val = pTestLabel;
            }
            if (string.IsNullOrEmpty(val))
            {
                // With Len set, an empty value is already padded to Len filler chars, so this
                // branch is reached only when Len is absent or "0".
                if (pEmpty)
                {
                    val = " ";
                }
                else
                {
                    return null;
                }
            }
            // For Anchor "Right", Rotation "90" and a lone item the string runs "1T" + "R" +
            // offset + font fields + "2" + filler + "1" + value.
            string command = "1T";

            command += getAlignment(pAnchor);
            command += getValidString(pOffset, "   0", 4);
            command += getFontFamilyID(pFontFamily);
            command += getFontTypeID(pFontType);
            command += getValidString(pExpHeight, "1", 1); //height
            command += getValidString(pExpWidth, "1", 1); //width
            command += getRotation(pRotation);
            command += getFiller();
            command += getType();
            command += val;
            return command;
        }

        #endregion

        #region private functions

        /// <summary>
        /// Get type of command
        /// </summary>
        /// <returns></returns>
        private string getType()
        {
            // 1 -first and last item in command
            // 2 -first but not last item in command
            // 3 -last but not first item in command
            // 4 -other item in command
            if (pIsFirstItem)
            {
                if (pIsLastItem)
                {
                    return "1";
                }

                return "2";
            }
            else
            {
                if (pIsLastItem)
                {
                    return "3";
                }

                return "4";
            }
        }

        /// <summary>
        /// Get value of the enum
        /// </summary>
        /// <param name="AlignmentEnum">value of the enum</param>
        /// <returns></returns>
        private char getAlignment(string AlignmentEnum)
        {
            // Null, empty and unrecognized names all give 'L'; the comparison is case-sensitive.
            if (string.IsNullOrEmpty(AlignmentEnum))
            {
                return 'L';
            }

            switch (AlignmentEnum)
            {
                case "Right":
                    return 'R';
                case "Center":
                    return 'C';
                case "Left":
                default:
                    return 'L';
            }
        }

        /// <summary>
        /// Get rotation value based on calculated
        /// </summary>
        /// <param name="RotationEnum">calculated angle as value of the enum</param>
        /// <returns></returns>
        private string getRotation(string RotationEnum)
        {
            if (string.IsNullOrEmpty(RotationEnum))
            {
                return "1";
            }

            // Only "90" and "180" change the code; any other text, such as "270", maps to "1".
            switch (RotationEnum)
            {
                case "90":
                    return "2";
                case "180":
                    return "3";
                case "0":
                default:
                    return "1";
                    
            }
        }

        /// <summary>
        /// Get boolean value from attribute or theom the value of funtion
        /// </summary>
        /// <param name="Value">Name of funtion</param>
        /// <param name="test"></param>
        /// <returns></returns>
        private bool getBool(string Value, bool test)
        {
            // Test prints always include the element regardless of its Enabled function.
            if(test) return true;
            
            if (string.IsNullOrEmpty(pEnabled))
            {
                return true;
            }

            // The function result is converted with Convert.ToBoolean; a null result converts to
            // false and hides the element.
            return Convert.ToBoolean(RetrieveResource.Instance.RetrieveObject(Value));
        }

        /// <summary>
        /// Get filler char from attribue
        /// </summary>
        /// <returns></returns>
        private char getFiller()
        {
            if (!string.IsNullOrEmpty(pFillerChar))
            {
                // Only the first character is used, so "*-" fills with '*'.
                return pFillerChar[0];
            }
            return ' ';
        }

        /// <summary>
        /// Process value from terminal against definition
        /// </summary>
        /// <param name="Rows">Datarows in command</param>
        /// <returns></returns>
        private string valueProcessing(DataRow[] Rows)
        {
            string val;
            val = pRTvalue.GetValue(Rows);
            char fill = getFiller();

            #region justified

            // Without Len the value is returned unpadded and the filler char only appears in the
            // command header.
            if (string.IsNullOrEmpty(pLen))
            {
                return val;
            }

            // Len must be an integer string; int.Parse throws otherwise.
            int length = int.Parse(pLen);

            if (string.IsNullOrEmpty(val))
            {
                return string.Empty.PadRight(length, fill);
            }

            // Overlong values keep their leftmost chars whatever the justification: "ABCDEFG" with
            // Len 4 becomes "ABCD".
            if (val.Length > length)
            {
                return val.Substring(0, length);
            }
            else if (val.Length == length)
            {
                return val;
            }
            else
            {
                if (string.IsNullOrEmpty(pJustify))
                {
                    return val.PadRight(length, fill);
                }

                
                switch (pJustify)
                {
                    case "Right":
                        return val.PadLeft(length, fill);
                    case "Center":
                        bool leftindent = true;
                        // Filler is added alternately on the right then the left, so an odd
                        // surplus goes right: "AB", Len 5, '*' gives "AB*", "*AB*", "*AB**".
                        while (val.Length < length)
                        {
                            if (leftindent)
                            {
                                val += fill;
                            }
                            else
                            {
                                val = fill + val;
                            }
                            leftindent = !leftindent;
                        }
                        return val;
                    case "Left":
                    default:
                        return val.PadRight(length, fill);
                }
            }

            #endregion

        }

        #endregion
        
    }
}
