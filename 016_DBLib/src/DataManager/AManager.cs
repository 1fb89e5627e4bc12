/*
 * Abstract base for per-entity managers. It keeps captions, images and data-source lists for the
 * entity, and moves the rows of its table to and from semicolon-separated text files. Export:
 * ExportCSV checks the target file on the caller's thread, then queues produceCSV on the thread
 * pool, which writes a caption header and one line per row. Import: Import queues import, which
 * reads the file inside one transaction. The first line fixes the column count and builds the
 * INSERT and UPDATE templates. Each later line is checked for an existing key and then saved. Init
 * must run first, because export and import both go through the stored DispatcherConnection.
 * Progress and completion are reported through DataLoading and EndDataLoading, and StopDataLoading
 * sets a flag that both loops read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using AdvUIControls.Messagebox;
using DBLib.Localization;
using DBLib.RemoteDevice;
using Log;
using DesignPatterns;

namespace DBLib.DataManager
{
	public abstract class AManager<T> : CurrentItemManager<T>, IManager, CSV.ICSVManager, IDataLoader where T:EditableObject
	{
		#region Members & Properties

		public abstract IRepository<T> IRepository { get; }

		/// <summary>
		/// Every statement built here puts this name inside square brackets.
		/// </summary>
		public abstract string TableName { get; }

		/// <summary>
		/// Used as the ORDER BY column of the default export query.
		/// </summary>
		public abstract string TableKey { get; }

		/// <summary>
		/// Combined with the export root folder to form the exported file name; CheckFile appends
		/// ".csv" when it is missing.
		/// </summary>
		public abstract string TextHeader { get; set; }

		/// <summary>
		/// Assigned by Init; both ExportCSV overloads return false while it is still null.
		/// </summary>
		protected DispatcherConnection pConnectionManager = null;
		public DispatcherConnection ConnectionManager { get { return pConnectionManager; } }
		
		/// <summary>
		/// Keys are column names as returned by the data reader, because produceCSV writes the
		/// caption text of each column as its CSV header. A column with no caption gets an empty
		/// header cell.
		/// </summary>
		private readonly Dictionary<string, ExtendedCaption> pCaptions = new Dictionary<string, ExtendedCaption>();
		public Dictionary<string, ExtendedCaption> Captions { get { return pCaptions; } }

		private readonly Dictionary<string, Image> pImages = new Dictionary<string, Image>();

		/// <summary>
		/// The outer key is a binding data member and the inner key a value member. Adding the same
		/// value member again replaces the earlier item.
		/// </summary>
		private Dictionary<string, Dictionary<string, DataSourceItem>> pDataSourceItems = new Dictionary<string, Dictionary<string, DataSourceItem>>();
		public Dictionary<string, Dictionary<string, DataSourceItem>> DataSourceItems { get { return pDataSourceItems; } }
		
		/// <summary>
		/// Identifica se la tabella è propria dell'entità, cioè non condivisa con altre entità
		/// In tal caso è possibile archiviare a piacere
		/// </summary>
		public virtual bool HasOwnTable { get { return true; } }

		/// <summary>
		/// Identifica la possibilità di caricare sul palm tale entità a partire dal client
		/// </summary>
		public virtual bool AvailableOnPC { get { return false; } }
		
		/// <summary>
		/// Identifica se la scheda è editabile
		/// </summary>
		public virtual bool ReadOnly { get { return true; } }

		public virtual List<string> FieldList { get { return null; } }

		/// <summary>
		/// When true on a REMOTE_SQLSERVER connection, import turns IDENTITY_INSERT on before the
		/// first row and off after the last, inside the transaction. Key values from the file can
		/// then be written into an identity column.
		/// </summary>
		public bool SetIdentity { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// Stores the connection and registers this manager with it. Every export and import goes
		/// through the stored connection, so this must run before them.
		/// </summary>
		public virtual void Init(DispatcherConnection connectionManager, IDbCommand command)
		{
			pConnectionManager = connectionManager;
			pConnectionManager.AddDataManager(this);
		}

		private string pFilter;
		public string Filter
		{
			get { return pFilter; }
			set { pFilter = value; }
		}

		public string LayoutName { get; set; }

		public void AddExtendedCaption(string key, ExtendedCaption caption) 
		{
			// Removing first lets a repeated key replace the caption instead of making Add throw;
			// the two AddCaption overloads do the same.
			if (pCaptions.ContainsKey(key)) pCaptions.Remove(key);
			pCaptions.Add(key, caption);
		}
		
		public void AddCaption(string key, string text, string description)
		{
			if (pCaptions.ContainsKey(key)) pCaptions.Remove(key);
			pCaptions.Add(key, new ExtendedCaption { Text = text, Description = description } );
		}

		public void AddCaption(string key, string text) 
		{
			if (pCaptions.ContainsKey(key)) pCaptions.Remove(key);
			// With no separate description, the text serves as the description too.
			pCaptions.Add(key, new ExtendedCaption { Text = text, Description = text } );
		}
		
		public string GetCaption(string key)
		{
			// Returns an empty string for an unknown key, so export headers are never null.
			if (!pCaptions.ContainsKey(key)) return string.Empty;
			return pCaptions[key].Text;
		}

		public ExtendedCaption GetExtendedCaption(string key)
		{
			// The empty check comes first because ContainsKey throws on a null key.
			if (string.IsNullOrEmpty(key)) return null;
			if (!pCaptions.ContainsKey(key)) return null;
			return pCaptions[key];
		}

		public void AddImage(string key, Image value)
		{
			if (pImages.ContainsKey(key)) pImages.Remove(key);
			pImages.Add(key, value);
		}
		
		public System.Drawing.Image GetImage(string key)
		{
			if (!pImages.ContainsKey(key)) return null;				
			return pImages[key];
		}

		/// <summary>
		/// Reads the image stored under the key "EnabledImage", or null if none was added.
		/// </summary>
		public System.Drawing.Image EnabledImage { get { return GetImage("EnabledImage"); } }

		public void AddDataSourceItem(string bindingDataMember, string valueMember) {
			// The value member also serves as the display text.
			AddDataSourceItem(bindingDataMember, valueMember, valueMember);
		}
		
		public void AddDataSourceItem(string bindingDataMember, IEnumerable<string> valueMembers) {
			if (valueMembers == null) return;
			foreach (string str in valueMembers)
				AddDataSourceItem(bindingDataMember, str);
		}
		
		public void AddDataSourceItem(string bindingDataMember, string valueMember, string displayMember)
		{
			// The inner dictionary for a binding member is created on its first use.
			if (pDataSourceItems == null) pDataSourceItems = new Dictionary<string, Dictionary<string, DataSourceItem>>();
			if (!pDataSourceItems.ContainsKey(bindingDataMember)) pDataSourceItems[bindingDataMember] = new Dictionary<string, DataSourceItem>();

			pDataSourceItems[bindingDataMember][valueMember] = new DataSourceItem(valueMember, displayMember);
		}
		
		/// <summary>
		/// Restituisce i datasourceitems associati ad un certo membro di binding
		/// </summary>
		/// <param name="bindingDataMember"></param>
		/// <returns></returns>
		public Dictionary<string, DataSourceItem> GetDataSourceItems(string bindingDataMember)
		{
            if (pDataSourceItems == null) 
				pDataSourceItems = new Dictionary<string, Dictionary<string, DataSourceItem>>();

            // The indexer throws for an unknown binding member; that case, and a null key, both
            // end as null.
            try
            {
                return pDataSourceItems[bindingDataMember];
            }
            catch 
            {
                return null;
            }

        }

		/// <summary>
		/// Default export query: every column, ordered by the key. For TableName "Items" and
		/// TableKey "Code" it gives SELECT * FROM [Items] ORDER BY [Code].
		/// </summary>
		public virtual string SelectExport()
		{
			return string.Format("SELECT * FROM [{0}] ORDER BY [{1}]", TableName, TableKey);
		}

		/// <summary>
		/// Returns true as soon as the work is queued; the outcome arrives later through
		/// EndDataLoading. A null from CheckFile (overwrite refused) is turned into false at the
		/// first check. Every early exit still raises EndDataLoading(null), so a listener waiting
		/// for the end is released.
		/// </summary>
		public virtual bool? ExportCSV(string root)
		{
			if (pConnectionManager == null) { onEndLoading(null); return false; }
			string fileName = System.IO.Path.Combine(root, TextHeader);
			bool? result = CheckFile(ref fileName, false);
			if (result == null) { onEndLoading(null); return false; }
			if (result == false || result == null) { onEndLoading(null); return result; }
			try
			{
				object[] state = { fileName, SelectExport() };
				ThreadPool.QueueUserWorkItem(new WaitCallback(produceCSV), state);
			}
			catch (Exception ex)
			{
				onEndLoading(null); 
				LogFile.ShowError(ex);
				return false;
			}
			return true;
		}

		/// <summary>
		/// The filter text goes between the table and ORDER BY, so it must be a whole clause. For
		/// example, "WHERE Qty &gt; 0" gives SELECT * FROM [Items] WHERE Qty &gt; 0 ORDER BY
		/// [Code]. An empty filter falls back to SelectExport.
		/// </summary>
		public virtual bool? ExportCSV(string root, string filter)
		{
			if (pConnectionManager == null) { onEndLoading(null); return false; }
			string fileName = System.IO.Path.Combine(root, TextHeader);
			bool? result = CheckFile(ref fileName, false);
			if (result == null) { onEndLoading(null); return false; }
			if (result == false || result == null) { onEndLoading(null); return result; }
			try
			{
				if (string.IsNullOrEmpty(filter)) filter = SelectExport();
				else filter = string.Format("SELECT * FROM [{0}] {2} ORDER BY [{1}]", TableName, TableKey, filter);

				object[] state = { fileName, filter };
				ThreadPool.QueueUserWorkItem(new WaitCallback(produceCSV), state);
			}
			catch (Exception ex)
			{
				onEndLoading(null);
				LogFile.ShowError(ex);
				return false;
			}
			return true;
		}

		//CSV.ICSVManager Implementation
		//--------------------------------------------------------------------------------
		public virtual bool? ImportCSV(string csvFileName)
		{
			// Imports into the manager's own table, using TableKey as the column checked for
			// existing rows; the result only says whether the work was queued.
			return Import(pConnectionManager, csvFileName, TableName, TableKey);
		}

		#region CSV Import / Export

		/// <summary>
		/// Returns mapping beetween column index in target table and its data type
		/// </summary>
		/// <param name="command"></param>
		/// <param name="tableName"></param>
		private Dictionary<string, InfoSchema.ColumnType> GetColumnTypes(IDbCommand command)
		{
			// Reads pColumnNames and pFieldsNumber, so it has to run after GetColumnNames, as the
			// header step of Import does.
			Dictionary<string, InfoSchema.ColumnType> dict = new Dictionary<string, InfoSchema.ColumnType>();

			for (int i = 0; i < pFieldsNumber; i++)
			{
				dict.Add(pColumnNames[i], InfoSchema.GetColumnType(command, TableName, pColumnNames[i]));
			}
			
			return dict;
		}

		/// <summary>
		/// Returns mapping beetween column index in target table and its column name
		/// </summary>
		/// <param name="command"></param>
		/// <param name="tableName"></param>
		private Dictionary<int, string> GetColumnNames(IDbCommand command)
		{
			Dictionary<int, string> dict = new Dictionary<int, string>();

			for (int i = 0; i < pFieldsNumber; i++)
			{
				// InfoSchema.ColumnName takes a 1-based ordinal, while the dictionary is 0-based
				// to match the CSV field index: field 0 maps to ordinal 1.
				dict.Add(i, InfoSchema.ColumnName(command, TableName, i + 1));
			}

			return dict;
		}

		/// <summary>
		/// Values are joined with Separator, and DataLoading gets the 1-based row count with 0 as
		/// the total. EndDataLoading gets a non-null object on success and null on failure, so
		/// listeners can tell the two apart.
		/// </summary>
		protected virtual void produceCSV(string commandText, StreamWriter file, bool writeHeader)
		{
			IDbCommand command = null;
			try
			{
				command = pConnectionManager.CreateCommand();
				command.CommandText = commandText;

				int i = 1;
				using (IDataReader reader = command.ExecuteReader())
				{
					if (reader == null) { return; }

					string[] values = new string[reader.FieldCount];
					if (writeHeader)
					{
						for (int j = 0; j < values.Length; j++)
						{
							// Using captions as headers in exported csv:
							values[j] = GetWriteableValue(GetCaption(reader.GetName(j)));
						}
						file.WriteLine(string.Join(Separator.ToString(), values));
					}
					while (reader.Read())
					{
						for (int j = 0; j < values.Length; j++)
							values[j] = GetWriteableValue(reader.GetValue(j));
						file.WriteLine(string.Join(Separator.ToString(), values));

						onLoading(i, 0);
						i++;

						// The stop flag is checked after a row is written, so that row stays in
						// the file. The flag is reset so the next load is not stopped.
						if (pStopLoad) { pStopLoad = false; break; }
					}
				}
				onEndLoading(new object());
			}
			catch (Exception ex)
			{
				LogFile.ShowError(ex);
				onEndLoading(null);
			}
			finally
			{
				// Runs on every path, including the early return for a null reader.
				pConnectionManager.Close(command);
			}
		}

		/// <summary>
		/// Thread-pool entry point: state[0] is the file path and state[1] the query. Opening the
		/// writer here means a file that cannot be created is logged and ends the load with null
		/// before any query runs.
		/// </summary>
		private void produceCSV(object state)
		{
			try
			{
				using (StreamWriter file = new StreamWriter((string)((object[])state)[0]))
				{
					produceCSV((string)((object[])state)[1], file, true);
					file.Close();
				}
			}
			catch (Exception ex)
			{
				LogFile.ShowError(ex);
				onEndLoading(null);
			}
		}

		/// <summary>
		/// Three results: true means the name is free to write (the file is absent or was deleted),
		/// null means the user declined to overwrite, and false means the name was empty or the
		/// delete failed. For example, "out" becomes "out.csv", while "OUT.CSV" is kept as it is
		/// because the test is on lower case.
		/// </summary>
		protected bool? CheckFile(ref string fileName, bool overwrite)
		{
			if (string.IsNullOrEmpty(fileName)) return false;

			// Se non è fornita l'estensione, viene aggiunta d'ufficio.
			if (!fileName.ToLower().EndsWith(".csv")) fileName += ".csv";

			if (!File.Exists(fileName)) return true;

			if (!overwrite)
			{
				// A modal dialog. ExportCSV calls this on the caller's thread before queuing, so
				// the prompt comes before any background work starts.
				DialogResult result = YesNoMessage.ShowDialog(fileName + "\n" + Resource.txt_FileAlreadyExistsOverwrite);
				if (result == DialogResult.No) return null;
			}

			try
			{
				File.Delete(fileName);
			}
			catch(Exception ex)
			{
				LogFile.StoreError(ex);
				return false;
			}
			return true;
		}

		public string GetWriteableValue(object item)
		{
			// Convert.ToString turns DBNull into an empty string, so NULL cells become empty
			// fields.
			return GetWriteableValue(Convert.ToString(item));
		}
		
		public string GetWriteableValue(string item)
		{
			if (string.IsNullOrEmpty(item)) return string.Empty;
			// Only values containing the separator are quoted: a;b is written as "a;b". Import's
			// regex keeps such a value as one field, and RemoveQuotes strips the quotes again.
			if (item.IndexOf(Separator) == -1) return item;
			return "\"" + item + "\"";
		}

		#endregion

        public readonly string StrSeparator = ";";
        /// <summary>
        /// The single character used by export joining, the import regex and quoting.
        /// </summary>
        public readonly char Separator = ';';
		
		/// <summary>
		/// These five fields are set by the header line of an import and reused for every later
		/// line of it.
		/// </summary>
		string pInsertCommand = "";
		string pUpdateCommand = "";
		int pFieldsNumber;
		Dictionary<int, string> pColumnNames;
		Dictionary<string, InfoSchema.ColumnType> pColumnTypes;
            
		/// <summary>
		/// Si assume che la prima colonna sia l'id (chiave cardinale)
		/// </summary>
		/// <param name="command"></param>
		/// <param name="data"></param>
		/// <param name="silent"></param>
		/// <returns></returns>
		private bool? Import(IDbCommand command, string[] fields, string tableName, string codeColumnName, ref bool yesToAll, ref bool noToAll, ref int itemNumber)
		{
			//dalla seconda iterazione in poi
			if (itemNumber == 1)
			{
				// The first line of the file is the header. It sets pFieldsNumber to the smaller
				// of its field count and the table's column count: 5 header fields against 7
				// columns gives 5, so only the first 5 columns by ordinal are read or written.
				// Null means the line is not counted as imported.
				pFieldsNumber = Math.Min(fields.Length, InfoSchema.ColumnCount(command, tableName));
				// Names are read before types, because GetColumnTypes looks types up by name.
				pColumnNames = GetColumnNames(command);
				pColumnTypes = GetColumnTypes(command);

				pInsertCommand = GetInsertCommand(command, fields);
				pUpdateCommand = GetUpdateCommand(command, fields);
				return null;
			}
			// A line whose fields are all empty is taken back out of the count shown in the final
			// message.
			if (EmptyArray(fields)) { itemNumber--; return null; }

			RemoveQuotes(fields);

			string code = fields[0];
			bool? ok = null;
			// The first field is the key. If a row with it already exists, the user is asked
			// unless an earlier answer applied to all.
			if (CheckExist(command, codeColumnName, fields[0]))
			{
				if (!yesToAll && !noToAll)
				{
					string[] buttons = new string[] { Resource.Yes, Resource.YesToAll, Resource.No, Resource.NoToAll };
					int? toWrite = ListMessage.ShowDialog(string.Format("{0}: {1}. {2}", Resource.msg_ChiaveEsistente, code, Resource.msg_Modificare), true, buttons);

					// The answer is matched against positions in the buttons array. Position 2
					// (No) skips this line, and 1 and 3 set the "to all" flags. Any other value,
					// including 0 (Yes), updates this one row.
					switch (toWrite)
					{
						case 1:
							yesToAll = true;
							break;
						case 2:
							return null;
						case 3:
							noToAll = true;
							break;
					}
				}
				// After NoToAll, existing keys are skipped for this and every later line, while
				// new keys are still inserted.
				if (!noToAll)
					ok = Save(command, fields, false);
			}
			else
			{
				ok = Save(command, fields, true);
			}
			return ok;
		}

		/// <summary>
		/// state holds, in order, the connection, file name, table name and key column. The
		/// transaction starts on the passed connection, while the identity, commit, close and
		/// rollback calls use pConnectionManager; ImportCSV passes that same connection.
		/// </summary>
		private void import(object state)
		{
			int imported = 0;
			int itemNumber = 0;
			bool yesToAll = false;
			bool noToAll = false;

			string fileName = (string)((object[])state)[1];
			string tableName = (string)((object[])state)[2];
			string codeColumnName = (string)((object[])state)[3];

			// A missing file is only logged; no dialog is shown.
			if (!File.Exists(fileName))
			{
				LogFile.StoreMessage(Resource.msg_FileNotExists);
				onEndLoading(null);
				return;
			}
			DispatcherConnection connectionManager = (DispatcherConnection)((object[])state)[0];
			StreamReader reader;
			try
			{
				reader = new StreamReader(fileName);
			}
			catch (Exception ex)
			{
				LogFile.StoreError(ex);
				onEndLoading(null);
				return;
			}
			using (StreamReader file = reader)
			{
				// The returned command runs every statement of the import. CheckExist and Save
				// overwrite its text and parameters line by line.
				IDbCommand command = connectionManager.BeginTransaction();
				try
				{
					// SqlServer, command = Identity Insert On
					if (pConnectionManager.ConnectionType == ConnectionTypeEnum.REMOTE_SQLSERVER && SetIdentity)
					{
						command.CommandText = new StringBuilder(string.Format("SET IDENTITY_INSERT [{0}] ON", TableName)).ToString();
						command.ExecuteNonQuery();
					}

					while (!file.EndOfStream)
					{
						string line = file.ReadLine();
						itemNumber++;
						// Progress is raised for every line, the header and blank lines included.
						onLoading(itemNumber, 0);
						if (!string.IsNullOrEmpty(line))
						{
							bool? result = false;
							// A value holding the separator is exported between quotes (GetWriteableValue): it stays one field.
							string[] fields = Regex.Matches(line, string.Format("(?<=^|{0})(\".*?\"(?={0}|$)|[^{0}]*)", Separator)).Cast<Match>().Select(m => m.Value).ToArray();
							result = Import(command, fields, tableName, codeColumnName, ref yesToAll, ref noToAll, ref itemNumber);
							//True -> Importato
							//False -> Not Importato
							//Null -> Non Da Importare
							if (result == true)
							{
								imported++;
								if (pStopLoad) { pStopLoad = false; break; }
							}
						}
					}

					// SqlServer, command = Identity Insert Off
					if (pConnectionManager.ConnectionType == ConnectionTypeEnum.REMOTE_SQLSERVER && SetIdentity)
					{
						command.CommandText = new StringBuilder(string.Format("SET IDENTITY_INSERT [{0}] OFF", TableName)).ToString();
						command.ExecuteNonQuery();
					}

					// The command stays open until the commit is through, so a refused commit can still be rolled back.
					pConnectionManager.Commit(false, command);
					pConnectionManager.Close(command);

					// Shows saved rows over lines read minus the header: a header plus 10 lines
					// with 8 saved gives "8/10".
					OkMessage.ShowDialog(Resource.msg_RigheInserite + ": " + imported + "/" + (itemNumber - 1));
				}
				catch (Exception ex)
				{
					LogFile.StoreError(ex);
					// Se la compattazione avviene su palmare e l'import su pc, ma il database di origine è rimasto in cache, si ottiene un ado.net 
					// error: car not open properly.
					// La soluzione quindi è quella di forzare rollback per chiudere le transazioni pendenti.
					// RollbackHandle: after a commit the command is closed already (a message box that fails).
					pConnectionManager.RollbackHandle(true, command);
				}
			}
			// Raised with null whether the import succeeded or failed. The outcome is shown by the
			// message box or left in the log.
			onEndLoading(null);
		}

		/// <summary>
		/// Returns true once the work is queued; row results are reported later.
		/// </summary>
		public bool Import(DispatcherConnection connection, string fileName, string tableName, string codeColumnName)
		{
			try
			{
				object[] state = { connection, fileName, tableName, codeColumnName };
				ThreadPool.QueueUserWorkItem(new WaitCallback(import), state);
			}
			catch (Exception ex)
			{
				LogFile.StoreError(ex);
				return false;
			}

			return true;
		}

		private bool EmptyArray(string[] array)
		{
			// Also true for a zero-length array.
			return array.All(string.IsNullOrEmpty);
		}

		private void RemoveQuotes(string[] array)
		{
			for (int i = 0; i < array.Length; i++)
			{
				// Trim removes every leading and trailing quote, not just one pair: ""x"" becomes
				// x.
				array[i] = array[i].Trim(new [] { '\"' });
			}
		}

		/// <summary>
		/// Verifica se esistono valori duplicati della chiave (e del codice se fornito)
		/// </summary>
		/// <param name="command"></param>
		/// <param name="codice"></param>
		/// <returns></returns>
		private bool CheckExist(IDbCommand command, string CodiceColumn, string codice)
		{
			// An empty key counts as not existing, so the row goes to INSERT.
			if (string.IsNullOrEmpty(codice)) return false;

			command.CommandText = string.Format("SELECT COUNT(*) FROM [{0}] WHERE [{1}] = @Codice", TableName, CodiceColumn);
			// Parameters are cleared for every command type except RemoteDeviceCommand. The final
			// branch puts values into the text as literals instead.
			if (!(command is RemoteDeviceCommand)) command.Parameters.Clear();
			if (command is SQLiteCommand) {
				((SQLiteCommand)command).Parameters.AddWithValue("@Codice", codice);
			} else if (command is SqlCeCommand) {
				((SqlCeCommand)command).Parameters.AddWithValue("@Codice", codice);
			} else if (command is SqlCommand) {
				((SqlCommand)command).Parameters.AddWithValue("@Codice", codice);
			} else {
				// The column type is looked up by name, so the key column must be among the first
				// pFieldsNumber columns or the lookup throws.
				InfoSchema.ColumnType type = pColumnTypes[CodiceColumn];

				//CASE NUMERALS
				if (type == InfoSchema.ColumnType.DECIMAL
					|| type == InfoSchema.ColumnType.FLOAT
					|| type == InfoSchema.ColumnType.NUMERIC
					|| type == InfoSchema.ColumnType.REAL
					)
				{
					// The current culture's decimal separator is replaced by a dot: with a comma
					// culture, "3,5" becomes 3.5.
					command.CommandText = command.CommandText.Replace("@Codice", GetNumericLiteral(codice.Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".")));
				}

				//CASE TEXTUAL
				else if (type == InfoSchema.ColumnType.DATE
						|| type == InfoSchema.ColumnType.DATETIME
						|| type == InfoSchema.ColumnType.NCHAR
						|| type == InfoSchema.ColumnType.NTEXT
						|| type == InfoSchema.ColumnType.NVARCHAR
						|| type == InfoSchema.ColumnType.TEXT
						|| type == InfoSchema.ColumnType.TIME
						)
				{
					command.CommandText = command.CommandText.Replace("@Codice", string.Format("'{0}'", Utility.GetValue(codice)));
				}

				//OTHER
				else
				{
					command.CommandText = command.CommandText.Replace("@Codice", GetNumericLiteral(codice));
				}
			}
			int intScalar = Convert.ToInt32(command.ExecuteScalar());
			// Any count above zero means the key already exists.
			return (intScalar > 0);
		}

		/// <summary>
		/// Restituisce il valore come letterale numerico, oppure come stringa tra apici se non è un numero
		/// </summary>
		private static string GetNumericLiteral(string value)
		{
			// Parsed with invariant culture and NumberStyles.Float, so "12.5" and "1e3" are
			// returned unchanged, while "3,5" or "A12" come back wrapped in single quotes.
			decimal number;
			if (decimal.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number))
				return value;
			return string.Format("'{0}'", Utility.GetValue(value));
		}

		private string GetInsertCommand(IDbCommand cmd, string[] data)
		{
			// Column names come without brackets, and parameter @pN matches CSV field N. For 3
			// fields: INSERT INTO [T] (A,B,C) VALUES (@p0,@p1,@p2).
			StringBuilder sb = new StringBuilder(string.Format("INSERT INTO [{0}] (", TableName));

			for (int i = 0; i < pFieldsNumber; i++)
			{
				sb.Append(string.Format("{0}", InfoSchema.ColumnName(cmd, TableName, i + 1)));
				if (i != (pFieldsNumber - 1)) sb.Append(",");
			}
			sb.Append(") VALUES (");
			for (int i = 0; i < pFieldsNumber; i++)
			{
				sb.Append(string.Format("@p{0}", i));
				if (i != (pFieldsNumber - 1)) sb.Append(",");
			}
			sb.Append(")");

			return sb.ToString();
		}

		private string GetUpdateCommand(IDbCommand cmd, string[] data)
		{
			StringBuilder sb = new StringBuilder(string.Format("UPDATE [{0}] SET ", TableName));
			// Sets columns 2 to N from @p1 onward and matches the first column against @p0. For 3
			// fields: UPDATE [T] SET [B] = @p1,[C] = @p2 WHERE [A] = @p0.
			for (int i = 1; i < pFieldsNumber; i++)
			{
				sb.Append(string.Format("[{0}] = @p{1}", InfoSchema.ColumnName(cmd, TableName, i + 1), i));
				if (i != (pFieldsNumber - 1)) sb.Append(",");
			}
			sb.Append(string.Format(" WHERE [{0}] = @p0", InfoSchema.ColumnName(cmd, TableName, 1)));

			return sb.ToString();
		}

		/// <summary>
		/// Fills values from the last field down to the first. A line with fewer fields than
		/// pFieldsNumber throws on GetValue, which is logged, and the line is reported as false.
		/// </summary>
		private bool Save(IDbCommand command, string[] data, bool insert)
		{
			try
			{
				command.CommandText = insert ? pInsertCommand : pUpdateCommand;
				if (!(command is RemoteDeviceCommand)) command.Parameters.Clear();

				string[] literals = null;
				for (int i = (pFieldsNumber - 1); i >= 0; i--)
				{
					if (command is SQLiteCommand) {
						// An empty field becomes NULL; for numeric column types the parameter is
						// given DbType.Decimal.
						if (string.IsNullOrEmpty(Convert.ToString(data.GetValue(i)))) {
							((SQLiteCommand)command).Parameters.AddWithValue(string.Format("@p{0}", i), DBNull.Value);
						} else {
							((SQLiteCommand)command).Parameters.AddWithValue(string.Format("@p{0}", i), data.GetValue(i));

							//CASE NUMERALS
							InfoSchema.ColumnType type = pColumnTypes[pColumnNames[i]];
							if (type == InfoSchema.ColumnType.DECIMAL
								|| type == InfoSchema.ColumnType.FLOAT
								|| type == InfoSchema.ColumnType.NUMERIC
								|| type == InfoSchema.ColumnType.REAL
							)
							{
								((SQLiteCommand)command).Parameters[string.Format("@p{0}", i)].DbType = DbType.Decimal;
							}
						}
					} else if (command is SqlCeCommand) {
						// Values are passed as strings, and an empty field becomes NULL.
						if (string.IsNullOrEmpty(Convert.ToString(data.GetValue(i))))
							((SqlCeCommand)command).Parameters.AddWithValue(string.Format("@p{0}", i), DBNull.Value);
						else
							((SqlCeCommand)command).Parameters.AddWithValue(string.Format("@p{0}", i), data.GetValue(i));
					} else if (command is SqlCommand) {
						if (string.IsNullOrEmpty(Convert.ToString(data.GetValue(i))))
						{
							((SqlCommand)command).Parameters.AddWithValue(string.Format("@p{0}", i), DBNull.Value);
						}
						else
						{
							// A value made of an optional minus, an integer without leading zeros
							// and an optional comma fraction, such as "-12,50", has its comma
							// turned into a dot for numeric columns, giving "-12.50". The
							// parameter is still added as a string.
							Regex regex = new Regex(@"^-?(0|[1-9]\d*)(,\d+)?$");
							string value = data.GetValue(i).ToString();
							Match match = regex.Match(value);

							if (match.Success)
							{
								InfoSchema.ColumnType type = pColumnTypes[pColumnNames[i]];
								if (type == InfoSchema.ColumnType.DECIMAL
									|| type == InfoSchema.ColumnType.FLOAT
									|| type == InfoSchema.ColumnType.NUMERIC
									|| type == InfoSchema.ColumnType.REAL
								)
								{
									value = value.Replace(",", ".");
								}
							}

							((SqlCommand)command).Parameters.AddWithValue(string.Format("@p{0}", i), value);
						}
					} else {
						// Other command types get literals collected by index, which are then
						// written into the statement text.
						if (literals == null) literals = new string[pFieldsNumber];
						if (string.IsNullOrEmpty(Convert.ToString(data.GetValue(i))))
						{
							// NULL is written unquoted.
							literals[i] = "NULL";
						}
						else
						{
							InfoSchema.ColumnType type = pColumnTypes[pColumnNames[i]];

							//CASE NUMERALS
							if (type == InfoSchema.ColumnType.DECIMAL
								|| type == InfoSchema.ColumnType.FLOAT
								|| type == InfoSchema.ColumnType.NUMERIC
								|| type == InfoSchema.ColumnType.REAL
							)
							{
								literals[i] = GetNumericLiteral(Convert.ToString(data.GetValue(i)).Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, "."));
							}

							//CASE TEXTUAL
							else if (type == InfoSchema.ColumnType.BIT
								|| type == InfoSchema.ColumnType.DATE
								|| type == InfoSchema.ColumnType.DATETIME
								|| type == InfoSchema.ColumnType.NCHAR
								|| type == InfoSchema.ColumnType.NTEXT
								|| type == InfoSchema.ColumnType.NVARCHAR
								|| type == InfoSchema.ColumnType.TEXT
								|| type == InfoSchema.ColumnType.TIME
							)
							{
								literals[i] = string.Format("'{0}'", Utility.GetValue(Convert.ToString(data.GetValue(i))));
							}

							//OTHER
							else
							{
								literals[i] = GetNumericLiteral(Convert.ToString(data.GetValue(i)));
							}
						}
					}
				}
				if (literals != null)
				{
					// Each @pN token is replaced by literals[N] when it is set. \d+ takes the
					// whole number, so @p10 is read as 10 and not as @p1 followed by 0.
					command.CommandText = Regex.Replace(command.CommandText, @"@p(\d+)", m =>
					{
						int n = int.Parse(m.Groups[1].Value);
						return (n < literals.Length && literals[n] != null) ? literals[n] : m.Value;
					});
				}
				int intRows = command.ExecuteNonQuery();
				// True when at least one row was affected.
				return (intRows > 0);
			}
			catch (Exception ex)
			{
				LogFile.StoreError(ex);
				return false;
			}
		}

		#endregion

		#region DataLoading Event ///////////////////////////////////////////////

		/// <summary>
		/// Raised from a thread-pool thread during export and import, so handlers that touch
		/// controls must marshal to the UI thread.
		/// </summary>
		public event DataLoadingHandler DataLoading;
		protected void onLoading(int index, int number)
		{
			if (DataLoading != null)
				DataLoading(index, number);
		}

		public event EndDataLoadingHandler EndDataLoading;
		protected void onEndLoading(object result)
		{
			if (EndDataLoading != null)
				EndDataLoading(result);
		}

		/// <summary>
		/// Set from any thread by StopDataLoading and reset by the loop that acts on it. If no load
		/// is running, the flag stays set and stops the next export or import.
		/// </summary>
		protected bool pStopLoad = false;
		public void StopDataLoading()
		{
			pStopLoad = true;
		}
		#endregion
	}
}
