/*
 * Maps InputResetWeightCfg objects to rows of the InputScaleReset table. Create and Update build
 * INSERT and UPDATE text from the item's three strings and return the affected row count. GetItem
 * turns a reader row back into an object. CreateTable defines the schema. Before any SQL is built,
 * Create and Update apply the same length checks, so an item that is too long throws
 * ArgumentException and runs no command. CheckTable adds nothing to an existing table.
 */
using System;

using System.Data;

using DBLib;
using IO_Manager.Input.ResetWeight.Configuration;

namespace IO_Manager.Input.ResetWeight.Configuration
{
    public class InputResetWeightCfgRepository : InstanceRepository<InputResetWeightCfg>
    {
        public override string TableName
        {
            get { return "InputScaleReset"; }
        }
        internal InputResetWeightCfgRepository(DispatcherConnection manager)
            : base(manager)
        {}

        public override int Create(InputResetWeightCfg item, IDbCommand command)
        {
            // A null item writes nothing and reports 0 rows.
            if (item == null) 
                return 0;
            //MaxLength Control
            if (item.InputNumber != null && item.InputNumber.Length > InputResetWeightCfg.InputNumber_Max_Length)
                throw new ArgumentException("Max length for InputNumber is 5");
            // The limits come from InputResetWeightCfg and guard the NVARCHAR(5) columns set in
            // CreateTable.
            if (item.ScaleAlias != null && item.ScaleAlias.Length > InputResetWeightCfg.ScaleAlias_Max_Length)
                throw new ArgumentException("Max length for ScaleAlias is 5");

            // Placeholders {0}, {1} and {2} are Instance, InputNumber and ScaleAlias. Each is
            // passed through Utility.GetValue and wrapped in single quotes.
            command.CommandText = string.Format("INSERT INTO [InputScaleReset] (Instance, InputNumber, ScaleAlias)  VALUES ('{0}', '{1}', '{2}')", Utility.GetValue(item.Instance), Utility.GetValue(item.InputNumber), Utility.GetValue(item.ScaleAlias));
            return command.ExecuteNonQuery();
        }

        protected override InputResetWeightCfg GetItem(IDataReader reader)
        {
            InputResetWeightCfg item = new InputResetWeightCfg();
            // A DBNull column is skipped, so that property keeps its default of null.
            if (reader["Instance"] != global::System.DBNull.Value)
                item.Instance = (string) reader["Instance"];
            if (reader["InputNumber"] != global::System.DBNull.Value)
                item.InputNumber = (string)reader["InputNumber"];
            if (reader["ScaleAlias"] != global::System.DBNull.Value)
                item.ScaleAlias = (string)reader["ScaleAlias"];
            
            return item;
        }
        public override int Update(InputResetWeightCfg item, IDbCommand command)
        {
            if (item == null)
                return 0;
            //MaxLength Control
            if (item.InputNumber != null && item.InputNumber.Length > InputResetWeightCfg.InputNumber_Max_Length)
                throw new ArgumentException("Max length for InputNumber is 5");
            if (item.ScaleAlias != null && item.ScaleAlias.Length > InputResetWeightCfg.ScaleAlias_Max_Length)
                throw new ArgumentException("Max length for ScaleAlias is 5");

            // Instance ({0}) is used only in the WHERE clause and is never changed. If no row has
            // that Instance, the result is 0.
            command.CommandText = string.Format("UPDATE [InputScaleReset] SET InputNumber = '{1}', ScaleAlias = '{2}' WHERE Instance = '{0}'", Utility.GetValue(item.Instance), Utility.GetValue(item.InputNumber), Utility.GetValue(item.ScaleAlias));
            return command.ExecuteNonQuery();
        }
        protected override int CheckTable(IDbCommand command)
        {
            // Reports 0 and changes no schema for this table.
            return 0;
        }
        protected override int CreateTable(IDbCommand command)
        {
            // Instance is the primary key, so inserting an Instance that already exists is
            // rejected by the database.
            command.CommandText = @"CREATE TABLE [InputScaleReset](Instance NVARCHAR(20) PRIMARY KEY NOT NULL, InputNumber NVARCHAR(5), ScaleAlias NVARCHAR(5))";
            return command.ExecuteNonQuery();
        }
    }
}
