/*
 * Reads, inserts, updates and counts rows of the ConfigEvdelix table in SQLite, and maps each row
 * to and from a ConfigEvdelix object. Every public method builds its command through
 * EntityBase.CreateCommand with the shared Transaction property, binds values as typed parameters,
 * and disposes the command when done. Reads go through createItem, which turns the reader's
 * current row into an object, while writes turn null properties into DBNull.Value. Only Create
 * checks string lengths and clamps the terminal number before writing; Update writes the values
 * exactly as the item holds them.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace TransmissionManager.DBStore.PluginTransmissionManager
{
	/// <summary>
	/// The only state is the Transaction property, which every method hands to
	/// EntityBase.CreateCommand, so set it before a series of calls that must run in the same
	/// transaction.
	/// </summary>
	public class ConfigEvdelixRepository
	{
	
		/// <summary>
		/// A SqlTransaction to run queries in.
		/// </summary>
		public SQLiteTransaction Transaction { get; set; }

		/// <summary>
		/// Returns a ConfigEvdelix from a IDataReader.
		/// </summary>
		/// <param name="reader">The IDataReader that contains the data.</param>
		/// <returns>A ConfigEvdelix with the data from the IDataReader.</returns>
		private static ConfigEvdelix createItem(System.Data.IDataReader reader)
		{
			var item = new ConfigEvdelix();

		
			// IsDBNull checks by position 0 to 8 while values are read by column name, so the
			// ConfigEvdelix table's column order must match this sequence for SELECT * to pair each
			// null check with the right column.
			item.Instance = reader.IsDBNull(0) ? null : reader["Instance"] 	as string;
			item.param_TipoRisposta = reader.IsDBNull(1) ? null : reader["param_TipoRisposta"] 	as string;
			// The (int?) and (bool?) casts unbox the column value, so they succeed only when the
			// provider returns exactly that type, whereas the string columns use as string, which
			// yields null instead of throwing on another type.
			item.param_NumeroTerminale = reader.IsDBNull(2) ? null  : (int?) reader["param_NumeroTerminale"];
			item.param_MemorizzaTara = reader.IsDBNull(3) ? null  : (bool?) reader["param_MemorizzaTara"];
			item.param_RichiestaPesatura = reader.IsDBNull(4) ? null : reader["param_RichiestaPesatura"] 	as string;
			item.param_TrasmissioneDati = reader.IsDBNull(5) ? null : reader["param_TrasmissioneDati"] 	as string;
			item.Transmission = reader.IsDBNull(6) ? null : reader["Transmission"] 	as string;
			item.param_EscludiACKNACK = reader.IsDBNull(7) ? null  : (bool?) reader["param_EscludiACKNACK"];
			item.param_AbilitaSelBil = reader.IsDBNull(8) ? null  : (bool?) reader["param_AbilitaSelBil"];
			return item;
		}

		/// <summary>
		/// Returns a single ConfigEvdelix with a given Instance.
		/// </summary>
		/// <param name="Instance">The Instance of the ConfigEvdelix.</param>
		/// <returns>A ConfigEvdelix with the given Instance.</returns>
		public ConfigEvdelix SelectByInstance(string Instance)
		{
			// Stays null when no row matches, and that null is what the caller receives.
			ConfigEvdelix item = null;
			using(var cmd = EntityBase.CreateCommand(Transaction))
			{
				// A comparison with NULL is never true in SQL, so a null Instance needs IS NULL
				// rather than a bound parameter.
				if (Instance != null) {
					cmd.CommandText = "SELECT * FROM ConfigEvdelix WHERE Instance=@Instance";
					cmd.Parameters.Add("@Instance", System.Data.DbType.String);
					cmd.Parameters["@Instance"].Value = Instance;
				} else {
					cmd.CommandText = "SELECT * FROM ConfigEvdelix WHERE Instance IS NULL";
				}
				
				using (var reader = cmd.ExecuteReader())
				{
					// Only the first row is read, so if several rows share the Instance the rest
					// are ignored.
					if (reader.Read())
						item = createItem(reader);
				}
			}
			return item;
		}

		/// <summary>
		/// Creates a new ConfigEvdelix in the database. 
		/// <param name="item">The item to create.</param>
		/// </summary>
		public void Create(ConfigEvdelix item)
		{

			// Each length check throws before any command is created, so an oversized value leaves
			// the database untouched.
			if (item.param_TipoRisposta != null && item.param_TipoRisposta.Length > 50)
				throw new ArgumentException("Max length for param_TipoRisposta is 50");
			// Clamps the terminal number into 0 to 999 by writing back to the caller's own item,
			// e.g. -5 becomes 0 and 1200 becomes 999, while a null value fails both comparisons
			// and stays null.
			if (item.param_NumeroTerminale < 0 && item.param_NumeroTerminale != null) 
				item.param_NumeroTerminale = 0;
			else if (item.param_NumeroTerminale > 999 && item.param_NumeroTerminale != null) 
				item.param_NumeroTerminale = 999;
		
		
			if (item.param_RichiestaPesatura != null && item.param_RichiestaPesatura.Length > 50)
				throw new ArgumentException("Max length for param_RichiestaPesatura is 50");
		
			if (item.param_TrasmissioneDati != null && item.param_TrasmissioneDati.Length > 50)
				throw new ArgumentException("Max length for param_TrasmissioneDati is 50");
		
			if (item.Transmission != null && item.Transmission.Length > 50)
				throw new ArgumentException("Max length for Transmission is 50");
		
			using(var cmd = EntityBase.CreateCommand(Transaction))
			{
				cmd.CommandText =
				"INSERT INTO [ConfigEvdelix] (Instance, param_TipoRisposta, param_NumeroTerminale, param_MemorizzaTara, param_RichiestaPesatura, param_TrasmissioneDati, Transmission, param_EscludiACKNACK, param_AbilitaSelBil) " +
				" VALUES (@Instance, @param_TipoRisposta, @param_NumeroTerminale, @param_MemorizzaTara, @param_RichiestaPesatura, @param_TrasmissioneDati, @Transmission, @param_EscludiACKNACK, @param_AbilitaSelBil)";
				cmd.Parameters.Add("@Instance", System.Data.DbType.String);
				// Null properties are bound as DBNull.Value so the column receives SQL NULL, and
				// the object cast lets both branches of the conditional share one type.
				cmd.Parameters["@Instance"].Value = item.Instance == null ? DBNull.Value : (object) item.Instance;
				cmd.Parameters.Add("@param_TipoRisposta", System.Data.DbType.String);
				cmd.Parameters["@param_TipoRisposta"].Value = item.param_TipoRisposta == null ? DBNull.Value : (object) item.param_TipoRisposta;
				cmd.Parameters.Add("@param_NumeroTerminale", System.Data.DbType.Int32);
				// For nullable value types, HasValue chooses between the boxed value and
				// DBNull.Value in the same way the string columns test for null.
				cmd.Parameters["@param_NumeroTerminale"].Value = item.param_NumeroTerminale.HasValue ? item.param_NumeroTerminale : (object) DBNull.Value;
				cmd.Parameters.Add("@param_MemorizzaTara", System.Data.DbType.Boolean);
				cmd.Parameters["@param_MemorizzaTara"].Value = item.param_MemorizzaTara.HasValue ? item.param_MemorizzaTara : (object) DBNull.Value;
				cmd.Parameters.Add("@param_RichiestaPesatura", System.Data.DbType.String);
				cmd.Parameters["@param_RichiestaPesatura"].Value = item.param_RichiestaPesatura == null ? DBNull.Value : (object) item.param_RichiestaPesatura;
				cmd.Parameters.Add("@param_TrasmissioneDati", System.Data.DbType.String);
				cmd.Parameters["@param_TrasmissioneDati"].Value = item.param_TrasmissioneDati == null ? DBNull.Value : (object) item.param_TrasmissioneDati;
				cmd.Parameters.Add("@Transmission", System.Data.DbType.String);
				cmd.Parameters["@Transmission"].Value = item.Transmission == null ? DBNull.Value : (object) item.Transmission;
				cmd.Parameters.Add("@param_EscludiACKNACK", System.Data.DbType.Boolean);
				cmd.Parameters["@param_EscludiACKNACK"].Value = item.param_EscludiACKNACK.HasValue ? item.param_EscludiACKNACK : (object) DBNull.Value;
				cmd.Parameters.Add("@param_AbilitaSelBil", System.Data.DbType.Boolean);
				cmd.Parameters["@param_AbilitaSelBil"].Value = item.param_AbilitaSelBil.HasValue ? item.param_AbilitaSelBil : (object) DBNull.Value;
			
				// The insert runs on the connection and transaction supplied through
				// CreateCommand, and any database error surfaces here as an exception after the
				// item may already have been clamped.
				cmd.ExecuteNonQuery();
			}
		}

	

		/// <summary>
		/// Updates all fields of a ConfigEvdelix.
		/// </summary>
		/// <param name="item">The ConfigEvdelix to update.</param>
		public void Update(ConfigEvdelix item)
		{
			// Unlike Create, no length check or clamping runs here, so a terminal number outside 0
			// to 999 or an over-long string is passed on to the database as it is.
			using (var cmd = EntityBase.CreateCommand(Transaction))
			{
				cmd.CommandText = 
				"UPDATE [ConfigEvdelix] SET param_TipoRisposta = @param_TipoRisposta, param_NumeroTerminale = @param_NumeroTerminale, param_MemorizzaTara = @param_MemorizzaTara, param_RichiestaPesatura = @param_RichiestaPesatura, param_TrasmissioneDati = @param_TrasmissioneDati, Transmission = @Transmission, param_EscludiACKNACK = @param_EscludiACKNACK, param_AbilitaSelBil = @param_AbilitaSelBil WHERE Instance = @Instance";
				cmd.Parameters.Add("@Instance", System.Data.DbType.String);
				// Instance serves only as the key in the WHERE clause and is never changed, and a
				// null Instance binds NULL, which the equality test never matches, so no row is
				// updated.
				cmd.Parameters["@Instance"].Value = item.Instance == null ? DBNull.Value : (object) item.Instance;
				cmd.Parameters.Add("@param_TipoRisposta", System.Data.DbType.String);
				cmd.Parameters["@param_TipoRisposta"].Value = item.param_TipoRisposta == null ? DBNull.Value : (object) item.param_TipoRisposta;
				cmd.Parameters.Add("@param_NumeroTerminale", System.Data.DbType.Int32);
				cmd.Parameters["@param_NumeroTerminale"].Value = item.param_NumeroTerminale.HasValue ? item.param_NumeroTerminale : (object) DBNull.Value;
				cmd.Parameters.Add("@param_MemorizzaTara", System.Data.DbType.Boolean);
				cmd.Parameters["@param_MemorizzaTara"].Value = item.param_MemorizzaTara.HasValue ? item.param_MemorizzaTara : (object) DBNull.Value;
				cmd.Parameters.Add("@param_RichiestaPesatura", System.Data.DbType.String);
				cmd.Parameters["@param_RichiestaPesatura"].Value = item.param_RichiestaPesatura == null ? DBNull.Value : (object) item.param_RichiestaPesatura;
				cmd.Parameters.Add("@param_TrasmissioneDati", System.Data.DbType.String);
				cmd.Parameters["@param_TrasmissioneDati"].Value = item.param_TrasmissioneDati == null ? DBNull.Value : (object) item.param_TrasmissioneDati;
				cmd.Parameters.Add("@Transmission", System.Data.DbType.String);
				cmd.Parameters["@Transmission"].Value = item.Transmission == null ? DBNull.Value : (object) item.Transmission;
				cmd.Parameters.Add("@param_EscludiACKNACK", System.Data.DbType.Boolean);
				cmd.Parameters["@param_EscludiACKNACK"].Value = item.param_EscludiACKNACK.HasValue ? item.param_EscludiACKNACK : (object) DBNull.Value;
				cmd.Parameters.Add("@param_AbilitaSelBil", System.Data.DbType.Boolean);
				cmd.Parameters["@param_AbilitaSelBil"].Value = item.param_AbilitaSelBil.HasValue ? item.param_AbilitaSelBil : (object) DBNull.Value;
			
				// The affected-row count is discarded, so an Instance with no matching row updates
				// nothing and raises no error.
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Counts all ConfigMpps in the database.
		/// </summary>
		/// <returns>The number of ConfigMpps in the database.</returns>
		public int Count()
		{
			using (var cmd = EntityBase.CreateCommand(Transaction))
			{
				cmd.CommandText = "SELECT COUNT(*) FROM ConfigEvdelix";
				// SQLite returns COUNT(*) as a 64-bit integer, and Convert.ToInt32 narrows it to
				// int.
				return Convert.ToInt32(cmd.ExecuteScalar());
			}
		}

    
		
	}
}
