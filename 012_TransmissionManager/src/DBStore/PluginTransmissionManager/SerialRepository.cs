/*
 * Maps rows of the SQLite Serial table to SerialObject instances and back. Every method obtains
 * its command from EntityBase.CreateCommand with the Transaction property, so setting Transaction
 * before a call makes that read or write part of the transaction. Reads go through createItem,
 * which turns the reader's current row into an object; Create checks string lengths before
 * inserting, while Update and Delete find the row by its Instance column. Nullable properties
 * travel as SQL NULL in both directions: DBNull becomes null on read, and null becomes
 * DBNull.Value on write.
 */
using System.Data.SQLite;
using System;
using System.Collections.Generic;
using System.Data;
namespace TransmissionManager.DBStore.PluginTransmissionManager
{
    /// <summary>
    /// Each method creates a command and disposes it before returning; the repository keeps no
    /// state besides Transaction.
    /// </summary>
    public class SerialRepository
    {


        /// <summary>
        /// Passed to EntityBase.CreateCommand by every method, so the value it holds at the moment
        /// of a call decides which transaction that command runs in.
        /// </summary>
        public SQLiteTransaction Transaction { get; set; }
        
        /// <summary>
        /// Builds one SerialObject from the reader's current row. The null tests use column
        /// positions 0 to 18, while values are read by column name, so the Serial table's columns
        /// must be laid out in exactly this order for SELECT * to line up; if param_Port were not
        /// the third column, IsDBNull(2) would inspect a different column. String columns use 'as
        /// string', which yields null rather than throwing for a non-string value; the int? and
        /// bool? casts unbox, so those columns must come back as boxed int or bool or the cast
        /// throws InvalidCastException.
        /// </summary>
        private static SerialObject createItem(IDataReader reader)
        {
            // Every column is first tested with IsDBNull so that an SQL NULL becomes a C# null
            // instead of a DBNull that the casts could not convert.
            return new SerialObject
            {
                            Instance                         = reader.IsDBNull(0) ? null : reader["Instance"] as string,
                            param_Scale                      = reader.IsDBNull(1) ? null : reader["param_Scale"] as string,
                            param_Port                       = reader.IsDBNull(2) ? null : reader["param_Port"] as string,
                            param_Sleep                      = reader.IsDBNull(3) ? null : (int?)reader["param_Sleep"],
                            param_StringName                 = reader.IsDBNull(4) ? null : reader["param_StringName"] as string,
                            param_Protocol                   = reader.IsDBNull(5) ? null : reader["param_Protocol"] as string,
                            param_Checksum                   = reader.IsDBNull(6) ? null : (bool?)reader["param_Checksum"],
                            param_DecimalSeparator           = reader.IsDBNull(7) ? null : reader["param_DecimalSeparator"] as string,
                            param_TimeoutBrametro               = reader.IsDBNull(8) ? null : reader["param_TimeoutBrametro"] as string,
                            param_CheckStableWeight          = reader.IsDBNull(9) ? null : (bool?)reader["param_CheckStableWeight"],
                            param_InputTelecontr             = reader.IsDBNull(10) ? null : reader["param_InputTelecontr"] as string,
                            param_XI10_response              = reader.IsDBNull(11) ? null : reader["param_XI10_response"] as string,
                            param_SuspendTxFromInput         = reader.IsDBNull(12) ? null : (bool?)reader["param_SuspendTxFromInput"],
                            param_idModbusSlave              = reader.IsDBNull(13) ? null : (int?)reader["param_idModbusSlave"],
                            param_modbusLittleEndian         = reader.IsDBNull(14) ? null : (bool?)reader["param_modbusLittleEndian"],
                            param_modbusSwitchFloat          = reader.IsDBNull(15) ? null : (bool?)reader["param_modbusSwitchFloat"],
                            param_WeighVar                   = reader.IsDBNull(16) ? null : (int?)reader["param_WeighVar"],
                            param_PfisterBrightness          = reader.IsDBNull(17) ? null : reader["param_PfisterBrightness"] as string,
                            param_PfisterTimeout             = reader.IsDBNull(18) ? null : (int?)reader["param_PfisterTimeout"]
                };
        }
        


