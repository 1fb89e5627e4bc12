/*
 * Holds the values of one PDF output configuration as nullable properties: strings, flags and a
 * day count. Most string setters compare the new value's length with a public *_Max_Length
 * constant and throw ArgumentException when it is longer. param_HostFolder and param_PrintDriver
 * have no limit, and the Boolean and Int32 properties accept any value, with null meaning unset.
 */
using System;
using AdvUIControls;
using Renvaren.Controls.AdvancedList;
using Renvaren.Controls.BarCode;
using Renvaren.Controls.CommonControls;
using Renvaren.Controls.OutlookControls;
using AdvUIDataManager;
using System.Data.SQLite;

namespace PluginSyneRia.DBStore.PluginSyneRia
{
	public class ConfigPdf
	{
	
	   #region Properties 
	   
	   /// <summary>
	   /// Public so callers can check input first; a 50-character Instance is accepted and 51
	   /// throws.
	   /// </summary>
	   public const int Instance_Max_Length = 50;
	   private System.String _Instance;
	   /// <summary>
	   /// [null]
	   /// </summary>
	   public System.String Instance
	   { 
	      get { return _Instance; }
	      set 
	      {
	         _Instance = value;
	         // The limit counts UTF-16 chars via Length, and null always passes.
	         if (_Instance != null && this.Instance.Length > Instance_Max_Length) throw new ArgumentException("Max length for Instance is 50");
	      }
	   }
	
	   /// <summary>
	   /// The tightest string limit in the class: a 30-character file name passes, and 31 throws.
	   /// </summary>
	   public const int param_FileName_Max_Length = 30;
	   private System.String _param_FileName;
	   /// <summary>
	   /// [null]
	   /// </summary>
	   public System.String param_FileName
	   { 
	      get { return _param_FileName; }
	      set 
	      {
	         _param_FileName = value;
	         if (_param_FileName != null && this.param_FileName.Length > param_FileName_Max_Length) throw new ArgumentException("Max length for param_FileName is 30");
	      }
	   }
	
	   public const int MemoryDevice_Max_Length = 50;
	   private System.String _MemoryDevice;
	   /// <summary>
	   /// [null]
	   /// </summary>
	   public System.String MemoryDevice
	   { 
	      get { return _MemoryDevice; }
	      set 
	      {
	         _MemoryDevice = value;
	         if (_MemoryDevice != null && this.MemoryDevice.Length > MemoryDevice_Max_Length) throw new ArgumentException("Max length for MemoryDevice is 50");
	      }
	   }
	
	   /// <summary>
	   /// A nullable flag, so there are three states: true, false, and null for not set. The setter
	   /// does no checking.
	   /// </summary>
	   private System.Nullable<System.Boolean> _Overwrite;
	   /// <summary>
	   /// [null]
	   /// </summary>
	   public System.Nullable<System.Boolean> Overwrite
	   { 
	      get { return _Overwrite; }
	      set 
	      {
	         _Overwrite = value;
	      }
	   }
	
	   /// <summary>
	   /// param_MailTo, param_MailCc, param_MailBcc and param_Text share the 400-character limit;
	   /// param_Subject allows 100.
	   /// </summary>
	   public const int param_MailTo_Max_Length = 400;
	   private System.String _param_MailTo;
	   /// <summary>
	   /// [null]
	   /// </summary>
	   public System.String param_MailTo
	   { 
	      get { return _param_MailTo; }
	      set 
	      {
	         _param_MailTo = value;
	         if (_param_MailTo != null && this.param_MailTo.Length > param_MailTo_Max_Length) throw new ArgumentException("Max length for param_MailTo is 400");
	      }
	   }
	
	   public const int param_MailCc_Max_Length = 400;
	   private System.String _param_MailCc;
	   /// <summary>
	   /// [null]
	   /// </summary>
	   public System.String param_MailCc
	   { 
	      get { return _param_MailCc; }
	      set 
	      {
	         _param_MailCc = value;
	         if (_param_MailCc != null && this.param_MailCc.Length > param_MailCc_Max_Length) throw new ArgumentException("Max length for param_MailCc is 400");
	      }
	   }
	
	   public const int param_MailBcc_Max_Length = 400;
	   private System.String _param_MailBcc;
	   /// <summary>
	   /// [null]
	   /// </summary>
	   public System.String param_MailBcc
	   { 
	      get { return _param_MailBcc; }
	      set 
	      {
	         _param_MailBcc = value;
	         if (_param_MailBcc != null && this.param_MailBcc.Length > param_MailBcc_Max_Length) throw new ArgumentException("Max length for param_MailBcc is 400");
	      }
	   }
	
	   /// <summary>
	   /// Has no setter logic; any of true, false or null is stored as given.
	   /// </summary>
	   private System.Nullable<System.Boolean> _param_EnableMail;
	   /// <summary>
	   /// [null]
	   /// </summary>
	   public System.Nullable<System.Boolean> param_EnableMail
	   { 
	      get { return _param_EnableMail; }
	      set 
	      {
	         _param_EnableMail = value;
	      }
	   }
	
	   public const int param_Subject_Max_Length = 100;
	   private System.String _param_Subject;
	   /// <summary>
	   /// [null]
	   /// </summary>
	   public System.String param_Subject
	   { 
	      get { return _param_Subject; }
	      set 
	      {
	         _param_Subject = value;
	         if (_param_Subject != null && this.param_Subject.Length > param_Subject_Max_Length) throw new ArgumentException("Max length for param_Subject is 100");
	      }
	   }
	
	   public const int param_Text_Max_Length = 400;
	   private System.String _param_Text;
	   /// <summary>
	   /// [null]
	   /// </summary>
	   public System.String param_Text
	   { 
	      get { return _param_Text; }
	      set 
	      {
	         _param_Text = value;
	         if (_param_Text != null && this.param_Text.Length > param_Text_Max_Length) throw new ArgumentException("Max length for param_Text is 400");
	      }
	   }

	private System.Nullable<System.Boolean> _param_EnableFtp;
	   /// <summary>
	   /// [null]
	   /// </summary>
	   public System.Nullable<System.Boolean> param_EnableFtp
	   { 
	      get { return _param_EnableFtp; }
	      set 
	      {
	         _param_EnableFtp = value;
	      }
	   }

		/// <summary>
		/// No length constant exists for this property, so the setter accepts a string of any
		/// length.
		/// </summary>
		private System.String _param_HostFolder;
	   /// <summary>
	   /// [null]
	   /// </summary>
	   public System.String param_HostFolder
	   { 
	      get { return _param_HostFolder; }
	      set 
	      {
	         _param_HostFolder = value;
	      }
	   }
	   
		/// <summary>
		/// Any Int32 is kept, including zero and negative values; nothing here checks the range.
		/// </summary>
		private System.Nullable<System.Int32> _param_DelTxPdfAfterDays;
		/// <summary>
	   /// [null]
	   /// </summary>
	   public System.Nullable<System.Int32> param_DelTxPdfAfterDays
	   { 
	      get { return _param_DelTxPdfAfterDays; }
	      set 
	      {
	         _param_DelTxPdfAfterDays = value;
	       
	      }
	   }

/// <summary>
/// Like param_HostFolder, this has no length limit, and the setter only stores the value.
/// </summary>
private System.String _param_PrintDriver;
	   /// <summary>
	   /// [null]
	   /// </summary>
	   public System.String param_PrintDriver
	   { 
	      get { return _param_PrintDriver; }
	      set 
	      {
	         _param_PrintDriver = value;
	      }
	   }

		#endregion
	}
}
