/*
 * Reads and writes rows of the Fields table for FieldDbManager. Code, Delete and PrintTextAlways
 * are formatted into the SQL text through Utility.GetValue, while Text, Value and Print are passed
 * as parameters. The parameters are cleared after each statement so the same command can be
 * reused. CreateTable builds the table with widths taken from the shared manager and seeds it with
 * seven rows; CheckTable does nothing and returns 0.
 */
using DBLib;
using Renvaren.Data.SmartClient;
using System;
using System.Data;

namespace Catalogue.Field
{
    public class FieldRepository : CodeRepository<Field>
    {
        public override string TableName
        {
            get { return "Fields"; }
        }

        internal FieldRepository(DispatcherConnection manager)
            : base(manager)
        {
        }

        /// <summary>
        /// Returns 0 without touching the database when either argument is null; otherwise returns
        /// the number of rows the insert affected.
        /// </summary>
        public override int Create(Field item, IDbCommand command)
        {
            if (item == null || command == null)
            {
                return 0;
            }

            command.CommandText = string.Format("INSERT INTO [Fields] (Code, Text, Value, [Print], [Delete], [PrintTextAlways]) " +
                                                " VALUES ('{0}', @Text, @Value, @Print, '{1}', '{2}')",
                                                Utility.GetValue(item.Code),
                                                Utility.GetValue(item.Delete),
                                                Utility.GetValue(item.PrintTextAlways));
            setTextParameters(command, item);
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
        /// Maps one reader row to a Field. A property keeps its default when its column is DBNull,
        /// so PrintTextAlways then stays false rather than null.
        /// </summary>
        protected override Field GetItem(IDataReader reader)
        {
            Field field = new Field();
            if (reader["Code"] != DBNull.Value)
            {
                field.Code = GetIntField(reader["Code"]);
            }
            if (reader["Text"] != DBNull.Value)
            {
                field.Text = (string)reader["Text"];
            }
            if (reader["Value"] != DBNull.Value)
            {
                field.Value = (string)reader["Value"];
            }
            if (reader["Print"] != DBNull.Value)
            {
                field.Print = (string)reader["Print"];
            }
            if (reader["Delete"] != DBNull.Value)
            {
                field.Delete = GetBoolField(reader["Delete"]);
            }
            if (reader["PrintTextAlways"] != DBNull.Value)
            {
                field.PrintTextAlways = GetBoolField(reader["PrintTextAlways"]);
            }
            return field;
        }

        public override int Update(Field item, IDbCommand command)
        {
            if (item == null || command == null)
            {
                return 0;
            }

            // The placeholders are out of order: {0} is Delete, {1} is the Code in the WHERE
            // clause and {2} is PrintTextAlways, matching the order of the arguments below.
            command.CommandText = string.Format("UPDATE [Fields] SET Text = @Text, Value = @Value, [Print] = @Print, [Delete] = '{0}', [PrintTextAlways] = '{2}' WHERE Code = '{1}'",
                                                Utility.GetValue(item.Delete),
                                                Utility.GetValue(item.Code),
                                                Utility.GetValue(item.PrintTextAlways));
            setTextParameters(command, item);
            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                command.Parameters.Clear();
            }
        }

        private static void setTextParameters(IDbCommand command, Field item)
        {
            // Clears first so that parameters left on a reused command are not added twice.
            command.Parameters.Clear();
            addParameter(command, "@Text", item.Text);
            addParameter(command, "@Value", item.Value);
            addParameter(command, "@Print", item.Print);
        }

        private static void addParameter(IDbCommand command, string name, string value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // Null strings are stored as empty strings.
            parameter.Value = value ?? string.Empty;
            command.Parameters.Add(parameter);
        }

        protected override int CheckTable(IDbCommand command)
        {
            return 0;
        }

        protected override int CreateTable(IDbCommand command)
        {
            if (command == null)
            {
                return 0;
            }

            // Print, Delete and PrintTextAlways are NOT NULL, and the seeded rows below set all
            // three.
            command.CommandText = string.Format("CREATE TABLE [Fields](Code INT PRIMARY KEY NOT NULL, Text NVARCHAR({0}), Value NVARCHAR({1}), [Print] NVARCHAR({2}) NOT NULL, [Delete] BIT NOT NULL, [PrintTextAlways] BIT NOT NULL)",
                                                FieldDbManager.FieldDbMgr.Text_Max_Length,
                                                FieldDbManager.FieldDbMgr.Value_Max_Length,
                                                FieldDbManager.FieldDbMgr.Print_Max_Length);
            int res = command.ExecuteNonQuery();

            // Seeds codes 1 to 7 with Delete true, Print Never and a Text of the Field label plus
            // the code, such as the label followed by 3 for code 3. The GetFieldNText helpers
            // compare against that same text to tell whether a field was renamed. The method
            // returns the result of the CREATE statement, not of the inserts.
            for (int index = 0; index < 7; index++)
            {
                Field field = new Field();
                field.Code = index + 1;
                field.Delete = true;
                field.Print = FieldDbManager.PrintNever;
                field.Text = Localization.Resource.txt_Field + field.Code;
                field.PrintTextAlways = false;

                Create(field, command);
            }

            return res;
        }
    }
}
