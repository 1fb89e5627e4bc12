using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;

namespace ManagedFramework.Utility
{
	/// <summary>
	/// Validates XML against XSD schemas. Result state lives in static fields, so concurrent
	/// validations overwrite each other's ErrorMessage.
	/// </summary>
	public class XmlValidator
	{
		private static readonly XmlValidator instance;
		private static bool isValid;
		private static string errorMessage;
		/// <summary>
		/// Starts false, so every Validate method returns true without checking until Enabled is
		/// set.
		/// </summary>
		private bool enabled;

		public XmlValidator() { }

		static XmlValidator()
		{
			instance = new XmlValidator();
		}

		/// <summary>
		/// Gets the instance of XmlValidator class (Singleton).
		/// </summary>
		/// <value>The XmlValidator instance.</value>
		public static XmlValidator Instance
		{
			get { return instance; }
		}

		/// <summary>
		/// Enables or disables the xml validator.
		/// </summary>
		/// 
		/// <value>
		/// true if xml validator is enabled; otherwise, false.
		/// </value>
		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

		/// <summary>
		/// Gets the error message.
		/// </summary>
		/// 
		/// <value>
		/// The error message.
		/// </value>
		public string ErrorMessage
		{
			// Holds the text of the last failed call only; it is reset at the start of each
			// Validate.
			get { return errorMessage; }
		}

