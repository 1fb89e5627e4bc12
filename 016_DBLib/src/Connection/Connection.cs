using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using AdvUIControls.Messagebox;
using DBLib.Localization;


namespace DBLib.Connection
{
	public class MyConnectionOpenException:Exception
	{
		public MyConnectionOpenException(Exception ex) : base(ex.Message,ex)
		{
		}
	}

	#region Cache

	public class TableDB
	{
		public string TableName;
		public System.Collections.Generic.List<RowsDB> lstRows = new System.Collections.Generic.List<RowsDB>();
	}

	public class RowsDB
	{
		public System.Collections.Generic.List<FieldDB> lstFields = new System.Collections.Generic.List<FieldDB>();
	}

	public class FieldDB
	{
		public string Name;
		public string Value;
		public string Type;
	}
	#endregion Cache

	#region Connessione e Transazioni Indipendenti dal DataBase
	// Vengono implementati i metodi per gestire le transazione e la connessione al database.
	// Il database viene scelto dalla classe derivante tramite il metodo pOpenNewConnection e pCreateDataAdapter
	// Al momento sono 2 i database che la dll supporta:
	// 1 - SqlCe
	// 2 - SQLite
	public abstract class AConnectionManager
	{
		#region Connessione e Database manager
		protected string pConnectionString;
		protected string pDatabaseFile;
		protected readonly bool pIsPermanent;
		protected IDbTransaction pCurrentTransaction;
		protected IDbConnection pCurrentConnection;

		//inizio il lock quando richiedo una connessione perchè non posso sapere a monte tutte le query che devo eseguire e +
		// transazioni concorrenti potrebbero avere comportamento indesiderato
		protected System.Collections.Generic.List<TableDB> lstTables = new System.Collections.Generic.List<TableDB>();

		//Dichiaro oggetto in cui fare lock
		protected readonly object pLockObject = new object();

		// Controllo condiviso del database tra le postazioni
		private static readonly object syncObjectShare = new object();
		/// <summary>
		/// Static, so database control is shared by every manager instance in the process, not just
		/// one connection.
		/// </summary>
		private static string ipControlling = string.Empty;

		protected AConnectionManager(string sqlFullName, bool permanent)
		{
			pIsPermanent = permanent;

			CreateConnectionString(sqlFullName);
		}

		// aprirà la connessione a seconda se il database è permanente o meno
		protected IDbConnection OpenConnection()
		{
			try
			{

				lock (pLockObject)
				{

					if (pIsPermanent)
					{
						if (pCurrentConnection == null)
							pCurrentConnection = OpenNewConnection();

						// A broken connection cannot be reopened directly, so it is closed first
						// so that the Closed check below reopens it.
						if (pCurrentConnection.State == ConnectionState.Broken)
						{
							pCurrentConnection.Close();
						}

						if (pCurrentConnection.State == ConnectionState.Closed)
						{
							pCurrentConnection.Open();
						}

						return pCurrentConnection;
					}

					// restituisco una nuova connessione
					return OpenNewConnection();
				}
			}
			catch (Exception e)//Resgistro errore 
			{
				Log.LogFile.StoreError(e);

				// Nel caso in cui sia configurato l'offline e io non sia offline lo propongo all'utente e, se confermato, provvedo
				// a settare il campo IsOfflineMode a true.
				if (OfflineModeEnabled && !IsOfflineMode)
				{
					DialogResult choice = YesNoMessage.ShowDialog(Resource.msg_SQL_Disconnected);

					if (choice == DialogResult.Yes)
					{
						IsOfflineMode = true;
						Log.LogFile.StoreMessage("Entrato in Modalità DB OFFLINE fino al prossimo riavvio.");

						OnOfflineModeChanged(true);
					}

					//Rilnacio eccezione 
					throw new MyConnectionOpenException(e);
				}

				// With offline mode disabled or already active, the user only sees a generic
				// connection failure message before the exception is thrown.
				Log.LogFile.ShowMessage(Resource.msg_ConnectionFailed); // Segnalo che non riesco a connettermi.

				throw new MyConnectionOpenException(e);
			}
		}

