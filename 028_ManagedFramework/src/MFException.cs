/*
 * Defines the framework's exception type, whose plugin id is always "MF". Most constructors pass
 * the plugin folder path, the fixed number 2 and the category and detail codes (as enums or ints)
 * to the base class. The string-only constructor passes a ready index string and texts instead.
 * Each then logs the resulting Message at Error level. CreateException rebuilds such an exception
 * from an XML error description read in a fixed element order, and turns any parse failure into a
 * thrown XmlParser exception.
 */
using System;
using System.Xml;
using System.Text;
using System.IO;

namespace ManagedFramework
{
    public class MFException : ManagedFramework.Except.Base
    {
        protected override string pluginId
        {
            get { return "MF"; }
        } // pluginId

        //*************************** Constructors ***************************
        public MFException(ExceptionCategory category)
            : base(Path.EnvironmentInfo.Instance.PluginFolder + "\\ManagedFramework", 2, (int)category)
        {
            // Runs after the base constructor, so this.Message is already built from the codes; it
            // is logged at construction, whether or not the exception is ever thrown.
            Log.LogFile.StoreMessage(this.Message, Log.DebugLVL.Error);
        } // MFException(ExceptionCategory)

        public MFException(ExceptionCategory category, string detailsMessage)
            : base(Path.EnvironmentInfo.Instance.PluginFolder + "\\ManagedFramework", 2, (int)category, detailsMessage)
        {
            Log.LogFile.StoreMessage(this.Message, Log.DebugLVL.Error);
        } // MFException(ExceptionCategory, string)

        public MFException(ExceptionCategory category, ExceptionDetail details, string detailsMessage)
            : base(Path.EnvironmentInfo.Instance.PluginFolder + "\\ManagedFramework", 2, (int)category, (int)details, detailsMessage)
        {
            Log.LogFile.StoreMessage(this.Message, Log.DebugLVL.Error);
        } // MFException(ExceptionCategory, ExceptionDetail, string)

        public MFException(ExceptionCategory category, ExceptionDetail details)
            : base(Path.EnvironmentInfo.Instance.PluginFolder + "\\ManagedFramework", 2, (int)category, (int)details)
        {
            Log.LogFile.StoreMessage(this.Message, Log.DebugLVL.Error);
        } // MFException(ExceptionCategory, ExceptionDetail)


        public MFException(ExceptionCategory category, string categoryMessage, string detailsMessage)
            : base(Path.EnvironmentInfo.Instance.PluginFolder + "\\ManagedFramework", 2, (int)category, categoryMessage, detailsMessage)
        {
            Log.LogFile.StoreMessage(this.Message, Log.DebugLVL.Error);
        } // MFException(ExceptionCategory, string, string)

        public MFException(ExceptionCategory category, string categoryMessage, ExceptionDetail details)
            : base(Path.EnvironmentInfo.Instance.PluginFolder + "\\ManagedFramework", 2, (int)category, categoryMessage, (int)details)
        {
            Log.LogFile.StoreMessage(this.Message, Log.DebugLVL.Error);
        } // MFException(ExceptionCategory, string, ExceptionDetail)


        /// <summary>
        /// Takes the details code as a plain int instead of an ExceptionDetail value.
        /// </summary>
        public MFException(ExceptionCategory category, int details, string detailsMessage)
            : base(Path.EnvironmentInfo.Instance.PluginFolder + "\\ManagedFramework", 2, (int)category, details, detailsMessage)
        {
            Log.LogFile.StoreMessage(this.Message, Log.DebugLVL.Error);
        } // MFException(ExceptionCategory, int, string)

        public MFException(ExceptionCategory category, string categoryMessage, int details, string detailsMessage)
            : base(Path.EnvironmentInfo.Instance.PluginFolder + "\\ManagedFramework", 2, (int)category, categoryMessage, details, detailsMessage)
        {
            Log.LogFile.StoreMessage(this.Message, Log.DebugLVL.Error);
        } // MFException(ExceptionCategory, string, int, string)

        /// <summary>
        /// Casts the detail and delegates to the int overload, which does the logging, so the
        /// message is still logged exactly once.
        /// </summary>
        public MFException(ExceptionCategory category, string categoryMessage, ExceptionDetail details, string detailsMessage)
            : this(category, categoryMessage, (int)details, detailsMessage)
        {
        } // MFException(ExceptionCategory, string, ExceptionDetail, string)



