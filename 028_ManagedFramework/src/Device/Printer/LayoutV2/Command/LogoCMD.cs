using System;
using System.Xml;
using System.Data;

namespace ManagedFramework.Device.Printer.LayoutV2.Command
{
    /// <summary>
    /// Create command to print icon from printer
    /// </summary>
    class LogoCMD : ACommand
    {
        #region private variables

        private string pFile = string.Empty;

        #endregion

        #region constructors

        /// <summary>
        /// Create new instance of class
        /// </summary>
        /// <param name="EnableFnc">Boolean function to call</param>
        /// <param name="XmlCommand">Reader with terminal definition</param>
        public LogoCMD(string EnableFnc, XmlReader XmlCommand)
            : base(EnableFnc)
        {
            pFile = XmlCommand.GetAttribute("File");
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
            // The File attribute is appended unchanged to "1L". A missing attribute yields just
            // "1L", because string concatenation treats null as empty.
            string command = "1L";
            command += pFile;

            return command;
        }

        #endregion
    }
}