		// chiude la connessione corrente
		public virtual void CloseConnection()
		{
			if (pCurrentConnection != null)
			{
				pCurrentConnection.Close();
				pCurrentConnection.Dispose();
				pCurrentConnection = null;
			}
		}

		// inizia una nuova transazione
		public IDbCommand BeginTransaction()
		{
			// metodo sincrono
			lock (pLockObject)
			{


				if (pIsPermanent)
				{

					pCurrentConnection = OpenConnection();

					// On a permanent connection every caller shares one transaction: a second
					// BeginTransaction before Commit or Rollback returns a command enlisted in the
					// same pending transaction, and the first Commit ends it for all of them.
					if (pCurrentTransaction == null)
						pCurrentTransaction = pCurrentConnection.BeginTransaction(IsolationLevel.ReadCommitted);

					IDbCommand commandSD = pCurrentConnection.CreateCommand();
					commandSD.Transaction = pCurrentTransaction;
					commandSD.Connection = pCurrentConnection;

					return commandSD;
				}

				// Non-permanent managers give each transaction its own connection, which the
				// caller must free through Commit, Rollback or Close with close set to true.
				IDbConnection connection = OpenNewConnection();
				IDbTransaction transaction = connection.BeginTransaction(IsolationLevel.ReadCommitted);

				IDbCommand command = connection.CreateCommand();
				command.Transaction = transaction;
				command.Connection = connection;

				return command;
			}
		}

		//Crea un command e apre connessione se non presente
		public IDbCommand CreateCommand()
		{

			lock (pLockObject)
			{

				if (pIsPermanent)
				{
					pCurrentConnection = OpenConnection();
					IDbCommand command = pCurrentConnection.CreateCommand();
					command.Connection = pCurrentConnection;

					return command;
				}

				IDbConnection connection = OpenNewConnection();
				IDbCommand commd = connection.CreateCommand();
				commd.Connection = connection;

				return commd;
			}
		}

		// conferma la transazione del command, rilancia l'eccezione in caso di errore
		public void Commit(bool close, IDbCommand command)
		{
			// Commit, Rollback and their Handle variants take the same lock as OpenConnection,
			// BeginTransaction and CreateCommand, so a commit can never interleave with another
			// thread opening or reusing the shared connection.
			lock (pLockObject)
			{
				try
				{
					try
					{
						if (command == null || command.Transaction == null)
							return;

						// SqlCe transactions are committed with CommitMode.Immediate so the data
						// is flushed to the file before returning; any other provider falls back
						// to the plain IDbTransaction.Commit.
						System.Data.SqlServerCe.SqlCeTransaction ceTransaction = command.Transaction as System.Data.SqlServerCe.SqlCeTransaction;
						if (ceTransaction != null)
							ceTransaction.Commit(System.Data.SqlServerCe.CommitMode.Immediate);
						else
							command.Transaction.Commit();

						if (pIsPermanent)
						{
							// On a permanent manager the command's transaction is assumed to be
							// pCurrentTransaction; if it is null here, the Dispose call throws and
							// the catch below still clears the field and rethrows.
							pCurrentTransaction.Dispose();
							pCurrentTransaction = null;
						}
					}
					catch (Exception)
					{
						// After a failed commit the shared transaction is dropped, so the next
						// BeginTransaction on a permanent manager starts a fresh one instead of
						// reusing a broken one.
						pCurrentTransaction = null;
						throw;
					}
				}
				finally
				{
					// Close runs in finally, so with close set the command is disposed whether the
					// commit succeeded, failed, or returned early on a null command or
					// transaction.
					if (close)
						Close(command);
				}
			}
		}

		// annulla la transazione del command, rilancia l'eccezione in caso di errore
		public void Rollback(bool close, IDbCommand command)
		{
			lock (pLockObject)
			{
				try
				{
					try
					{
						if (command == null || command.Transaction == null)
							return;

						command.Transaction.Rollback();

						if (pIsPermanent)
						{
							pCurrentTransaction.Dispose();
							pCurrentTransaction = null;
						}
					}
					catch (Exception)
					{
						pCurrentTransaction = null;
						throw;
					}
				}
				finally
				{
					if (close)
						Close(command);
				}
			}
		}

