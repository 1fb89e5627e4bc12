/*
 * Reads and writes reset-tare configuration rows in the InputResetTare table through parameterized
 * commands. Create and Update both recheck the input number and scale alias lengths, set their SQL
 * text and fill the same three parameters through SetParameters. They then execute the command and
 * return the affected row count. GetItem maps a reader row back into a configuration object.
 * CreateTable defines the column sizes that the configuration's length constants mirror.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DBLib;

namespace IO_Manager.Input.ResetTare.Configuration
{
    public class InputResetTareCfgRepository : InstanceRepository<InputResetTareCfg>
    {
        #region public properties

        public override string TableName
        {
            get
            {
                return "InputResetTare";
            }
        }
        #endregion

        #region Init

        internal InputResetTareCfgRepository(DispatcherConnection manager) : base(manager)
        {
        }

        #endregion

        public override int Create(InputResetTareCfg item, IDbCommand command)
        {
            // A null item writes nothing and reports 0 rows affected.
            if (item == null)
            {
                return 0;
            }

            // Only the input number and scale alias are checked here; the Instance length is
            // enforced by its property setter.
            if (item.InputNumber != null && item.InputNumber.Length > InputResetTareCfg.InputNumber_Max_Length)
            {
                throw new System.ArgumentException("Max length for InputNumber is 5");
            }
            if (item.ScaleAlias != null && item.ScaleAlias.Length > InputResetTareCfg.ScaleAlias_Max_Length)
            {
                throw new System.ArgumentException("Max length for ScaleAlias is 5");
            }

            command.CommandText = "INSERT INTO [InputResetTare] (Instance, InputNumber, ScaleAlias)  " +
                                  "VALUES (@Instance, @InputNumber, @ScaleAlias)";
            SetParameters(item, command);
            // A second row with the same Instance violates the table's primary key.
            return command.ExecuteNonQuery();
        }


        protected override InputResetTareCfg GetItem(IDataReader reader)
        {
            InputResetTareCfg item = new InputResetTareCfg();
            {
                // A column is copied only when it is not DBNull, so such a field stays null.
                // Values read back still pass through the setters' length checks.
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

        public override int Update(InputResetTareCfg item, IDbCommand command)
        {
            if (item == null)
            {
                return 0;
            }

            if (item.InputNumber != null && item.InputNumber.Length > InputResetTareCfg.InputNumber_Max_Length)
            {
                throw new System.ArgumentException("Max length for InputNumber is 5");
            }
            if (item.ScaleAlias != null && item.ScaleAlias.Length > InputResetTareCfg.ScaleAlias_Max_Length)
            {
                throw new System.ArgumentException("Max length for ScaleAlias is 5");
            }

            // Instance appears only in the WHERE clause, so Update cannot change a row's key. An
            // unknown Instance updates 0 rows.
            command.CommandText = "UPDATE [InputResetTare] SET InputNumber = @InputNumber, ScaleAlias = @ScaleAlias WHERE Instance = @Instance";
            SetParameters(item, command);
            return command.ExecuteNonQuery();
        }

        static void SetParameters(InputResetTareCfg item, IDbCommand command)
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
            // A null value is written as an empty string. For example, a configuration with
            // ScaleAlias null is stored as '' and is read back as "" rather than null.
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
            // The sizes 20, 5 and 5 are the same limits as the Max_Length constants in the
            // configuration class.
            command.CommandText = "CREATE TABLE [InputResetTare](Instance NVARCHAR(20) PRIMARY KEY NOT NULL, InputNumber NVARCHAR(5), ScaleAlias NVARCHAR(5))";
            return command.ExecuteNonQuery();
        }
        #endregion
    }
}
