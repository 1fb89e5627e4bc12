/*
 * Base class for framework exceptions, identified by an area, category and detail index held in an
 * Index. Area text is always looked up in the application folder, while category and detail texts
 * come from the resource folder the caller passes, through ErrorTranslator. Extra context strings
 * are either appended to those texts or kept as a separate detail extra. Message, FormattedMessage
 * and XmlError assemble the same parts in three shapes, and a captured native stack trace can be
 * attached through the StackTrace setter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using ManagedFramework.Sys;
using System.Reflection;

namespace ManagedFramework.Except
{
	public abstract class Base : ApplicationException
	{

		/// <summary>
		/// Static, so it is read once when the type is initialised and shared by every instance for
		/// area text lookups.
		/// </summary>
		private static string resourceArea = Path.EnvironmentInfo.Instance.ApplicationFolder;
		private string areaMsg;
		private string categoryMsg;
		private string detailsMsg;
		private string detailsMsgExtra;
		private Index indexException; //The index that describes the error details

		protected abstract string pluginId { get; }

		protected Assembly pCallAssembly;  //used to find exception assembly (for XML exception report only)
		
		/// <summary>
		/// An empty value means no native trace was attached, and the getter then falls back to the
		/// base trace.
		/// </summary>
		private string stackTrace = string.Empty;
		
		/// <summary>
		/// Declared without override, so it hides Exception.StackTrace; only code holding a
		/// Base-typed reference, such as FormattedMessage, sees the combined text.
		/// </summary>
		public string StackTrace
		{
			get
			{
				if (stackTrace == string.Empty)
				{
					return base.StackTrace;
				}
				else
				{
					return "\n\teccezione nativa: \n\n" + stackTrace + "\n\n\teccezione rilanciata: \n\n" + base.StackTrace;
				}
			}
			set
			{
				// Every assignment appends this marker to the details text, so setting the trace
				// twice adds it twice.
				detailsMsg += " (System exception rethrown) ";
				stackTrace = value;
			}
		}
		
		public Base(string resourceFolder, int areaIndex, int categoryIndex)
		{
			indexException = new Index(areaIndex, categoryIndex);
			// Records the assembly of the code that invoked this constructor; it is used only for
			// the Assembly element of XmlError.
			pCallAssembly = System.Reflection.Assembly.GetCallingAssembly();
			TitleInit(resourceArea, indexException.AreaIndex);
			BoxInit(resourceFolder, indexException.CategoryIndex);
			DetailsInit(resourceFolder, indexException.DetailsIndex);
		}
		
		public Base(string resourceFolder, int areaIndex, int categoryIndex, string detailsFeaturesMsg)
		{
			indexException = new Index(areaIndex, categoryIndex, detailsFeaturesMsg);
			pCallAssembly = System.Reflection.Assembly.GetCallingAssembly();
			TitleInit(resourceArea, indexException.AreaIndex);
			BoxInit(resourceFolder, indexException.CategoryIndex);
			DetailsInit(resourceFolder, indexException.DetailsIndex, detailsFeaturesMsg);
		}
		
		public Base(string resourceFolder, int areaIndex, int categoryIndex, string categoryFeaturesMsg, string detailsFeaturesMsg)
		{
			indexException = new Index(areaIndex, categoryIndex, categoryFeaturesMsg, detailsFeaturesMsg);
			pCallAssembly = System.Reflection.Assembly.GetCallingAssembly();
			TitleInit(resourceArea, indexException.AreaIndex);
			BoxInit(resourceFolder, indexException.CategoryIndex, categoryFeaturesMsg);
			// No detail text is looked up here, so detailsMsg stays null and only the extra text
			// is set.
			DetailsInit(detailsFeaturesMsg);
		}

		public Base(string resourceFolder, int areaIndex, int categoryIndex, int detailsIndex)
		{
			indexException = new Index(areaIndex, categoryIndex, detailsIndex);
			pCallAssembly = System.Reflection.Assembly.GetCallingAssembly();
			TitleInit(resourceArea, indexException.AreaIndex);
			BoxInit(resourceFolder, indexException.CategoryIndex);
			DetailsInit(resourceFolder, indexException.DetailsIndex);
		}

		public Base(string resourceFolder, int areaIndex, int categoryIndex, string categoryFeaturesMsg, int detailsIndex)
		{
			indexException = new Index(areaIndex, categoryIndex, categoryFeaturesMsg, detailsIndex);
			pCallAssembly = System.Reflection.Assembly.GetCallingAssembly();
			TitleInit(resourceArea, indexException.AreaIndex);
			BoxInit(resourceFolder, indexException.CategoryIndex, categoryFeaturesMsg);
			DetailsInit(resourceFolder, indexException.DetailsIndex);
		}

		public Base(string resourceFolder, int areaIndex, int categoryIndex, int detailsIndex, string detailsFeaturesMsg)
		{
			indexException = new Index(areaIndex, categoryIndex, detailsIndex, detailsFeaturesMsg);
			pCallAssembly = System.Reflection.Assembly.GetCallingAssembly();
			TitleInit(resourceArea, indexException.AreaIndex);
			BoxInit(resourceFolder, indexException.CategoryIndex);
			DetailsInit(resourceFolder, indexException.DetailsIndex, detailsFeaturesMsg);
		}

		public Base(string resourceFolder, int areaIndex, int categoryIndex, int detailsIndex, Exception SysException)
		{
			indexException = new Index(areaIndex, categoryIndex, detailsIndex, SysException.Message);
			pCallAssembly = System.Reflection.Assembly.GetCallingAssembly();
			TitleInit(resourceArea, indexException.AreaIndex);
			BoxInit(resourceFolder, indexException.CategoryIndex);
			DetailsInit(resourceFolder, indexException.DetailsIndex, SysException.Message);
		}

		public Base(string resourceFolder, int areaIndex, int categoryIndex, string categoryFeaturesMsg, int detailsIndex, string detailsFeaturesMsg)
		{
			indexException = new Index(areaIndex, categoryIndex, categoryFeaturesMsg, detailsIndex, detailsFeaturesMsg);
			pCallAssembly = System.Reflection.Assembly.GetCallingAssembly();
			TitleInit(resourceArea, indexException.AreaIndex);
			BoxInit(resourceFolder, indexException.CategoryIndex, categoryFeaturesMsg);
			DetailsInit(resourceFolder, indexException.DetailsIndex, detailsFeaturesMsg);
		}

		public Base(string resourceFolder, int areaIndex, int categoryIndex, int detailsIndex, string detailsMsg, string detailsFeaturesMsg)
		{
			indexException = new Index(areaIndex, categoryIndex, detailsIndex, detailsFeaturesMsg);
			pCallAssembly = System.Reflection.Assembly.GetCallingAssembly();
			TitleInit(resourceArea, indexException.AreaIndex);
			BoxInit(resourceFolder, indexException.CategoryIndex);
			// The given details text replaces the resource lookup, and detailsFeaturesMsg is
			// stored as the extra text.
			this.detailsMsg = detailsMsg;
			DetailsInit(detailsFeaturesMsg);
		}

		public Base(string resourceFolder, int areaIndex, int categoryIndex, string categoryFeaturesMsg, int detailsIndex, string detailsMsg, string detailsFeaturesMsg)
		{
			indexException = new Index(areaIndex, categoryIndex, detailsIndex, detailsFeaturesMsg);
			pCallAssembly = System.Reflection.Assembly.GetCallingAssembly();
			TitleInit(resourceArea, indexException.AreaIndex);
			BoxInit(resourceFolder, indexException.CategoryIndex, categoryFeaturesMsg);
			this.detailsMsg = detailsMsg;
			DetailsInit(detailsFeaturesMsg);
		}

		public Base(string indexError, string areaMsg, string categoryMsg, string detailsMsg)
		{
			// Takes the text after the first space and reads fixed positions: two digits for the
			// area, two for the category after one separator, and the rest as the detail. For
			// example, "X 02.05.10024" gives 2, 5 and 10024; shorter or non-numeric input throws.
			string propertyExceptionIndex = indexError.Substring(indexError.IndexOf(' ')+1);
			indexException = new Index(int.Parse(propertyExceptionIndex.Substring(0, 2)),
										int.Parse(propertyExceptionIndex.Substring(3, 2)),
										int.Parse(propertyExceptionIndex.Substring(6)));
			pCallAssembly = System.Reflection.Assembly.GetCallingAssembly();
			// Messages are taken as given, with no translator lookup.
			this.areaMsg = areaMsg;
			this.categoryMsg = categoryMsg;
			this.detailsMsg = detailsMsg;
		}
		private void TitleInit(string resourceFolder, int titleIndex)
		{
			areaMsg = Localization.ErrorTranslator.Instance.GetAreaText(resourceFolder, titleIndex);
		}
		
		private void TitleInit(string resourceFolder, int areaIndex, string areaFeaturesMsg)
		{
			TitleInit(resourceFolder, areaIndex);
			// The extra text is appended after a space unless it is exactly the empty string.
			if (areaFeaturesMsg != string.Empty)
			{
				areaMsg = areaMsg + " " + areaFeaturesMsg;
			}
		}

		private void BoxInit(string resourceFolder, int categoryIndex)
		{
			categoryMsg = Localization.ErrorTranslator.Instance.GetCategoryText(resourceFolder, categoryIndex);
			if (categoryMsg == string.Empty)
			{
				// When the translator returns an empty string, the category number is kept in a
				// fixed fallback text.
				categoryMsg = categoryIndex.ToString() + " : Errore non codificato";
			}
		}

		private void BoxInit(string resourceFolder, int categoryIndex, string categoryFeaturesMsg)
		{
			BoxInit(resourceFolder, categoryIndex);
			if (categoryFeaturesMsg != string.Empty)
			{
				categoryMsg = categoryMsg + " " + categoryFeaturesMsg;
			}
		}
		
		private void DetailsInit(string resourceFolder, int detailIndex)
		{
			detailsMsg = Localization.ErrorTranslator.Instance.GetDetailText(resourceFolder, detailIndex);
		}

		private void DetailsInit(string detailsFeaturesMsg)
		{
			// An empty string leaves the extra text unchanged, which is null unless set earlier.
			if (detailsFeaturesMsg != string.Empty)
			{				
				detailsMsgExtra = detailsFeaturesMsg;
			}
		}
		
		private void DetailsInit(string resourceFolder, int detailIndex, string detailsFeaturesMsg)
		{
			DetailsInit(resourceFolder, detailIndex);
			DetailsInit(detailsFeaturesMsg);
		}

		// Properties

		public string IndexError
		{
			get
			{
				// The pluginId of the subclass, a space, then the text Index builds from the
				// indexes.
				return pluginId + " " + this.indexException.IndexError;
			}
		}

		public int TitleIndex
		{
			get
			{
				return this.indexException.AreaIndex;
			}
		}

		public int CategoryIndex
		{
			get
			{
				return this.indexException.CategoryIndex;
			}
		}

		public int DetailsIndex
		{
			get
			{
				return this.indexException.DetailsIndex;
			}
		}

		public string AreaMessage
		{
			get
			{
				return areaMsg;
			}
		}

		public string CategoryMessage
		{
			get
			{
				return categoryMsg;
			}
		}
		
		public string DetailsMessage
		{
			get
			{
				return detailsMsg;
			}
			set
			{
				// Assignments append to the current details text rather than replacing it.
				detailsMsg += value;
			}
		}

		public string DetailsMessageExtra
		{
			get
			{
				return detailsMsgExtra;
			}
			set
			{
				// Assignments append as well; appending to a null extra text starts from empty.
				detailsMsgExtra += value;
			}
		}

		public string AreaFeaturesMsg
		{
			get
			{
				return indexException.AreaFeaturesMsg;
			}
		}

		public string CategoryFeaturesMsg
		{
			get
			{
				return indexException.CategoryFeaturesMsg;
			}
		}

		public string DetailsFeaturesMsg
		{
			get
			{
				return indexException.DetailsFeaturesMsg;
			}
		}

        /// <summary>
        /// Return an Xml string containing informations about the Managed Framework exception.
        /// </summary>
        /// <remarks>This is useful to store more details into .Net exception.</remarks>
		public string XmlError
		{
			get
			{				
				// Details, extra text and assembly name go through ReplaceXmlSpecialChars, and
				// null values end up as empty elements.
				string XmlError = "<Error>" + 
								  "<IndexError>" + IndexError + "</IndexError>" + 
								  "<MsgTitle>" + AreaMessage + "</MsgTitle>" + 
								  "<MsgBox>" + CategoryMessage + "</MsgBox>" + 
								  "<MsgDetails>" + ReplaceXmlSpecialChars(DetailsMessage) + "</MsgDetails>" + 
								  "<MsgDetailsExtra>" + ReplaceXmlSpecialChars(DetailsMessageExtra) + "</MsgDetailsExtra>" + 
								  "<Assembly>" + ReplaceXmlSpecialChars(pCallAssembly.FullName) + "</Assembly>" + 
								  "</Error>";
				return XmlError;
			}			
		}

        /// <summary>
        /// Replace XML special chars with their entity references.
        /// </summary>
		private string ReplaceXmlSpecialChars(string message)
		{
			string xmlSafeMessage = message;
			if (message != null)
			{
				// The ampersand must be replaced first, or the ampersands of entities added below
				// would be escaped again; "a<b & c" becomes "a&lt;b &amp; c".
				xmlSafeMessage = xmlSafeMessage.Replace("&", "&amp;");
				xmlSafeMessage = xmlSafeMessage.Replace("'", "&apos;");
				xmlSafeMessage = xmlSafeMessage.Replace("\"", "&quot;");
				xmlSafeMessage = xmlSafeMessage.Replace("<", "&lt;");
				xmlSafeMessage = xmlSafeMessage.Replace(">", "&gt;");
			}
			return xmlSafeMessage;
		}

		public override string Message
		{
			get
			{
				// Parts are joined with ". ", and null parts show as empty text.
				return IndexError + ". " + AreaMessage + ". " + CategoryMessage + ". " + DetailsMessage + ". " + DetailsMessageExtra;
			}
		}

		public string FormattedMessage
		{
			get
			{
				string message = "--- ERROR : " + IndexError + "\n" + AreaMessage + "\n" + CategoryMessage + "\n" + DetailsMessage + "\n" + DetailsMessageExtra + "\n --- \n";
				// Uses the hiding StackTrace above, so an attached native trace is included.
				message += "Stack Trace : \n" + StackTrace;
				return message;
			}
		}
	}
}
