/*
 * Reads and writes the TerminalNumber table through SQLite, using the same
 * EntityBase.CreateCommand and Transaction pattern as the Serial repository. createItem maps a row
 * by column position for the null test and by name for the value. Create validates and clamps
 * before inserting, Update rewrites the table's rows, and Count reports how many rows exist.
 */
using System.Data.SQLite;
using System;
using System.Data;
namespace TransmissionManager.DBStore.PluginTransmissionManager
{
    public class TerminalNumberRepository
    {


        public SQLiteTransaction Transaction { get; set; }
        
        /// <summary>
        /// Columns Instance, param_TerminalNumber and param_ProgressivoBrametro must sit at
        /// positions 0 to 2 for the IsDBNull tests; param_TerminalNumber is unboxed, so it must
        /// come back as a boxed int.
        /// </summary>
        private static TerminalNumber createItem(IDataReader reader)
        {
            return new TerminalNumber
            {
                            Instance                         = reader.IsDBNull(0) ? null : reader["Instance"] as string,
                            param_TerminalNumber             = reader.IsDBNull(1) ? null : (int?)reader["param_TerminalNumber"],
                            param_ProgressivoBrametro           = reader.IsDBNull(2) ? null : reader["param_ProgressivoBrametro"] as string
                };
        }
        



        /// <summary>
        /// Returns the first matching row, or null if none matches; a null Instance switches to IS
        /// NULL because '=' never matches NULL.
        /// </summary>
        public TerminalNumber SelectByInstance(string Instance)
        {
            TerminalNumber result = null;
            using (var cmd = EntityBase.CreateCommand(Transaction))
            {
                                if (Instance != null)
                                {
                                    cmd.CommandText = "SELECT * FROM TerminalNumber WHERE Instance=@Instance";
                                    cmd.Parameters.Add("@Instance", System.Data.DbType.String);
                                    cmd.Parameters["@Instance"].Value = Instance;
                                }
                                else
                                {
                                    cmd.CommandText = "SELECT * FROM TerminalNumber WHERE Instance IS NULL";
                                }

                using (var reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        result = createItem(reader);
                    }
                }
            }

            return result;
        }
        
        /// <summary>
        /// Validates lengths and clamps the terminal number before inserting; the ArgumentException
        /// paths throw before any command is created.
        /// </summary>
        public void Create(TerminalNumber item)
        {
                        if(item.Instance != null && item.Instance.Length > TerminalNumber.Instance_Max_Length)
                        {
                            throw new ArgumentException("Max length for Instance is 50");
                        }
                                        // Clamps param_TerminalNumber into 0 to 99 and writes the
                                        // clamped value back into the caller's item, e.g. -5
                                        // becomes 0, 150 becomes 99 and 42 is kept. A null number
                                        // fails both lifted comparisons and is stored as NULL.
                                        if (item.param_TerminalNumber < 0 && item.param_TerminalNumber != null)
                    item.param_TerminalNumber = 0;
                if (item.param_TerminalNumber > 99 && item.param_TerminalNumber != null)
                    item.param_TerminalNumber = 99;
                        if(item.param_ProgressivoBrametro != null && item.param_ProgressivoBrametro.Length > TerminalNumber.param_ProgressivoBrametro_Max_Length)
                        {
                            throw new ArgumentException("Max length for param_ProgressivoBrametro is 6");
                        }
                        using (var cmd = EntityBase.CreateCommand(Transaction))
            {
                                // Parameters bind by name; null strings and unset numbers become
                                // DBNull.Value, so they are stored as SQL NULL.
                                cmd.CommandText =
                    "INSERT INTO [TerminalNumber] (Instance, param_TerminalNumber, param_ProgressivoBrametro)  VALUES (@Instance, @param_TerminalNumber, @param_ProgressivoBrametro)";
                                cmd.Parameters.Add("@Instance", System.Data.DbType.String);
                                cmd.Parameters["@Instance"].Value = item.Instance == null ? (object)DBNull.Value : item.Instance;
                                cmd.Parameters.Add("@param_TerminalNumber", System.Data.DbType.Int32);
                                cmd.Parameters["@param_TerminalNumber"].Value = item.param_TerminalNumber.HasValue ? (object)item.param_TerminalNumber : System.DBNull.Value;
                                cmd.Parameters.Add("@param_ProgressivoBrametro", System.Data.DbType.String);
                                cmd.Parameters["@param_ProgressivoBrametro"].Value = item.param_ProgressivoBrametro == null ? (object)DBNull.Value : item.param_ProgressivoBrametro;
                                cmd.ExecuteNonQuery();
                        }
        }

        /// <summary>
        /// The UPDATE has no WHERE clause, so it writes these three values, Instance included, into
        /// every row of TerminalNumber. Unlike Create, this method neither clamps the number nor
        /// checks lengths.
        /// </summary>
        public void Update(TerminalNumber item)
        {
            using (var cmd = EntityBase.CreateCommand(Transaction))
            {
                                cmd.CommandText =
                    "UPDATE [TerminalNumber] SET Instance = @Instance, param_TerminalNumber = @param_TerminalNumber, param_ProgressivoBrametro = @param_ProgressivoBrametro";
                                cmd.Parameters.Add("@Instance", System.Data.DbType.String);
                                cmd.Parameters["@Instance"].Value = item.Instance == null ? (object)DBNull.Value : item.Instance;
                                cmd.Parameters.Add("@param_TerminalNumber", System.Data.DbType.Int32);
                                cmd.Parameters["@param_TerminalNumber"].Value = item.param_TerminalNumber.HasValue ? (object)item.param_TerminalNumber : System.DBNull.Value;
                                cmd.Parameters.Add("@param_ProgressivoBrametro", System.Data.DbType.String);
                                cmd.Parameters["@param_ProgressivoBrametro"].Value = item.param_ProgressivoBrametro == null ? (object)DBNull.Value : item.param_ProgressivoBrametro;
                                cmd.ExecuteNonQuery();
                        }
        }
        
        /// <summary>
        /// SQLite returns COUNT(*) as a 64-bit integer, which Convert.ToInt32 narrows; an empty
        /// table gives 0, and a count above Int32.MaxValue would throw OverflowException.
        /// </summary>
        public int Count()
        {
            using (var cmd = EntityBase.CreateCommand(Transaction))
            {
                cmd.CommandText = "SELECT COUNT(*) FROM TerminalNumber";
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }
    }
}
