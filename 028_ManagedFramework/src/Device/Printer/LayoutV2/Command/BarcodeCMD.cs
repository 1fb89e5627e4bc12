using System;
using System.Xml;
using System.Data;

namespace ManagedFramework.Device.Printer.LayoutV2.Command
{
    /// <summary>
    /// Class to create barcode binding
    /// </summary>
    class BarcodeCMD : ACommand
    {
        #region private variables

        private string pType = string.Empty;
        private string pTestLabel = string.Empty;
        private RTValue pRTvalue;

        #endregion

        #region constructors

        /// <summary>
        /// Create new instance of class
        /// </summary>
        /// <param name="EnableFnc">Boolean function to call</param>
        /// <param name="XmlCommand">Reader with terminal definition</param>
        public BarcodeCMD(string EnableFnc, XmlReader XmlCommand)
            : base(EnableFnc)
        {
            pType = XmlCommand.GetAttribute("Type");
            pTestLabel = XmlCommand.GetAttribute("TestLabel");
            // Moves the reader from the Barcode element to its child value element. RTValue reads
            // its kind from the reader's current node name, so this Read must come first.
            XmlCommand.Read(); //read Return value
            pRTvalue = new RTValue(XmlCommand);
        }

        #endregion
        #region public functions

        /// <summary>
        /// Get command for layout
        /// </summary>
        /// <param name="Rows">Datarows in command</param>
        /// <param name="test">Command is test print</param>
        /// <returns></returns>
        public override string GetCommand(DataRow[] Rows, bool test)
        {
            string command = "1B";
            // Maps the layout's barcode type name to a one-character printer code. Names are case
            // sensitive.
            switch (pType)
            {
                case "ean8": command += "1"; break;
                case "ean13": command += "2"; break;
                case "indicod_ean13": command += "3"; break;
                case "ean128": command += "4"; break;
                case "code128": command += "5"; break;
                case "code39": command += "6"; break;
                case "itf2of5": command += "7"; break;
                case "QR_Code": command += "8"; break;

                // An unknown or missing Type writes "-" instead of a code, so the command is still
                // emitted.
                default: command += "-"; break;
            }

            // A test print uses the static TestLabel instead of data rows, so a layout can be
            // printed without data. A null TestLabel adds nothing.
            if (!test)
            {
                command += pRTvalue.GetValue(Rows);
            }
            else
            {
                command += pTestLabel;
            }

            return command;
        }

        #endregion
    }
}
