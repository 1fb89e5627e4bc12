/*
 * Stores the tare configuration in a Tare table keyed by an Instance string. Create and Update put
 * the two switch values into the SQL text through Utility.GetValue and pass Instance as a
 * parameter. GetItem maps a reader row back, leaving NULL columns as null properties. CreateTable
 * defines the schema, while CheckTable reports 0.
 */
using DBLib;
using Log;
using ManagedFramework;
using System;
using System.Data;

namespace TareComponent.Configuration
{
    public class TareCfgRepository : InstanceRepository<TareCfg>
    {
        internal TareCfgRepository(DispatcherConnection manager)
            : base(manager)
        {
        }

        public override string TableName
        {
            get { return "Tare"; }
        }

        /// <summary>
        /// A null value becomes DBNull.Value, the ADO.NET marker for SQL NULL.
        /// </summary>
        private static void AddParameter(IDbCommand command, string name, object value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Returns the affected row count, or 0 for a null item without touching the command. A
        /// null Instance is stored as an empty string.
        /// </summary>
        public override int Create(TareCfg item, IDbCommand command)
        {
	        if (item == null)
	        {
		        return 0;
	        }
            // Parameters are cleared before and after, so the passed command carries none left
            // over from an earlier statement and hands none on to a later one.
            command.Parameters.Clear();
            command.CommandText = string.Format("INSERT INTO [Tare] (Instance, " +
                                                        "EnablePacks, " +
                                                        "EnablePacks1)  " +
                                                "VALUES (@Instance, " +
                                                        "'{0}', " +
                                                        "'{1}')",
                                                        Utility.GetValue(item.EnablePacks),
                                                        Utility.GetValue(item.EnablePacks1));
            AddParameter(command, "@Instance", item.Instance ?? string.Empty);
            int result = command.ExecuteNonQuery();
            command.Parameters.Clear();
            return result;
        }

        protected override TareCfg GetItem(IDataReader reader)
        {
            TareCfg item = new TareCfg();
            // Each column is assigned only when it is not DBNull, so a NULL leaves the property at
            // its default null. The Instance setter would throw for more than 20 characters, which
            // the NVARCHAR(20) column does not allow.
            if (reader["Instance"] != DBNull.Value)
            {
                item.Instance = (string)reader["Instance"];
            }
            if (reader["EnablePacks"] != DBNull.Value)
            {
                item.EnablePacks = GetBoolField(reader["EnablePacks"]);
            }
            if (reader["EnablePacks1"] != DBNull.Value)
            {
                item.EnablePacks1 = GetBoolField(reader["EnablePacks1"]);
            }
            return item;
        }

        /// <summary>
        /// Matches the row by Instance; a record whose key is not stored affects 0 rows, and that
        /// count is returned as is.
        /// </summary>
        public override int Update(TareCfg item, IDbCommand command)
        {
	        if (item == null)
	        {
		        return 0;
	        }
            command.Parameters.Clear();
            command.CommandText = string.Format("UPDATE [Tare] SET " +
                                                        "EnablePacks = '{0}', " +
                                                        "EnablePacks1 = '{1}' " +
                                         "WHERE Instance = @Instance",
                                                        Utility.GetValue(item.EnablePacks),
                                                        Utility.GetValue(item.EnablePacks1));
            AddParameter(command, "@Instance", item.Instance ?? string.Empty);
            int result = command.ExecuteNonQuery();
            command.Parameters.Clear();
            return result;
        }

        protected override int CheckTable(IDbCommand command)
        {
            return 0;
        }

        protected override int CreateTable(IDbCommand command)
        {
            command.CommandText = "CREATE TABLE [Tare]" +
                                  "(Instance NVARCHAR(20) PRIMARY KEY NOT NULL, " +
                                  "EnablePacks BIT, " +
                                  "EnablePacks1 BIT)";
            return command.ExecuteNonQuery();
        }
    }
}
