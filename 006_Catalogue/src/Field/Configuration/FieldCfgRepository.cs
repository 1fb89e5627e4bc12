/*
 * Reads and writes the Fields configuration rows through a command the caller supplies, builds
 * parameterized SQL for insert and update, and maps reader columns back to FieldCfg. Each write
 * clears the command's parameters before filling them and again afterwards. That lets one command
 * be reused for a select followed by an insert or update, as FieldCfgDbManager.Configuration does.
 */
#region "Using"

using System;
using System.Data;
using DBLib;

#endregion

namespace Catalogue.Field.Configuration
{
    public class FieldCfgRepository : InstanceRepository<FieldCfg>
    {
        public override string TableName
        {
            get { return "Fields"; }
        }

        internal FieldCfgRepository(DispatcherConnection manager)
            : base(manager)
        { }

        /// <summary>
        /// Returns the affected row count, or 0 without touching the command when item is null.
        /// </summary>
        public override int Create(FieldCfg item, IDbCommand command)
        {
            if (item == null)
            { return 0; }

            command.CommandText = "INSERT INTO [Fields] (Instance, Enabled, TextMaxLength, ValueMaxLength) " +
                " VALUES (@Instance, @Enabled, @TextMaxLength, @ValueMaxLength)";
            command.Parameters.Clear();
            AddParameter(command, "@Instance", item.Instance);
            AddParameter(command, "@Enabled", item.Enabled);
            AddParameter(command, "@TextMaxLength", item.TextMaxLength);
            AddParameter(command, "@ValueMaxLength", item.ValueMaxLength);

            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                command.Parameters.Clear();
            }
        }

        /// <summary>
        /// Maps one reader row to a new FieldCfg by column name.
        /// </summary>
        protected override FieldCfg GetItem(IDataReader reader)
        {
            return new FieldCfg()
            {
                Instance = GetStringField(reader["Instance"]),
                Enabled = GetBoolField(reader["Enabled"]),
                TextMaxLength = GetIntField(reader["TextMaxLength"]),
                ValueMaxLength = GetIntField(reader["ValueMaxLength"])
            };
        }

        /// <summary>
        /// Matches by Instance, so the result is 0 when no row has that key; parameters are added
        /// in the order they appear in the SQL.
        /// </summary>
        public override int Update(FieldCfg item, IDbCommand command)
        {
            command.CommandText = "UPDATE [Fields] SET Enabled = @Enabled, TextMaxLength = @TextMaxLength, ValueMaxLength = @ValueMaxLength " +
                "WHERE Instance = @Instance";
            command.Parameters.Clear();
            AddParameter(command, "@Enabled", item.Enabled);
            AddParameter(command, "@TextMaxLength", item.TextMaxLength);
            AddParameter(command, "@ValueMaxLength", item.ValueMaxLength);
            AddParameter(command, "@Instance", item.Instance);

            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                command.Parameters.Clear();
            }
        }

        private static void AddParameter(IDbCommand command, string name, object value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // Null values are sent as DBNull.Value, so a null TextMaxLength is stored as NULL.
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        protected override int CheckTable(IDbCommand command)
        {
            return 0;
        }

        /// <summary>
        /// Instance is the primary key and holds up to 20 characters, so each key appears in one
        /// row only. The two length columns accept NULL, which is the case Configuration fills in
        /// when it reads the row.
        /// </summary>
        protected override int CreateTable(IDbCommand command)
        {
            command.CommandText = "CREATE TABLE [Fields]" +
            "(Instance NVARCHAR(20) PRIMARY KEY NOT NULL," +
                "Enabled BIT NOT NULL," +
                "TextMaxLength INT," +
                "ValueMaxLength INT)";

            return command.ExecuteNonQuery();
        }
    }
}
