/*
 * Reads and writes Tare entries in a table keyed by an integer Code. Create and Update put Code
 * into the SQL text through Utility.GetValue and bind Description and Value as parameters, turning
 * null strings into empty ones. GetItem maps a reader row back, and CreateTable sizes the text
 * columns from Tare's length constants.
 */
using System;
using System.Data;

using DBLib;
using ManagedFramework;

namespace TareComponent
{
    public class TareRepository : CodeRepository<Tare>
    {
        internal TareRepository(DispatcherConnection manager)
            : base(manager)
        {
        }

        public override string TableName
        {
            get { return "Tare"; }
        }

        /// <summary>
        /// Null becomes DBNull.Value; the callers here already replace null with an empty string,
        /// so only non-null values arrive.
        /// </summary>
        private static void AddParameter(IDbCommand command, string name, object value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Columns holding DBNull are skipped, leaving Code at 0 and the strings null.
        /// </summary>
        protected override Tare GetItem(IDataReader reader)
        {
            Tare item = new Tare();
            if (reader["Code"] != DBNull.Value)
            {
                item.Code = Convert.ToInt32(reader["Code"]);
            }
            if (reader["Description"] != DBNull.Value)
            {
                item.Description = Convert.ToString(reader["Description"]);
            }
            if (reader["Value"] != DBNull.Value)
            {
                item.Value = Convert.ToString(reader["Value"]);
            }
            return item;
        }

        /// <summary>
        /// Parameters are cleared before and after, so the passed command starts empty and is left
        /// without this statement's parameters; the affected row count is returned.
        /// </summary>
        public override int Create(Tare item, IDbCommand command)
        {
            command.Parameters.Clear();
            command.CommandText = string.Format("INSERT INTO [{0}] (Code, Description, Value) VALUES ({1}, @Description, @Value)", TableName, Utility.GetValue(item.Code));
            AddParameter(command, "@Description", item.Description ?? string.Empty);
            AddParameter(command, "@Value", item.Value ?? string.Empty);
            int result = command.ExecuteNonQuery();
            command.Parameters.Clear();
            return result;
        }

        /// <summary>
        /// Updates the row whose Code matches; an unknown Code affects 0 rows, and 0 is returned.
        /// </summary>
        public override int Update(Tare item, IDbCommand command)
        {
            command.Parameters.Clear();
            command.CommandText = string.Format("UPDATE [{0}] SET Description = @Description, Value = @Value WHERE Code = {1}", TableName, Utility.GetValue(item.Code));
            AddParameter(command, "@Description", item.Description ?? string.Empty);
            AddParameter(command, "@Value", item.Value ?? string.Empty);
            int result = command.ExecuteNonQuery();
            command.Parameters.Clear();
            return result;
        }

        protected override int CheckTable(IDbCommand command)
        {
            return 0;
        }

        /// <summary>
        /// A null command returns 0 without creating anything. With the constants, the columns come
        /// out as Description NVARCHAR(30) and Value NVARCHAR(20).
        /// </summary>
        protected override int CreateTable(IDbCommand command)
        {
            if (command == null)
            {
                return 0;
            }
            command.CommandText = string.Format("CREATE TABLE [{0}](Code INT PRIMARY KEY NOT NULL, " +
                                                                    "Description NVARCHAR({1}), " +
                                                                    "Value NVARCHAR({2}))",
                                                                    TableName,
                                                                    Tare.Description_Max_Length,
                                                                    Tare.Value_Max_Length);
            return command.ExecuteNonQuery();
        }
    }
}