        /// <summary>
        /// Returns all rows of Serial in whatever order SQLite yields them; there is no ORDER BY.
        /// </summary>
        public List<SerialObject> ToList()
        {
            var items = new List<SerialObject>();
            using (var cmd = EntityBase.CreateCommand(Transaction))
            {
                                // With no WHERE clause, the whole table is loaded into memory at
                                // once.
                                cmd.CommandText = "SELECT * FROM Serial";                

                // The reader is nested inside the command's using block, so it is disposed before
                // the command.
                using (var reader = cmd.ExecuteReader())
                {
                    // Each row is mapped through createItem before the reader advances, because
                    // the reader exposes only the current row.
                    while (reader.Read())
                    {
                                                items.Add(createItem(reader));
                    }
                }
            }

            // An empty table gives null, not an empty list, so callers must null-check before
            // iterating; a table with three rows gives a list of three.
            return items.Count == 0 ? null : items;
        }

        /// <summary>
        /// Returns the first row whose Instance matches, or null when none does; if several rows
        /// share an Instance, only the first one read is returned.
        /// </summary>
        public SerialObject SelectByInstance(string Instance)
        {
            SerialObject result = null;
            using (var cmd = EntityBase.CreateCommand(Transaction))
            {
                                // An SQL comparison with NULL is never true, so a null Instance
                                // switches to an IS NULL query instead of binding a parameter;
                                // binding DBNull to '=' would return no rows.
                                if (Instance != null)
                                {
                                    cmd.CommandText = "SELECT * FROM Serial WHERE Instance=@Instance";
                                    cmd.Parameters.Add("@Instance", System.Data.DbType.String);
                                    cmd.Parameters["@Instance"].Value = Instance;
                                }
                                else
                                {
                                    cmd.CommandText = "SELECT * FROM Serial WHERE Instance IS NULL";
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
        /// Uses the same first-match lookup as SelectByInstance, keyed on param_Port instead; a
        /// null Port finds rows whose port is NULL through IS NULL.
        /// </summary>
        public SerialObject SelectByPort(string Port)
        {
            SerialObject result = null;
            using (var cmd = EntityBase.CreateCommand(Transaction))
            {
                                if (Port != null)
                                {
                                    // The port is bound as a parameter rather than concatenated
                                    // into the SQL, so its characters cannot alter the statement.
                                    cmd.CommandText = "SELECT * FROM Serial WHERE param_Port=@Port";
                                    cmd.Parameters.Add("@Port", System.Data.DbType.String);
                                    cmd.Parameters["@Port"].Value = Port;
                                }
                                else
                                {
                                    cmd.CommandText = "SELECT * FROM Serial WHERE param_Port IS NULL";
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
        /// Inserts item as a new row. All length checks run before any command is created, so an
        /// over-length value throws ArgumentException without touching the database. Each check is
        /// strictly greater-than, so a string exactly at its SerialObject maximum is accepted, and
        /// a null string skips its check. Instance and param_PfisterBrightness are not
        /// length-checked here.
        /// </summary>
        public void Create(SerialObject item)
        {
                        // Checks run in field order and stop at the first violation, so each call
                        // reports only one offending field.
                        if(item.param_Scale != null && item.param_Scale.Length > SerialObject.param_Scale_Max_Length)
                        {
                            throw new ArgumentException("Max length for param_Scale is 15");
                        }
                        if(item.param_Port != null && item.param_Port.Length > SerialObject.param_Port_Max_Length)
                        {
                            throw new ArgumentException("Max length for param_Port is 5");
                        }
                        if(item.param_StringName != null && item.param_StringName.Length > SerialObject.param_StringName_Max_Length)
                        {
                            throw new ArgumentException("Max length for param_StringName is 50");
                        }
                        if(item.param_Protocol != null && item.param_Protocol.Length > SerialObject.param_Protocol_Max_Length)
                        {
                            throw new ArgumentException("Max length for param_Protocol is 50");
                        }
                        if(item.param_DecimalSeparator != null && item.param_DecimalSeparator.Length > SerialObject.param_DecimalSeparator_Max_Length)
                        {
                            throw new ArgumentException("Max length for param_DecimalSeparator is 10");
                        }
                        if(item.param_TimeoutBrametro != null && item.param_TimeoutBrametro.Length > SerialObject.param_TimeoutBrametro_Max_Length)
                        {
                            throw new ArgumentException("Max length for param_TimeoutBrametro is 6");
                        }
                        if(item.param_InputTelecontr != null && item.param_InputTelecontr.Length > SerialObject.param_InputTelecontr_Max_Length)
                        {
                            throw new ArgumentException("Max length for param_InputTelecontr is 10");
                        }
                        if(item.param_XI10_response != null && item.param_XI10_response.Length > SerialObject.param_XI10_response_Max_Length)
                        {
                            throw new ArgumentException("Max length for param_XI10_response is 50");
                        }
                        // The command is created only after validation passes; a duplicate
                        // Instance is not checked here, so whether a second insert for the same
                        // Instance succeeds depends on the table's constraints.
                        using (var cmd = EntityBase.CreateCommand(Transaction))
            {
                                // Named @ parameters bind by name, so the order of the Add calls
                                // below need not follow the column order; @param_WeighVar is added
                                // before the two modbus parameters with no effect on the result.
                                cmd.CommandText =
                    "INSERT INTO [Serial] (Instance, param_Scale, param_Port, param_Sleep, param_StringName, param_Protocol, param_Checksum, param_DecimalSeparator, param_TimeoutBrametro, param_CheckStableWeight, param_InputTelecontr, param_XI10_response, param_SuspendTxFromInput, param_idModbusSlave, param_modbusLittleEndian, param_modbusSwitchFloat, param_WeighVar, param_PfisterBrightness, param_PfisterTimeout) VALUES (@Instance, @param_Scale, @param_Port, @param_Sleep, @param_StringName, @param_Protocol, @param_Checksum, @param_DecimalSeparator, @param_TimeoutBrametro, @param_CheckStableWeight, @param_InputTelecontr, @param_XI10_response, @param_SuspendTxFromInput, @param_idModbusSlave, @param_modbusLittleEndian, @param_modbusSwitchFloat, @param_WeighVar, @param_PfisterBrightness, @param_PfisterTimeout)";
                                cmd.Parameters.Add("@Instance", System.Data.DbType.String);
                                // DBNull.Value is the ADO.NET marker for SQL NULL, so an absent
                                // string is stored as NULL.
                                cmd.Parameters["@Instance"].Value = item.Instance == null ? (object)DBNull.Value : item.Instance;
                                cmd.Parameters.Add("@param_Scale", System.Data.DbType.String);
                                cmd.Parameters["@param_Scale"].Value = item.param_Scale == null ? (object)DBNull.Value : item.param_Scale;
                                cmd.Parameters.Add("@param_Port", System.Data.DbType.String);
                                cmd.Parameters["@param_Port"].Value = item.param_Port == null ? (object)DBNull.Value : item.param_Port;
                                cmd.Parameters.Add("@param_Sleep", System.Data.DbType.Int32);
                                // For nullable value types, HasValue picks the branch: an int?
                                // that has a value is boxed as its plain int, and an empty one
                                // becomes DBNull.Value, e.g. param_Sleep 250 is written as 250 and
                                // an unset param_Sleep as NULL.
                                cmd.Parameters["@param_Sleep"].Value = item.param_Sleep.HasValue ? (object)item.param_Sleep : System.DBNull.Value;
                                cmd.Parameters.Add("@param_StringName", System.Data.DbType.String);
                                cmd.Parameters["@param_StringName"].Value = item.param_StringName == null ? (object)DBNull.Value : item.param_StringName;
                                cmd.Parameters.Add("@param_Protocol", System.Data.DbType.String);
                                cmd.Parameters["@param_Protocol"].Value = item.param_Protocol == null ? (object)DBNull.Value : item.param_Protocol;
                                cmd.Parameters.Add("@param_Checksum", System.Data.DbType.Boolean);
                                cmd.Parameters["@param_Checksum"].Value = item.param_Checksum.HasValue ? (object)item.param_Checksum : System.DBNull.Value;
                                cmd.Parameters.Add("@param_DecimalSeparator", System.Data.DbType.String);
                                cmd.Parameters["@param_DecimalSeparator"].Value = item.param_DecimalSeparator == null ? (object)DBNull.Value : item.param_DecimalSeparator;
                                cmd.Parameters.Add("@param_TimeoutBrametro", System.Data.DbType.String);
                                cmd.Parameters["@param_TimeoutBrametro"].Value = item.param_TimeoutBrametro == null ? (object)DBNull.Value : item.param_TimeoutBrametro;
                                cmd.Parameters.Add("@param_CheckStableWeight", System.Data.DbType.Boolean);
                                cmd.Parameters["@param_CheckStableWeight"].Value = item.param_CheckStableWeight.HasValue ? (object)item.param_CheckStableWeight : System.DBNull.Value;
                                cmd.Parameters.Add("@param_InputTelecontr", System.Data.DbType.String);
                                cmd.Parameters["@param_InputTelecontr"].Value = item.param_InputTelecontr == null ? (object)DBNull.Value : item.param_InputTelecontr;
                                cmd.Parameters.Add("@param_XI10_response", System.Data.DbType.String);
                                cmd.Parameters["@param_XI10_response"].Value = item.param_XI10_response == null ? (object)DBNull.Value : item.param_XI10_response;
                                cmd.Parameters.Add("@param_SuspendTxFromInput", System.Data.DbType.Boolean);
                                cmd.Parameters["@param_SuspendTxFromInput"].Value = item.param_SuspendTxFromInput.HasValue ? (object)item.param_SuspendTxFromInput : System.DBNull.Value;
                                cmd.Parameters.Add("@param_idModbusSlave", System.Data.DbType.Int32);
                                cmd.Parameters["@param_idModbusSlave"].Value = item.param_idModbusSlave.HasValue ? (object)item.param_idModbusSlave : System.DBNull.Value;
                                cmd.Parameters.Add("@param_WeighVar", System.Data.DbType.Int32);
                                cmd.Parameters["@param_WeighVar"].Value = item.param_WeighVar.HasValue ? (object)item.param_WeighVar : System.DBNull.Value;
                                cmd.Parameters.Add("@param_modbusLittleEndian", System.Data.DbType.Boolean);
                                cmd.Parameters["@param_modbusLittleEndian"].Value = item.param_modbusLittleEndian.HasValue ? (object)item.param_modbusLittleEndian : System.DBNull.Value;
                                cmd.Parameters.Add("@param_modbusSwitchFloat", System.Data.DbType.Boolean);
                                cmd.Parameters["@param_modbusSwitchFloat"].Value = item.param_modbusSwitchFloat.HasValue ? (object)item.param_modbusSwitchFloat : System.DBNull.Value;
                                cmd.Parameters.Add("@param_PfisterBrightness", System.Data.DbType.String);
                                cmd.Parameters["@param_PfisterBrightness"].Value = item.param_PfisterBrightness == null ? (object)DBNull.Value : item.param_PfisterBrightness;
                                cmd.Parameters.Add("@param_PfisterTimeout", System.Data.DbType.Int32);
                                cmd.Parameters["@param_PfisterTimeout"].Value = item.param_PfisterTimeout.HasValue ? (object)item.param_PfisterTimeout : System.DBNull.Value;
                                // The affected-row count is discarded; constraint failures reach
                                // the caller as exceptions from ExecuteNonQuery.
                                cmd.ExecuteNonQuery();
                        }
        }

        /// <summary>
        /// Deletes rows whose Instance equals item.Instance. Unlike SelectByInstance, there is no
        /// IS NULL branch, so for an item with a null Instance the comparison with NULL matches
        /// nothing and no row is removed. item itself must not be null, since its Instance is read
        /// unconditionally.
        /// </summary>
        public void Delete(SerialObject item)
        {
            using (var cmd = EntityBase.CreateCommand(Transaction))
            {
                                cmd.CommandText = "DELETE FROM [Serial] WHERE Instance = @Instance";
                                cmd.Parameters.Add("@Instance", System.Data.DbType.String);
                                cmd.Parameters["@Instance"].Value = item.Instance == null ? (object)DBNull.Value : item.Instance;
                                // The deleted-row count is discarded, so deleting a missing
                                // Instance gives no signal.
                                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Overwrites every column except Instance on the rows matching item.Instance; Instance
        /// appears only in the WHERE clause, so Update cannot rename a row. No length checks run
        /// here, unlike Create, so over-length strings go straight to the database. A null Instance
        /// matches nothing, for the same reason as in Delete.
        /// </summary>
        public void Update(SerialObject item)
        {
            using (var cmd = EntityBase.CreateCommand(Transaction))
            {
                                // The column list mirrors the INSERT in Create and the mapping in
                                // createItem; a column added to the table must appear in all three
                                // to round-trip.
                                cmd.CommandText =
                    "UPDATE [Serial] SET param_Scale = @param_Scale, param_Port = @param_Port, param_Sleep = @param_Sleep, param_StringName = @param_StringName, param_Protocol = @param_Protocol, param_Checksum = @param_Checksum, param_DecimalSeparator = @param_DecimalSeparator, param_TimeoutBrametro = @param_TimeoutBrametro, param_CheckStableWeight = @param_CheckStableWeight, param_InputTelecontr = @param_InputTelecontr, param_XI10_response = @param_XI10_response, param_SuspendTxFromInput = @param_SuspendTxFromInput, param_idModbusSlave = @param_idModbusSlave, param_modbusLittleEndian = @param_modbusLittleEndian, param_modbusSwitchFloat = @param_modbusSwitchFloat, param_WeighVar = @param_WeighVar, param_PfisterBrightness = @param_PfisterBrightness, param_PfisterTimeout = @param_PfisterTimeout WHERE Instance = @Instance";
                                // Every property is bound, so a property left null on item sets
                                // its column to NULL; to change a single field, start from the row
                                // returned by SelectByInstance.
                                cmd.Parameters.Add("@Instance", System.Data.DbType.String);
                                cmd.Parameters["@Instance"].Value = item.Instance == null ? (object)DBNull.Value : item.Instance;
                                cmd.Parameters.Add("@param_Scale", System.Data.DbType.String);
                                cmd.Parameters["@param_Scale"].Value = item.param_Scale == null ? (object)DBNull.Value : item.param_Scale;
                                cmd.Parameters.Add("@param_Port", System.Data.DbType.String);
                                cmd.Parameters["@param_Port"].Value = item.param_Port == null ? (object)DBNull.Value : item.param_Port;
                                cmd.Parameters.Add("@param_Sleep", System.Data.DbType.Int32);
                                cmd.Parameters["@param_Sleep"].Value = item.param_Sleep.HasValue ? (object)item.param_Sleep : System.DBNull.Value;
                                cmd.Parameters.Add("@param_StringName", System.Data.DbType.String);
                                cmd.Parameters["@param_StringName"].Value = item.param_StringName == null ? (object)DBNull.Value : item.param_StringName;
                                cmd.Parameters.Add("@param_Protocol", System.Data.DbType.String);
                                cmd.Parameters["@param_Protocol"].Value = item.param_Protocol == null ? (object)DBNull.Value : item.param_Protocol;
                                cmd.Parameters.Add("@param_Checksum", System.Data.DbType.Boolean);
                                cmd.Parameters["@param_Checksum"].Value = item.param_Checksum.HasValue ? (object)item.param_Checksum : System.DBNull.Value;
                                cmd.Parameters.Add("@param_DecimalSeparator", System.Data.DbType.String);
                                cmd.Parameters["@param_DecimalSeparator"].Value = item.param_DecimalSeparator == null ? (object)DBNull.Value : item.param_DecimalSeparator;
                                cmd.Parameters.Add("@param_TimeoutBrametro", System.Data.DbType.String);
                                cmd.Parameters["@param_TimeoutBrametro"].Value = item.param_TimeoutBrametro == null ? (object)DBNull.Value : item.param_TimeoutBrametro;
                                cmd.Parameters.Add("@param_CheckStableWeight", System.Data.DbType.Boolean);
                                cmd.Parameters["@param_CheckStableWeight"].Value = item.param_CheckStableWeight.HasValue ? (object)item.param_CheckStableWeight : System.DBNull.Value;
                                cmd.Parameters.Add("@param_InputTelecontr", System.Data.DbType.String);
                                cmd.Parameters["@param_InputTelecontr"].Value = item.param_InputTelecontr == null ? (object)DBNull.Value : item.param_InputTelecontr;
                                cmd.Parameters.Add("@param_XI10_response", System.Data.DbType.String);
                                cmd.Parameters["@param_XI10_response"].Value = item.param_XI10_response == null ? (object)DBNull.Value : item.param_XI10_response;
                                cmd.Parameters.Add("@param_SuspendTxFromInput", System.Data.DbType.Boolean);
                                cmd.Parameters["@param_SuspendTxFromInput"].Value = item.param_SuspendTxFromInput.HasValue ? (object)item.param_SuspendTxFromInput : System.DBNull.Value;
                                cmd.Parameters.Add("@param_idModbusSlave", System.Data.DbType.Int32);
                                cmd.Parameters["@param_idModbusSlave"].Value = item.param_idModbusSlave.HasValue ? (object)item.param_idModbusSlave : System.DBNull.Value;
                                cmd.Parameters.Add("@param_WeighVar", System.Data.DbType.Int32);
                                cmd.Parameters["@param_WeighVar"].Value = item.param_WeighVar.HasValue ? (object)item.param_WeighVar : System.DBNull.Value;
                                cmd.Parameters.Add("@param_modbusLittleEndian", System.Data.DbType.Boolean);
                                cmd.Parameters["@param_modbusLittleEndian"].Value = item.param_modbusLittleEndian.HasValue ? (object)item.param_modbusLittleEndian : System.DBNull.Value;
                                cmd.Parameters.Add("@param_modbusSwitchFloat", System.Data.DbType.Boolean);
                                cmd.Parameters["@param_modbusSwitchFloat"].Value = item.param_modbusSwitchFloat.HasValue ? (object)item.param_modbusSwitchFloat : System.DBNull.Value;
                                cmd.Parameters.Add("@param_PfisterBrightness", System.Data.DbType.String);
                                cmd.Parameters["@param_PfisterBrightness"].Value = item.param_PfisterBrightness == null ? (object)DBNull.Value : item.param_PfisterBrightness;
                                cmd.Parameters.Add("@param_PfisterTimeout", System.Data.DbType.Int32);
                                cmd.Parameters["@param_PfisterTimeout"].Value = item.param_PfisterTimeout.HasValue ? (object)item.param_PfisterTimeout : System.DBNull.Value;
                                // The affected-row count is discarded, so updating an Instance
                                // that has no row neither inserts a row nor reports anything.
                                cmd.ExecuteNonQuery();
                        }
        }
    }
}
