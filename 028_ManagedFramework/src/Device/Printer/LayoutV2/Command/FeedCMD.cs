using System;
using System.Xml;
using System.Data;

namespace ManagedFramework.Device.Printer.LayoutV2.Command
{
    /// <summary>
    /// Class to create feed command
    /// </summary>
    class FeedCMD : ACommand
    {
        #region private variables

        private string pNumberOf = string.Empty;

        #endregion

        #region constructors

        /// <summary>
        /// Create new instance of class
        /// </summary>
        /// <param name="EnableFnc">Boolean function to call</param>
        /// <param name="XmlCommand">Reader with terminal definition</param>
        public FeedCMD(string EnableFnc, XmlReader XmlCommand)
            : base(EnableFnc)
        {
            pNumberOf = XmlCommand.GetAttribute("NumberOf");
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
            string command = "1F";

            // A missing or invalid NumberOf falls back to one line feed. The value is formatted to
            // five characters by getValidString.
            command += getValidString(pNumberOf, "1", 5);

            return command;
        }

        #endregion
    }
}
