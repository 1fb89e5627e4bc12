/*
 * Builds parameterised INSERT, UPDATE and DELETE statements on a caller's shared IDbCommand. Table
 * and column names go into the SQL text, and values go in as parameters named after their columns.
 * Each statement clears the parameters before and after it runs, so the same command can be reused
 * for the next one.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DoubleWeighingCatalogue
{
    /// <summary>
    /// INSERT and UPDATE statements with one parameter a column, for the repositories that write
    /// whole rows; null values are stored as DBNull.
    /// </summary>
    internal static class SqlCommands
    {
        public static void AddParameter(IDbCommand command, string name, object value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // ADO.NET needs DBNull.Value, not null, to send SQL NULL.
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        public static int Insert(IDbCommand command, string table, IList<string> columns, IList<object> values)
        {
            command.Parameters.Clear();
            // For table QUALETRO and columns Code, Description this gives INSERT INTO [QUALETRO]
            // ([Code], [Description]) VALUES (@Code, @Description). The values must follow the
            // columns' order and be at least as many.
            command.CommandText = string.Format("INSERT INTO [{0}] ([{1}]) VALUES (@{2})", table,
                string.Join("], [", columns), string.Join(", @", columns));
            for (int i = 0; i < columns.Count; i++)
                AddParameter(command, "@" + columns[i], values[i]);
            int result = command.ExecuteNonQuery();
            command.Parameters.Clear();
            return result;
        }

        public static int Update(IDbCommand command, string table, IList<string> columns, IList<object> values, string key, object keyValue)
        {
            command.Parameters.Clear();
            List<string> set = new List<string>();
            foreach (string column in columns)
                set.Add(string.Format("[{0}] = @{0}", column));
            // With key Code this gives UPDATE [QUALETRO] SET [Code] = @Code, [Description] =
            // @Description WHERE [Code] = @Code.
            command.CommandText = string.Format("UPDATE [{0}] SET {1} WHERE [{2}] = @{2}", table, string.Join(", ", set), key);
            for (int i = 0; i < columns.Count; i++)
                AddParameter(command, "@" + columns[i], values[i]);
            AddParameter(command, "@" + key, keyValue);
            int result = command.ExecuteNonQuery();
            command.Parameters.Clear();
            return result;
        }

        public static int Delete(IDbCommand command, string table, string key, object keyValue)
        {
            command.Parameters.Clear();
            command.CommandText = string.Format("DELETE FROM [{0}] WHERE [{1}] = @{1}", table, key);
            AddParameter(command, "@" + key, keyValue);
            int result = command.ExecuteNonQuery();
            command.Parameters.Clear();
            return result;
        }
    }
}