		/// <summary>
		/// Validates the file.
		/// It uses xmlReader.Create and CreateSettings.
		/// </summary>
		/// 
		/// <param name="xmlFileName">
		/// Name of the XML file.
		/// </param>
		/// <param name="xsdFileName">
		/// Name of the XSD file.
		/// </param>
		/// <returns>
		/// True if ValidateFile or ErrorMessage isn't 0.
		/// </returns>
		public bool ValidateFile(string xmlFileName, string xsdFileName)
		{
			// When disabled, validation succeeds and ErrorMessage is left unchanged.
			if (!Enabled)
				return true;

			try
			{
				var reader = XmlReader.Create(xmlFileName, CreateSettings(xsdFileName));
				return Validate(reader);
			}
			catch (Exception ex)
			{
				// Missing or broken schema or XML files end up here; the message is kept and the
				// method returns false.
				errorMessage = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// Validates the file.
		/// It uses xmlReader.Create and CreateSettings.
		/// </summary>
		/// 
		/// <param name="xmlFileName">
		/// Name of the XML file.
		/// </param>
		/// <param name="xsdFileNameList">
		/// List of the XSD file.
		/// </param>
		/// <returns>
		/// True if ValidateFile or ErrorMessage isn't 0.
		/// </returns>
		public bool ValidateFile(string xmlFileName, string[] xsdFileNameList)
		{
			if (!Enabled)
				return true;

			try
			{
				var reader = XmlReader.Create(xmlFileName, CreateSettings(xsdFileNameList));
				return Validate(reader);
			}
			catch (Exception ex)
			{
				errorMessage = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// Validates the file.
		/// It uses xmlReader.Create and CreateSettings.
		/// </summary>
		/// 
		/// <param name="xmlString">
		/// Name of the XML string.
		/// </param>
		/// <param name="xsdFileName">
		/// Name of the XSD file.
		/// </param>
		/// <returns>
		/// True if ValidateFile or ErrorMessage isn't 0.
		/// </returns>
		public bool ValidateWithFile(string xmlString, string xsdFileName)
		{
			if (!Enabled)
				return true;

			try
			{
				var reader = XmlReader.Create(CreateMemoryStream(xmlString), CreateSettings(xsdFileName));
				return Validate(reader);
			}
			catch (Exception ex)
			{
				errorMessage = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// Validates the file.
		/// It uses xmlReader.Create and CreateSettings.
		/// </summary>
		/// 
		/// <param name="xmlString">
		/// Name of the XML string.
		/// </param>
		/// <param name="xsdFileNameList">
		/// List of the XSD file.
		/// </param>
		/// <returns>
		/// True if ValidateFile or ErrorMessage isn't 0.
		/// </returns>
		public bool ValidateWithFile(string xmlString, string[] xsdFileNameList)
		{
			if (!Enabled)
				return true;

			try
			{
				var reader = XmlReader.Create(CreateMemoryStream(xmlString), CreateSettings(xsdFileNameList));
				return Validate(reader);
			}
			catch (Exception ex)
			{
				errorMessage = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// Validates the file.
		/// It uses xmlReader.Create and CreateSettings.
		/// </summary>
		/// 
		/// <param name="xmlString">
		/// Name of the XML string.
		/// </param>
		/// <param name="xsdSchema">
		/// XSD schema.
		/// </param>
		/// <returns>
		/// True if ValidateFile or ErrorMessage isn't 0.
		/// </returns>
		public bool ValidateXml(string xmlString, XmlSchema xsdSchema)
		{
			if (!Enabled)
				return true;

			try
			{
				var reader = XmlReader.Create(CreateMemoryStream(xmlString), CreateSettingsXml(xsdSchema));
				return Validate(reader);
			}
			catch (Exception ex)
			{
				errorMessage = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// Validates the file.
		/// It uses xmlReader.Create and CreateSettings.
		/// </summary>
		/// 
		/// <param name="xmlString">
		/// Name of the XML string.
		/// </param>
		/// <param name="xsdString">
		/// XSD schema.
		/// </param>
		/// <returns>
		/// True if ValidateFile or ErrorMessage isn't 0.
		/// </returns>
		public bool ValidateXml(string xmlString, string xsdString)
		{
			if (!Enabled)
				return true;

			try
			{
				var reader = XmlReader.Create(CreateMemoryStream(xmlString), CreateSettingsXml(xsdString));
				return Validate(reader);
			}
			catch (Exception ex)
			{
				errorMessage = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// Validates the file.
		/// It uses xmlReader.Create and CreateSettings.
		/// </summary>
		/// 
		/// <param name="xmlString">
		/// Name of the XML string.
		/// </param>
		/// <param name="xsdStringList">
		/// List of the XSD file.
		/// </param>
		/// <returns>
		/// True if ValidateFile or ErrorMessage isn't 0.
		/// </returns>
		public bool ValidateXml(string xmlString, string[] xsdStringList)
		{
			if (!Enabled)
				return true;

			try
			{
				var reader = XmlReader.Create(CreateMemoryStream(xmlString), CreateSettingsXml(xsdStringList));
				return Validate(reader);
			}
			catch (Exception ex)
			{
				errorMessage = ex.Message;
				return false;
			}
		}

		/// <summary>
		/// Creates the settings.
		/// It uses XmlReaderSettings.
		/// It adds a detection error (SettingsValidationEventHandler) and returns a XmlReaderSettings instance.
		/// </summary>
		/// 
		/// <param name="xsdFileNameList">
		/// List of the XSD file.
		/// </param>
		/// <returns>
		/// The XML reader settings.
		/// </returns>
		private XmlReaderSettings CreateSettings(string[] xsdFileNameList)
		{
			var settings = new XmlReaderSettings();
			foreach (string xsdFileName in xsdFileNameList)
			{
				// A null namespace makes the target namespace come from each schema itself. Adding
				// the same target namespace twice can throw, and that is caught by the caller.
				settings.Schemas.Add(null, xsdFileName);
			}

			return SetXmlReaderSettings(settings);
		}

		/// <summary>
		/// Creates the settings.
		/// It uses XmlReaderSettings.
		/// It adds a detection error (SettingsValidationEventHandler) and returns a XmlReaderSettings instance.
		/// </summary>
		/// 
		/// <param name="xsdFileName">
		/// Name of the XSD file.
		/// </param>
		/// <returns>
		/// The XML reader settings.
		/// </returns>
		private XmlReaderSettings CreateSettings(string xsdFileName)
		{
			var settings = new XmlReaderSettings();
			settings.Schemas.Add(null, xsdFileName);

			return SetXmlReaderSettings(settings);
		}

		/// <summary>
		/// Creates the settings xml.
		/// It uses XmlReaderSettings.
		/// It adds a detection error (SettingsValidationEventHandler) and returns a XmlReaderSettings instance.
		/// </summary>
		/// 
		/// <param name="xsd">
		/// The XSD.
		/// </param>
		/// <returns>
		/// The XML reader settings.
		/// </returns>
		private XmlReaderSettings CreateSettingsXml(XmlSchema xsd)
		{
			var settings = new XmlReaderSettings();
			settings.Schemas.Add(xsd);

			return SetXmlReaderSettings(settings);
		}

		/// <summary>
		/// Creates the settings xml.
		/// It uses XmlReaderSettings.
		/// It adds a detection error (SettingsValidationEventHandler) and returns a XmlReaderSettings instance.
		/// </summary>
		/// 
		/// <param name="xsd">
		/// The XSD.
		/// </param>
		/// <returns>
		/// The XML reader settings.
		/// </returns>
		private XmlReaderSettings CreateSettingsXml(string xsd)
		{
			var settings = new XmlReaderSettings();
			// The string is the schema text itself, not a file path.
			settings.Schemas.Add(null, XmlReader.Create(CreateMemoryStream(xsd)));

			return SetXmlReaderSettings(settings);
		}

		/// <summary>
		/// Creates the settings xml.
		/// It uses XmlReaderSettings.
		/// It adds a detection error (SettingsValidationEventHandler) and returns a XmlReaderSettings instance.
		/// </summary>
		/// 
		/// <param name="xsdList">
		/// List of the XSD.
		/// </param>
		/// <returns>
		/// The XML reader settings.
		/// </returns>
		private XmlReaderSettings CreateSettingsXml(string[] xsdList)
		{
			var settings = new XmlReaderSettings();
			foreach (string xsd in xsdList)
			{
				settings.Schemas.Add(null, XmlReader.Create(CreateMemoryStream(xsd)));
			}

			return SetXmlReaderSettings(settings);
		}

		private XmlReaderSettings SetXmlReaderSettings(XmlReaderSettings settings)
		{
			settings.IgnoreComments = true;
			settings.IgnoreWhitespace = true;
			// Auto validates against the added schemas and also applies any DTD in the document.
			settings.ValidationType = ValidationType.Auto;
			// Schema errors go to the handler, which collects them instead of throwing, so all
			// errors of one document are gathered.
			settings.ValidationEventHandler += SettingsValidationEventHandler;
			return settings;
		}

		/// <summary>
		/// Validates the specified reader.
		/// </summary>
		/// 
		/// <param name="reader">The reader.</param>
		/// <returns>True if handle of ErrorMessage.Lenght isn't 0.</returns>
		private bool Validate(XmlReader reader)
		{
			// Both static fields are reset before reading so the handler can only mark this
			// document invalid.
			isValid = true;
			errorMessage = "";

			try
			{
				// The whole document is read, because validation events fire only as nodes are
				// read.
				while (reader.Read())
				{
				}
			}
			catch (XmlException ex)
			{
				isValid = false;
				errorMessage = ex.Message;
			}

			// Not reached if a non-XmlException propagates; the caller's catch then records it.
			reader.Close();

			// False when either the handler or the catch has cleared the flag.
			return isValid;
		}

		/// <summary>
		/// Create bytes from xmlString with UTF8Encoding
		/// </summary>
		/// 
		/// <param name="xmlString">
		/// Name of the XML string.
		/// </param>
		/// <returns>a new memory stream.</returns>
		private MemoryStream CreateMemoryStream(string xmlString)
		{
			// The byte count comes from UTF-8, not from string length. For example "é" is 1 char
			// but 2 bytes.
			var byteArray = new byte[Encoding.UTF8.GetByteCount(xmlString)];
			Encoding.UTF8.GetBytes(xmlString, 0, xmlString.Length, byteArray, 0);

			return new MemoryStream(byteArray);
		}

		/// <summary>
		/// Settingses the validation event handler, find error and replace in errorMessage
		/// </summary>
		/// 
		/// <param name="sender">
		/// The sender.
		/// </param>
		/// <param name="e">
		/// The e.
		/// </param>
		private void SettingsValidationEventHandler(object sender, ValidationEventArgs e)
		{
			// Warnings, such as a missing schema for a namespace, do not fail validation.
			if (e.Severity == XmlSeverityType.Warning)
				return;

			if (e.Severity == XmlSeverityType.Error)
			{
				if (isValid)
					isValid = false;

				// One entry per error, each followed by "\n", so several errors appear on separate
				// lines with source URI, line and position.
				errorMessage += e.Message + "\r\n" + "Schema: " + e.Exception.SourceUri + "( " + "Line: " + e.Exception.LineNumber + " - " + "Position: " +
								e.Exception.LinePosition + " )" + "\n";
			}
		}
	}
}
