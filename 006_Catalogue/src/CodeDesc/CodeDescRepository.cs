/*
 * Persists code–description records in the table named by TableName, on top of CodeRepository.
 * Derived classes supply CreateItem, which GetItem fills from one reader row. All inserts go
 * through the three-argument Create. It is reached either from an item with the caller's command,
 * or from two strings with a command that the connection manager opens and closes around the call.
 * Update changes only the Description of the row matched by Code. Both write paths bind values
 * through AddParameter and clear the command's parameters before and after running, so one command
 * can serve several calls.
 */
using System;
using System.Data;
using DBLib;
using Catalogue.Code;
using AdvUIControls;

namespace Catalogue.CodeDesc
{
    /// <summary>
    /// Code_Description.
    /// </summary>
    public abstract class CodeDescRepository<T> : CodeRepository<T>
        where T : CodeDesc
    {
        #region Create Item, Constructor
        /// <summary>
        /// Create Item.
        /// </summary>
        /// <returns></returns>
        protected abstract T CreateItem();

        // ---------------------------------------

        public CodeDescRepository(DispatcherConnection manager)
            : base(manager)
        {
        }
        #endregion
        #region Create (Code, Description)

        /// <summary>
        /// Creates new item in database
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override int Create(T item, IDbCommand command)
        {
            // A null item or command inserts nothing and reports 0 affected rows, the same result
            // as an insert that touched no row.
            if ((item == null) || (command == null))
            {
                return 0;
            }
            return Create(item.Code, item.Description, command);
        }

        /// <summary>
        /// Creates new item in database
        /// </summary>
        /// <returns></returns>
        public int Create(string Code, string Description)
        {
            // This overload owns the command and closes it in the finally block, whether the
            // insert succeeds or throws.
            IDbCommand command = pConnectionManager.CreateCommand();

            try
            {
                return Create(Code, Description, command);
            }
            finally
            {
                pConnectionManager.Close(command);
            }
        }

        public int Create(string Code, string Description, IDbCommand command)
        {
            if(command == null)
            {
                return 0;
            }

            // Only the table name is formatted into the SQL text. With a TableName of Colors the
            // text becomes INSERT INTO [Colors] (Code, Description) VALUES (@Code, @Description).
            // Both values travel as parameters.
            command.CommandText =
                "INSERT INTO [{0}] (Code, Description) " +
                " VALUES (@Code, @Description)";

            // -----------------------------------

            command.CommandText = string.Format(command.CommandText,
                TableName);                         // 0

            // Clearing first drops any parameters left on a shared command by an earlier
            // statement, so @Code and @Description are not sent twice.
            command.Parameters.Clear();
            AddParameter(command, "@Code", Code);
            AddParameter(command, "@Description", Description);

            // ---------------------------------------------

            try
            {
                // The row count from ExecuteNonQuery is the result, 1 for a successful insert. The
                // finally block clears the parameters even when the database rejects the row and
                // the call throws.
                return command.ExecuteNonQuery();
            }
            finally
            {
                command.Parameters.Clear();
            }
        }
        #endregion

        #region Update (Description)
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
            // Code is the match key and is never written here. A result of 0 means no row had that
            // Code.
            command.CommandText =
                "UPDATE [{0}] SET" +
                " Description = @Description" +
                " WHERE Code = @Code";

            // -----------------------------------

            command.CommandText = string.Format(command.CommandText,
                TableName);                             // 0

            command.Parameters.Clear();
            AddParameter(command, "@Description", item.Description);
            AddParameter(command, "@Code", item.Code);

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
            // A null value is sent as DBNull.Value, so a null Description is stored as SQL NULL
            // instead of leaving the parameter without a value.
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
            // Each column is copied only when it is not DBNull. A NULL in the database leaves
            // whatever value CreateItem gave the new item.
            T rec = CreateItem();

            // -----------------------------

            if (reader["Code"] != DBNull.Value)
            {
                rec.Code = (string)reader["Code"];
            }

            // -----------------------------

            if (reader["Description"] != DBNull.Value)
                rec.Description = (string)reader["Description"];

            // -----------------------------
            return rec;
        }
        #endregion
    } 
}
