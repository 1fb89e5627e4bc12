/*
 * Stores set-scale configuration rows in the InputSetScale table through parameterized commands.
 * Create and Update recheck the input number and scale alias lengths, set their SQL text and fill
 * the same three parameters via SetParameters. They then execute and return the affected row
 * count. GetItem turns a reader row back into a configuration object. CreateTable fixes the column
 * sizes that the configuration's length constants mirror.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DBLib;

namespace IO_Manager.Input.SetScale.Configuration
{
    public class InputSetScaleCfgRepository : InstanceRepository<InputSetScaleCfg>
    {
        #region public properties

        public override string TableName
        {
            get
            {
                return "InputSetScale";
            }
        }
        #endregion

        #region Init

        internal InputSetScaleCfgRepository(DispatcherConnection manager) : base(manager)
        {
        }

        #endregion

        public override int Create(InputSetScaleCfg item, IDbCommand command)
        {
            // A null item writes nothing and reports 0 rows affected.
            if (item == null)
            {
                return 0;
            }

            // Only the input number and scale alias are checked here; the Instance limit is
            // enforced by its property setter.
            if (item.InputNumber != null && item.InputNumber.Length > InputSetScaleCfg.InputNumber_Max_Length)
            {
                throw new System.ArgumentException("Max length for InputNumber is 5");
            }
            if (item.ScaleAlias != null && item.ScaleAlias.Length > InputSetScaleCfg.ScaleAlias_Max_Length)
            {
                throw new System.ArgumentException("Max length for ScaleAlias is 5");
            }

            command.CommandText = "INSERT INTO [InputSetScale] (Instance, InputNumber, ScaleAlias)  " +
                                  "VALUES (@Instance, @InputNumber, @ScaleAlias)";
            SetParameters(item, command);
            // Inserting a second row with an existing Instance violates the primary key.
            return command.ExecuteNonQuery();
        }


        protected override InputSetScaleCfg GetItem(IDataReader reader)
        {
            InputSetScaleCfg item = new InputSetScaleCfg();
            {
                // A column is copied only when it is not DBNull, so such a field stays null.
                // Values read back still go through the setters' length checks.
                if (reader["Instance"] != DBNull.Value)
                {
                    item.Instance = (string)reader["Instance"];
                }
                if (reader["InputNumber"] != DBNull.Value)
                {
                    item.InputNumber = (string)reader["InputNumber"];
                }
                if (reader["ScaleAlias"] != DBNull.Value)
                {
                    item.ScaleAlias = (string)reader["ScaleAlias"];
                }
            }
            return item;
        }

        public override int Update(InputSetScaleCfg item, IDbCommand command)
        {
            if (item == null)
            {
                return 0;
            }

            if (item.InputNumber != null && item.InputNumber.Length > InputSetScaleCfg.InputNumber_Max_Length)
            {
                throw new System.ArgumentException("Max length for InputNumber is 5");
            }
            if (item.ScaleAlias != null && item.ScaleAlias.Length > InputSetScaleCfg.ScaleAlias_Max_Length)
            {
                throw new System.ArgumentException("Max length for ScaleAlias is 5");
            }

            // Instance is used only to find the row, so Update never changes the key. An unknown
            // Instance updates 0 rows.
            command.CommandText = "UPDATE [InputSetScale] SET InputNumber = @InputNumber, ScaleAlias = @ScaleAlias WHERE Instance = @Instance";
            SetParameters(item, command);
            return command.ExecuteNonQuery();
        }

        static void SetParameters(InputSetScaleCfg item, IDbCommand command)
        {
            // Clearing first means a command passed in again does not keep parameters from an
            // earlier call.
            command.Parameters.Clear();
            AddParameter(command, "@Instance", item.Instance);
            AddParameter(command, "@InputNumber", item.InputNumber);
            AddParameter(command, "@ScaleAlias", item.ScaleAlias);
        }

        static void AddParameter(IDbCommand command, string name, string value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // A null value is written as an empty string. For example, a null InputNumber is
            // stored as '' and read back as "" rather than null.
            parameter.Value = value ?? String.Empty;
            command.Parameters.Add(parameter);
        }

        #region Table 

        protected override int CheckTable(IDbCommand command)
        {
            // Reports 0 without querying the table.
            return 0;
        }

        protected override int CreateTable(IDbCommand command)
        {
            // The sizes 20, 5 and 5 match the Max_Length constants in the configuration class.
            command.CommandText = "CREATE TABLE [InputSetScale](Instance NVARCHAR(20) PRIMARY KEY NOT NULL, InputNumber NVARCHAR(5), ScaleAlias NVARCHAR(5))";
            return command.ExecuteNonQuery();
        }
        #endregion
    }
}
