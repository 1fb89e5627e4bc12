/*
 * Reads and writes rows of the SQLite Network table, one row per NetworkObject identified by its
 * Instance string. Each query and write method gets its command from EntityBase.CreateCommand,
 * passing the shared Transaction property, so that property should be set before any call whose
 * work belongs to a given transaction. All reads go through createItem, which turns the reader's
 * current row into a NetworkObject. Writes bind each object field to a named parameter and send
 * DBNull for a null string or an empty Nullable. Lookups return null when nothing matches, and the
 * write methods return nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using TransmissionManager.DBStore;
namespace TransmissionManager.DBStore.PluginTransmissionManager
{
	public class NetworkRepository
	{  
		/// <summary>
		/// Passed to EntityBase.CreateCommand by every query and write method in this class. It is
		/// read again on each call, so a new value affects only statements built after it is set.
		/// </summary>
		public SQLiteTransaction Transaction { get; set; }  
	
		/// <summary>
		/// Builds one NetworkObject from the reader's current row, so it must be called only after
		/// Read has returned true. Null checks use column positions 0 to 19, but values are fetched
		/// by column name. The two lookups must therefore name the same column at each position, or
		/// a NULL test lands on the wrong field. String columns use "as string", which yields null
		/// for a non-string value. Int and bool columns use direct unboxing casts, which throw
		/// InvalidCastException unless the stored value comes back boxed as exactly int or bool.
		/// </summary>
		private static NetworkObject createItem(IDataReader reader)
		{
			// For example, a row whose param_Port is NULL gives param_Port null. A stored 502
			// gives 502 only when the provider returns it boxed as int. A text value in
			// param_Scale becomes a string, while a numeric value there silently becomes null.
			return new NetworkObject() { Instance = reader.IsDBNull(0) ? null : reader["Instance"] as string, param_Scale = reader.IsDBNull(1) ? null : reader["param_Scale"] as string, param_Port = reader.IsDBNull(2) ? null :(System.Nullable<int>)reader["param_Port"], param_Sleep = reader.IsDBNull(3) ? null :(System.Nullable<int>)reader["param_Sleep"], param_MaxConnections = reader.IsDBNull(4) ? null :(System.Nullable<int>)reader["param_MaxConnections"], param_StringName = reader.IsDBNull(5) ? null : reader["param_StringName"] as string, param_Protocol = reader.IsDBNull(6) ? null : reader["param_Protocol"] as string, param_Checksum = reader.IsDBNull(7) ? null :(System.Nullable<bool>)reader["param_Checksum"], param_DecimalSeparator = reader.IsDBNull(8) ? null : reader["param_DecimalSeparator"] as string, param_CheckStableWeight = reader.IsDBNull(9) ? null :(System.Nullable<bool>)reader["param_CheckStableWeight"], param_TimeoutBrametro = reader.IsDBNull(10) ? null : reader["param_TimeoutBrametro"] as string, param_InputTelecontr = reader.IsDBNull(11) ? null : reader["param_InputTelecontr"] as string, param_XI10_response = reader.IsDBNull(12) ? null : reader["param_XI10_response"] as string, param_SuspendTxFromInput = reader.IsDBNull(13) ? null :(System.Nullable<bool>)reader["param_SuspendTxFromInput"], param_idModbusSlave = reader.IsDBNull(14) ? null :(System.Nullable<int>)reader["param_idModbusSlave"], param_modbusLittleEndian = reader.IsDBNull(15) ? null :(System.Nullable<bool>)reader["param_modbusLittleEndian"], param_modbusSwitchFloat = reader.IsDBNull(16) ? null :(System.Nullable<bool>)reader["param_modbusSwitchFloat"], param_WeighVar = reader.IsDBNull(17) ? null :(System.Nullable<int>)reader["param_WeighVar"], param_PfisterBrightness = reader.IsDBNull(18) ? null : reader["param_PfisterBrightness"] as string, param_PfisterTimeout = reader.IsDBNull(19) ? null :(System.Nullable<int>)reader["param_PfisterTimeout"] };
		}
	
	
		/// <summary>
		/// Materialises the whole table in the order SQLite returns the rows. With no ORDER BY,
		/// that order is not guaranteed.
		/// </summary>
		public List<NetworkObject> ToList()
		{
			List<NetworkObject> result = new List<NetworkObject>();
			using (SQLiteCommand command = EntityBase.CreateCommand(this.Transaction))
			{
				// SELECT * returns columns in table definition order, which is what the positional
				// IsDBNull checks in createItem rely on.
				command.CommandText = "SELECT * FROM Network";
				using (SQLiteDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						// Each row is converted while the reader is still open. The reader and
						// command are disposed before returning, so no database resource outlives
						// the call.
						result.Add(createItem(reader));
					}
				}
			}
			// An empty table yields null, not an empty list, so callers must test for null before
			// iterating.
			return (result.Count > 0)? result : null;
		}
	
		/// <summary>
		/// Returns the first row whose Instance equals the argument, or null when no row matches.
		/// </summary>
		public NetworkObject SelectByInstance(string Instance)
		{
			NetworkObject result = null;
			using (SQLiteCommand command = EntityBase.CreateCommand(this.Transaction))
			{
				// A null argument needs its own IS NULL query, because "Instance = NULL" is never
				// true in SQL. Binding DBNull to @Instance would therefore match no row.
				if(Instance != null) {
					command.CommandText = "SELECT * FROM Network WHERE Instance=@Instance";
					command.Parameters.Add("@Instance", DbType.String);
					command.Parameters["@Instance"].Value = Instance;
				} else {
					command.CommandText = "SELECT * FROM Network WHERE Instance IS NULL";
				}
				
				using (SQLiteDataReader reader = command.ExecuteReader())
				{
					// Only the first row is read. If several rows share the same Instance, which
					// one is returned is up to SQLite, since there is no ORDER BY.
					if (reader.Read())
					{
						result = createItem(reader);
					}
				}
			}
			return result;
		}
	
		/// <summary>
		/// Finds a row by its port value, using the same null handling as SelectByInstance.
		/// </summary>
		public NetworkObject SelectByPort(System.Nullable<int> Port)
		{
			NetworkObject result = null;
			using (SQLiteCommand command = EntityBase.CreateCommand(this.Transaction))
			{
				// A null Port switches to an IS NULL test, so it finds a row whose port was never
				// set instead of matching nothing.
				if(Port != null) {
					command.CommandText = "SELECT * FROM Network WHERE param_Port=@Port";
					// The int argument is bound as Int64, which suits SQLite's integer storage. On
					// the way back, createItem still unboxes the value as int.
					command.Parameters.Add("@Port", DbType.Int64);
					command.Parameters["@Port"].Value = Port;
				} else {
					command.CommandText = "SELECT * FROM Network WHERE param_Port IS NULL";
				}
				
				using (SQLiteDataReader reader = command.ExecuteReader())
				{
					// As with SelectByInstance, several rows with the same port give back only the
					// first one read, and no row gives null.
					if (reader.Read())
					{
						result = createItem(reader);
					}
				}
			}
			return result;
		}
	
		public void Create(NetworkObject item)
		{
			// The string length limits are checked before any command is built. An item that is
			// too long is rejected with ArgumentException and nothing is written. The limits are
			// 15 for Scale, 50 for StringName, Protocol and XI10_response, 10 for DecimalSeparator
			// and InputTelecontr, and 6 for TimeoutBrametro. PfisterBrightness is not length-checked.
			if (item.param_Scale != null && item.param_Scale.Length > NetworkObject.param_Scale_Max_Length) throw new ArgumentException("Max length for param_Scale is 15");
			if (item.param_StringName != null && item.param_StringName.Length > NetworkObject.param_StringName_Max_Length) throw new ArgumentException("Max length for param_StringName is 50");
			if (item.param_Protocol != null && item.param_Protocol.Length > NetworkObject.param_Protocol_Max_Length) throw new ArgumentException("Max length for param_Protocol is 50");
			if (item.param_DecimalSeparator != null && item.param_DecimalSeparator.Length > NetworkObject.param_DecimalSeparator_Max_Length) throw new ArgumentException("Max length for param_DecimalSeparator is 10");
			if (item.param_TimeoutBrametro != null && item.param_TimeoutBrametro.Length > NetworkObject.param_TimeoutBrametro_Max_Length) throw new ArgumentException("Max length for param_TimeoutBrametro is 6");
			if (item.param_InputTelecontr != null && item.param_InputTelecontr.Length > NetworkObject.param_InputTelecontr_Max_Length) throw new ArgumentException("Max length for param_InputTelecontr is 10");
			if (item.param_XI10_response != null && item.param_XI10_response.Length > NetworkObject.param_XI10_response_Max_Length) throw new ArgumentException("Max length for param_XI10_response is 50");
		
			// This point is reached only when every checked string is within its limit, so a
			// rejected item never produces a command.
			using (SQLiteCommand command = EntityBase.CreateCommand(this.Transaction))
			{
				// All twenty columns are written, including Instance. Each @name below must match
				// a placeholder in this VALUES list exactly.
				command.CommandText = "INSERT INTO [Network] (Instance, param_Scale, param_Port, param_Sleep, param_MaxConnections, param_StringName, param_Protocol, param_Checksum, param_DecimalSeparator, param_CheckStableWeight, param_TimeoutBrametro, param_InputTelecontr, param_XI10_response, param_SuspendTxFromInput, param_idModbusSlave, param_modbusLittleEndian, param_modbusSwitchFloat, param_WeighVar, param_PfisterBrightness, param_PfisterTimeout) VALUES (@Instance, @param_Scale, @param_Port, @param_Sleep, @param_MaxConnections, @param_StringName, @param_Protocol, @param_Checksum, @param_DecimalSeparator, @param_CheckStableWeight, @param_TimeoutBrametro, @param_InputTelecontr, @param_XI10_response, @param_SuspendTxFromInput, @param_idModbusSlave, @param_modbusLittleEndian, @param_modbusSwitchFloat, @param_WeighVar, @param_PfisterBrightness, @param_PfisterTimeout)";
				command.Parameters.Add("@Instance", DbType.String);
				// A null Instance is stored as NULL. SelectByInstance(null) can then find that
				// row, but Delete and Update cannot reach it, because their "Instance = @Instance"
				// test never matches NULL.
				command.Parameters["@Instance"].Value = item.Instance == null ? System.DBNull.Value : (object)item.Instance;
				command.Parameters.Add("@param_Scale", DbType.String);
				command.Parameters["@param_Scale"].Value = item.param_Scale == null ? System.DBNull.Value : (object)item.param_Scale;
				command.Parameters.Add("@param_Port", DbType.Int64);
				// Nullable int and bool fields store NULL when they have no value, so a missing
				// setting stays distinct from 0 or false on read-back.
				command.Parameters["@param_Port"].Value = item.param_Port.HasValue ? (object)item.param_Port : System.DBNull.Value;
				command.Parameters.Add("@param_Sleep", DbType.Int64);
				command.Parameters["@param_Sleep"].Value = item.param_Sleep.HasValue ? (object)item.param_Sleep : System.DBNull.Value;
				command.Parameters.Add("@param_MaxConnections", DbType.Int64);
				command.Parameters["@param_MaxConnections"].Value = item.param_MaxConnections.HasValue ? (object)item.param_MaxConnections : System.DBNull.Value;
				command.Parameters.Add("@param_StringName", DbType.String);
				command.Parameters["@param_StringName"].Value = item.param_StringName == null ? System.DBNull.Value : (object)item.param_StringName;
				command.Parameters.Add("@param_Protocol", DbType.String);
				command.Parameters["@param_Protocol"].Value = item.param_Protocol == null ? System.DBNull.Value : (object)item.param_Protocol;
				command.Parameters.Add("@param_Checksum", DbType.Boolean);
				command.Parameters["@param_Checksum"].Value = item.param_Checksum.HasValue ? (object)item.param_Checksum : System.DBNull.Value;
				command.Parameters.Add("@param_DecimalSeparator", DbType.String);
				command.Parameters["@param_DecimalSeparator"].Value = item.param_DecimalSeparator == null ? System.DBNull.Value : (object)item.param_DecimalSeparator;
				command.Parameters.Add("@param_CheckStableWeight", DbType.Boolean);
				command.Parameters["@param_CheckStableWeight"].Value = item.param_CheckStableWeight.HasValue ? (object)item.param_CheckStableWeight : System.DBNull.Value;
				command.Parameters.Add("@param_TimeoutBrametro", DbType.String);
				command.Parameters["@param_TimeoutBrametro"].Value = item.param_TimeoutBrametro == null ? System.DBNull.Value : (object)item.param_TimeoutBrametro;
				command.Parameters.Add("@param_InputTelecontr", DbType.String);
				command.Parameters["@param_InputTelecontr"].Value = item.param_InputTelecontr == null ? System.DBNull.Value : (object)item.param_InputTelecontr;
				command.Parameters.Add("@param_XI10_response", DbType.String);
				command.Parameters["@param_XI10_response"].Value = item.param_XI10_response == null ? System.DBNull.Value : (object)item.param_XI10_response;
				command.Parameters.Add("@param_SuspendTxFromInput", DbType.Boolean);
				command.Parameters["@param_SuspendTxFromInput"].Value = item.param_SuspendTxFromInput.HasValue ? (object)item.param_SuspendTxFromInput : System.DBNull.Value;
				command.Parameters.Add("@param_idModbusSlave", DbType.Int64);
				command.Parameters["@param_idModbusSlave"].Value = item.param_idModbusSlave.HasValue ? (object)item.param_idModbusSlave : System.DBNull.Value;
				// Parameters are bound by name, so adding WeighVar before the two modbus flags
				// does not matter, even though the column list orders them differently.
				command.Parameters.Add("@param_WeighVar", DbType.Int64);
				command.Parameters["@param_WeighVar"].Value = item.param_WeighVar.HasValue ? (object)item.param_WeighVar : System.DBNull.Value;
				command.Parameters.Add("@param_modbusLittleEndian", DbType.Boolean);
				command.Parameters["@param_modbusLittleEndian"].Value = item.param_modbusLittleEndian.HasValue ? (object)item.param_modbusLittleEndian : System.DBNull.Value;
				command.Parameters.Add("@param_modbusSwitchFloat", DbType.Boolean);
				command.Parameters["@param_modbusSwitchFloat"].Value = item.param_modbusSwitchFloat.HasValue ? (object)item.param_modbusSwitchFloat : System.DBNull.Value;
				command.Parameters.Add("@param_PfisterBrightness", DbType.String);
				command.Parameters["@param_PfisterBrightness"].Value = item.param_PfisterBrightness == null ? System.DBNull.Value : (object)item.param_PfisterBrightness;
				command.Parameters.Add("@param_PfisterTimeout", DbType.Int64);
				command.Parameters["@param_PfisterTimeout"].Value = item.param_PfisterTimeout.HasValue ? (object)item.param_PfisterTimeout : System.DBNull.Value;
				// Any error from SQLite, such as a constraint violation, surfaces here as an
				// exception. No partial object state is changed, because the method only reads
				// from item.
				command.ExecuteNonQuery();
			}		
		}
	
		/// <summary>
		/// Removes the rows whose Instance equals item.Instance. Only that key is read from item,
		/// and other fields are ignored.
		/// </summary>
		public void Delete(NetworkObject item)
		{
			using (SQLiteCommand command = EntityBase.CreateCommand(this.Transaction))
			{
				command.CommandText = "DELETE FROM [Network] WHERE Instance = @Instance";
				command.Parameters.Add("@Instance", DbType.String);
				// When item.Instance is null, the comparison "Instance = NULL" is never true, so
				// nothing is deleted and no error is raised.
				command.Parameters["@Instance"].Value = item.Instance == null ? System.DBNull.Value : (object)item.Instance;
				command.ExecuteNonQuery();
			}
		}
		/// <summary>
		/// Overwrites every setting column of the rows whose Instance equals item.Instance.
		/// Instance itself is only used for matching and is never changed here.
		/// </summary>
		public void Update(NetworkObject item)
		{
			// Unlike Create, this method checks no string lengths, so over-long values reach the
			// database unchecked.
			using (SQLiteCommand command = EntityBase.CreateCommand(this.Transaction))
			{
				// Every param column is assigned, so a null or empty field in item clears the
				// stored value rather than keeping it. To change a single setting, load the row
				// first and modify the loaded object.
				command.CommandText = "UPDATE [Network] SET param_Scale = @param_Scale, param_Port = @param_Port, param_Sleep = @param_Sleep, param_MaxConnections = @param_MaxConnections, param_StringName = @param_StringName, param_Protocol = @param_Protocol, param_Checksum = @param_Checksum, param_DecimalSeparator = @param_DecimalSeparator, param_CheckStableWeight = @param_CheckStableWeight, param_TimeoutBrametro = @param_TimeoutBrametro, param_InputTelecontr = @param_InputTelecontr, param_XI10_response = @param_XI10_response, param_SuspendTxFromInput = @param_SuspendTxFromInput, param_idModbusSlave = @param_idModbusSlave, param_modbusLittleEndian = @param_modbusLittleEndian, param_modbusSwitchFloat = @param_modbusSwitchFloat, param_WeighVar = @param_WeighVar, param_PfisterBrightness = @param_PfisterBrightness, param_PfisterTimeout = @param_PfisterTimeout WHERE Instance = @Instance";
				command.Parameters.Add("@Instance", DbType.String);
				// As with Delete, a null Instance binds DBNull, and "Instance = NULL" updates no
				// row.
				command.Parameters["@Instance"].Value = item.Instance == null ? System.DBNull.Value : (object)item.Instance;
				command.Parameters.Add("@param_Scale", DbType.String);
				command.Parameters["@param_Scale"].Value = item.param_Scale == null ? System.DBNull.Value : (object)item.param_Scale;
				command.Parameters.Add("@param_Port", DbType.Int64);
				command.Parameters["@param_Port"].Value = item.param_Port.HasValue ? (object)item.param_Port : System.DBNull.Value;
				command.Parameters.Add("@param_Sleep", DbType.Int64);
				command.Parameters["@param_Sleep"].Value = item.param_Sleep.HasValue ? (object)item.param_Sleep : System.DBNull.Value;
				command.Parameters.Add("@param_MaxConnections", DbType.Int64);
				command.Parameters["@param_MaxConnections"].Value = item.param_MaxConnections.HasValue ? (object)item.param_MaxConnections : System.DBNull.Value;
				command.Parameters.Add("@param_StringName", DbType.String);
				command.Parameters["@param_StringName"].Value = item.param_StringName == null ? System.DBNull.Value : (object)item.param_StringName;
				command.Parameters.Add("@param_Protocol", DbType.String);
				command.Parameters["@param_Protocol"].Value = item.param_Protocol == null ? System.DBNull.Value : (object)item.param_Protocol;
				command.Parameters.Add("@param_Checksum", DbType.Boolean);
				command.Parameters["@param_Checksum"].Value = item.param_Checksum.HasValue ? (object)item.param_Checksum : System.DBNull.Value;
				command.Parameters.Add("@param_DecimalSeparator", DbType.String);
				command.Parameters["@param_DecimalSeparator"].Value = item.param_DecimalSeparator == null ? System.DBNull.Value : (object)item.param_DecimalSeparator;
				command.Parameters.Add("@param_CheckStableWeight", DbType.Boolean);
				command.Parameters["@param_CheckStableWeight"].Value = item.param_CheckStableWeight.HasValue ? (object)item.param_CheckStableWeight : System.DBNull.Value;
				command.Parameters.Add("@param_TimeoutBrametro", DbType.String);
				command.Parameters["@param_TimeoutBrametro"].Value = item.param_TimeoutBrametro == null ? System.DBNull.Value : (object)item.param_TimeoutBrametro;
				command.Parameters.Add("@param_InputTelecontr", DbType.String);
				command.Parameters["@param_InputTelecontr"].Value = item.param_InputTelecontr == null ? System.DBNull.Value : (object)item.param_InputTelecontr;
				command.Parameters.Add("@param_XI10_response", DbType.String);
				command.Parameters["@param_XI10_response"].Value = item.param_XI10_response == null ? System.DBNull.Value : (object)item.param_XI10_response;
				command.Parameters.Add("@param_SuspendTxFromInput", DbType.Boolean);
				command.Parameters["@param_SuspendTxFromInput"].Value = item.param_SuspendTxFromInput.HasValue ? (object)item.param_SuspendTxFromInput : System.DBNull.Value;
				command.Parameters.Add("@param_idModbusSlave", DbType.Int64);
				command.Parameters["@param_idModbusSlave"].Value = item.param_idModbusSlave.HasValue ? (object)item.param_idModbusSlave : System.DBNull.Value;
				command.Parameters.Add("@param_WeighVar", DbType.Int64);
				command.Parameters["@param_WeighVar"].Value = item.param_WeighVar.HasValue ? (object)item.param_WeighVar : System.DBNull.Value;
				command.Parameters.Add("@param_modbusLittleEndian", DbType.Boolean);
				command.Parameters["@param_modbusLittleEndian"].Value = item.param_modbusLittleEndian.HasValue ? (object)item.param_modbusLittleEndian : System.DBNull.Value;
				command.Parameters.Add("@param_modbusSwitchFloat", DbType.Boolean);
				command.Parameters["@param_modbusSwitchFloat"].Value = item.param_modbusSwitchFloat.HasValue ? (object)item.param_modbusSwitchFloat : System.DBNull.Value;
				command.Parameters.Add("@param_PfisterBrightness", DbType.String);
				command.Parameters["@param_PfisterBrightness"].Value = item.param_PfisterBrightness == null ? System.DBNull.Value : (object)item.param_PfisterBrightness;
				command.Parameters.Add("@param_PfisterTimeout", DbType.Int64);
				command.Parameters["@param_PfisterTimeout"].Value = item.param_PfisterTimeout.HasValue ? (object)item.param_PfisterTimeout : System.DBNull.Value;
				// The affected-row count is discarded. An item whose Instance is not in the table
				// is silently ignored rather than inserted or reported.
				command.ExecuteNonQuery();
			}
		}	
	}
}