		// conferma la transazione del command, restituisce false in caso di errore
		public bool CommitHandle(bool close, IDbCommand command)
		{
			lock (pLockObject)
			{
				try
				{
					if (command == null || command.Transaction == null)
						return false;

					System.Data.SqlServerCe.SqlCeTransaction ceTransaction = command.Transaction as System.Data.SqlServerCe.SqlCeTransaction;
					if (ceTransaction != null)
						ceTransaction.Commit(System.Data.SqlServerCe.CommitMode.Immediate);
					else
						command.Transaction.Commit();

					if (pIsPermanent)
					{
						pCurrentTransaction.Dispose();
						pCurrentTransaction = null;
					}

					return true;
				}
				catch (Exception e)
				{
					Log.LogFile.ReportError(e, Log.DebugLVL.ERROR, "(AConnectionManager) Error CommitHandle");
					pCurrentTransaction = null;
					return false;
				}
				finally
				{
					if (close)
						Close(command);
				}
			}
		}

		// annulla la transazione del command, restituisce false in caso di errore
		public bool RollbackHandle(bool close, IDbCommand command)
		{
			lock (pLockObject)
			{
				try
				{
					if (command == null || command.Transaction == null)
						return false;

					command.Transaction.Rollback();

					if (pIsPermanent)
					{
						pCurrentTransaction.Dispose();
						pCurrentTransaction = null;
					}

					return true;
				}
				catch (Exception e)
				{
					Log.LogFile.ReportError(e, Log.DebugLVL.ERROR, "(AConnectionManager) Error RollbackHandle");
					pCurrentTransaction = null;
					return false;
				}
				finally
				{
					if (close)
						Close(command);
				}
			}
		}

		//Elimina oggetto Command 
		internal void Close(IDbCommand command)
		{
			lock (pLockObject)
			{
				if (command == null)
					return;

				try
				{
					// A permanent connection is shared by every command, so only one-off
					// connections are closed and disposed here; the shared one stays open until
					// CloseConnection.
					if (command.Connection != null && !pIsPermanent)
					{
						command.Connection.Close();
						command.Connection.Dispose();
						command.Connection = null;
					}

					command.Dispose();
					command = null;
				}
				catch (ObjectDisposedException) { }
			}
		}

		public virtual bool GetDbControl(string ipRequesting)
		{
			lock (syncObjectShare)
			{
				if (ipRequesting == Network.NetInfo.GetEthIpAddress())
					ipRequesting = "127.0.0.1";

				// Control is granted only while nobody holds it; even the current holder asking
				// again gets false, so every successful Get must be matched by one Release.
				if (ipRequesting == ipControlling || !string.IsNullOrEmpty(ipControlling))
					return false;

				ipControlling = ipRequesting;

				return true;
			}
		}

		public virtual bool ReleaseDbControl(string ipRequesting)
		{
			lock (syncObjectShare)
			{
				if (ipRequesting == Network.NetInfo.GetEthIpAddress())
					ipRequesting = "127.0.0.1";

				// Only the station that holds control can release it; any other address, or a
				// release while nobody holds control, returns false.
				if (ipRequesting != ipControlling)
					return false;

				ipControlling = string.Empty;

				return true;
			}
		}

		public virtual bool CopyBySDF(string path)
		{
			return true;
		}

		public virtual bool RestoreDBData()
		{
			return true;
		}
		#endregion Connessione e Database manager

		#region Offline Mode
		public bool IsOfflineMode { get; set; }
		public bool OfflineModeEnabled { get; set; }

		public delegate void OfflineModeChangedHandler(bool offline);
		public event OfflineModeChangedHandler OfflineModeChanged;
		public void OnOfflineModeChanged(bool offline)
		{
			if (OfflineModeChanged != null)
				OfflineModeChanged(offline);
		}
		#endregion Offline Mode

		#region Database dependent
		// restituisce una nuova connessione
		protected abstract IDbConnection OpenNewConnection();

