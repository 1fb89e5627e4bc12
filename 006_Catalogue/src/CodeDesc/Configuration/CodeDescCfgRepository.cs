/*
 * Stores configuration records on top of InstanceRepository. Each record has an Instance key, an
 * Enabled bit and an optional CustomTextHeader of up to 20 characters. CreateTable defines that
 * schema, and CheckTable adds the CustomTextHeader column to an existing table. Create and Update
 * write the table name and the Enabled value from Utility.GetValue straight into the SQL text.
 * They bind Instance and CustomTextHeader as parameters and clear the command's parameters before
 * and after running. GetItem rebuilds a record through the subclass's CreateItem.
 */
using System;
using System.Data;
using System.Configuration;
using DBLib;

namespace Catalogue.CodeDesc.Configuration
{
    /// <summary>
    /// CodeDescCfg.
    /// </summary>
    public abstract class CodeDescCfgRepository<T>: InstanceRepository<T>
        where T: CodeDescCfg
    {
        #region Create Item, Constructor
        /// <summary>
        /// Create Item.
        /// </summary>
        /// <returns></returns>
        protected abstract T CreateItem();

        // ---------------------------------------

        public CodeDescCfgRepository(DispatcherConnection manager)
            : base(manager)
        {
        }
        #endregion
        #region Create (Instance, Enabled)

        /// <summary>
        /// Creates new item in database
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override int Create(T item, IDbCommand command)
        {
            // A null item or command returns 0 without touching the database.
            if ((item == null) || (command == null))
            {
                return 0;
            }

            // Set the record
            command.CommandText = string.Format("INSERT INTO [{0}](Instance, Enabled, CustomTextHeader) " +
                                                "VALUES (@Instance, '{1}', @CustomTextHeader)",
                TableName, Utility.GetValue(item.Enabled));

            // Clearing first keeps parameters from an earlier statement on the same command from
            // being sent with this one.
            command.Parameters.Clear();
            AddParameter(command, "@Instance", item.Instance);
            AddParameter(command, "@CustomTextHeader", item.CustomTextHeader);

            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                command.Parameters.Clear();
            }
        }
        #endregion
        #region Update (Enabled)
        /// <summary>
        /// Updates item in database
        /// </summary>
        /// <returns></returns>
        public override int Update(T item, IDbCommand command)
        {
            if ((item == null) || (command == null))
            {
                return 0;
            }

            // Enabled and CustomTextHeader are both rewritten, and the row is found by Instance. A
            // result of 0 means no record has that key.
            command.CommandText = string.Format("UPDATE [{0}] SET Enabled = '{1}', CustomTextHeader = @CustomTextHeader WHERE Instance = @Instance",
                    TableName, Utility.GetValue(item.Enabled));

            command.Parameters.Clear();
            AddParameter(command, "@CustomTextHeader", item.CustomTextHeader);
            AddParameter(command, "@Instance", item.Instance);

            // ---------------------------------------------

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
            // Null values are sent as DBNull.Value, so a null CustomTextHeader is stored as SQL
            // NULL.
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }
        #endregion
        #region Get an item

        /// <summary>
        /// Get an item from data base
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        protected override T GetItem(IDataReader reader)
        {
            T rec = CreateItem();

            // -----------------------------

            rec.Instance = GetStringField(reader["Instance"]);
            // Values go through the base class's GetStringField and GetBoolField instead of direct
            // casts from the reader.
            rec.Enabled = GetBoolField(reader["Enabled"]);
            rec.CustomTextHeader = GetStringField(reader["CustomTextHeader"]);

            return rec;
        }
        #endregion

        #region Check CustomTextHeader column existing

        /// <summary>
        /// Check column CustomTextHeader existing in table and for migration when existing previous version app.
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        protected override int CheckTable(IDbCommand command)
        {
            // Run against an existing table, this adds the NVARCHAR(20) CustomTextHeader column so
            // that a table without it works with Create, Update and GetItem. The result is always
            // 0.
            InfoSchema.AddColumn(command, TableName, "CustomTextHeader", "NVARCHAR(20)");
            return 0;
        }
        #endregion

        #region Create

        protected override int CreateTable(IDbCommand command)
        {
            if (command == null)
            {
                return 0;
            }

            // Instance is the primary key and Enabled is a non-null BIT. CustomTextHeader allows
            // NULL, matching the DBNull sent for a null header, and its width of 20 equals the
            // limit that the CustomTextHeader setter enforces with ArgumentException.
            command.CommandText = string.Format("CREATE TABLE [{0}] (" +
                "Instance NVARCHAR(20) PRIMARY KEY NOT NULL, Enabled BIT NOT NULL, CustomTextHeader NVARCHAR(20))", TableName);

            return command.ExecuteNonQuery();
        }

        #endregion
    }
}
