using System;
using System.IO;
using System.Xml;

namespace ManagedFramework.Utility
{
	/// <summary>
	/// Holds the reader and streams it opens so that Close/Dispose can release them; each Create
	/// call overwrites the previous handle without closing it.
	/// </summary>
	public class Xml : IDisposable
	{
		private XmlReader reader;
		private MemoryStream memoryStream;
		private StreamReader streamReader;

		/// <summary>
		/// Create a XmlDocument specifying a file name
		/// </summary>
		/// <param name="pathXml">The pathXml to be specified</param>
		/// <returns>The XmlDocument</returns>
		/// <exception cref="MFIndexException"></exception>
		public XmlDocument CreateFileDocument(string pathXml)
		{
			// An open failure is rethrown as MFIndexException with the original message and stack
			// trace; Load errors propagate unwrapped.
			try
			{
				streamReader = new StreamReader(pathXml);
			}
			catch (Exception ex)
			{
				throw new MFIndexException(ExceptionCategory.Generic, ExceptionDetail.FileNotValid, ex.Message) {StackTrace = ex.StackTrace};
			}

			var xmlDocument = new XmlDocument();
			// A null resolver stops the document from fetching external DTDs or entities.
			xmlDocument.XmlResolver = null;
			// The StreamReader stays open after Load and is released only by Close.
			xmlDocument.Load(streamReader);
			return xmlDocument;
		}

		/// <summary>
		/// Create a XmlDocument specifying a xml string
		/// </summary>
		/// <param name="xml">The xml string</param>
		/// <returns>The XmlDocument</returns>
		public XmlDocument CreateStringDocument(string xml)
		{
			var xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.LoadXml(xml);
			return xmlDocument;
		}

		/// <summary>
		/// Create a XmlReader specifying a file name
		/// </summary>
		/// <param name="pathXml">The pathXml to be specified</param>
		/// <returns>The XmlReader</returns>
		/// <exception cref="MFException"></exception>
		public XmlReader CreateFileReader(string pathXml)
		{
			try
			{
				// Same wrapping as CreateFileDocument, but with MFException and the XmlReader
				// category.
				streamReader = new StreamReader(pathXml);
			}
			catch (Exception ex)
			{
				throw new MFException(ExceptionCategory.XmlReader, ExceptionDetail.FileNotValid, ex.Message){StackTrace = ex.StackTrace};
			}

			// The returned reader is owned by this instance; dispose the Xml object rather than
			// the reader alone.
			reader = XmlReader.Create(streamReader, CreateXmlReaderSettings());
			return reader;
		}

		/// <summary>
		/// Create a XmlReader specifying a xml string
		/// </summary>
		/// <param name="xml">The xml string</param>
		/// <returns>The XmlReader</returns>
		public XmlReader CreateStringReader(string xml)
		{
			// The string is encoded as UTF-8 bytes, so an encoding declaration in the XML must
			// agree with UTF-8.
			memoryStream = CreateStream(xml);
			reader = XmlReader.Create(memoryStream, CreateXmlReaderSettings());
			return reader;
		}

		/// <summary>
		/// This method close the XmlReader/XmlDocument if exists.
		/// It also dipose when it's done.
		/// </summary>
		public void Close()
		{
			// Each resource is closed and nulled in turn, so repeated calls are harmless; an
			// exception is only logged and skips the resources after it.
			try
			{
				if (reader != null)
				{
					reader.Close();
					reader = null;
				}
				if (memoryStream != null)
				{
					memoryStream.Close();
					memoryStream.Dispose();
					memoryStream = null;
				}
				if (streamReader != null)
				{
					streamReader.Close();
					streamReader.Dispose();
					streamReader = null;
				}
			}
			catch (Exception ex)
			{
				Log.LogFile.StoreError(ex);
			}
		}

		/// <summary>
		/// Create a XmlReaderSettings instance
		/// </summary>
		/// <returns>The xmlReaderSettings instance</returns>
		private static XmlReaderSettings CreateXmlReaderSettings()
		{
			return new XmlReaderSettings {IgnoreComments = true, IgnoreWhitespace = true};
		}

		/// <summary>
		/// Creates a Stream instance from a string
		/// </summary>
		/// <param name="data">The string to be used to create the Stream</param>
		/// <returns>The Stream instance</returns>
		private static MemoryStream CreateStream(string data)
		{
			return new MemoryStream(System.Text.Encoding.UTF8.GetBytes(data));
		}

		/// <summary>
		/// Converts a string by replacing the special xml chars (&amp;, &lt;, &gt;, &quot;, &apos;)
		/// </summary>
		/// <param name="item">The string to be converted</param>
		/// <returns>The converted string</returns>
		public static string ConvertSpecialXmlChar(string item)
		{
			// The ampersand must be replaced first, otherwise the entities added by the later
			// replacements would be escaped again. For example a<b&c becomes a&lt;b&amp;c. A null
			// item throws.
			item = item.Replace("&", "&amp;");
			item = item.Replace("<", "&lt;");
			item = item.Replace(">", "&gt;");
			item = item.Replace("\"", "&quot;");
			return item.Replace("'", "&apos;");
		}

		public void Dispose()
		{
			Close();
		}
	}
}