        public MFException(int category, int details, string detailsMessagge)
            : base(Path.EnvironmentInfo.Instance.PluginFolder + "\\ManagedFramework", 2, category, details, detailsMessagge)
        {
            Log.LogFile.StoreMessage(this.Message, Log.DebugLVL.Error);
        } // MFException(int, int, string)


        /// <summary>
        /// Takes an index string and texts that are already formatted; CreateException uses this
        /// overload to rebuild an exception from XML.
        /// </summary>
        public MFException(string indexError, string areaMsg, string categoryMsg, string detailsMsg)
            : base(indexError, areaMsg, categoryMsg, detailsMsg)
        {
            Log.LogFile.StoreMessage(this.Message, Log.DebugLVL.Error);
        } // MFException(string, string, string, string)

        //*************************** Public Methods ***************************
        public static MFException CreateException(string xmlException)
        {
            // Create an XmlReader aimed at the input string
            XmlReaderSettings XmlSettings = new XmlReaderSettings();
            XmlSettings.IgnoreComments = true;
            XmlSettings.IgnoreWhitespace = true;

            // GetMaxByteCount sizes the buffer for the worst case so GetBytes cannot overrun it,
            // and index receives the count actually written; a null input throws here, outside the
            // try, and is not wrapped.
            Byte[] xmlConvertToBytes = new Byte[UTF8Encoding.UTF8.GetMaxByteCount(xmlException.Length)];
            Int32 index = UTF8Encoding.UTF8.GetBytes(xmlException, 0, xmlException.Length, xmlConvertToBytes, 0);
            MemoryStream buffStream = new MemoryStream(xmlConvertToBytes);

            XmlReader reader = XmlReader.Create(buffStream, XmlSettings);
            MFException mfException = null;

            try
            {
                //------------------------------ Index Error
                string indexError = string.Empty;
                // ReadToFollowing skips to the first IndexError element anywhere; if there is
                // none, the reader ends at the end of input and every field below stays empty.
                if (reader.ReadToFollowing("IndexError"))
                    indexError = reader.ReadElementContentAsString();

                //------------------------------ Title Error
                string msgTitle = string.Empty;
                // ReadElementContentAsString leaves the reader on the next node, which is the next
                // element because whitespace is ignored, so each check matches only in the order
                // IndexError, MsgTitle, MsgBox, MsgDetails, MsgDetailsExtra, Assembly; a missing
                // element is passed over, but one out of order stays unread and empty.
                if (reader.LocalName == "MsgTitle")
                    msgTitle = reader.ReadElementContentAsString();

                //------------------------------ Messagge
                string msgBox = string.Empty;
                if (reader.LocalName == "MsgBox")
                    msgBox = reader.ReadElementContentAsString();

                //------------------------------ Details
                string msgDetails = string.Empty;
                if (reader.LocalName == "MsgDetails")
                    msgDetails = reader.ReadElementContentAsString();

                //------------------------------ Details Extra
                string msgDetailsExtra = string.Empty;
                if (reader.LocalName == "MsgDetailsExtra")
                    msgDetailsExtra = reader.ReadElementContentAsString();

                //------------------------------ Assembly name
                string assembly = string.Empty;
                if (reader.LocalName == "Assembly")
                    assembly = reader.ReadElementContentAsString();



                // Title and box text become the area and category messages, and the details are
                // joined: "Timeout", "port 3" and "Scale" give "Timeout: port 3\r\n\r\nAssembly:
                // Scale", while with all three empty the text is still ": \r\n\r\nAssembly: ".
                mfException = new MFException(indexError,
                                                        msgTitle,
                                                        msgBox,
                                                        msgDetails + ": " + msgDetailsExtra + "\r\n\r\nAssembly: " + assembly);

            }
            catch (Exception ex)
            {
                // Any failure inside the try, including one in the constructor above, is replaced
                // by an XmlParser/XmlNotValid exception carrying the original message, and the
                // original stack trace is copied onto it so callers see where parsing failed.
                mfException = new MFException(ExceptionCategory.XmlParser, ExceptionDetail.XmlNotValid, ex.Message);
                mfException.StackTrace = ex.StackTrace;

                throw mfException;
            }
            finally
            {
                // Runs on both paths, so the reader is closed before the return or the throw
                // leaves.
                reader.Close();
            } // end try/catch

            // Reached only on success, so the result is never null.
            return mfException;
        } // CreateException

    } // MFException  

} // ManagedFramework
