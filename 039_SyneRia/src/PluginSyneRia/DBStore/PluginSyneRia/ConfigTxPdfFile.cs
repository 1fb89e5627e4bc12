namespace PluginSyneRia.DBStore.PluginSyneRia
{
using System;
using System.Data.SQLite;
using DBLib;

    /// <summary>
    /// Entidad Pdf File.
    /// </summary>
	public class ConfigTxPdfFile
	{
        /// <summary>Tx Id auto increment</summary>
		private Int32 pId;
		/// <summary>Pdf File Name</summary>
		private string pPdfFileName;
		/// <summary>Tx Sent date</summary>
		private string pSentDate;
		/// <summary>Sent True or NULL</summary>
		private bool? pSentByMail;
		/// <summary>Sent True or NULL</summary>
		private bool? pSentByFtp;

		///<summary>Tx Id auto increment</summary>
		public Int32 Id
		{
			get {return pId;}
			set {pId = value;}
		}

		///<summary>Pdf File Name</summary>
		public string PdfFileName
		{
			get {return pPdfFileName;}
			set {pPdfFileName = value;}
		}

		///<summary>Tx Sent date</summary>
		public string SentDate
		{
			get {return pSentDate;}
			set {pSentDate = value;}
		}

		///<summary>Sent True or NULL</summary>
		public bool? SentByMail
		{
			get {return pSentByMail;}
			set {pSentByMail = value;}
		}

		///<summary>Sent True or NULL</summary>
		public bool? SentByFtp
		{
			get {return pSentByFtp;}
			set {pSentByFtp = value;}
		}

	}
}
