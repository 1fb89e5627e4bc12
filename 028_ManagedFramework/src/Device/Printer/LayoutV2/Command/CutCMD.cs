using System;
using System.Xml;
using System.Data;

namespace ManagedFramework.Device.Printer.LayoutV2.Command
{
    /// <summary>
    /// Class to create cut command
    /// </summary>
    class CutCMD : ACommand
    {
        #region privat evariables

        private string pType = string.Empty;

        #endregion

        #region constructors

        /// <summary>
        /// Create new instance of class
        /// </summary>
        /// <param name="EnableFnc">Boolean function to call</param>
        /// <param name="XmlCommand">Reader with terminal definition</param>
        public CutCMD(string EnableFnc, XmlReader XmlCommand)
            : base(EnableFnc)
        {
            pType = XmlCommand.GetAttribute("Type");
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
            // The cut command is "1C" plus "P" or "F".
            string command = "1C";
            switch (pType)
            {
                case "Partial":
                    command += "P";
                    break;
                // Any Type other than exactly "Partial", including a missing one, gives a full
                // cut.
                default:
                    command += "F";
                    break;
            }

            return command;
        }

        #endregion
    }
}
