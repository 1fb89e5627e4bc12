/*
 * Holds one database connection configuration record: an instance key plus connection parameters
 * (data source, catalog, user, password, provider, persist-security flag, remote mode), a file
 * path and a remote data source. Every setter except the one for Instance hands its field to
 * CheckPropertyChanged from the EditableObject base. The nullable bool and int let a record keep
 * an unset value apart from false or zero. DBCfgDbManager creates, loads and stores these objects
 * and uses Instance as the table key.
 */
using System;
using DBLib;
using DBLib.DB;

namespace DBLib.DB
{
    public class DBCfg : DesignPatterns.EditableObject, IInstanceObject
    {
        #region Maximum length
        /// <summary>
        /// Instance_Max_Length bounds the table key and is checked in the Instance setter below.
        /// </summary>
        public const Int32 Instance_Max_Length = 20;
        public const Int32 param_DataSource_Max_Length = 50;
        public const Int32 param_InitCatalog_Max_Length = 30;
        public const Int32 param_UserId_Max_Length = 30;
        public const Int32 param_Password_Max_Length = 50;
        public const Int32 param_Provider_Max_Length = 30;        
        public const Int32 DataSourceRemote_Max_Length = 20;
        #endregion
        #region Variabili Private
        /// <summary>
        /// Backing fields, each reached through its property below.
        /// </summary>
        System.String _Instance;
		System.String _param_DataSource;
		System.String _param_InitCatalog;
		System.String _param_UserId;
		/// <summary>
		/// Nullable, so a record can hold no value at all, distinct from false; DBCfgDbManager
		/// stores false when it builds a default record.
		/// </summary>
		System.Nullable<System.Boolean> _param_PersistentSecurityInfo;
		System.String _param_Password;
		System.String _param_Provider;
		/// <summary>
		/// Nullable, so an unset value stays apart from zero; the default record built by
		/// DBCfgDbManager stores 3.
		/// </summary>
		System.Nullable<System.Int32> _param_Remote;
        #endregion

        #region Public Properties

        public System.String Instance {
			get 				
			{ 					
				return _Instance; 
			} 
			// Instance is the key column named by TableKey in DBCfgDbManager. Null passes the
			// check. A 20-character string is stored, while a 21-character one throws
			// ArgumentException and keeps the old value. Unlike the other setters, this one
			// assigns the field directly.
			set 
			{ 
				if ((value != null) && 
					(value.Length > Instance_Max_Length))
				{
					throw new ArgumentException("Max length for Instance is " + Instance_Max_Length);
				}
				
				_Instance = value; 
			} 
		}
        
		public System.String param_DataSource {
			get 				
			{ 					
				return _param_DataSource; 
			} 
			set 
			{
				// The setter never assigns the field itself; it passes field and value by
				// reference to CheckPropertyChanged in the EditableObject base, so any store
				// happens there, and every setter below repeats this pattern.
				CheckPropertyChanged("param_DataSource", ref _param_DataSource, ref value);
			} 
		}
        
		public System.String param_InitCatalog {
			get 				
			{ 					
				return _param_InitCatalog; 
			} 
			set 
			{
				CheckPropertyChanged("param_InitCatalog", ref _param_InitCatalog, ref value);
			} 
		}
        
		public System.String param_UserId {
			get 				
			{ 					
				return _param_UserId; 
			} 
			set 
			{
				CheckPropertyChanged("param_UserId", ref _param_UserId, ref value);
			} 
		}
        
		public System.Nullable<System.Boolean> param_PersistentSecurityInfo {
			get 				
			{ 					
				return _param_PersistentSecurityInfo; 
			} 
			set 
			{
				CheckPropertyChanged("param_PersistentSecurityInfo", ref _param_PersistentSecurityInfo, ref value);
			} 
		}
        
		public System.String param_Password {
			get 				
			{ 					
				return _param_Password; 
			} 
			set 
			{
				CheckPropertyChanged("param_Password", ref _param_Password, ref value);
			} 
		}
        
		public System.String param_Provider {
			get 				
			{ 					
				return _param_Provider; 
			} 
			set 
			{
				CheckPropertyChanged("param_Provider", ref _param_Provider, ref value);
			} 
		}
        
		public System.Nullable<System.Int32> param_Remote {
			get 				
			{ 					
				return _param_Remote; 
			} 
			set 
			{
				CheckPropertyChanged("param_Remote", ref _param_Remote, ref value);
			} 
		}
        #endregion

        /// <summary>
        /// Path and DataSourceRemote use the fields declared at the end of the class and follow the
        /// same CheckPropertyChanged pattern.
        /// </summary>
        public String Path
        {
            get
            {
                return pPath;
            }
            set
            {
                CheckPropertyChanged("Path", ref this.pPath, ref value);
            }
        }

        #region Public Properties

        public System.String DataSourceRemote
        {
            get
            {
                return _DataSourceRemote;
            }
            set
            {
                CheckPropertyChanged("DataSourceRemote", ref _DataSourceRemote, ref value);
            }
        }
        #endregion

        #region Membri
        private System.String pPath;
        private System.String _DataSourceRemote;
        #endregion
    }
}
