/*
 * Abstract base for data-access backends. Derived classes implement record lookup, insert, update
 * and delete, SQL execution, identity retrieval and schema handling. The base class holds
 * connection settings, which can be set one by one or copied from a Session, and keeps an open
 * flag that the virtual Open, Close and IsOpen members track.
 */
using System;
using System.Data;

namespace SeltaTro.Data
{
	public abstract class DataProvider : IDisposable
	{
		/// <summary>
		/// Protected so that derived classes can set it. The base Open and Close only flip this
		/// flag, and IsOpen reports it.
		/// </summary>
		protected bool _IsOpen;

		private Session _Session;

		private bool _keepOpen;

		private string _catalog;

		private string _dataSource;

		private string _password;

		private int _port;

		private string _userId;

		public abstract object AppendRecord(string TableName, string[] Columns, params object[] values);

		public abstract void ApplyUpdates(DataTable table);

		public abstract void CreateUpdateSchema(DataSet schema);

		public void Dispose()
		{
		}

		public abstract int DeleteRecords(string TableName, string[] KeyColumns, params object[] values);

		public abstract int ExecSQL(string sql, params object[] parameters);

		public abstract DataRow FindRecord(string TableName, string[] KeyColumns, params object[] keys);

		public abstract DataTable GetRecords(string sql, params object[] parameters);

		public abstract void GetRecords(DataTable table, string sql, params object[] parameters);

		public abstract DataSet GetSchema();

		public abstract int GetIdentity();

		public abstract int UpdateRecords(string TableName, DataRow row, string[] KeyColumns, params object[] values);

		public static bool Is32Bit
		{
			get
			{
				// Pointer size is 4 bytes in a 32-bit process and 8 in a 64-bit one.
				return IntPtr.Size == 4;
			}
		}

		public bool KeepOpen
		{
			get => this._keepOpen;
			set => this._keepOpen = value;
		}

		public string Catalog
		{
			get => this._catalog;
			set => this._catalog = value;
		}

		public string DataSource
		{
			get => this._dataSource;
			set => this._dataSource = value;
		}

		public string Password
		{
			get => this._password;
			set => this._password = value;
		}

		public int Port
		{
			get => this._port;
			set => this._port = value;
		}

		public string UserID
		{
			get => this._userId;
			set => this._userId = value;
		}

		public Session Session
		{
			get
			{
				return this._Session;
			}
			set
			{
				this._Session = value;
				// Assigning null stores null but leaves the previously copied settings in place.
				if ((object)value != null)
				{
					this.Catalog = value.Catalog;
					this.DataSource = value.DataSource;
					this.KeepOpen = value.KeepOpen;
					this.Password = value.Password;
					this.Port = value.Port;
					this.UserID = value.UserID;
				}
			}
		}

		/// <summary>
		/// Overrides that do not call the base method must clear _IsOpen themselves, or the base
		/// IsOpen keeps returning true.
		/// </summary>
		public virtual void Close()
		{
			this._IsOpen = false;
		}

		public virtual void Open()
		{
			this._IsOpen = true;
		}

		public virtual bool IsOpen()
		{
			return this._IsOpen;
		}

		public DataProvider()
		{
		}
	}
}