		// restituisce un nuovo DataAdapter
		public abstract IDbDataAdapter CreateDataAdapter();

		// Crea la stringa di connessione al database.
		protected abstract void CreateConnectionString(string sqlFullName);

		public abstract ConnectionTypeEnum ConnectionType { get; }		// Mi dice la vera tipologia valida (attualmente)
		public abstract ConnectionTypeEnum RealConnectionType { get; }		// Mi dice quella che uso al momento
		#endregion
	}
	#endregion Connessione e Transazioni Indipendenti dal DataBase

	#region SQLCE classe base
	// Classe che eredita da AConnectionManager 
	// Viene fatto l'override dei metodi per connessione e transazioni specifici per il database SqlCe
	// Vedi descrizione SQLite per funzione metodi
	internal class SqlCeConnectionManager : AConnectionManager
	{
		public SqlCeConnectionManager(string sqlFullName, bool permanent)
			: base(sqlFullName, permanent)
		{
			// se il file del database non esiste lo creo
			if (!System.IO.File.Exists(this.pDatabaseFile))
			{
				System.Data.SqlServerCe.SqlCeEngine engine = null;
				try
				{
					engine = new System.Data.SqlServerCe.SqlCeEngine(this.pConnectionString);
					engine.CreateDatabase();
				}
				catch (Exception e) { Log.LogFile.StoreMessage("(SqlCeConnectionManager) Error SqlCeEngine: " + e.Message); }
				finally
				{
					if (engine != null)
						engine.Dispose();
				}
			}

			// Only databases under the store directory have their path written back into the DBCfg
			// configuration.
			if (sqlFullName.Contains(Path.EnvironmentInfo.Instance.DBStoreDir))
			{
				DBLib.DB.DBCfg cfg = DBLib.DB.DBCfgDbManager.DBCfgDbMgr.Configuration;
				cfg.Path = sqlFullName;
				DBLib.DB.DBCfgDbManager.DBCfgDbMgr.Repository.Update(cfg);
			}
		}

		protected override IDbConnection OpenNewConnection()
		{
			lock (pLockObject)
			{
				IDbConnection connection = new System.Data.SqlServerCe.SqlCeConnection(this.pConnectionString);
				connection.Open();
				return connection;
			}
		}

		// restituisce un nuovo DataAdapter
		public override IDbDataAdapter CreateDataAdapter()
		{
			return new System.Data.SqlServerCe.SqlCeDataAdapter();
		}

		// crea la stringa di connessione al database
		protected override void CreateConnectionString(string sqlFullName)
		{
			// When a connection string has already been set, it is kept as it is and the path is
			// not rebuilt.
			if (!string.IsNullOrEmpty(this.pConnectionString)) // forzo la connessione
				return;

			if (string.IsNullOrEmpty(sqlFullName)) // se non viene passata alcuna stringa di connessione
				throw new Exception("(SqlCeConnectionManager) SQLFullName must be specified.");

			// The path is lowercased and any ".sqlite" becomes ".sdf", so "Data\\Scale.SQLite"
			// gives "data\\scale.sdf"; a name without an extension, like "scale", becomes
			// "scale.sdf".
			sqlFullName = sqlFullName.ToLower();
			sqlFullName = sqlFullName.Replace(".sqlite", ".sdf");

			if (!sqlFullName.EndsWith(".sdf")) // se non termina con l'estensione del database
				sqlFullName += ".sdf"; // aggiungo l'estensione di default

			pDatabaseFile = sqlFullName;

			// Case Sensitive=false makes string comparisons ignore case. autoshrink threshold=100
			// sets the share of free space at which the engine compacts the file.
			this.pConnectionString = string.Format("Data Source={0}; Case Sensitive=false; autoshrink threshold=100;", sqlFullName);
		}

		public override ConnectionTypeEnum ConnectionType { get { return ConnectionTypeEnum.LOCAL_SQLCE; } }
		public override ConnectionTypeEnum RealConnectionType { get { return ConnectionTypeEnum.LOCAL_SQLCE; } }
	}
	#endregion SQLCE classe base

}
