using System;
using System.Xml;
using System.Data;

namespace ManagedFramework.Device.Printer.LayoutV2.Command
{
    /// <summary>
    /// Creates text command with style based on attributes
    /// </summary>
    class LineCMD : ACommand
    {
        #region private variables

        private string pChars = string.Empty;
        private string pFontFamily = string.Empty;
        private string pFontType = string.Empty;
        private string pExpHeight = string.Empty;
        private string pExpWidth = string.Empty;

        #endregion

        #region constructors

        /// <summary>
        /// Create instance of class
        /// </summary>
        /// <param name="EnableFnc">Boolean function to call</param>
        /// <param name="XmlCommand">Reader with terminal definition</param>
        public LineCMD(string EnableFnc, XmlReader XmlCommand)
            : base(EnableFnc)
        {
            // GetAttribute returns null for an absent attribute, which overwrites the string.Empty
            // defaults. GetCommand relies on the base helpers to handle null.
            pChars = XmlCommand.GetAttribute("Chars");
            pFontFamily = XmlCommand.GetAttribute("FontFamily");
            pFontType = XmlCommand.GetAttribute("FontType");
            pExpHeight = XmlCommand.GetAttribute("ExpHeight");
            pExpWidth = XmlCommand.GetAttribute("ExpWidth");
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
            // Output is "1N" followed by font family, font type, height, width and the line
            // character. getValidString and the font ID helpers live in ACommand, so field widths
            // come from there.
            string command = "1N";
            command += getFontFamilyID(pFontFamily);
            command += getFontTypeID(pFontType);
            command += getValidString(pExpHeight, "1", 1); //height
            command += getValidString(pExpWidth, "1", 1); //width
            // A missing Chars attribute falls back to "-", so a line always has a character to
            // repeat.
            command += getValidString(pChars, "-", 1);

            return command;
        }

        #endregion
    }
}
